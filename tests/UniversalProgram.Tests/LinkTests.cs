/*
 * Runs the same write, overwrite and read-back round trip over the COM, Ethernet and GSM links. It
 * also checks that a link with no adapter behind it logs its failure and refuses reads. Choose
 * fills the four address boxes and presses connect, and every outcome is judged from lines in
 * ui.Log. While connecting, a background thread sends UDP datagrams to the adapter's IP until the
 * test clears the shared connecting flag and joins the thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The COM, Ethernet and GSM links from the main window, against the adapter stand-in that
/// stubs/bench.sh starts; the bench hands its settings over in UP_ADAPTER_* variables.
/// </summary>
public class LinkTests
{
    /// <summary>
    /// Returns null when the variable is unset.
    /// </summary>
    static string Setting(string name)
    {
        return Environment.GetEnvironmentVariable("UP_ADAPTER_" + name);
    }

    /// <summary>
    /// Presses no search button before connect, unlike DdmTests.Open for CP2112.
    /// </summary>
    static void Choose(Ui ui, string link, string vid, string pid, string mac, string ip)
    {
        ui.Get<RadioButton>("radio_" + link).Checked = true;
        ui.Type("vid_box", vid);
        ui.Type("pid_box", pid);
        ui.Type("mac_box", mac);
        ui.Type("ip_box", ip);
        ui.Click("connect_button");
    }

    static void Load(Ui ui, byte[] image)
    {
        string file = Ui.TempFile(image);
        ui.Call("LoadFile", file);
        File.Delete(file);
    }

    [Theory]
    [InlineData("com", "Соединение установлено с /dev/ttyUSB", "Закрытие соединения COM порт")]
    [InlineData("ethernet", "Устройство получило IP: ", "Закрытие соединения Ethernet")]
    [InlineData("gsm", "Устройство успешно соеденилось с GSM", "Закрытие соединения GSM")]
    public void Connects_writes_a_range_reads_it_back_and_disconnects(string link, string connected, string closed)
    {
        byte[] first = Module.Sfp(), second = Module.Upper();
        using (var ui = new Ui())
        {
            // Other UDP traffic on the network while the link is found.
            bool connecting = true;
            // Sends ten 8-byte datagrams to port 9 of the adapter's IP, then pauses 1 ms, until
            // connecting is cleared.
            var traffic = new Thread(() => { using (var udp = new UdpClient()) while (connecting) { for (int i = 0; i < 10; i++) udp.Send(new byte[8], 8, Setting("IP"), 9); Thread.Sleep(1); } });
            traffic.Start();
            Choose(ui, link, Setting("VID"), Setting("PID"), Setting("MAC"), Setting("IP"));
            connecting = false;
            // Joining makes sure the sender has stopped before the log is checked.
            traffic.Join();
            Assert.Contains(connected, ui.Log);
            Load(ui, first);
            // 0x00 to 0x2F is 48 bytes of the first image.
            ui.Transfer("write_button", "A0", "00", "2F");
            // 31 bytes over three rows: three frames of eight, then a short one of seven.
            Load(ui, second);
            ui.Transfer("write_button", "A0", "0C", "2A");
            ui.Click("clear_button");
            ui.Transfer("read_button", "A0", "00", "2F");
            // Expected is the first image's 48 bytes with the 31 bytes from 0x0C to 0x2A (0x2A -
            // 0x0C + 1 = 31) replaced by the second image's.
            byte[] expected = first.Take(0x30).ToArray();
            Array.Copy(second, 0x0C, expected, 0x0C, 31);
            Assert.Equal(expected.Select(b => b.ToString("X2")), Enumerable.Range(0, 0x30).Select(ui.Hex));
            // No module answers at 50: the adapter answers the failure status 255.
            int reads = Regex.Matches(ui.Log, "Данные успешно прочитаны").Count;
            ui.Transfer("read_button", "50", "00", "0F");
            Assert.Contains("Неудачная попытка чтения 16 байт из адресса 50", ui.Log);
            // The failed read must not also log a success.
            Assert.Equal(reads, Regex.Matches(ui.Log, "Данные успешно прочитаны").Count);
            ui.Click("disconnect_button");
            Assert.Contains(closed, ui.Log);
        }
    }

    [Theory]
    [InlineData("com", "COM порт не найден")]
    [InlineData("ethernet", "Устройств в сети не найдено!")]
    [InlineData("gsm", "Не удалось подключиться к устройству GSM(IP: 127.0.0.1)")]
    public void A_link_to_no_adapter_logs_the_failure(string link, string error)
    {
        using (var ui = new Ui())
        {
            // No adapter answers to these settings: VID and PID 0000 and the loopback IP.
            Choose(ui, link, "0000", "0000", "020000000001", "127.0.0.1");
            Assert.Contains(error, ui.Log);
            // No OK line may appear, so the connect did not half succeed.
            Assert.DoesNotContain("OK >>", ui.Log);
            ui.Transfer("read_button", "A0", "00", "0F");
            // With the link down, a read is refused with the no-connection line.
            Assert.Contains("Нет соединения с устройством", ui.Log);
        }
    }
}
