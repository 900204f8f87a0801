/*
 * Reads live diagnostic values and alarm/warning thresholds from a module over an
 * InterfaceConnection and shows them in two grids, with Type 0, 1 or 2 choosing the SFP, XFP or
 * QSFP memory-map classes. The constructor builds ddm_grid's rows from the lengths of the chosen
 * offset arrays and sizes the form to fit. Read_DDM_Click or Timer_DDM_Tick calls DDM_Brain, which
 * reads a block into Mass_AW and fills the value cells; flag bits are then taken from that same
 * Mass_AW and turned into red or green cells. Read_AW_Click fills AW_grid with decoded thresholds,
 * and editing a hex cell there re-decodes it while Cell_KeyPress filters keys.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace UniversalProgram
{
    public partial class DDM : Form
    {
        /// <summary>
        /// Device link used for every table write and block read on this form; it is set once in
        /// the constructor and never replaced.
        /// </summary>
        private InterfaceConnection connectedDevice;
        /// <summary>
        /// Module kind as 0, 1 or 2. Every branch tests for one of these exact values, so any other
        /// value adds no ddm_grid rows and makes the read handlers do nothing.
        /// </summary>
        public int Type;
        /// <summary>
        /// Last block read by DDM_Brain. The flag lookups in the read handlers index into it right
        /// after DDM_Brain, so they always see the bytes from the same read as the displayed
        /// values. The 256-byte starting array is only used if nothing has been read yet.
        /// </summary>
        public byte[] Mass_AW = new byte[256];

        /// <summary>
        /// Builds the form for one module kind. InitializeComponent must run first because it
        /// creates the grids, group boxes and timer that the later steps use.
        /// </summary>
        public DDM(InterfaceConnection con, int type)
        {
            connectedDevice = con;
            Type = type;

            InitializeComponent();
            // AW_grid gets its five fixed parameter rows whatever the Type is, and ShowAWFromTable
            // writes into rows 0 to 4 by index.
            Initialize_Grid(AW_grid);

            // Types 0 and 1 keep the compact layout: a 135-pixel grid, the threshold box at y 228
            // and a 515-pixel form. This matches the designer's grid height and box position.
            if (Type == 0)
            {
                SFP.DdmValues mem_struct = new SFP.DdmValues();
                // Only the lengths of the offset arrays are passed, so the row layout here and the
                // rows DDM_Brain later writes are both derived from the same arrays in the same
                // way.
                InitializeRows(mem_struct.getValueTemperature.Length, mem_struct.getValueVoltage.Length, mem_struct.getValueTxBias.Length, mem_struct.getValueTxPwr.Length, mem_struct.getValueRxPwr.Length, ddm_grid);
                ddm_grid.Height = 135;
                groupBox2.Location = new System.Drawing.Point(12, 228);
                groupBox3.Height = 210;
                this.Height = 515;
            }
            if (Type == 1)
            {
                XFP.DdmValues mem_struct = new XFP.DdmValues();
                InitializeRows(mem_struct.getValueTemperature.Length, mem_struct.getValueVoltage.Length, mem_struct.getValueTxBias.Length, mem_struct.getValueTxPwr.Length, mem_struct.getValueRxPwr.Length, ddm_grid);
                ddm_grid.Height = 135;
                groupBox2.Location = new System.Drawing.Point(12, 228);
                groupBox3.Height = 210;
                this.Height = 515;
            }
            // Type 2 gets a taller layout: a 334-pixel grid, with the threshold box moved down to
            // y 425 and the form grown to 710 pixels, so the longer row list fits.
            if (Type == 2)
            {
                QSFP.DdmValues mem_struct = new QSFP.DdmValues();
                InitializeRows(mem_struct.getValueTemperature.Length, mem_struct.getValueVoltage.Length, mem_struct.getValueTxBias.Length, mem_struct.getValueTxPwr.Length, mem_struct.getValueRxPwr.Length, ddm_grid);
                ddm_grid.Height = 334;
                groupBox2.Location = new System.Drawing.Point(12, 425);
                groupBox3.Height = 407;
                this.Height = 710;
            }
        }


        #region Первоначальные настройки элементов
        /// <summary>
        /// Fills a threshold grid with one row per parameter, in the order Temperature, Voltage,
        /// TX_Bias, TX_PWR, RX_PWR. That order is what ShowAWFromTable and AW_grid_CellEndEdit
        /// assume when they choose a converter by row index.
        /// </summary>
        private void Initialize_Grid(DataGridView grid)
        {
            // Clearing first means that calling this again rebuilds the same five rows instead of
            // adding five more.
            grid.Rows.Clear();
            grid.Rows.Add(new[] { "Temperature (°С)" });
            grid.Rows.Add(new[] { "Voltage (Volt)" });
            grid.Rows.Add(new[] { "TX_Bias (mA)" });
            grid.Rows.Add(new[] { "TX_PWR (dBm)" });
            grid.Rows.Add(new[] { "RX_PWR (dBm)" });
            // The extra j++ in the body makes j run 2, 4, 6, 8, so 20 cells are colored: the four
            // Hex columns across the five rows. These are the columns the designer leaves
            // editable.
            for ( int j = 2; j < 9; j++ )
            {
                for (int i = 0; i < 5; i++)
                {
                    grid[j, i].Style.BackColor = Color.LightGreen; // делаем ячейки Hex зелеными
                  
                }
                j++; // для того, чтобы изменения коснулись только столбцов Hex (2, 4, 6, 8)
            }
            }
        #endregion


        #region Проверка порогов, их установка и отображение в таблице
        /// <summary>
        /// Reads the threshold table for the current Type and shows it in AW_grid. Polling is
        /// stopped for the duration and resumed afterward only if it was running.
        /// </summary>
        private void Read_AW_Click(object sender, EventArgs e)
        {
            // Timer_DDM is stopped before the threshold read and the 20 ms pause, so no poll is
            // started between them.
            Timer_DDM.Stop();
            Thread.Sleep(20);
            if (Type == 0)
            {
	            // ThresholdValues supplies, for each of the 20 thresholds, an array whose first
	            // two entries are byte offsets, plus the device address and an optional table
	            // number.
	            SFP.ThresholdValues AW_struct = new SFP.ThresholdValues();
                ShowAWFromTable(AW_struct.getTempHighAlarm, AW_struct.getTempLowAlarm, AW_struct.getTempHighWarn, AW_struct.getTempLowWarn,
                                    AW_struct.getVoltHighAlarm, AW_struct.getVoltLowAlarm, AW_struct.getVoltHighWarn, AW_struct.getVoltLowWarn,
                                    AW_struct.getTxBiasHighAlarm, AW_struct.getTxBiasLowAlarm, AW_struct.getTxBiasHighWarn, AW_struct.getTxBiasLowWarn,
                                    AW_struct.getTxPwrHighAlarm, AW_struct.getTxPwrLowAlarm, AW_struct.getTxPwrHighWarn, AW_struct.getTxPwrLowWarn,
                                    AW_struct.getRxPwrHighAlarm, AW_struct.getRxPwrLowAlarm, AW_struct.getRxPwrHighWarn, AW_struct.getRxPwrLowWarn,
                                    AW_struct.getValueAddrSlave, AW_struct.getValueAddrTable);
            }
            if (Type == 1)
            {
                XFP.ThresholdValues AW_struct = new XFP.ThresholdValues();
                ShowAWFromTable(AW_struct.getTempHighAlarm, AW_struct.getTempLowAlarm, AW_struct.getTempHighWarn, AW_struct.getTempLowWarn,
                                    AW_struct.getVoltHighAlarm, AW_struct.getVoltLowAlarm, AW_struct.getVoltHighWarn, AW_struct.getVoltLowWarn,
                                    AW_struct.getTxBiasHighAlarm, AW_struct.getTxBiasLowAlarm, AW_struct.getTxBiasHighWarn, AW_struct.getTxBiasLowWarn,
                                    AW_struct.getTxPwrHighAlarm, AW_struct.getTxPwrLowAlarm, AW_struct.getTxPwrHighWarn, AW_struct.getTxPwrLowWarn,
                                    AW_struct.getRxPwrHighAlarm, AW_struct.getRxPwrLowAlarm, AW_struct.getRxPwrHighWarn, AW_struct.getRxPwrLowWarn,
                                    AW_struct.getValueAddrSlave, AW_struct.getValueAddrTable);
            }
            if (Type == 2)
            {
                QSFP.ThresholdValues AW_struct = new QSFP.ThresholdValues();
                ShowAWFromTable(AW_struct.getTempHighAlarm, AW_struct.getTempLowAlarm, AW_struct.getTempHighWarn, AW_struct.getTempLowWarn,
                                    AW_struct.getVoltHighAlarm, AW_struct.getVoltLowAlarm, AW_struct.getVoltHighWarn, AW_struct.getVoltLowWarn,
                                    AW_struct.getTxBiasHighAlarm, AW_struct.getTxBiasLowAlarm, AW_struct.getTxBiasHighWarn, AW_struct.getTxBiasLowWarn,
                                    AW_struct.getTxPwrHighAlarm, AW_struct.getTxPwrLowAlarm, AW_struct.getTxPwrHighWarn, AW_struct.getTxPwrLowWarn,
                                    AW_struct.getRxPwrHighAlarm, AW_struct.getRxPwrLowAlarm, AW_struct.getRxPwrHighWarn, AW_struct.getRxPwrLowWarn,
                                    AW_struct.getValueAddrSlave, AW_struct.getValueAddrTable);
            }
            // The button text is the only record of the polling state. Auto_Click sets it to "Auto
            // OFF" when it starts the timer, so here that text means polling was active before
            // this click.
            if (Auto.Text == "Auto OFF")
            {
                Timer_DDM.Start();
            }
        }

        /// <summary>
        /// Decodes and displays the 20 thresholds in AW_grid, one row per parameter. Within a row,
        /// each threshold takes an odd column for the decoded value and the even Hex column to its
        /// right for the raw text. Only entries 0 and 1 of each offset array are read, and they
        /// index the combined buffer.
        /// </summary>
        private void ShowAWFromTable(int[] Temp_HA, int[] Temp_LA, int[] Temp_HW, int[] Temp_LW, 
                                        int[] Volt_HA, int[] Volt_LA, int[] Volt_HW, int[] Volt_LW, 
                                        int[] Bias_HA, int[] Bias_LA, int[] Bias_HW, int[] Bias_LW, 
                                        int[] Tx_pwr_HA, int[] Tx_pwr_LA, int[] Tx_pwr_HW, int[] Tx_pwr_LW, 
                                        int[] Rx_pwr_HA, int[] Rx_pwr_LA, int[] Rx_pwr_HW, int[] Rx_pwr_LW, 
                                        int SlaveAddr, int? Table)
        {
            // A null Table skips the table select. In that case the read comes from whatever table
            // the device already has selected.
            if (Table != null)
            {
                // Register 127 receives the table number. The 10 ms pause separates this write
                // from the read that follows.
                connectedDevice.writeFromInterface(Convert.ToByte(SlaveAddr), 127, 0, new[] { Convert.ToByte(Table) });
                Thread.Sleep(10);
            }
               // The count is one less than the bytes read: all 256 bytes, so that the QSFP
               // thresholds at 0x80..0xC7 of table 3 are reached.
               byte[] Property_SFF = connectedDevice.readFromInterface(Convert.ToByte(SlaveAddr), 0, 255);
               // The combined buffer is twice the read length, so a 256-byte read gives 512
               // entries.
               byte[] DDM_DataBase = new byte[Property_SFF.Length + Property_SFF.Length];
               // Besides the note in the following comment, an index of Length+n returns the same
               // byte as index n, because the buffer holds two identical copies.
               Property_SFF.CopyTo(DDM_DataBase, 0);                                                                  // добавляем в новый массив старые параметры - ниже дополняем его 
               // The second copy follows the first, so each entry below 256 is the device byte at
               // that offset.
               Property_SFF.CopyTo(DDM_DataBase, Property_SFF.Length);

//H Alarm
             AW_grid.Rows[0].Cells[2].Value = Function.TwoByte_HexStr(DDM_DataBase[Temp_HA[0]], DDM_DataBase[Temp_HA[1]]);
             // Row 0 uses GetTemp for all four thresholds. Each decoded value goes one column left
             // of its hex text, so H Alarm lands in 1 and 2, L Alarm in 3 and 4, H Warn in 5 and
             // 6, and L Warn in 7 and 8.
             AW_grid.Rows[0].Cells[1].Value = Function.GetTemp(DDM_DataBase[Temp_HA[0]], DDM_DataBase[Temp_HA[1]]);
             AW_grid.Rows[0].Cells[4].Value = Function.TwoByte_HexStr(DDM_DataBase[Temp_LA[0]], DDM_DataBase[Temp_LA[1]]);
             AW_grid.Rows[0].Cells[3].Value = Function.GetTemp(DDM_DataBase[Temp_LA[0]], DDM_DataBase[Temp_LA[1]]);
             AW_grid.Rows[0].Cells[6].Value = Function.TwoByte_HexStr(DDM_DataBase[Temp_HW[0]], DDM_DataBase[Temp_HW[1]]);
             AW_grid.Rows[0].Cells[5].Value = Function.GetTemp(DDM_DataBase[Temp_HW[0]], DDM_DataBase[Temp_HW[1]]);
             AW_grid.Rows[0].Cells[8].Value = Function.TwoByte_HexStr(DDM_DataBase[Temp_LW[0]], DDM_DataBase[Temp_LW[1]]);
             AW_grid.Rows[0].Cells[7].Value = Function.GetTemp(DDM_DataBase[Temp_LW[0]], DDM_DataBase[Temp_LW[1]]);

             // Row 1 decodes the same byte pairs with GetVolt. Its order must match the Voltage
             // label that Initialize_Grid put in row 1.
             AW_grid.Rows[1].Cells[2].Value = Function.TwoByte_HexStr(DDM_DataBase[Volt_HA[0]], DDM_DataBase[Volt_HA[1]]);
             AW_grid.Rows[1].Cells[1].Value = Function.GetVolt(DDM_DataBase[Volt_HA[0]], DDM_DataBase[Volt_HA[1]]);
             AW_grid.Rows[1].Cells[4].Value = Function.TwoByte_HexStr(DDM_DataBase[Volt_LA[0]], DDM_DataBase[Volt_LA[1]]);
             AW_grid.Rows[1].Cells[3].Value = Function.GetVolt(DDM_DataBase[Volt_LA[0]], DDM_DataBase[Volt_LA[1]]);
             AW_grid.Rows[1].Cells[6].Value = Function.TwoByte_HexStr(DDM_DataBase[Volt_HW[0]], DDM_DataBase[Volt_HW[1]]);
             AW_grid.Rows[1].Cells[5].Value = Function.GetVolt(DDM_DataBase[Volt_HW[0]], DDM_DataBase[Volt_HW[1]]);
             AW_grid.Rows[1].Cells[8].Value = Function.TwoByte_HexStr(DDM_DataBase[Volt_LW[0]], DDM_DataBase[Volt_LW[1]]);
             AW_grid.Rows[1].Cells[7].Value = Function.GetVolt(DDM_DataBase[Volt_LW[0]], DDM_DataBase[Volt_LW[1]]);

             // Row 2 decodes with GetBias, which matches the TX_Bias row.
             AW_grid.Rows[2].Cells[2].Value = Function.TwoByte_HexStr(DDM_DataBase[Bias_HA[0]], DDM_DataBase[Bias_HA[1]]);
             AW_grid.Rows[2].Cells[1].Value = Function.GetBias(DDM_DataBase[Bias_HA[0]], DDM_DataBase[Bias_HA[1]]);
             AW_grid.Rows[2].Cells[4].Value = Function.TwoByte_HexStr(DDM_DataBase[Bias_LA[0]], DDM_DataBase[Bias_LA[1]]);
             AW_grid.Rows[2].Cells[3].Value = Function.GetBias(DDM_DataBase[Bias_LA[0]], DDM_DataBase[Bias_LA[1]]);
             AW_grid.Rows[2].Cells[6].Value = Function.TwoByte_HexStr(DDM_DataBase[Bias_HW[0]], DDM_DataBase[Bias_HW[1]]);
             AW_grid.Rows[2].Cells[5].Value = Function.GetBias(DDM_DataBase[Bias_HW[0]], DDM_DataBase[Bias_HW[1]]);
             AW_grid.Rows[2].Cells[8].Value = Function.TwoByte_HexStr(DDM_DataBase[Bias_LW[0]], DDM_DataBase[Bias_LW[1]]);
             AW_grid.Rows[2].Cells[7].Value = Function.GetBias(DDM_DataBase[Bias_LW[0]], DDM_DataBase[Bias_LW[1]]);

             // Row 3 decodes with GetDbm, the same converter that row 4 uses and that
             // AW_grid_CellEndEdit applies to both rows.
             AW_grid.Rows[3].Cells[2].Value = Function.TwoByte_HexStr(DDM_DataBase[Tx_pwr_HA[0]], DDM_DataBase[Tx_pwr_HA[1]]);
             AW_grid.Rows[3].Cells[1].Value = Function.GetDbm(DDM_DataBase[Tx_pwr_HA[0]], DDM_DataBase[Tx_pwr_HA[1]]);
             AW_grid.Rows[3].Cells[4].Value = Function.TwoByte_HexStr(DDM_DataBase[Tx_pwr_LA[0]], DDM_DataBase[Tx_pwr_LA[1]]);
             AW_grid.Rows[3].Cells[3].Value = Function.GetDbm(DDM_DataBase[Tx_pwr_LA[0]], DDM_DataBase[Tx_pwr_LA[1]]);
             AW_grid.Rows[3].Cells[6].Value = Function.TwoByte_HexStr(DDM_DataBase[Tx_pwr_HW[0]], DDM_DataBase[Tx_pwr_HW[1]]);
             AW_grid.Rows[3].Cells[5].Value = Function.GetDbm(DDM_DataBase[Tx_pwr_HW[0]], DDM_DataBase[Tx_pwr_HW[1]]);
             AW_grid.Rows[3].Cells[8].Value = Function.TwoByte_HexStr(DDM_DataBase[Tx_pwr_LW[0]], DDM_DataBase[Tx_pwr_LW[1]]);
             AW_grid.Rows[3].Cells[7].Value = Function.GetDbm(DDM_DataBase[Tx_pwr_LW[0]], DDM_DataBase[Tx_pwr_LW[1]]);

            // Row 4 holds the receive-power thresholds and uses the same dBm decoding as row 3.
            AW_grid.Rows[4].Cells[2].Value = Function.TwoByte_HexStr(DDM_DataBase[Rx_pwr_HA[0]], DDM_DataBase[Rx_pwr_HA[1]]);
            AW_grid.Rows[4].Cells[1].Value = Function.GetDbm(DDM_DataBase[Rx_pwr_HA[0]], DDM_DataBase[Rx_pwr_HA[1]]);
            AW_grid.Rows[4].Cells[4].Value = Function.TwoByte_HexStr(DDM_DataBase[Rx_pwr_LA[0]], DDM_DataBase[Rx_pwr_LA[1]]);
            AW_grid.Rows[4].Cells[3].Value = Function.GetDbm(DDM_DataBase[Rx_pwr_LA[0]], DDM_DataBase[Rx_pwr_LA[1]]);
            AW_grid.Rows[4].Cells[6].Value = Function.TwoByte_HexStr(DDM_DataBase[Rx_pwr_HW[0]], DDM_DataBase[Rx_pwr_HW[1]]);
            AW_grid.Rows[4].Cells[5].Value = Function.GetDbm(DDM_DataBase[Rx_pwr_HW[0]], DDM_DataBase[Rx_pwr_HW[1]]);
            AW_grid.Rows[4].Cells[8].Value = Function.TwoByte_HexStr(DDM_DataBase[Rx_pwr_LW[0]], DDM_DataBase[Rx_pwr_LW[1]]);
            AW_grid.Rows[4].Cells[7].Value = Function.GetDbm(DDM_DataBase[Rx_pwr_LW[0]], DDM_DataBase[Rx_pwr_LW[1]]);
        }
        #endregion

        #region Функции для вычисления DDM параметров значений, вывод сообщений пользователю при помощи AlarmWarning
        /// <summary>
        /// Appends rows to ddm_grid for every value of every parameter, at two array entries per
        /// row. It writes each group's name and a group color in cells 0 to 3, and fills cell 1
        /// with a numbered label such as "Bias 3". Cells 4 to 7 are left for SetAlarmWarning.
        /// </summary>
        private void InitializeRows(int Par_Temp, int Par_Volt, int Par_TxBias, int Par_TxPwr, int Par_RxPwr, DataGridView grid)
        {
            // Each displayed value uses two offsets, so entries are halved. For example, with
            // lengths 2, 2, 8, 8, 8 there are 14 rows: Temp in row 0, Volt in 1, Bias in 2 to 5,
            // TX_PWR in 6 to 9 and RX_PWR in 10 to 13. Integer division drops an odd leftover
            // entry.
            int rowCount = (Par_Temp + Par_Volt + Par_TxBias + Par_TxPwr + Par_RxPwr) / 2;   // счетчик для строк 
            // Rows are appended, not replaced, so this is meant to run once on an empty grid; the
            // constructor is its only caller.
            grid.Rows.Add(rowCount);                                                    // добавляем необходимое количество строк
            // Per-group label counter. It restarts at 1 before each group, so numbering is local
            // to the group.
            int units = 1;                                                                  //счетчик для определения типа параметра rows.cells[0]=Parameter
            // The for body runs only once. The while loops move i through every row and leave it
            // at rowCount, and then the loop ends.
            for (int i = 0; i <= rowCount; i++)
            {
                grid.Rows[i].Cells[0].Value = "Temperature (°С)";
                grid.Rows[i].Cells[0].Style.BackColor = Color.DarkSalmon;
                // Each while stops at a running total of halved lengths, so group boundaries are
                // cumulative. For example, Temp 2 and Volt 2 end the Volt group at row (2+2)/2 =
                // 2.
                while (i < Par_Temp /2)
                {
                    grid.Rows[i].Cells[1].Value = "Temp " + units;
                    grid.Rows[i].Cells[1].Style.BackColor = Color.DarkSalmon;
                    grid.Rows[i].Cells[2].Style.BackColor = Color.DarkSalmon;
                    grid.Rows[i].Cells[3].Style.BackColor = Color.DarkSalmon;
                    i++;
                    units++;
                }
                units = 1;
                // The group name goes only on the group's first row. A zero-length group writes
                // its name to the same row as the next group, and the next group's name then
                // replaces it.
                grid.Rows[i].Cells[0].Value = "Voltage (Volt)";
                grid.Rows[i].Cells[0].Style.BackColor = Color.DarkTurquoise;
                while (i < (Par_Volt+Par_Temp) / 2)
                {
                    grid.Rows[i].Cells[1].Value = "Volt " + units;
                    grid.Rows[i].Cells[1].Style.BackColor = Color.DarkTurquoise;
                    grid.Rows[i].Cells[2].Style.BackColor = Color.DarkTurquoise;
                    grid.Rows[i].Cells[3].Style.BackColor = Color.DarkTurquoise;
                    i++;
                    units++;
                }
                units = 1;
                grid.Rows[i].Cells[0].Value = "TX_Bias (mA)";
                grid.Rows[i].Cells[0].Style.BackColor = Color.DarkOrange;
                while (i < (Par_TxBias + Par_Volt + Par_Temp) / 2)
                {
                    grid.Rows[i].Cells[1].Value = "Bias " + units;
                    grid.Rows[i].Cells[1].Style.BackColor = Color.DarkOrange;
                    grid.Rows[i].Cells[2].Style.BackColor = Color.DarkOrange;
                    grid.Rows[i].Cells[3].Style.BackColor = Color.DarkOrange;
                    i++;
                    units++;
                }
                units = 1;
                grid.Rows[i].Cells[0].Value = "TX_PWR (dBm)";
                grid.Rows[i].Cells[0].Style.BackColor = Color.DarkGray;
                while (i < (Par_TxPwr + Par_TxBias + Par_Volt + Par_Temp) / 2)
                {
                    grid.Rows[i].Cells[1].Value = "TX_PWR " + units;
                    grid.Rows[i].Cells[1].Style.BackColor = Color.DarkGray;
                    grid.Rows[i].Cells[2].Style.BackColor = Color.DarkGray;
                    grid.Rows[i].Cells[3].Style.BackColor = Color.DarkGray;
                    i++;
                    units++;
                }
                units = 1;
                grid.Rows[i].Cells[0].Value = "RX_PWR (dBm)";
                grid.Rows[i].Cells[0].Style.BackColor = Color.Gold;
                while (i < (Par_RxPwr + Par_TxPwr + Par_TxBias + Par_Volt + Par_Temp) / 2)
                {
                    grid.Rows[i].Cells[1].Value = "RX_PWR " + units;
                    grid.Rows[i].Cells[1].Style.BackColor = Color.Gold;
                    grid.Rows[i].Cells[2].Style.BackColor = Color.Gold;
                    grid.Rows[i].Cells[3].Style.BackColor = Color.Gold;
                    i++;
                    units++;
                }
            }
        }

        /// <summary>
        /// Reads one block from the device and fills ddm_grid's Value column (cell 2) and
        /// Value(hex) column (cell 3) for every row InitializeRows created. The arrays must be the
        /// same ones, or have the same lengths, so that the group boundaries line up. The block is
        /// kept in Mass_AW for the flag lookups that callers make next.
        /// </summary>
        private void DDM_Brain(int[] Temp, int[] Volt, int[] Bias, int[] Tx_pwr, int[] Rx_pwr, int SlaveAddr, int? Table, DataGridView grid)
        {
            // The same halved total as in InitializeRows. The for loop uses it as its bound while
            // the whiles move i across the rows.
            int rowCount = (Temp.Length + Volt.Length + Bias.Length + Tx_pwr.Length + Rx_pwr.Length) / 2;
            // Register 127 receives the table number before the read, and the 100 ms pause
            // separates the two steps. A null Table reads from the currently selected table.
            if (Table != null)
            {
                connectedDevice.writeFromInterface(Convert.ToByte(SlaveAddr), 127, 1, new byte[] { Convert.ToByte(Table) });
                Thread.Sleep(100);
            }
            // Only 128 bytes (count 127) are read from offset 0, so every value and flag offset in
            // the memory map must be below the returned length. Mass_AW is replaced by the
            // returned array, not filled in place.
            Mass_AW = connectedDevice.readFromInterface(Convert.ToByte(SlaveAddr), 0, 127); //  Read full data from interface

            // As in InitializeRows, the body runs once and the five whiles consume all rows.
            for (int i = 0; i <= rowCount; i++)
            {
                int count = 0;
                // count walks one group's array two entries per row. Row i of the group reads
                // Mass_AW at array[count] and array[count + 1], so for Temp of length 4, row 1
                // uses Temp[2] and Temp[3].
                while (i < Temp.Length / 2)
                {
                    // The same two bytes go both to the hex text and to the converter, in the same
                    // order, so the two columns always describe one reading.
                    grid.Rows[i].Cells[3].Value = Function.TwoByte_HexStr(Mass_AW[Temp[count]], Mass_AW[Temp[count + 1]]);
                    grid.Rows[i].Cells[2].Value = Function.GetTemp(Mass_AW[Temp[count]], Mass_AW[Temp[count + 1]]);
                    i++;
                    count = count + 2;
                }
                // count goes back to 0 at each group, because every group indexes its own array
                // from the start.
                count = 0;
                while (i < (Temp.Length + Volt.Length) / 2)
                {
                    grid.Rows[i].Cells[3].Value = Function.TwoByte_HexStr(Mass_AW[Volt[count]], Mass_AW[Volt[count + 1]]);
                    grid.Rows[i].Cells[2].Value = Function.GetVolt(Mass_AW[Volt[count]], Mass_AW[Volt[count + 1]]);
                    i++;
                    count = count + 2;
                }
                count = 0;
                while (i < (Temp.Length + Volt.Length + Bias.Length) / 2)
                {
                    grid.Rows[i].Cells[3].Value = Function.TwoByte_HexStr(Mass_AW[Bias[count]], Mass_AW[Bias[count + 1]]);
                    grid.Rows[i].Cells[2].Value = Function.GetBias(Mass_AW[Bias[count]], Mass_AW[Bias[count + 1]]);
                    i++;
                    count = count + 2;
                }
                count = 0;
                while (i < (Temp.Length + Volt.Length + Bias.Length + Tx_pwr.Length) / 2)
                {
                    grid.Rows[i].Cells[3].Value = Function.TwoByte_HexStr(Mass_AW[Tx_pwr[count]], Mass_AW[Tx_pwr[count + 1]]);
                    grid.Rows[i].Cells[2].Value = Function.GetDbm(Mass_AW[Tx_pwr[count]], Mass_AW[Tx_pwr[count + 1]]);
                    i++;
                    count = count + 2;
                }
                count = 0;
                while (i < (Temp.Length + Volt.Length + Bias.Length + Tx_pwr.Length + Rx_pwr.Length) / 2)
                {
                    grid.Rows[i].Cells[3].Value = Function.TwoByte_HexStr(Mass_AW[Rx_pwr[count]], Mass_AW[Rx_pwr[count + 1]]);
                    grid.Rows[i].Cells[2].Value = Function.GetDbm(Mass_AW[Rx_pwr[count]], Mass_AW[Rx_pwr[count + 1]]);
                    i++;
                    count = count + 2;
                }
            }
        }

        /// <summary>
        /// Builds a four-character flag string from two status bytes, taking bit start_interval and
        /// then bit stop_interval of One, followed by the same two bits of Two. Bits are numbered 0
        /// for least significant to 7 for most significant, so both must be in 0 to 7.
        /// </summary>
        private string Transform_SFP_XFP(int One, int Two, int start_interval, int stop_interval)
        {
            // Padding to eight characters puts bit n at string index 7 - n, and the Substring
            // calls below rely on that.
            string a = Convert.ToString(One, 2).PadLeft(8, '0');                    // Битовое представление параметра
            string b = Convert.ToString(Two, 2).PadLeft(8, '0');            //       -1
            // Example: One 128 gives "10000000", and with start 7 and stop 6 this is "10". Two 64
            // gives "01000000", which is "01". The result "1001" colors H_A and L_W red.
            string a1 = a.Substring(7 - start_interval, 1) + a.Substring(7 - stop_interval, 1); // Формирование строки с заданным интервалом
            string b2 = b.Substring(7 - start_interval, 1) + b.Substring(7 - stop_interval, 1); //       -2
            return a1 + b2;
        }

        /// <summary>
        /// Builds a four-character flag string from one byte: bit start_interval followed by the
        /// three bits below it. start_interval must therefore be 3 to 7.
        /// </summary>
        private string Transform_QSFP(int One, int start_interval, int stop_interval)
        {
            string a = Convert.ToString(One, 2).PadLeft(8, '0');                    // Битовое представление параметра
            // Example: One 160 is "10100000", and start 7 takes characters 0 to 3, giving "1010".
            // That turns H_A and H_W red and L_A and L_W green.
            return a.Substring(7 - start_interval, 4); // Формирование строки с заданным интервалом
        }

        /// <summary>
        /// Colors the flag cells of one ddm_grid row. Character 0 of Value maps to column 4 (H_A),
        /// then 5 (L_A), 6 (H_W) and 7 (L_W). A "1" gives red and any other character gives green.
        /// The grid has eight columns, so Value may be at most four characters long.
        /// </summary>
        public virtual void SetAlarmWarning(int indexRows, DataGridView grid, string Value)
        {
            int count = 4;                                                              // счетчик производит перебор столбцов для установки значения
            for (int j = 0; j < Value.Length; j++)
            {
                if (Value.Substring(j, 1) == "1")                                       // Выбор типа значения (High/Low; Alarm/Warning)
                    ddm_grid.Rows[indexRows].Cells[count].Style.BackColor = Color.Red;  // Установка окраски значения
                else
                    ddm_grid.Rows[indexRows].Cells[count].Style.BackColor = Color.LightGreen;  // Установка окраски значения
                count++;
            }
            // Under Mono a cell is repainted when its value changes, not when its style does.
            ddm_grid.InvalidateRow(indexRows);
        }

        /// <summary>
        /// Runs every 1000 ms while polling is on. It performs the same read-and-color sequence as
        /// Read_DDM_Click for the current Type.
        /// </summary>
        private void Timer_DDM_Tick(object sender, EventArgs e)
        {
            if (Type == 0)
            {
                SFP.DdmValues mem_struct = new SFP.DdmValues();             // структура, отображеющая карту памяти
                // DDM_Brain must come first: it replaces Mass_AW, and the flag offsets below index
                // into that new block.
                DDM_Brain(mem_struct.getValueTemperature, mem_struct.getValueVoltage, mem_struct.getValueTxBias, mem_struct.getValueTxPwr, mem_struct.getValueRxPwr, mem_struct.getValueAddrSlave, mem_struct.getValueAddrTable, ddm_grid); // присваиваем значения 
                // For SFP and XFP, each flag array holds two byte offsets into Mass_AW followed by
                // two bit numbers. The four flags of one parameter therefore come from two
                // separate bytes.
                SetAlarmWarning(0, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getTempAlarmWarnin[0]], Mass_AW[mem_struct.getTempAlarmWarnin[1]], mem_struct.getTempAlarmWarnin[2], mem_struct.getTempAlarmWarnin[3])); // задаем цвет
                SetAlarmWarning(1, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getVoltAlarmWarnin[0]], Mass_AW[mem_struct.getVoltAlarmWarnin[1]], mem_struct.getVoltAlarmWarnin[2], mem_struct.getVoltAlarmWarnin[3]));
                SetAlarmWarning(2, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getTxBiasAlarmWarnin[0]], Mass_AW[mem_struct.getTxBiasAlarmWarnin[1]], mem_struct.getTxBiasAlarmWarnin[2], mem_struct.getTxBiasAlarmWarnin[3]));
                SetAlarmWarning(3, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getTxPwrAlarmWarnin[0]], Mass_AW[mem_struct.getTxPwrAlarmWarnin[1]], mem_struct.getTxPwrAlarmWarnin[2], mem_struct.getTxPwrAlarmWarnin[3]));
                SetAlarmWarning(4, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getRxPwrAlarmWarnin[0]], Mass_AW[mem_struct.getRxPwrAlarmWarnin[1]], mem_struct.getRxPwrAlarmWarnin[2], mem_struct.getRxPwrAlarmWarnin[3]));
            }
            if (Type == 1)
            {
                XFP.DdmValues mem_struct = new XFP.DdmValues();             // структура, отображеющая карту памяти
                DDM_Brain(mem_struct.getValueTemperature, mem_struct.getValueVoltage, mem_struct.getValueTxBias, mem_struct.getValueTxPwr, mem_struct.getValueRxPwr, mem_struct.getValueAddrSlave, mem_struct.getValueAddrTable, ddm_grid); // присваиваем значения 
                SetAlarmWarning(0, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getTempAlarmWarnin[0]], Mass_AW[mem_struct.getTempAlarmWarnin[1]], mem_struct.getTempAlarmWarnin[2], mem_struct.getTempAlarmWarnin[3])); // задаем цвет
                SetAlarmWarning(1, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getVoltAlarmWarnin[0]], Mass_AW[mem_struct.getVoltAlarmWarnin[1]], mem_struct.getVoltAlarmWarnin[2], mem_struct.getVoltAlarmWarnin[3]));
                SetAlarmWarning(2, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getTxBiasAlarmWarnin[0]], Mass_AW[mem_struct.getTxBiasAlarmWarnin[1]], mem_struct.getTxBiasAlarmWarnin[2], mem_struct.getTxBiasAlarmWarnin[3]));
                SetAlarmWarning(3, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getTxPwrAlarmWarnin[0]], Mass_AW[mem_struct.getTxPwrAlarmWarnin[1]], mem_struct.getTxPwrAlarmWarnin[2], mem_struct.getTxPwrAlarmWarnin[3]));
                SetAlarmWarning(4, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getRxPwrAlarmWarnin[0]], Mass_AW[mem_struct.getRxPwrAlarmWarnin[1]], mem_struct.getRxPwrAlarmWarnin[2], mem_struct.getRxPwrAlarmWarnin[3]));
            }
            // QSFP colors 14 rows, 0 to 13, one per reading. The row numbers here must match the
            // row order that InitializeRows built from the same arrays, or flags will land on the
            // wrong row.
            if (Type == 2)
            {
                QSFP.DdmValues mem_struct = new QSFP.DdmValues();             // структура, отображеющая карту памяти
                DDM_Brain(mem_struct.getValueTemperature, mem_struct.getValueVoltage, mem_struct.getValueTxBias, mem_struct.getValueTxPwr, mem_struct.getValueRxPwr, mem_struct.getValueAddrSlave, mem_struct.getValueAddrTable, ddm_grid); // присваиваем значения 
                // For QSFP, a flag array holds one Mass_AW offset and then the bit numbers. All
                // four flags of one reading come from a single byte.
                SetAlarmWarning(0, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getTempAlarmWarnin[0]], mem_struct.getTempAlarmWarnin[1], mem_struct.getTempAlarmWarnin[2])); // задаем цвет
                SetAlarmWarning(1, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getVoltAlarmWarnin[0]], mem_struct.getVoltAlarmWarnin[1], mem_struct.getVoltAlarmWarnin[2]));
                // Rows 2 to 5 take per-channel bias flags, 6 to 9 transmit power and 10 to 13
                // receive power, following the group order of InitializeRows.
                SetAlarmWarning(2, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getTxBiasAlarmWarnin_ch1[0]], mem_struct.getTxBiasAlarmWarnin_ch1[1], mem_struct.getTxBiasAlarmWarnin_ch1[2]));
                SetAlarmWarning(3, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getTxBiasAlarmWarnin_ch2[0]], mem_struct.getTxBiasAlarmWarnin_ch2[1], mem_struct.getTxBiasAlarmWarnin_ch2[2]));
                SetAlarmWarning(4, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getTxBiasAlarmWarnin_ch3[0]], mem_struct.getTxBiasAlarmWarnin_ch3[1], mem_struct.getTxBiasAlarmWarnin_ch3[2]));
                SetAlarmWarning(5, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getTxBiasAlarmWarnin_ch4[0]], mem_struct.getTxBiasAlarmWarnin_ch4[1], mem_struct.getTxBiasAlarmWarnin_ch4[2]));
                SetAlarmWarning(6, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getTxPwrAlarmWarnin_ch1[0]], mem_struct.getTxPwrAlarmWarnin_ch1[1], mem_struct.getTxPwrAlarmWarnin_ch1[2]));
                SetAlarmWarning(7, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getTxPwrAlarmWarnin_ch2[0]], mem_struct.getTxPwrAlarmWarnin_ch2[1], mem_struct.getTxPwrAlarmWarnin_ch2[2]));
                SetAlarmWarning(8, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getTxPwrAlarmWarnin_ch3[0]], mem_struct.getTxPwrAlarmWarnin_ch3[1], mem_struct.getTxPwrAlarmWarnin_ch3[2]));
                SetAlarmWarning(9, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getTxPwrAlarmWarnin_ch4[0]], mem_struct.getTxPwrAlarmWarnin_ch4[1], mem_struct.getTxPwrAlarmWarnin_ch4[2]));
                SetAlarmWarning(10, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getRxPwrAlarmWarnin_ch1[0]], mem_struct.getRxPwrAlarmWarnin_ch1[1], mem_struct.getRxPwrAlarmWarnin_ch1[2]));
                SetAlarmWarning(11, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getRxPwrAlarmWarnin_ch2[0]], mem_struct.getRxPwrAlarmWarnin_ch2[1], mem_struct.getRxPwrAlarmWarnin_ch2[2]));
                SetAlarmWarning(12, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getRxPwrAlarmWarnin_ch3[0]], mem_struct.getRxPwrAlarmWarnin_ch3[1], mem_struct.getRxPwrAlarmWarnin_ch3[2]));
                SetAlarmWarning(13, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getRxPwrAlarmWarnin_ch4[0]], mem_struct.getRxPwrAlarmWarnin_ch4[1], mem_struct.getRxPwrAlarmWarnin_ch4[2]));
            }
        }

        /// <summary>
        /// Toggles periodic polling. The label shows the action the next click will perform, which
        /// is why "Auto OFF" is shown while the timer runs.
        /// </summary>
        private void Auto_Click(object sender, EventArgs e)
        {
            if (Auto.Text == "Auto ON")
            {
                Timer_DDM.Start();
                Auto.Text = "Auto OFF";
                // Manual reading is disabled while the timer polls and enabled again when polling
                // stops.
                Read_DDM.Enabled = false;
            }
            else
            {
                Timer_DDM.Stop();
                Auto.Text = "Auto ON";
                Read_DDM.Enabled = true;
            }
        }

        /// <summary>
        /// Performs a single read-and-color pass, identical to one timer tick, for the current
        /// Type.
        /// </summary>
        private void Read_DDM_Click(object sender, EventArgs e)
        {
            if (Type == 0)
            {
                SFP.DdmValues mem_struct = new SFP.DdmValues();             // структура, отображеющая карту памяти
                // As in the timer path, DDM_Brain refreshes Mass_AW before any flag is read from
                // it.
                DDM_Brain(mem_struct.getValueTemperature, mem_struct.getValueVoltage, mem_struct.getValueTxBias, mem_struct.getValueTxPwr, mem_struct.getValueRxPwr, mem_struct.getValueAddrSlave, mem_struct.getValueAddrTable, ddm_grid); // присваиваем значения 
                SetAlarmWarning(0, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getTempAlarmWarnin[0]], Mass_AW[mem_struct.getTempAlarmWarnin[1]], mem_struct.getTempAlarmWarnin[2], mem_struct.getTempAlarmWarnin[3])); // задаем цвет
                SetAlarmWarning(1, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getVoltAlarmWarnin[0]], Mass_AW[mem_struct.getVoltAlarmWarnin[1]], mem_struct.getVoltAlarmWarnin[2], mem_struct.getVoltAlarmWarnin[3]));
                SetAlarmWarning(2, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getTxBiasAlarmWarnin[0]], Mass_AW[mem_struct.getTxBiasAlarmWarnin[1]], mem_struct.getTxBiasAlarmWarnin[2], mem_struct.getTxBiasAlarmWarnin[3]));
                SetAlarmWarning(3, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getTxPwrAlarmWarnin[0]], Mass_AW[mem_struct.getTxPwrAlarmWarnin[1]], mem_struct.getTxPwrAlarmWarnin[2], mem_struct.getTxPwrAlarmWarnin[3]));
                SetAlarmWarning(4, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getRxPwrAlarmWarnin[0]], Mass_AW[mem_struct.getRxPwrAlarmWarnin[1]], mem_struct.getRxPwrAlarmWarnin[2], mem_struct.getRxPwrAlarmWarnin[3]));
            }
            if (Type == 1)
            {
                XFP.DdmValues mem_struct = new XFP.DdmValues();             // структура, отображеющая карту памяти
                DDM_Brain(mem_struct.getValueTemperature, mem_struct.getValueVoltage, mem_struct.getValueTxBias, mem_struct.getValueTxPwr, mem_struct.getValueRxPwr, mem_struct.getValueAddrSlave, mem_struct.getValueAddrTable, ddm_grid); // присваиваем значения 
                SetAlarmWarning(0, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getTempAlarmWarnin[0]], Mass_AW[mem_struct.getTempAlarmWarnin[1]], mem_struct.getTempAlarmWarnin[2], mem_struct.getTempAlarmWarnin[3])); // задаем цвет
                SetAlarmWarning(1, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getVoltAlarmWarnin[0]], Mass_AW[mem_struct.getVoltAlarmWarnin[1]], mem_struct.getVoltAlarmWarnin[2], mem_struct.getVoltAlarmWarnin[3]));
                SetAlarmWarning(2, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getTxBiasAlarmWarnin[0]], Mass_AW[mem_struct.getTxBiasAlarmWarnin[1]], mem_struct.getTxBiasAlarmWarnin[2], mem_struct.getTxBiasAlarmWarnin[3]));
                SetAlarmWarning(3, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getTxPwrAlarmWarnin[0]], Mass_AW[mem_struct.getTxPwrAlarmWarnin[1]], mem_struct.getTxPwrAlarmWarnin[2], mem_struct.getTxPwrAlarmWarnin[3]));
                SetAlarmWarning(4, ddm_grid, Transform_SFP_XFP(Mass_AW[mem_struct.getRxPwrAlarmWarnin[0]], Mass_AW[mem_struct.getRxPwrAlarmWarnin[1]], mem_struct.getRxPwrAlarmWarnin[2], mem_struct.getRxPwrAlarmWarnin[3]));
            }
            if (Type == 2)
            {
                QSFP.DdmValues mem_struct = new QSFP.DdmValues();             // структура, отображеющая карту памяти
                DDM_Brain(mem_struct.getValueTemperature, mem_struct.getValueVoltage, mem_struct.getValueTxBias, mem_struct.getValueTxPwr, mem_struct.getValueRxPwr, mem_struct.getValueAddrSlave, mem_struct.getValueAddrTable, ddm_grid); // присваиваем значения 
                SetAlarmWarning(0, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getTempAlarmWarnin[0]], mem_struct.getTempAlarmWarnin[1], mem_struct.getTempAlarmWarnin[2])); // задаем цвет
                SetAlarmWarning(1, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getVoltAlarmWarnin[0]], mem_struct.getVoltAlarmWarnin[1], mem_struct.getVoltAlarmWarnin[2]));
                SetAlarmWarning(2, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getTxBiasAlarmWarnin_ch1[0]], mem_struct.getTxBiasAlarmWarnin_ch1[1], mem_struct.getTxBiasAlarmWarnin_ch1[2]));
                SetAlarmWarning(3, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getTxBiasAlarmWarnin_ch2[0]], mem_struct.getTxBiasAlarmWarnin_ch2[1], mem_struct.getTxBiasAlarmWarnin_ch2[2]));
                SetAlarmWarning(4, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getTxBiasAlarmWarnin_ch3[0]], mem_struct.getTxBiasAlarmWarnin_ch3[1], mem_struct.getTxBiasAlarmWarnin_ch3[2]));
                SetAlarmWarning(5, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getTxBiasAlarmWarnin_ch4[0]], mem_struct.getTxBiasAlarmWarnin_ch4[1], mem_struct.getTxBiasAlarmWarnin_ch4[2]));
                SetAlarmWarning(6, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getTxPwrAlarmWarnin_ch1[0]], mem_struct.getTxPwrAlarmWarnin_ch1[1], mem_struct.getTxPwrAlarmWarnin_ch1[2]));
                SetAlarmWarning(7, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getTxPwrAlarmWarnin_ch2[0]], mem_struct.getTxPwrAlarmWarnin_ch2[1], mem_struct.getTxPwrAlarmWarnin_ch2[2]));
                SetAlarmWarning(8, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getTxPwrAlarmWarnin_ch3[0]], mem_struct.getTxPwrAlarmWarnin_ch3[1], mem_struct.getTxPwrAlarmWarnin_ch3[2]));
                SetAlarmWarning(9, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getTxPwrAlarmWarnin_ch4[0]], mem_struct.getTxPwrAlarmWarnin_ch4[1], mem_struct.getTxPwrAlarmWarnin_ch4[2]));
                SetAlarmWarning(10, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getRxPwrAlarmWarnin_ch1[0]], mem_struct.getRxPwrAlarmWarnin_ch1[1], mem_struct.getRxPwrAlarmWarnin_ch1[2]));
                SetAlarmWarning(11, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getRxPwrAlarmWarnin_ch2[0]], mem_struct.getRxPwrAlarmWarnin_ch2[1], mem_struct.getRxPwrAlarmWarnin_ch2[2]));
                SetAlarmWarning(12, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getRxPwrAlarmWarnin_ch3[0]], mem_struct.getRxPwrAlarmWarnin_ch3[1], mem_struct.getRxPwrAlarmWarnin_ch3[2]));
                SetAlarmWarning(13, ddm_grid, Transform_QSFP(Mass_AW[mem_struct.getRxPwrAlarmWarnin_ch4[0]], mem_struct.getRxPwrAlarmWarnin_ch4[1], mem_struct.getRxPwrAlarmWarnin_ch4[2]));
            }

        }
        #endregion

        #region Возможность записи в AW_grid
        /// <summary>
        /// After a hex cell in AW_grid is edited, this recomputes the decoded value in the column
        /// to its left using the converter for that row. Nothing is written to the device here.
        /// </summary>
        private void AW_grid_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // A cell left empty has a null Value, so ToString throws NullReferenceException, or an
            // empty text, which the hex parse refuses. The catch drops that edit and keeps the old
            // converted value.
            try
            {
                // Rows are matched by index to the order Initialize_Grid created: 0 for
                // temperature, 1 for voltage, 2 for bias, and 3 and 4 for power.
                if (e.RowIndex == 0)
                {
                    // Only the Hex columns 2, 4, 6 and 8 are editable, so CurrentCell.ColumnIndex
                    // - 1 is the decoded value column of the same threshold. The designer limits
                    // hex input to four characters.
                    AW_grid.Rows[e.RowIndex].Cells[AW_grid.CurrentCell.ColumnIndex - 1].Value = Function.GetTempAW(AW_grid.Rows[e.RowIndex].Cells[(AW_grid.CurrentCell.ColumnIndex)].Value.ToString());
                }
                if (e.RowIndex == 1)
                {
                    AW_grid.Rows[e.RowIndex].Cells[AW_grid.CurrentCell.ColumnIndex - 1].Value = Function.GetVoltAW(AW_grid.Rows[e.RowIndex].Cells[(AW_grid.CurrentCell.ColumnIndex)].Value.ToString());
                }
                if (e.RowIndex == 2)
                {
                    AW_grid.Rows[e.RowIndex].Cells[AW_grid.CurrentCell.ColumnIndex - 1].Value = Function.GetBiasAW(AW_grid.Rows[e.RowIndex].Cells[(AW_grid.CurrentCell.ColumnIndex)].Value.ToString());
                }
                // Transmit and receive power share the dBm converter, just as ShowAWFromTable
                // decodes both rows with GetDbm.
                if (e.RowIndex == 3 || e.RowIndex == 4)
                {
                    AW_grid.Rows[e.RowIndex].Cells[AW_grid.CurrentCell.ColumnIndex - 1].Value = Function.GetDbmAW(AW_grid.Rows[e.RowIndex].Cells[(AW_grid.CurrentCell.ColumnIndex)].Value.ToString());
                }
            }
            catch (Exception ex) when (ex is NullReferenceException || ex is ArgumentOutOfRangeException)
            {
                
            }
        }

        /// <summary>
        /// Attaches the key filter to AW_grid's editor. Only the Hex columns can be edited, so the
        /// filter applies to hex entry.
        /// </summary>
        public void AW_grid_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing control, so the filter is detached first to be attached once.
            e.Control.KeyPress -= Cell_KeyPress;
            e.Control.KeyPress += new KeyPressEventHandler(Cell_KeyPress);
        }

        /// <summary>
        /// Filters keystrokes in a hex cell and upper-cases whatever passes.
        /// </summary>
        public void Cell_KeyPress(Object Sender, KeyPressEventArgs pressE)
        {
            // Handled = true drops the key. Cyrillic letters, Latin letters after f or F, and the
            // listed symbols are dropped. Digits, a–f, A–F, Backspace and any character not listed
            // still get through.
            pressE.Handled = pressE.KeyChar >= 1072 && pressE.KeyChar <= 1103
                     || pressE.KeyChar >= 1040 && pressE.KeyChar <= 1071
                     || pressE.KeyChar == 'ё' || pressE.KeyChar == 'Ё'
                     || pressE.KeyChar > 'f' && pressE.KeyChar <= 'z'
                     || pressE.KeyChar > 'F' && pressE.KeyChar <= 'Z'
                     || pressE.KeyChar == '.' || pressE.KeyChar == ','
                     || pressE.KeyChar == '!' || pressE.KeyChar == '@'
                     || pressE.KeyChar == '$' || pressE.KeyChar == '%'
                     || pressE.KeyChar == '^' || pressE.KeyChar == '&'
                     || pressE.KeyChar == '*' || pressE.KeyChar == '('
                     || pressE.KeyChar == ')' || pressE.KeyChar == '_'
                     || pressE.KeyChar == '-' || pressE.KeyChar == '='
                     || pressE.KeyChar == '+' || pressE.KeyChar == '|'
                     || pressE.KeyChar == '>' || pressE.KeyChar == '<'
                     || pressE.KeyChar == ' ' || pressE.KeyChar == '~'
                     || pressE.KeyChar == '/';// возможность вводить только необходимый тип значений

            // An accepted a–f is inserted as A–F, so stored hex text is upper case. Setting
            // KeyChar also affects keys already marked handled, but those are not inserted.
            pressE.KeyChar = Char.ToUpper(pressE.KeyChar);
        }
        #endregion

        /// <summary>
        /// Stops polling when the form closes, so no further ticks read the device. It also puts
        /// the button label and Manual read back in the stopped state to match.
        /// </summary>
        private void DDM_FormClosing(object sender, FormClosingEventArgs e)
        {
            Timer_DDM.Stop();
            Auto.Text = "Auto ON";
            Read_DDM.Enabled = true;
        }
    }
}
