/*
 * Drives the DDM window end to end. Open connects the main window over a chosen link, loads a
 * Module.Ddm image, writes it to the module and opens the DDM form. Each test then presses the
 * window's read buttons or its Auto timer and compares grid cells, cell colours and log counts
 * against the words Module.Ddm placed. Every test closes its DDM window, so the next Open still
 * finds exactly one. The small helpers join grid columns into strings so a whole row compares in
 * one assertion.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using UniversalProgram;
using Xunit;

/// <summary>
/// The Digital Diagnostic Monitoring window as the main window opens it, over module memory that
/// the main window wrote from a file (Module.Ddm).
/// </summary>
public class DdmTests
{
    /// <summary>
    /// Expected columns 1 to 8 of the five threshold rows, in Module.Ddm's order of temperature,
    /// voltage, bias, TX power and RX power. Each row is four value/hex pairs for high alarm, low
    /// alarm, high warning and low warning, and each hex is the word Module.Ddm wrote; for example,
    /// row 1 holds 8CA0, 7530, 88B8 and 7918.
    /// </summary>
    static readonly string[] Thresholds =
    {
        "80.001 5000 -10 F600 75.001 4B00 -5 FB00",
        "3.6 8CA0 3 7530 3.5 88B8 3.1 7918",
        "20 2710 1 01F4 16 1F40 2 03E8",
        "0 2710 -10 03E8 -0.969 1F40 -9.031 04E2",
        "0 2710 -10 03E8 -0.969 1F40 -9.031 04E2",
    };

    /// <summary>Connects over link, writes the monitoring image of type from start to FF, opens DDM.</summary>
    static DDM Open(Ui ui, int type, string link = "cp2112", string start = "00")
    {
        ui.Get<RadioButton>("radio_" + link).Checked = true;
        ui.Type("vid_box", System.Environment.GetEnvironmentVariable("UP_ADAPTER_VID"));
        ui.Type("pid_box", System.Environment.GetEnvironmentVariable("UP_ADAPTER_PID"));
        ui.Type("mac_box", System.Environment.GetEnvironmentVariable("UP_ADAPTER_MAC"));
        ui.Type("ip_box", System.Environment.GetEnvironmentVariable("UP_ADAPTER_IP"));
        // Search is pressed only for the CP2112 link; the other links go straight to connect with
        // the typed settings.
        if (link == "cp2112") ui.Click("search_button");
        ui.Click("connect_button");
        ui.Get<ComboBox>("type_box").SelectedIndex = type;
        // The temp file exists only for LoadFile and is deleted once the grid holds the image.
        string file = Ui.TempFile(Module.Ddm(type));
        ui.Call("LoadFile", file);
        File.Delete(file);
        // SFP (type 0) is written to slave A2, XFP and QSFP to A0. Only start to FF is written, so
        // a QSFP write from 78 leaves the bytes below 0x78 unwritten.
        ui.Transfer("write_button", type == 0 ? "A2" : "A0", start, "FF");
        ui.Click("ddm_button");
        // Single() throws unless exactly one DDM form is open, which is why every test closes its
        // window.
        return Application.OpenForms.OfType<DDM>().Single();
    }

    static T Get<T>(Form form, string name) where T : Control
    {
        // The true argument searches nested containers too; Single() throws if the name is missing
        // or repeated.
        return (T)form.Controls.Find(name, true).Single();
    }

    static string Row(DataGridView grid, int row, int first, int last)
    {
        // Joins the columns first to last inclusive, so Row(grid, 0, 1, 3) gives columns 1, 2 and
        // 3, as in "Temp 1 25.5 1980".
        return string.Join(" ", Enumerable.Range(first, last - first + 1).Select(c => grid[c, row].Value));
    }

    static string Flags(DataGridView grid, int row)
    {
        // Reads the four cells in columns 4 to 7 as one letter each: R for red, G for light green
        // and ? for any other colour. So "GRRG" means only the middle two are red.
        return string.Concat(Enumerable.Range(4, 4).Select(c => grid[c, row].Style.BackColor == Color.Red ? 'R' : grid[c, row].Style.BackColor == Color.LightGreen ? 'G' : '?'));
    }

    /// <summary>
    /// Type 2 has fourteen rows, with Bias 1 to 4 in rows 2 to 5 and RX_PWR 4 last; types 0 and 1
    /// have five.
    /// </summary>
    [Theory]
    [InlineData(0, new[] { "RGGG", "GGGR", "GRGG", "GGGG", "GRRG" })]
    [InlineData(1, new[] { "RGGG", "GGGR", "GRGG", "GGGG", "GRRG" })]
    [InlineData(2, new[] { "RGGG", "GGGR", "GRGG", "GGGG", "GGGG", "GGGG", "GGGG", "GGGG", "GGGG", "GGRG", "GRRG", "GGGG", "GGGG", "GGGG" })]
    public void Manual_read_fills_the_values_and_colours_the_flags(int type, string[] flags)
    {
        using (var ui = new Ui())
        {
            DDM ddm = Open(ui, type);
            DataGridView grid = Get<DataGridView>(ddm, "ddm_grid");
            // Opening the window reads nothing: the value column stays empty until Read_DDM is
            // pressed.
            Assert.Null(grid[2, 0].Value);
            Get<Button>(ddm, "Read_DDM").PerformClick();
            Assert.Equal(flags.Length, grid.Rows.Count);
            Assert.Equal("Temp 1 25.5 1980", Row(grid, 0, 1, 3));
            Assert.Equal("Volt 1 3.3 80E8", Row(grid, 1, 1, 3));
            Assert.Equal("Bias 1 8 0FA0", Row(grid, 2, 1, 3));
            // The last row is RX power, channel 4 for type 2, where every channel was given 07D0.
            Assert.Equal(type == 2 ? "RX_PWR 4 -6.99 07D0" : "RX_PWR 1 -6.99 07D0", Row(grid, flags.Length - 1, 1, 3));
            if (type == 2) Assert.Equal("Bias 4 14 1B58", Row(grid, 5, 1, 3));
            Assert.Equal(flags, Enumerable.Range(0, flags.Length).Select(r => Flags(grid, r)));
            ddm.Close();
        }
    }

    [Fact]
    public void Auto_polls_until_switched_off_or_closed()
    {
        using (var ui = new Ui())
        {
            DDM ddm = Open(ui, 0);
            Button auto = Get<Button>(ddm, "Auto");
            DataGridView grid = Get<DataGridView>(ddm, "ddm_grid");
            auto.PerformClick();
            Assert.Equal("Auto OFF", auto.Text);
            Assert.False(Get<Button>(ddm, "Read_DDM").Enabled);
            // Polling runs through the message loop, so the test pumps it for 1.3 s and expects at
            // least one read to have filled the temperature hex in column 3.
            Ui.Pump(1300);
            Assert.Equal("1980", grid[3, 0].Value);

            auto.PerformClick();
            Assert.Equal("Auto ON", auto.Text);
            Assert.True(Get<Button>(ddm, "Read_DDM").Enabled);
            // The success lines are counted once polling is off; the count must not grow while the
            // loop is pumped.
            int reads = Regex.Matches(ui.Log, "Данные успешно прочитаны").Count;
            Ui.Pump(1300);
            Assert.Equal(reads, Regex.Matches(ui.Log, "Данные успешно прочитаны").Count);

            // Polling is restarted and the window closed at once. The unchanged count shows that
            // neither the click nor the closed window produced a read.
            auto.PerformClick();
            ddm.Close();
            Ui.Pump(1300);
            Assert.Equal(reads, Regex.Matches(ui.Log, "Данные успешно прочитаны").Count);
        }
    }

    [Theory]
    [InlineData(0, "cp2112")]
    [InlineData(1, "cp2112")]
    [InlineData(2, "cp2112")]
    [InlineData(2, "com")]
    [InlineData(2, "ethernet")]
    [InlineData(2, "gsm")]
    public void Read_threshold_value_fills_the_values_and_hex(int type, string link)
    {
        using (var ui = new Ui())
        {
            // For QSFP the upper half goes to table 3 (byte 127 of the image), written from 78 on.
            DDM ddm = Open(ui, type, link, type == 2 ? "78" : "00");
            Get<Button>(ddm, "Read_AW").PerformClick();
            DataGridView grid = Get<DataGridView>(ddm, "AW_grid");
            // Only the first five rows, columns 1 to 8, are compared.
            Assert.Equal(Thresholds, Enumerable.Range(0, 5).Select(r => Row(grid, r, 1, 8)));
            ddm.Close();
        }
    }

    [Fact]
    public void A_typed_hex_threshold_shows_its_value_and_an_emptied_one_is_ignored()
    {
        using (var ui = new Ui())
        {
            DDM ddm = Open(ui, 0);
            Get<Button>(ddm, "Read_AW").PerformClick();
            DataGridView grid = Get<DataGridView>(ddm, "AW_grid");
            string[] typed = { "F600", "7530", "1F40", "03E8", "2710" };
            // Hex sits in the even columns 2, 4, 6 and 8, with each value one column to its left.
            // For example, F600 typed in row 0, column 2 must show -10 in column 1, the value
            // Thresholds pairs with that hex.
            int[] columns = { 2, 4, 6, 8, 2 };
            for (int row = 0; row < 5; row++) Edit(grid, columns[row], row, typed[row]);
            Assert.Equal(new[] { "-10", "3", "16", "-10", "0" }, Enumerable.Range(0, 5).Select(r => grid[columns[r] - 1, r].Value));
            // Emptying row 0's low-alarm hex must leave its value at -10 and raise no dialog.
            Edit(grid, 4, 0, "");
            Assert.Equal("-10", grid[3, 0].Value);
            Assert.Empty(ui.Dialogs);
            ddm.Close();
        }
    }

    static void Edit(DataGridView grid, int column, int row, string text)
    {
        // BeginEdit needs a current cell; true selects the existing text so the new text replaces
        // it.
        grid.CurrentCell = grid[column, row];
        grid.BeginEdit(true);
        grid.EditingControl.Text = text;
        grid.EndEdit();
        // EndEdit commits the cell, and pumping lets the window's update handlers run before the
        // row is read.
        Ui.Pump(20);
    }
}
