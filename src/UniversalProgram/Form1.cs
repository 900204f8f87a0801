/*
 * Connects to a transceiver module over one of four links (COM, Ethernet, GSM or the CP2112 board)
 * and reads a byte range into the hex and char grids, writes the grid back, or loads and saves up
 * to 256 bytes from a file. After each read or load, ShowModuleInfo decodes the identity fields,
 * lengths, wavelength and checksums into the boxes, using the memory map for the type picked in
 * type_box (1 XFP, 2 QSFP, 3 SFP SLA, otherwise SFP). Edits in those boxes go back into the grids
 * through DataGrid's static change methods. The `showing` flag stops that during a fill. Only one
 * link is kept, in `connection`; Connect closes the previous one before opening another.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace UniversalProgram
{
    /// <summary>
    /// Main window: picks the adapter link and the module type, reads and writes the module memory
    /// through the grids and decodes the identity fields, lengths and checksums.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Pause in milliseconds after each write frame (COM, CP2112); set by the spin box, below 120.
        /// </summary>
        public static int timedelay = 20;

        private Message message;
        private DataGrid dataGrid;
        /// <summary>
        /// The single open link, or null when none is open. Read, Write and DDM check it through
        /// Connected before using it.
        /// </summary>
        private InterfaceConnection connection = null;
        /// <summary>
        /// Set by Search, so that Connect reuses the board it found; without a search, Connect
        /// builds a fresh CP2112_USB.
        /// </summary>
        private CP2112_USB cp2112 = null;
        /// <summary>
        /// Set while a read or a type change fills the boxes, so that their change events do not
        /// write back into the grid.
        /// </summary>
        private bool showing = false;

        public Form1()
        {
            InitializeComponent();
            message = new Message(console);
            dataGrid = new DataGrid(numeric_grid, char_grid);
            dataGrid.Initialize_Grid();
            // Starts the spin box at the static default, so the box and timedelay agree before the
            // user touches it.
            delay_updown.Value = timedelay;
            type_box.SelectedIndex = 0;
        }

        #region Подключение
        private void Search_Click(object sender, EventArgs e)
        {
            // Each search replaces the earlier board object, and a later CP2112 connect uses this
            // one.
            cp2112 = new CP2112_USB(message);
            board_list.Items.Clear();
            foreach (string board in cp2112.Find_board_CP2112()) board_list.Items.Add(board);
            if (board_list.Items.Count > 0)
            {
                board_list.SelectedIndex = 0;
                message.Info("Найдено устройств CP2112: " + board_list.Items.Count);
            }
            else message.Error("Устройство CP2112 не обнаружено!");
        }

        private void Connect_Click(object sender, EventArgs e)
        {
            // Closes any open link first, so a failed connect still leaves the program
            // disconnected rather than on the old link.
            Disconnect_Click(sender, e);
            InterfaceConnection link;
            // The radios are tested in this order; when none of COM, Ethernet or GSM is checked,
            // the CP2112 link is used.
            if (radio_com.Checked) link = new COM(vid_box.Text, pid_box.Text, message);
            else if (radio_ethernet.Checked) link = new Ethernet(mac_box.Text, message);
            else if (radio_gsm.Checked) link = new GSM(ip_box.Text, message);
            else link = cp2112 ?? new CP2112_USB(message);
            // A link is kept only when connectionToDevice returns true; otherwise connection stays
            // null.
            if (link.connectionToDevice() == true) connection = link;
        }

        private void Disconnect_Click(object sender, EventArgs e)
        {
            if (connection == null) return;
            connection.diconnectDevice();
            connection = null;
        }

        private bool Connected()
        {
            if (connection == null) message.Error("Нет соединения с устройством");
            return connection != null;
        }
        #endregion

        #region Чтение и запись
        private void Read_Click(object sender, EventArgs e)
        {
            if (!Connected()) return;
            try
            {
                // Convert.ToByte throws OverflowException above 255, which the catch below reports
                // as a bad address or range.
                byte slave = Convert.ToByte(Exetension.str_byte_2_int(slave_box.Text));
                int start = Exetension.str_byte_2_int(start_box.Text);
                // Example: start 10 and stop 1F give count byte 0x0F, so 16 bytes are read from
                // 0x10 to 0x1F.
                int stop = Exetension.str_byte_2_int(stop_box.Text);
                // The count byte is one less than the number of bytes; a reversed range reads
                // nothing and DataGrid_Show reports it.
                byte[] data = stop >= start ? connection.readFromInterface(slave, Convert.ToByte(start), Convert.ToByte(stop - start)) : new byte[0];
                // DataGrid_Show gets the original box texts, not the parsed numbers.
                dataGrid.DataGrid_Show(data, start_box.Text, stop_box.Text);
                ShowModuleInfo();
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                message.Error("Неверно задан адрес или интервал");
            }
        }

        private void Write_Click(object sender, EventArgs e)
        {
            if (!Connected()) return;
            try
            {
                byte slave = Convert.ToByte(Exetension.str_byte_2_int(slave_box.Text));
                byte start = Convert.ToByte(Exetension.str_byte_2_int(start_box.Text));
                // DataGrid_Save turns the grid cells from start to stop into bytes. An empty
                // result returns quietly, with no message.
                byte[] data = dataGrid.DataGrid_Save(start_box.Text, stop_box.Text);
                if (data.Length == 0) return;
                // Frames of 8 bytes: the count byte is one less than the frame size.
                connection.writeFromInterface(slave, start, 7, data);
                message.Info("Запись " + data.Length + " байт в адрес " + slave.ToString("X") + " с " + start.ToString("X2"));
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                message.Error("Неверно задан адрес или интервал");
            }
        }

        /// <summary>
        /// Keeps the char grid in step with a hex cell typed by hand.
        /// </summary>
        private void Numeric_grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            object value = numeric_grid[e.ColumnIndex, e.RowIndex].Value;
            // Column 0 is never converted, and an emptied cell leaves its char cell as it was.
            if (e.ColumnIndex == 0 || value == null) return;
            try
            {
                // Reformats the typed value through byte_2_String, so the cell keeps the grid's
                // format. A value that fails to parse or exceeds 255 clears the cell and leaves
                // the char cell unchanged.
                byte b = Convert.ToByte(Exetension.str_byte_2_int(value.ToString()));
                numeric_grid[e.ColumnIndex, e.RowIndex].Value = Exetension.byte_2_String(b);
                char_grid[e.ColumnIndex, e.RowIndex].Value = Exetension.Byte2Char(b);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                message.Error("Неверное значение ячейки: " + value);
                numeric_grid[e.ColumnIndex, e.RowIndex].Value = null;
            }
        }

        private void SetCheckSum_Click(object sender, EventArgs e)
        {
            // Works only on the grid, with no connection needed. The members of the map are bound
            // at run time through dynamic.
            int[] checkSum = ((dynamic)BasicMap()).getAddrChecksum;
            // Rounds the first checksum address down to its 128-byte half: 0x3F (63) gives 0..128
            // and 0xDF (223) gives 128..256.
            int half = checkSum[0] / 128 * 128;
            dataGrid.SetCheckSum(checkSum, half, half + 128);
            message.Info("Контрольные суммы записаны в таблицу");
        }

        private void Ddm_Click(object sender, EventArgs e)
        {
            if (!Connected()) return;
            // SFP SLA monitors as an SFP.
            new DDM(connection, type_box.SelectedIndex % 3).Show(this);
        }
        #endregion

        private void Clear_Click(object sender, EventArgs e)
        {
            // Only resets the grids; the info boxes keep their values until the next read, load or
            // type change.
            dataGrid.Initialize_Grid();
        }

        #region Файл
        private void FileOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) LoadFile(dialog.FileName);
            }
        }

        private void FileSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) SaveFile(dialog.FileName);
            }
        }

        /// <summary>
        /// Shows the file's bytes from address 00 on, at most 256.
        /// </summary>
        private void LoadFile(string fileName)
        {
            byte[] data = File.ReadAllBytes(fileName);
            // Only the first 256 bytes are shown. A 300-byte file gives stop "FF" and a 10-byte
            // file gives "9"; an empty file returns with no message.
            int count = Math.Min(data.Length, 256);
            if (count == 0) return;
            dataGrid.DataGrid_Show(data, "00", (count - 1).ToString("X"));
            ShowModuleInfo();
            message.Info("Открыт файл " + fileName + " (" + count + " байт)");
        }

        private void SaveFile(string fileName)
        {
            // Always saves the whole 00..FF range. If DataGrid_Save returns nothing, no file is
            // written.
            byte[] data = dataGrid.DataGrid_Save("00", "FF");
            if (data.Length == 0) return;
            File.WriteAllBytes(fileName, data);
            message.Info("Таблица сохранена в файл " + fileName);
        }
        #endregion

        #region Информация о трансивере
        /// <summary>
        /// The memory map of the chosen type; SFP SLA shares the SFP identity fields.
        /// </summary>
        private object BasicMap()
        {
            // Returns object and is read through dynamic, so a member missing from one map fails
            // at run time with a binder exception, not at compile time.
            if (type_box.SelectedIndex == 1) return new XFP.BasicRegister();
            if (type_box.SelectedIndex == 2) return new QSFP.BasicRegister();
            return new SFP.BasicRegister();
        }

        private bool IsSfp()
        {
            return type_box.SelectedIndex == 0 || type_box.SelectedIndex == 3;
        }

        private void ShowModuleInfo()
        {
            dynamic map = BasicMap();
            // Set before any box is filled, so the change handlers below return at once. The
            // finally block clears it even when a fill throws.
            showing = true;
            try
            {
                dataGrid.VendorInfoShow(vendor_name, part_number, serial_number, date_code,
                                        map.getAddrVendorName, map.getAddrVendorPartNumber, map.getAddrVendorSerialNumber, map.getAddrVendorDate);
                // XFP and QSFP have no OM3 length.
                double[] om3 = IsSfp() ? map.getAddrLength50umOM3 : null;
                dataGrid.VendorLengthShow(length_km, length_m, length_om2, length_om1, length_om4, length_om3, wavelength,
                                          map.getAddrLengthKm, map.getAddrLengthM, map.getAddrLength50umOM2, map.getAddrLength62umOM1, map.getAddrLength50umOM4, om3, map.getAddrWavelength);
                // Checks the checksums only within the 128-byte half that holds the first checksum
                // address, as SetCheckSum_Click does when writing them.
                int[] checkSum = map.getAddrChecksum;
                int half = checkSum[0] / 128 * 128;
                dataGrid.VerifyCheckSum(checkSum, half, half + 128);
                // The SLA addresses and fields are only filled for type 3.
                if (type_box.SelectedIndex == 3)
                {
                    SFPSLA.BasicRegister sla = new SFPSLA.BasicRegister();
                    dataGrid.SlaInfoShow(mac_gateway, mac_sla, ip_sla, ip_server, ip_gateway,
                                         sla.getMacGateway, sla.getMacSla, sla.GetIpSla, sla.GetIpServerSla, sla.GetIpGateway);
                }
            }
            finally
            {
                showing = false;
            }
            // The field and checksum colours are cell styles, which Mono does not repaint by itself.
            numeric_grid.Invalidate();
            char_grid.Invalidate();
        }

        private void Type_box_SelectedIndexChanged(object sender, EventArgs e)
        {
            dynamic map = BasicMap();
            TextBox[] boxes = { vendor_name, part_number, serial_number, date_code };
            int[][] fields = { map.getAddrVendorName, map.getAddrVendorPartNumber, map.getAddrVendorSerialNumber, map.getAddrVendorDate };
            // Each field is read as a first and last address, so a field at 20..35 limits its box
            // to 16 characters.
            for (int i = 0; i < boxes.Length; i++) boxes[i].MaxLength = fields[i][1] - fields[i][0] + 1;
            // Matches the null OM3 map that ShowModuleInfo passes for XFP and QSFP.
            length_om3.Enabled = IsSfp();
            sla_group.Enabled = type_box.SelectedIndex == 3;
            // Refills the boxes from the current grid, read with the new map.
            ShowModuleInfo();
        }

        private void Vendor_TextChanged(object sender, EventArgs e)
        {
            if (showing) return;
            dynamic map = BasicMap();
            // Any sender other than the first three is taken as the date box.
            int[] addr = sender == vendor_name ? map.getAddrVendorName
                       : sender == part_number ? map.getAddrVendorPartNumber
                       : sender == serial_number ? map.getAddrVendorSerialNumber
                       : map.getAddrVendorDate;
            DataGrid.VendorInfoChange(numeric_grid, char_grid, addr, sender);
        }

        private void Length_ValueChanged(object sender, EventArgs e)
        {
            if (showing) return;
            dynamic map = BasicMap();
            // Any sender other than the first five is taken as the OM3 box.
            double[] addr = sender == length_km ? map.getAddrLengthKm
                          : sender == length_m ? map.getAddrLengthM
                          : sender == length_om2 ? map.getAddrLength50umOM2
                          : sender == length_om1 ? map.getAddrLength62umOM1
                          : sender == length_om4 ? map.getAddrLength50umOM4
                          : map.getAddrLength50umOM3;
            DataGrid.UpDownChange(numeric_grid, char_grid, addr, sender);
        }

        private void Wavelength_ValueChanged(object sender, EventArgs e)
        {
            if (showing) return;
            DataGrid.UpDownChangeWavelength(numeric_grid, char_grid, ((dynamic)BasicMap()).getAddrWavelength, sender);
        }

        private void SlaMac_TextChanged(object sender, EventArgs e)
        {
            if (showing) return;
            SFPSLA.BasicRegister sla = new SFPSLA.BasicRegister();
            // Always uses the SFP SLA map, whatever type is chosen; only the group's Enabled state
            // limits these edits to type 3.
            DataGrid.SlaMacInfoChange(numeric_grid, char_grid, sender == mac_gateway ? sla.getMacGateway : sla.getMacSla, sender);
        }

        private void SlaIp_TextChanged(object sender, EventArgs e)
        {
            if (showing) return;
            SFPSLA.BasicRegister sla = new SFPSLA.BasicRegister();
            int[] addr = sender == ip_sla ? sla.GetIpSla : sender == ip_server ? sla.GetIpServerSla : sla.GetIpGateway;
            DataGrid.SlaIpInfoChange(numeric_grid, char_grid, addr, sender);
        }
        #endregion

        private void Delay_ValueChanged(object sender, EventArgs e)
        {
            // The decimal value of the spin box is truncated to int.
            timedelay = (int)delay_updown.Value;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes any open link when the window closes, by reusing the disconnect handler.
            Disconnect_Click(sender, e);
        }
    }
}
