/*
 * Keeps 256 bytes in two DataGridViews: numeric_grid holds each byte as text and char_grid holds
 * its character, with address a at row a/16 and column a%16+1 because column 0 carries the row
 * label. Initialize_Grid builds the 16 rows that this address arithmetic expects, so it has to run
 * before the other methods. DataGrid_Show writes a byte array into an inclusive address range and
 * DataGrid_Save reads one back. The Get and Show methods read ranges as text, MAC or dotted IP and
 * tint the cells they read, while the static Change methods write edits from text boxes and
 * NumericUpDown controls back into the cells. SetCheckSum and VerifyCheckSum work on the array
 * built by MassNumericGrid, and several methods catch exceptions and return with whatever they had
 * done.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Drawing;

namespace UniversalProgram
{
    /// <summary>
    /// Wraps the two grids given to the constructor, which the instance methods act on; the static
    /// methods take their grids as arguments and so need no instance.
    /// </summary>
    class DataGrid
    {
        /// <summary>
        /// Holds each byte as text in columns 1 to 16; the checksum, Save, length and MAC readers
        /// get bytes back by parsing this text, so what is written here must stay parseable.
        /// </summary>
        private DataGridView numeric_grid;
        /// <summary>
        /// Holds the character for each byte at the same row and column as numeric_grid;
        /// GetVendorInfo reads its text directly instead of converting numeric_grid.
        /// </summary>
        private DataGridView char_grid;
        
        /// <summary>
        /// Only stores the references; the rows that every address maps into are added later by
        /// Initialize_Grid.
        /// </summary>
        public DataGrid(DataGridView numeric_grid, DataGridView char_grid)
        {
            this.numeric_grid = numeric_grid;
            this.char_grid = char_grid;
        }
        /// <summary>
        /// Writes Mass into the inclusive range start..stop, with Mass[0] going to address start,
        /// filling both grids cell by cell; a stop below start shows an error box and writes
        /// nothing.
        /// </summary>
        public void DataGrid_Show(byte[] Mass, string start, string stop)
        {
            // Both bounds are converted by Exetension.str_byte_2_int and stay fixed for the whole
            // fill.
            int[] addr = { Exetension.str_byte_2_int(start), Exetension.str_byte_2_int(stop) };                               //получаем диапазон чтения/записи
            // Any exception, such as Mass holding fewer bytes than the range or a row past the
            // grid, ends the fill silently and keeps the cells already written.
            try
            {
                // A start equal to stop is allowed and writes a single byte.
                if (addr[1] >= addr[0])
                {
                    // Address to cell: address 0x2B (43) gives row 2 and column 12, the +1
                    // stepping over the label column.
                    int j = addr[0] % 16 + 1;                //столбец
                    int i = addr[0] / 16;                    //ряд
                    int j_max = addr[1] % 16 + 1;            //столбец в который нужно вывести данные
                    int i_max = addr[1] / 16;                //ряд в который нужно вывести данные
                    int r = i;
                    int m = 0;
                    // i keeps the start row and never changes, so i == i_max only when the range
                    // fits in one row; r advances with i1 and marks the last row once it reaches
                    // i_max.
                    for (int i1 = i; i1 <= i_max; ++i1)
                    {
                        if (i == i_max)
                        {
                            // One-row range: start 0x12 and stop 0x15 put Mass[0] to Mass[3] into
                            // columns 3 to 6 of row 1.
                            for (; j <= j_max; ++j)
                            {
                                numeric_grid.Rows[i1].Cells[j].Value = Exetension.byte_2_String(Mass[m]);
                                char_grid.Rows[i1].Cells[j].Value = Exetension.Byte2Char(Mass[m]);
                                m++;
                            }
                        }
                        if (i != i_max)
                        {
                            if (r != i_max)
                            {
                                // Rows before the last run from the current column to 16 and then
                                // restart at column 1; for start 0x0E and stop 0x11, row 0 gets
                                // Mass[0] and Mass[1] in columns 15 and 16, then row 1 gets
                                // Mass[2] and Mass[3] in columns 1 and 2.
                                for (; j <= 16; ++j)
                                {
                                    numeric_grid.Rows[i1].Cells[j].Value = Exetension.byte_2_String(Mass[m]);
                                    char_grid.Rows[i1].Cells[j].Value = Exetension.Byte2Char(Mass[m]); m++;
                                }
                                j = 1;
                            }
                            else
                            {
                                // The last row of a multi-row range stops at j_max, the column of
                                // the stop address.
                                for (; j <= j_max; ++j)
                                {
                                    numeric_grid.Rows[i1].Cells[j].Value = Exetension.byte_2_String(Mass[m]);
                                    char_grid.Rows[i1].Cells[j].Value = Exetension.Byte2Char(Mass[m]);
                                    m++;
                                }
                            }
                            r++;
                        }
                    }
                }
                else MessageBox.Show("Check read/write interval","Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
 
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Clears both grids and adds 16 rows to each, passing only a label so it lands in column 0
        /// and the data columns stay 1 to 16.
        /// </summary>
        public void Initialize_Grid()
        {
            numeric_grid.Rows.Clear();
            for (int i = 0; i < 16; i++)
            {
                // The label is the row's hex digit followed by 0 and h, the address of its first
                // byte: row 0 gives 00h, row 3 gives 30h and row 15 gives F0h.
                numeric_grid.Rows.Add(i.ToString("X").PadRight(2,'0')+"h");                             //Добавляю нумерацию строк
            }


            char_grid.Rows.Clear();
            for (int i = 0; i < 16; i++)
            {
                char_grid.Rows.Add( i.ToString("X").PadRight(2, '0') + "h");                             //Добавляю нумерацию строк
            }

            //Снимаем выделения
            numeric_grid.Rows[0].Cells[0].Selected = false;
            char_grid.Rows[0].Cells[0].Selected = false;


        }
        //Получение ASCII хода из интервалов
        public string GetVendorInfo(int[] addr, int[] color)
        {
            // Collects char_grid text over the inclusive range addr[0]..addr[1] and tints each
            // visited cell in both grids with the RGB values in color; a cell with no value
            // throws, and the catch returns the text gathered up to then.
            string str = "";
            try
            {
                int j = addr[0] % 16 + 1;                //столбец
                int i = addr[0] / 16;                    //ряд
                int j_max = addr[1] % 16 + 1;            //столбец в который нужно вывести данные
                int i_max = addr[1] / 16;                //ряд в который нужно вывести данные
                int r = i;
                // Same row walk as DataGrid_Show: a one-row range uses the first branch, while
                // longer ones run the first row to column 16, middle rows from column 1, and the
                // last row from 1 to j_max.
                for (int i1 = i; i1 <= i_max; ++i1)
                {
                    if (i == i_max)
                    {
                        for (; j <= j_max; ++j)
                        {
                            str += char_grid.Rows[i1].Cells[j].Value.ToString();
                            numeric_grid[j, i1].Style.BackColor = Color.FromArgb(color[0], color[1], color[2]);
                            char_grid[j, i1].Style.BackColor = Color.FromArgb(color[0], color[1], color[2]);
                        }
                    }
                    if (i != i_max)
                    {
                        if (r != i_max)
                        {
                            for (int J = j; J <= 16; ++J)
                            {
                                str += char_grid.Rows[i1].Cells[J].Value.ToString();
                                numeric_grid[J, i1].Style.BackColor = Color.FromArgb(color[0], color[1], color[2]);
                                char_grid[J, i1].Style.BackColor = Color.FromArgb(color[0], color[1], color[2]);
                            }
                            j = 1; // the rows after the first start at the first data column
                        }
                        else
                        {
                            for (int J = 1; J <= j_max; ++J)
                            {
                                str += char_grid.Rows[i1].Cells[J].Value.ToString();
                                numeric_grid[J, i1].Style.BackColor = Color.FromArgb(color[0], color[1], color[2]);
                                char_grid[J, i1].Style.BackColor = Color.FromArgb(color[0], color[1], color[2]);
                            }
                        }
                        r++;
                    }
                }
            }
            catch (Exception) { }
            while (str.Contains("  ")) str = str.Substring(0, str.LastIndexOf(" "));
            // The loop above cuts the text at its last space while any double space remains,
            // dropping padding: "ABC   " becomes "ABC  " and then "ABC ", so one trailing space is
            // left, and a double space inside the text is cut away together with all that follows
            // it.
            return str;
        }

        //Получение ASCII SLA MAC ADDRESS хода из интервалов
        public string GetSlaInfoMac(int[] addr, int[] color)
        {
            // Reads numeric_grid text rather than characters, adding a colon after each cell, and
            // tints every cell it reads in both grids; addresses 0x10 to 0x15 holding 00 1A 2B 3C
            // 4D 5E give 00:1A:2B:3C:4D:5E once the last colon is trimmed.
            string str = "";
            try
            {
                int j = addr[0] % 16 + 1;                //столбец
                int i = addr[0] / 16;                    //ряд
                int j_max = addr[1] % 16 + 1;            //столбец в который нужно вывести данные
                int i_max = addr[1] / 16;                //ряд в который нужно вывести данные
                int r = i;
                for (int i1 = i; i1 <= i_max; ++i1)
                {
                    if (i == i_max)
                    {
                        for (; j <= j_max; ++j)
                        {
                            str = str + numeric_grid.Rows[i1].Cells[j].Value.ToString() + ":";
                            numeric_grid[j, i1].Style.BackColor = Color.FromArgb(color[0], color[1], color[2]);
                            char_grid[j, i1].Style.BackColor = Color.FromArgb(color[0], color[1], color[2]);
                        }
                    }
                    if (i != i_max)
                    {
                        if (r != i_max)
                        {
                            for (int J = j; J <= 16; ++J)
                            {
                                str = str + numeric_grid.Rows[i1].Cells[J].Value.ToString() + ":";
                                numeric_grid[J, i1].Style.BackColor = Color.FromArgb(color[0], color[1], color[2]);
                                char_grid[J, i1].Style.BackColor = Color.FromArgb(color[0], color[1], color[2]);
                            }
                        }
                        else
                        {
                            for (int J = 1; J <= j_max; ++J)
                            {
                                str = str + numeric_grid.Rows[i1].Cells[J].Value.ToString() + ":";
                                numeric_grid[J, i1].Style.BackColor = Color.FromArgb(color[0], color[1], color[2]);
                                char_grid[J, i1].Style.BackColor = Color.FromArgb(color[0], color[1], color[2]);
                            }
                        }
                        r++;
                    }
                }
            }
            catch (Exception) { }
            while (str.Contains("  ")) str = str.Substring(0, str.LastIndexOf(" "));
            // Every byte was appended with a trailing ":", and this drops the final one. For
            // example, cells 00 and 1A give "00:1A"; empty cells give "".
            return str.TrimEnd(':');
        }

        public string GetSlaInfoIp(int[] addr, int[] color)
        {
            // Each cell's text is turned into a number by Function.str_byte_2_int and written in
            // decimal followed by a dot, and the cells are tinted as in the other readers, so four
            // cells give a dotted address once the last dot is trimmed.
            string str = "";
            try
            {
                int j = addr[0] % 16 + 1;                //столбец
                int i = addr[0] / 16;                    //ряд
                int j_max = addr[1] % 16 + 1;            //столбец в который нужно вывести данные
                int i_max = addr[1] / 16;                //ряд в который нужно вывести данные
                int r = i;
                for (int i1 = i; i1 <= i_max; ++i1)
                {
                    if (i == i_max)
                    {
                        for (; j <= j_max; ++j)
                        {
                            str = str + Function.str_byte_2_int(numeric_grid.Rows[i1].Cells[j].Value.ToString()).ToString() + ".";
                            numeric_grid[j, i1].Style.BackColor = Color.FromArgb(color[0], color[1], color[2]);
                            char_grid[j, i1].Style.BackColor = Color.FromArgb(color[0], color[1], color[2]);
                        }
                    }
                    if (i != i_max)
                    {
                        if (r != i_max)
                        {
                            for (int J = j; J <= 16; ++J)
                            {
                                str = str + Function.str_byte_2_int(numeric_grid.Rows[i1].Cells[J].Value.ToString()).ToString() + ".";
                                numeric_grid[J, i1].Style.BackColor = Color.FromArgb(color[0], color[1], color[2]);
                                char_grid[J, i1].Style.BackColor = Color.FromArgb(color[0], color[1], color[2]);
                            }
                        }
                        else
                        {
                            for (int J = 1; J <= j_max; ++J)
                            {
                                str = str + Function.str_byte_2_int(numeric_grid.Rows[i1].Cells[J].Value.ToString()).ToString() + ".";
                                numeric_grid[J, i1].Style.BackColor = Color.FromArgb(color[0], color[1], color[2]);
                                char_grid[J, i1].Style.BackColor = Color.FromArgb(color[0], color[1], color[2]);
                            }
                        }
                        r++;
                    }
                }
            }
            catch (Exception) { }
            while (str.Contains("  ")) str = str.Substring(0, str.LastIndexOf(" "));
            // Drops the "." appended after the last octet; empty cells give "".
            return str.TrimEnd('.');
        }

        //Вывод информации о трансивере
        public void VendorInfoShow(Object vendorName, Object partNumber, Object serialNumber, Object date,
                                    Int32[] addrVendorName, Int32[] addrPartNumber, Int32[] addrSerialNumber, Int32[] addrDate)
        {
            // Every argument has to be a TextBox or the cast throws before anything is read; each
            // box is filled from its range by GetVendorInfo and given the same background as the
            // cells tinted for it, so a field and its bytes can be matched by colour.
            System.Windows.Forms.TextBox TB_1 = (System.Windows.Forms.TextBox)vendorName;
            System.Windows.Forms.TextBox TB_2 = (System.Windows.Forms.TextBox)partNumber;
            System.Windows.Forms.TextBox TB_3 = (System.Windows.Forms.TextBox)serialNumber;
            System.Windows.Forms.TextBox TB_4 = (System.Windows.Forms.TextBox)date;
            TB_1.Text = GetVendorInfo(addrVendorName, new int[3] { 255, 228, 181 });
            TB_2.Text= GetVendorInfo(addrPartNumber, new int[3] { 175, 238, 238 });
            TB_3.Text= GetVendorInfo(addrSerialNumber, new int[3] { 255, 193, 193 });
            TB_4.Text= GetVendorInfo(addrDate, new int[3] { 238, 174, 238 });
            TB_1.BackColor = Color.FromArgb(255, 228, 181);
            TB_2.BackColor = Color.FromArgb(175, 238, 238);
            TB_3.BackColor = Color.FromArgb(255, 193, 193);
            TB_4.BackColor = Color.FromArgb(238, 174, 238);
        }

        //Вывод информации о трансивере
        public void SlaInfoShow(Object macGateway,Object macSla,Object ipSla,Object ipSrv,Object ipGatway,
                                Int32[] addrMacGateway, Int32[] addrMacSla, Int32[] addrIpSla, Int32[] addrIpSrv, Int32[] addrIpGateway)
        {
            // The two MAC fields go through GetSlaInfoMac and the three IP fields through
            // GetSlaInfoIp, and each box gets the colour of its cells; the fifth colour,
            // 0,255,255, appears only in this method.
            System.Windows.Forms.TextBox TB_1 = (System.Windows.Forms.TextBox)macGateway;
            System.Windows.Forms.TextBox TB_2 = (System.Windows.Forms.TextBox)macSla;
            System.Windows.Forms.TextBox TB_3 = (System.Windows.Forms.TextBox)ipSla;
            System.Windows.Forms.TextBox TB_4 = (System.Windows.Forms.TextBox)ipSrv;
            System.Windows.Forms.TextBox TB_5 = (System.Windows.Forms.TextBox)ipGatway;
            TB_1.Text = GetSlaInfoMac(addrMacGateway, new int[3] { 255, 228, 181 });
            TB_2.Text = GetSlaInfoMac(addrMacSla, new int[3] { 175, 238, 238 });
            TB_3.Text = GetSlaInfoIp(addrIpSla, new int[3] { 255, 193, 193 });
            TB_4.Text = GetSlaInfoIp(addrIpSrv, new int[3] { 238, 174, 238 });
            TB_5.Text = GetSlaInfoIp(addrIpGateway, new int[3] { 0, 255, 255 });
            TB_1.BackColor = Color.FromArgb(255, 228, 181);
            TB_2.BackColor = Color.FromArgb(175, 238, 238);
            TB_3.BackColor = Color.FromArgb(255, 193, 193);
            TB_4.BackColor = Color.FromArgb(238, 174, 238);
            TB_5.BackColor = Color.FromArgb(0, 255, 255);
        }

        //Вывод длин передачи кабелей
        public void VendorLengthShow(Object lengthKm, Object lengthM, Object length50umOM2, Object length62umOM1, Object length50umOM4, Object length50umOM3, Object wavelength,
                               Double[] AddrlengthKm, Double[] AddrlengthM, Double[] Addrlength50umOM2, Double[] Addrlength62umOM1, Double[] Addrlength50umOM4, Double[] Addrlength50umOM3, Double[] Addrwavelength)
        {
            // Each length array holds an address in [0] and a step in [1], and its box shows the
            // byte at that address, parsed as hex, times the step, so cell 0A with step 100 shows
            // 1000. Only a NullReferenceException, such as from an empty cell, is caught and skips
            // the remaining boxes; non-hex cell text or a control that is not a NumericUpDown
            // passes its exception to the caller.
            try
            {
                System.Windows.Forms.NumericUpDown updownlengthKm = (System.Windows.Forms.NumericUpDown)lengthKm;
                System.Windows.Forms.NumericUpDown updownlengthM = (System.Windows.Forms.NumericUpDown)lengthM;
                System.Windows.Forms.NumericUpDown updownlength50umOM2 = (System.Windows.Forms.NumericUpDown)length50umOM2;
                System.Windows.Forms.NumericUpDown updownlength62umOM1 = (System.Windows.Forms.NumericUpDown)length62umOM1;
                System.Windows.Forms.NumericUpDown updownlength50umOM4 = (System.Windows.Forms.NumericUpDown)length50umOM4;
                System.Windows.Forms.NumericUpDown updownlength50umOM3 = (System.Windows.Forms.NumericUpDown)length50umOM3;
                System.Windows.Forms.NumericUpDown updownwavelength = (System.Windows.Forms.NumericUpDown)wavelength;
                // Convert.ToInt16 rounds the double address to a whole number before the row and
                // column are derived from it.
                updownlengthKm.Text = (AddrlengthKm[1] * int.Parse(numeric_grid.Rows[Convert.ToInt16(AddrlengthKm[0]) / 16].Cells[Convert.ToInt16(AddrlengthKm[0]) % 16 + 1].Value.ToString(), System.Globalization.NumberStyles.HexNumber)).ToString();
                updownlengthM.Text = (AddrlengthM[1] * int.Parse(numeric_grid.Rows[Convert.ToInt16(AddrlengthM[0]) / 16].Cells[Convert.ToInt16(AddrlengthM[0]) % 16 + 1].Value.ToString(), System.Globalization.NumberStyles.HexNumber)).ToString();
                updownlength50umOM2.Text = (Addrlength50umOM2[1] * int.Parse(numeric_grid.Rows[Convert.ToInt16(Addrlength50umOM2[0]) / 16].Cells[Convert.ToInt16(Addrlength50umOM2[0]) % 16 + 1].Value.ToString(), System.Globalization.NumberStyles.HexNumber)).ToString();
                updownlength62umOM1.Text = (Addrlength62umOM1[1] * int.Parse(numeric_grid.Rows[Convert.ToInt16(Addrlength62umOM1[0]) / 16].Cells[Convert.ToInt16(Addrlength62umOM1[0]) % 16 + 1].Value.ToString(), System.Globalization.NumberStyles.HexNumber)).ToString();
                updownlength50umOM4.Text = (Addrlength50umOM4[1] * int.Parse(numeric_grid.Rows[Convert.ToInt16(Addrlength50umOM4[0]) / 16].Cells[Convert.ToInt16(Addrlength50umOM4[0]) % 16 + 1].Value.ToString(), System.Globalization.NumberStyles.HexNumber)).ToString();
                if (Addrlength50umOM3 != null) // XFP and QSFP have no OM3 length
                    updownlength50umOM3.Text = (Addrlength50umOM3[1] * int.Parse(numeric_grid.Rows[Convert.ToInt16(Addrlength50umOM3[0]) / 16].Cells[Convert.ToInt16(Addrlength50umOM3[0]) % 16 + 1].Value.ToString(), System.Globalization.NumberStyles.HexNumber)).ToString();
                // The wavelength spans two cells: the text at address [0] goes in front of the
                // text at [1], the pair is parsed as one hex number and then scaled by [2], so
                // cells 05 and 1E give 0x051E = 1310.
                updownwavelength.Text = (Addrwavelength[2] * int.Parse(numeric_grid.Rows[Convert.ToInt16(Addrwavelength[0]) / 16].Cells[Convert.ToInt16(Addrwavelength[0]) % 16 + 1].Value.ToString()+ numeric_grid.Rows[Convert.ToInt16(Addrwavelength[1]) / 16].Cells[Convert.ToInt16(Addrwavelength[1]) % 16 + 1].Value.ToString(), System.Globalization.NumberStyles.HexNumber)).ToString();
            }
            catch (NullReferenceException) { }
        }

        //Запись контрольной суммы
        public void SetCheckSum(Int32[] addrChecksum, int start, int stop)
        {
            // Reads rows start/16 up to stop/16 into an address-indexed array, so both checksum
            // addresses must lie above start and inside those rows; bytes outside them read as 0.
            Byte[] Mass = MassNumericGrid(start, stop);
            Byte hash1 = 0x00, hash2 = 0x00;
            // hash1 sums addresses start to addrChecksum[0]-1 and hash2 sums the bytes strictly
            // between the two checksum addresses; byte addition wraps modulo 256, so 0x80 plus
            // 0x90 leaves 0x10.
            for (int i = start; i < addrChecksum[0]; i++) hash1 += Mass[i];
            for (int i = (addrChecksum[0] +1) ; i < addrChecksum[1]; i++) hash2 += Mass[i];
            // Both sums go back as two-digit hex into numeric_grid and as characters into
            // char_grid, and then both cells are marked light green.
            numeric_grid.Rows[addrChecksum[0] / 16].Cells[addrChecksum[0] % 16 + 1].Value = hash1.ToString("X").PadLeft(2, '0');
            char_grid.Rows[addrChecksum[0] / 16].Cells[addrChecksum[0] % 16 + 1].Value = Function.byte_2_Char(hash1);
            numeric_grid.Rows[addrChecksum[1] / 16].Cells[addrChecksum[1] % 16 + 1].Value = hash2.ToString("X").PadLeft(2, '0');
            char_grid.Rows[addrChecksum[1] / 16].Cells[addrChecksum[1] % 16 + 1].Value = Function.byte_2_Char(hash2);
            numeric_grid[addrChecksum[0] % 16 + 1, addrChecksum[0] / 16].Style.BackColor = Color.LightGreen;
            char_grid[addrChecksum[0] % 16 + 1, addrChecksum[0] / 16].Style.BackColor = Color.LightGreen;
            numeric_grid[addrChecksum[1] % 16 + 1, addrChecksum[1] / 16].Style.BackColor = Color.LightGreen;
            char_grid[addrChecksum[1] % 16 + 1, addrChecksum[1] / 16].Style.BackColor = Color.LightGreen;
        }
        //Проверка ошибки кода
        public bool VerifyCheckSum(Int32[] addrChecksum, int start, int stop)
        {
            // Recomputes the same two sums as SetCheckSum and compares each with the byte stored
            // at its checksum address; a match colours that cell light green and a mismatch red.
            Byte[] Mass = MassNumericGrid(start, stop);
            Byte hash1 = 0x00, hash2 = 0x00;
            for (int i = start; i < addrChecksum[0]; i++) hash1 += Mass[i];
            for (int i = (addrChecksum[0] + 1); i < addrChecksum[1]; i++) hash2 += Mass[i];
            if (hash1 == Mass[addrChecksum[0]])
            {
                numeric_grid[addrChecksum[0] % 16 + 1, addrChecksum[0] / 16].Style.BackColor = Color.LightGreen;
                char_grid[addrChecksum[0] % 16 + 1, addrChecksum[0] / 16].Style.BackColor = Color.LightGreen;
            }
            else
            {
                numeric_grid[addrChecksum[0] % 16 + 1, addrChecksum[0] / 16].Style.BackColor = Color.Red;
                char_grid[addrChecksum[0] % 16 + 1, addrChecksum[0] / 16].Style.BackColor = Color.Red;
            }

            if (hash2 == Mass[addrChecksum[1]])
            {
                numeric_grid[addrChecksum[1] % 16 + 1, addrChecksum[1] / 16].Style.BackColor = Color.LightGreen;
                char_grid[addrChecksum[1] % 16 + 1, addrChecksum[1] / 16].Style.BackColor = Color.LightGreen;
            }
            else
            {
                numeric_grid[addrChecksum[1] % 16 + 1, addrChecksum[1] / 16].Style.BackColor = Color.Red;
                char_grid[addrChecksum[1] % 16 + 1, addrChecksum[1] / 16].Style.BackColor = Color.Red;
            }

            // Both cells are coloured before this test, so a failing result still shows which of
            // the two sums disagrees.
            if (hash1 == Mass[addrChecksum[0]] && hash2 == Mass[addrChecksum[1]]) return true;
            else return false;
        }
        /// <summary>
        /// Reads whole rows from row start/16 up to, but not including, row stop/16 into a 256-byte
        /// array indexed by absolute address: the first byte read lands at index start, so start
        /// should be a multiple of 16. For start 0 and stop 128, rows 0 to 7 fill indices 0 to 127.
        /// Anything not read stays 0, and an exception stops the copy silently, returning what was
        /// filled so far.
        /// </summary>
        public Byte[] MassNumericGrid(int start, int stop)
        {
            Byte[] Mass = new Byte[256];
            try
            {
                int m = start;
                for (int i1 = start/16; i1 < stop / 16; ++i1)
                {
                    for (int j = 1; j <= 16; ++j)
                    {
                        // Function.str_byte_2_int converts the cell text, and Convert.ToByte
                        // throws for a result outside 0 to 255, ending the copy at that address.
                        Mass[m] = Convert.ToByte(Function.str_byte_2_int(numeric_grid.Rows[i1].Cells[j].Value.ToString()));
                        m++; 
                    }
                }
            }
            catch (Exception) { }
            return Mass;
        }
        /// <summary>
        /// Walks the same cells as DataGrid_Show and parses each numeric_grid value with
        /// Exetension.str_byte_2_int; an empty cell, or a value that Convert.ToByte rejects as
        /// outside 0 to 255, ends in the catch, which shows an error box and returns an empty
        /// array.
        /// </summary>
        public byte[] DataGrid_Save(string start, string stop)
        {

            int[] addr = { Exetension.str_byte_2_int(start), Exetension.str_byte_2_int(stop) };                               //получаем диапазон чтения/записи
            // The result is sized to the inclusive range, so start 0 and stop 127 give 128 bytes; a
            // reversed range gives none.
            byte[] Mass = new Byte[Math.Max(addr[1] - addr[0] + 1, 0)];
            List<Byte> Mass_temp = new List<byte>(); 
            try
            {
                // As in the display method, equal start and stop save a single byte.
                if (addr[1] >= addr[0])
                {
                    int j = addr[0] % 16 + 1;                //столбец
                    int i = addr[0] / 16;                    //ряд
                    int j_max = addr[1] % 16 + 1;            //столбец в который нужно вывести данные
                    int i_max = addr[1] / 16;                //ряд в который нужно вывести данные
                    int r = i;
                    for (int i1 = i; i1 <= i_max; ++i1)
                    {
                        if (i == i_max)
                        {
                            for (; j <= j_max; ++j)
                            {
                                Mass_temp.Add(Convert.ToByte(Exetension.str_byte_2_int(numeric_grid.Rows[i1].Cells[j].Value.ToString())));
                            }
                        }
                        if (i != i_max)
                        {
                            if (r != i_max)
                            {
                                for (int x = j; x <= 16; ++x)
                                {
                                    Mass_temp.Add(Convert.ToByte(Exetension.str_byte_2_int(numeric_grid.Rows[i1].Cells[x].Value.ToString())));
                                }
                                // As in DataGrid_Show, the rows after the first start at the first
                                // data column.
                                j = 1;
                            }
                            else
                            {
                                for (int x = 1; x <= j_max; ++x)
                                {
                                    Mass_temp.Add(Convert.ToByte(Exetension.str_byte_2_int(numeric_grid.Rows[i1].Cells[x].Value.ToString())));
                                }
                            }
                            r++;
                        }
                    }
                    // Copying happens only after the whole range has been read; a cell that fails
                    // to parse shows an error and returns no bytes.
                    for (int k = 0; k < Mass_temp.Count; ++k)
                    {
                        Mass[k] = (Mass_temp[k]);
                    }
                }
                else MessageBox.Show("Check read/write interval","Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                MessageBox.Show("Check table values", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Mass = new Byte[0];
            }
            return Mass;
        }
        
        /// <summary>
        /// addrLength[0] is the byte address and addrLength[1] the step, which becomes the
        /// control's increment, and the value divided by the step goes into that cell as hex: 1000
        /// with step 100 writes 0A, and because Convert.ToInt32 rounds halves to even, 250 writes
        /// 02. Nothing here catches exceptions, so a step that Convert.ToInt16 rounds to 0 throws
        /// DivideByZeroException to the caller.
        /// </summary>
        public static void UpDownChange(object grid1, object grid2, Double[] addrLength, Object numUpDown)
        {
            System.Windows.Forms.DataGridView numeric_grid = (System.Windows.Forms.DataGridView)grid1;
            System.Windows.Forms.NumericUpDown numericupdown = (System.Windows.Forms.NumericUpDown)numUpDown;
            numericupdown.Increment = (decimal)addrLength[1];
            var valueDividebyStep = numericupdown.Value / Convert.ToInt16(addrLength[1]);
            numeric_grid.Rows[Convert.ToInt16(addrLength[0]) / 16].Cells[Convert.ToInt16(addrLength[0]) % 16 + 1].Value = Convert.ToInt32(valueDividebyStep).ToString("X").PadLeft(2, '0');
        }
        /// <summary>
        /// Inverse of the wavelength read in VendorLengthShow: the value divided by the scale in
        /// addrLength[2] is rounded to a short and written as four hex digits, the high two at
        /// address [0] and the low two at [1], so 1310 at scale 1 gives 051E, split as 05 and 1E. A
        /// quotient beyond the short range makes Convert.ToInt16 throw, and the catch leaves both
        /// cells as they were.
        /// </summary>
        public static void UpDownChangeWavelength(object grid1, object grid2, Double[] addrLength, Object numUpDown)
        {
            try
            {
                System.Windows.Forms.DataGridView numeric_grid = (System.Windows.Forms.DataGridView)grid1;
                System.Windows.Forms.NumericUpDown numericupdown = (System.Windows.Forms.NumericUpDown)numUpDown;
                int valueDividebyStep = Convert.ToInt16((double)numericupdown.Value * (1.0 / addrLength[2]));
                var hex = valueDividebyStep.ToString("X").PadLeft(4, '0');
                numeric_grid.Rows[Convert.ToInt16(addrLength[0]) / 16].Cells[Convert.ToInt16(addrLength[0]) % 16 + 1].Value = hex.Substring(0, 2);
                numeric_grid.Rows[Convert.ToInt16(addrLength[1]) / 16].Cells[Convert.ToInt16(addrLength[1]) % 16 + 1].Value = hex.Substring(2, 2);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Writes a text box into the range one character per address after padding it with spaces
        /// to the box's MaxLength, and requires stop strictly above start; for MaxLength 16 and
        /// text ACME the range gets ACME and 12 spaces, which GetVendorInfo reads back as ACME with
        /// one trailing space.
        /// </summary>
        public static void VendorInfoChange(DataGridView numeric_grid, DataGridView char_grid, int[] addr, object tb)
        {
            
            var char_box = (System.Windows.Forms.TextBox)tb;
            try
            {
                if (addr[1] > addr[0])
                {
                    var str = char_box.Text;
                    // Text longer than MaxLength runs past this array, and the catch ends the
                    // method before any cell is written.
                    char[] char_mass = new char[char_box.MaxLength];
                    for (int k = 0; k < str.Length; k++)
                    {
                        char_mass[k] = str[k];
                    }
                    int GAB = char_box.MaxLength - str.Length;
                    for (int k = char_box.MaxLength - GAB; k < char_box.MaxLength; ++k)
                    {
                        char_mass[k] = ' ';
                    }
                    int j = addr[0] % 16 + 1;                //столбец
                    int i = addr[0] / 16;                    //ряд
                    int j_max = addr[1] % 16 + 1;            //столбец в который нужно вывести данные
                    int i_max = addr[1] / 16;                //ряд в который нужно вывести данные
                    int r = i;
                    int m = 0;
                    for (int i1 = i; i1 <= i_max; ++i1)
                    {
                        if (i == i_max)
                        {
                            for (; j <= j_max; ++j)
                            {
                                // numeric_grid gets Exetension.Char_2_byte of the character and
                                // char_grid the character itself; a range with more cells than
                                // MaxLength runs past char_mass and stops there, keeping the cells
                                // already written.
                                numeric_grid.Rows[i1].Cells[j].Value = Exetension.Char_2_byte(char_mass[m].ToString());
                                char_grid.Rows[i1].Cells[j].Value = char_mass[m].ToString();
                                m++;
                            }
                        }
                        if (i != i_max)
                        {
                            if (r != i_max)
                            {
                                for (int x = j; x <= 16; ++x)
                                {
                                    numeric_grid.Rows[i1].Cells[x].Value = Exetension.Char_2_byte(char_mass[m].ToString());
                                    char_grid.Rows[i1].Cells[x].Value = char_mass[m].ToString();
                                    m++;
                                }
                                j = 1; // the rows after the first start at the first data column
                            }
                            else
                            {
                                for (int x = 1; x <= j_max; ++x)
                                {
                                    numeric_grid.Rows[i1].Cells[x].Value = Exetension.Char_2_byte(char_mass[m].ToString());
                                    char_grid.Rows[i1].Cells[x].Value = char_mass[m].ToString();
                                    m++;
                                }
                            }
                            r++;
                        }
                    }
                }
                else MessageBox.Show("Check read/write interval", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// The text is used only when it is exactly 17 characters long, six two-digit pairs with
        /// five separators, and the box then turns black; any other length leaves it red with no
        /// cell changed. Both grids receive the same two-character text, not a converted character.
        /// </summary>
        public static void SlaMacInfoChange(DataGridView numeric_grid, DataGridView char_grid, int[] addr, object tb)
        {
            var mac_box = (System.Windows.Forms.TextBox)tb;
            try
            {
                if (addr[1] > addr[0])
                {
                    var str = mac_box.Text.ToUpper();
                    mac_box.ForeColor = Color.Red;
                    if (mac_box.Text.Length == 17)

                    {
                        mac_box.ForeColor = Color.Black;
                        int j = addr[0] % 16 + 1;                //столбец
                        int i = addr[0] / 16;                    //ряд
                        int j_max = addr[1] % 16 + 1;            //столбец в который нужно вывести данные
                        int i_max = addr[1] / 16;                //ряд в который нужно вывести данные
                        int r = i;
                        int m = 0;
                        for (int i1 = i; i1 <= i_max; ++i1)
                        {
                            if (i == i_max)
                            {
                                for (; j <= j_max; ++j)
                                {
                                    // m steps by 3 over a pair and its separator, so any separator
                                    // character is accepted; 0A:1B:2C:3D:4E:5F fills six cells
                                    // with 0A to 5F, and a seventh cell would read past the text
                                    // and throw into the catch.
                                    numeric_grid.Rows[i1].Cells[j].Value = str.Substring(m, 2);
                                    char_grid.Rows[i1].Cells[j].Value = str.Substring(m, 2);
                                    m += 3;
                                }

                            }
                            if (i != i_max)
                            {
                                if (r != i_max)
                                {
                                    for (int x = j; x <= 16; ++x)
                                    {
                                        numeric_grid.Rows[i1].Cells[x].Value = str.Substring(m, 2);
                                        char_grid.Rows[i1].Cells[x].Value = str.Substring(m, 2);
                                        m += 3;
                                    }
                                }
                                else
                                {
                                    for (int x = 1; x <= j_max; ++x)
                                    {
                                        numeric_grid.Rows[i1].Cells[x].Value = str.Substring(m, 2);
                                        char_grid.Rows[i1].Cells[x].Value = str.Substring(m, 2);
                                        m += 3;
                                    }
                                }
                                r++;
                            }
                        }
                    }
                }
                else MessageBox.Show("Check read/write interval", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Writes a dotted IPv4 text into the range as one byte per octet, numeric_grid getting
        /// two-digit hex and char_grid the character from Function.byte_2_Char.
        /// </summary>
        public static void SlaIpInfoChange(DataGridView numeric_grid, DataGridView char_grid, int[] addr, object tb)
        {
            var ip_box = (System.Windows.Forms.TextBox)tb;
            try
            {
                if (addr[1] > addr[0])
                {
                    var str = ip_box.Text.ToUpper();
                    // The box stays red unless the dot count and every octet (0 to 255) pass.
                    ip_box.ForeColor = Color.Red;
                    // The dot count comes from the raw text, and byte.TryParse also rejects empty
                    // parts, so 1..2.3 stays red even though it has three dots.
                    int count = ip_box.Text.Count(x => x == '.');
                    //Обработать последний байт 
                    if (count == 3 && str[str.Length - 1] != '.' && str.Split('.').All(x => byte.TryParse(x, out _)))
                    {
                        ip_box.ForeColor = Color.Black;
                        int j = addr[0] % 16 + 1;                //столбец
                        int i = addr[0] / 16;                    //ряд
                        int j_max = addr[1] % 16 + 1;            //столбец в который нужно вывести данные
                        int i_max = addr[1] / 16;                //ряд в который нужно вывести данные
                        int r = i;
                        int m = 0;
                        int n = str.IndexOf(".");
                        for (int i1 = i; i1 <= i_max; ++i1)
                        {
                            if (i == i_max)
                            {
                                for (; j <= j_max; ++j)
                                {
                                    string sumStr;
                                    if (str.IndexOf(".", m) != -1) sumStr = str.Substring(m, n - m);
                                    else sumStr = str.Substring(m, str.Length - m);
                                    numeric_grid.Rows[i1].Cells[j].Value = Convert.ToByte(sumStr).ToString("X").PadLeft(2, '0');
                                    char_grid.Rows[i1].Cells[j].Value = Function.byte_2_Char(Convert.ToByte(sumStr));
                                    m = n + 1;
                                    n = str.IndexOf(".", m);
                                }
                            }
                            if (i != i_max)
                            {
                                if (r != i_max)
                                {
                                    for (int x = j; x <= 16; ++x)
                                    {
                                        string sumStr;
                                        if (str.IndexOf(".", m) != -1) sumStr = str.Substring(m, n - m);
                                        else sumStr = str.Substring(m, str.Length - m);
                                        numeric_grid.Rows[i1].Cells[x].Value = Convert.ToByte(sumStr).ToString("X").PadLeft(2, '0');
                                        char_grid.Rows[i1].Cells[x].Value = Function.byte_2_Char(Convert.ToByte(sumStr));
                                        m = n + 1;
                                        n = str.IndexOf(".", m);
                                    }
                                }
                                else
                                {
                                    for (int x = 1; x <= j_max; ++x)
                                    {
                                        string sumStr;
                                        if (str.IndexOf(".", m) != -1 ) sumStr = str.Substring(m, n - m);
                                        else sumStr = str.Substring(m, str.Length - m);
                                        numeric_grid.Rows[i1].Cells[x].Value = Convert.ToByte(sumStr).ToString("X").PadLeft(2, '0');
                                        char_grid.Rows[i1].Cells[x].Value = Function.byte_2_Char(Convert.ToByte(sumStr));
                                        m = n + 1;
                                        n = str.IndexOf(".", m);
                                    }
                                }
                                r++;
                            }
                        }
                    }
                }
                else MessageBox.Show("Check read/write interval", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception) { }
        }
    }
}
