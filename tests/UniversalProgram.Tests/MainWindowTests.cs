/*
 * Exercises the main window against the CP2112 bridge. Each test opens a Ui, usually connects,
 * moves Module images between temp files, the grid and the module, and checks grid bytes, box
 * texts, checksum colours, dialogs and log lines. Writes and reads go through ui.Transfer with a
 * slave, a start and an end in hex. clear_button between them makes a read-back come from the
 * module, not from the loaded file. The log test shifts TZ for the whole process and restores it
 * in finally.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The main window over the CP2112 stand-in: connect, read, show, edit, checksums, write,
/// files and the log.
/// </summary>
public class MainWindowTests
{
    static string Box(Ui ui, string name)
    {
        return ui.Get<Control>(name).Text;
    }

    /// <summary>Writes image to slave A0 from a file, then clears the grid.</summary>
    static void WriteImage(Ui ui, byte[] image)
    {
        string file = Ui.TempFile(image);
        ui.Call("LoadFile", file);
        File.Delete(file);
        ui.Transfer("write_button", "A0", "00", "FF");
        // Clearing empties the grid, so a later read must refill it from the module.
        ui.Click("clear_button");
    }

    [Fact]
    public void Search_lists_the_bridge_and_connect_opens_it()
    {
        using (var ui = new Ui())
        {
            ui.ConnectCp2112();
            Assert.Equal("SIM2112-0001 VID:10C4 PID:EA90", ui.Get<ComboBox>("board_list").Text);
            Assert.Contains("Устройство CP2112 подключено", ui.Log);
            ui.Click("disconnect_button");
            Assert.Contains("Закрытие соединения CP2112", ui.Log);
        }
    }

    [Fact]
    public void A_file_written_to_the_module_reads_back_and_saves_equal()
    {
        byte[] image = Module.Sfp();
        // TempFile(null) only supplies a path for SaveFile to write.
        string saved = Ui.TempFile(null);
        using (var ui = new Ui())
        {
            ui.ConnectCp2112();
            WriteImage(ui, image);
            // Null at 0x14 shows that the clear emptied the grid.
            Assert.Null(ui.Hex(0x14));
            // The emptied table has nothing to write: the module keeps its bytes.
            ui.Transfer("write_button", "A0", "00", "FF");
            Assert.Single(ui.Dialogs);
            ui.Transfer("read_button", "A0", "00", "FF");
            // 0x4F is 'O', the first letter of OPTICS CORP at 0x14, so the bytes came back from
            // the module.
            Assert.Equal("4F", ui.Hex(0x14));
            Assert.Equal("O", ui.Char(0x14));
            ui.Call("SaveFile", saved);
        }
        // Checked after the window is disposed: the saved file must equal all 256 bytes of the
        // image written.
        Assert.Equal(image, File.ReadAllBytes(saved));
        File.Delete(saved);
    }

    [Theory]
    [InlineData(0, "OPTICS CORP ", "SFP-LR-1310 ", "SN0001 ", "26121400", "10", "10000", "80", "30", "500", "100", "1310", 0x3F, 0x5F)]
    [InlineData(1, "UPPER VENDOR ", "QX-ER-1550 ", "SN0002 ", "26121401", "40", "200", "5", "6", "7", null, "1550", 191, 223)]
    [InlineData(2, "UPPER VENDOR ", "QX-ER-1550 ", "SN0002 ", "26121401", "40", "200", "5", "6", "7", null, "1550", 0xBF, 0xDF)]
    public void Read_shows_the_identity_lengths_wavelength_and_checksums(int type, string vendor, string part, string serial, string date,
        string km, string m, string om2, string om1, string om4, string om3, string wavelength, int sum1, int sum2)
    {
        byte[] image = type == 0 ? Module.Sfp() : Module.Upper();
        // Incrementing only the second stored checksum leaves the first correct, so sum1 must show
        // green and sum2 red.
        image[sum2]++;
        using (var ui = new Ui())
        {
            ui.ConnectCp2112();
            ui.Get<ComboBox>("type_box").SelectedIndex = type;
            WriteImage(ui, image);
            ui.Transfer("read_button", "A0", "00", "FF");
            Assert.Equal(new[] { vendor, part, serial, date },
                         new[] { Box(ui, "vendor_name"), Box(ui, "part_number"), Box(ui, "serial_number"), Box(ui, "date_code") });
            // For type 0, byte 0x0F = 100 shows as 10000 m and byte 0x10 = 8 as OM2 80. For types
            // 1 and 2, byte 143 = 100 shows as 200 m.
            Assert.Equal(new[] { km, m, om2, om1, om4 },
                         new[] { "length_km", "length_m", "length_om2", "length_om1", "length_om4" }.Select(n => Box(ui, n)));
            // Only types 1 and 2 have no OM3 value: their box is disabled and its text is not
            // checked.
            Assert.Equal(om3 != null, ui.Get<NumericUpDown>("length_om3").Enabled);
            if (om3 != null) Assert.Equal(om3, Box(ui, "length_om3"));
            // 1310 comes from 0x051E in the SFP image; 1550 comes from the word 31000 (1550 /
            // 0.05) in the upper image.
            Assert.Equal(wavelength, Box(ui, "wavelength"));
            Assert.Equal(Color.LightGreen, ui.Colour(sum1));
            Assert.Equal(Color.Red, ui.Colour(sum2));
        }
    }

    [Fact]
    public void Typing_in_the_boxes_and_cells_changes_the_grid()
    {
        using (var ui = new Ui())
        {
            // Loaded without connecting, so the boxes edit only the grid.
            ui.Call("LoadFile", Ui.TempFile(Module.Sfp()));
            ui.Type("vendor_name", "ACME");
            // ACME fills the first four bytes, and the rest of the 16-byte field from 0x14 becomes
            // spaces up to 0x23.
            Assert.Equal(new[] { "41", "43", "4D", "45", "20", "20" }, Enumerable.Range(0x14, 6).Select(ui.Hex));
            Assert.Equal("20", ui.Hex(0x23));
            // 0x24 keeps its image value (0xC0 ^ 0x24 = 0xE4), so typing does not spill past the
            // field.
            Assert.Equal("E4", ui.Hex(0x24));
            ui.Get<NumericUpDown>("length_m").Value = 1500;
            // 1500 m is stored as 15 (0x0F) at byte 0x0F.
            Assert.Equal("0F", ui.Hex(0x0F));
            ui.Get<NumericUpDown>("wavelength").Value = 1550;
            // 1550 = 0x060E, written high byte first at 0x3C.
            Assert.Equal(new[] { "06", "0E" }, new[] { ui.Hex(0x3C), ui.Hex(0x3D) });

            DataGridView grid = ui.Grid;
            // Cell (2, 0) is address 1; the lower-case 5a is stored as 5A and shows the character
            // Z.
            grid.CurrentCell = grid[2, 0];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "5a";
            grid.EndEdit();
            Assert.Equal("5A", ui.Hex(1));
            Assert.Equal("Z", ui.Char(1));
        }
    }

    [Fact]
    public void Sla_fields_show_and_edit_the_network_settings()
    {
        byte[] image = Module.Sfp();
        new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E }.CopyTo(image, 0x80);
        new byte[] { 192, 168, 1, 10 }.CopyTo(image, 0xA0);
        using (var ui = new Ui())
        {
            // Type 3 is chosen before loading, and its gateway IP box shows cyan.
            ui.Get<ComboBox>("type_box").SelectedIndex = 3;
            Assert.Equal(Color.FromArgb(0, 255, 255), ui.Get<TextBox>("ip_gateway").BackColor);
            ui.Call("LoadFile", Ui.TempFile(image));
            // The MAC placed at 0x80 and the IP placed at 0xA0 appear in mac_gateway and ip_sla.
            Assert.Equal("00:1A:2B:3C:4D:5E", Box(ui, "mac_gateway"));
            Assert.Equal("192.168.1.10", Box(ui, "ip_sla"));
            Assert.Equal("OPTICS CORP ", Box(ui, "vendor_name"));
            ui.Type("mac_sla", "02:00:00:00:00:7f");
            // The last MAC byte, typed as 7f, lands at 0x95 upper-cased.
            Assert.Equal("7F", ui.Hex(0x95));
            ui.Type("ip_gateway", "10.0.0.300");
            // 300 is no valid octet: the box turns red and 0xC0 keeps its image value 00 (0xC0 ^
            // 0xC0).
            Assert.Equal(Color.Red, ui.Get<TextBox>("ip_gateway").ForeColor);
            Assert.Equal("00", ui.Hex(0xC0));
            ui.Type("ip_gateway", "10.0.0.254");
            Assert.Equal(new[] { "0A", "00", "00", "FE" }, Enumerable.Range(0xC0, 4).Select(ui.Hex));
        }
    }

    [Fact]
    public void Set_checksum_then_read_shows_green()
    {
        byte[] image = Module.Upper();
        // Changes a vendor-name byte at 150 after Module.Upper summed bytes 128 to 190, so the
        // stored checksum at 191 no longer matches.
        image[150] = (byte)'X';
        using (var ui = new Ui())
        {
            ui.ConnectCp2112();
            ui.Get<ComboBox>("type_box").SelectedIndex = 1;
            ui.Call("LoadFile", Ui.TempFile(image));
            Assert.Equal(Color.Red, ui.Colour(191));
            // The button recomputes the checksums in the grid, which the write from 80 to FF then
            // sends; the read-back shows both green.
            ui.Click("checksum_button");
            ui.Transfer("write_button", "A0", "80", "FF");
            ui.Click("clear_button");
            ui.Transfer("read_button", "A0", "00", "FF");
            Assert.Equal(Color.LightGreen, ui.Colour(191));
            Assert.Equal(Color.LightGreen, ui.Colour(223));
        }
    }

    [Fact]
    public void One_byte_and_an_uneven_long_range_are_written_and_read()
    {
        byte[] first = Module.Sfp(), second = Module.Upper();
        using (var ui = new Ui())
        {
            ui.ConnectCp2112();
            ui.Call("LoadFile", Ui.TempFile(first));
            ui.Transfer("write_button", "A2", "00", "7F");
            ui.Call("LoadFile", Ui.TempFile(second));
            // A one-byte range, 01 to 01.
            ui.Transfer("write_button", "A2", "01", "01");
            // 75 bytes: nine frames of eight, then one of three.
            ui.Transfer("write_button", "A2", "10", "5A");
            ui.Click("clear_button");
            ui.Transfer("read_button", "A2", "00", "7F");
            // Expected is the first image's 128 bytes, with byte 1 and the 75 bytes from 0x10
            // (0x5A - 0x10 + 1 = 75) taken from the second image.
            byte[] expected = first.Take(128).ToArray();
            expected[1] = second[1];
            Array.Copy(second, 0x10, expected, 0x10, 75);
            Assert.Equal(expected.Select(b => b.ToString("X2")), Enumerable.Range(0, 128).Select(ui.Hex));
            // No dialog means every range, the one-byte one included, was accepted.
            Assert.Empty(ui.Dialogs);
        }
    }

    [Fact]
    public void A_reversed_interval_shows_the_error_and_reads_nothing()
    {
        using (var ui = new Ui())
        {
            ui.ConnectCp2112();
            // The end is before the start, so each transfer shows one Error dialog and reads
            // nothing.
            ui.Transfer("read_button", "A0", "10", "0F");
            ui.Transfer("write_button", "A0", "10", "0E");
            Assert.Equal(new[] { "Error", "Error" }, ui.Dialogs);
            Assert.DoesNotContain("Данные успешно прочитаны", ui.Log);
        }
    }

    [Fact]
    public void A_slave_that_does_not_answer_logs_the_read_error()
    {
        using (var ui = new Ui())
        {
            ui.ConnectCp2112();
            ui.Transfer("read_button", "50", "00", "0F");
            Assert.Contains("Ошибка чтения", ui.Log);
        }
    }

    [Fact]
    public void Log_lines_carry_a_24_hour_time()
    {
        // A zone where it is now afternoon, so a 12-hour clock would print another hour.
        int offset = (15 - DateTime.UtcNow.Hour + 24) % 24;
        // At 09 UTC the offset is 6 and TZ becomes Etc/GMT-6, which is UTC+6 and local 15 o'clock.
        // At 20 UTC the offset of 19 wraps to -5, giving Etc/GMT+5. Etc zone names invert the
        // sign.
        if (offset > 12) offset -= 24;
        string zone = Environment.GetEnvironmentVariable("TZ");
        Environment.SetEnvironmentVariable("TZ", "Etc/GMT" + (offset > 0 ? "-" : "+") + Math.Abs(offset));
        // TimeZoneInfo caches the local zone; clearing the cache makes DateTime.Now and the log's
        // clock follow the new TZ.
        TimeZoneInfo.ClearCachedData();
        try
        {
            using (var ui = new Ui())
            {
                // Connect on a fresh window logs an ERROR line first.
                ui.Click("connect_button");
                string line = ui.Log.Split('\n')[0];
                Assert.Matches(new Regex("^" + DateTime.Now.ToString("HH") + @":\d\d:\d\d ERROR >> "), line);
                // The error text is left coloured red in the console.
                Assert.Equal(Color.Red, ui.Get<RichTextBox>("console").SelectionColor);
            }
        }
        finally
        {
            // Restores the previous TZ; a null value removes the variable.
            Environment.SetEnvironmentVariable("TZ", zone);
            TimeZoneInfo.ClearCachedData();
        }
    }
}
