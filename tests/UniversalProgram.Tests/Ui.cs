/*
 * Test helper that opens the program's main window, drives it through its named controls, and
 * reads results back from its log and grids. A WinForms timer started in the constructor closes
 * any modal box and records its title, so a click that raises a message box does not hang the
 * test. Each action pumps the message loop briefly so the resulting events run before the test
 * asserts. Dispose closes every open form. Tests in the assembly run one at a time, since they all
 * share the one Application message loop and its open-forms list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UniversalProgram;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The main window as the program opens it, driven through its controls.
/// </summary>
sealed class Ui : IDisposable
{
    public readonly Form1 Form = new Form1();
    /// <summary>Titles of the message boxes that the window opened; each is closed at once.</summary>
    public readonly List<string> Dialogs = new List<string>();
    /// <summary>
    /// A WinForms timer ticks on the UI thread only while messages are being pumped, as in Pump or
    /// inside a modal loop.
    /// </summary>
    private readonly Timer closer = new Timer { Interval = 100 };

    public Ui()
    {
        closer.Tick += (s, e) =>
        {
            // A message box runs its own modal loop, so this tick still fires while PerformClick
            // waits inside it.
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            if (box == null) return;
            Dialogs.Add(box.Text);
            box.Close();
        };
        closer.Start();
        Form.Show();
        Pump(50);
    }

    public T Get<T>(string name) where T : Control
    {
        // Find searches nested controls too. Single throws if the name matches no control or
        // several, and the cast throws on a type mismatch.
        return (T)Form.Controls.Find(name, true).Single();
    }

    public void Click(string name)
    {
        Get<Button>(name).PerformClick();
        Pump(20);
    }

    public void Type(string name, string text)
    {
        Get<Control>(name).Text = text;
        Pump(20);
    }

    public void Call(string method, params object[] args)
    {
        typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
    }

    public string Log
    {
        get { return Get<RichTextBox>("console").Text; }
    }

    public DataGridView Grid
    {
        get { return Get<DataGridView>("numeric_grid"); }
    }

    public string Hex(int addr)
    {
        // Each row holds 16 bytes, and column 0 is skipped. For example, address 35 maps to column
        // 35 % 16 + 1 = 4, row 2.
        return (string)Grid[addr % 16 + 1, addr / 16].Value;
    }

    public string Char(int addr)
    {
        return (string)Get<DataGridView>("char_grid")[addr % 16 + 1, addr / 16].Value;
    }

    public System.Drawing.Color Colour(int addr)
    {
        return Grid[addr % 16 + 1, addr / 16].Style.BackColor;
    }

    /// <summary>Connects over the CP2112 stand-in as the user does: Search, then Connect.</summary>
    public void ConnectCp2112()
    {
        Get<RadioButton>("radio_cp2112").Checked = true;
        Click("search_button");
        Click("connect_button");
    }

    /// <summary>Sets the range boxes and clicks Read or Write.</summary>
    public void Transfer(string button, string slave, string start, string stop)
    {
        Type("slave_box", slave);
        Type("start_box", start);
        Type("stop_box", stop);
        Click(button);
    }

    public static void Pump(int milliseconds)
    {
        var watch = Stopwatch.StartNew();
        // The do-while calls DoEvents at least once, even for 0 ms.
        do Application.DoEvents(); while (watch.ElapsedMilliseconds < milliseconds);
    }

    public static string TempFile(byte[] content)
    {
        string path = Path.GetTempFileName();
        // GetTempFileName has already created the file, so null content leaves the path naming an
        // empty file.
        if (content != null) File.WriteAllBytes(path, content);
        return path;
    }

    public void Dispose()
    {
        closer.Dispose();
        // ToList takes a copy first, because closing a form changes OpenForms during the loop.
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
        Form.Dispose();
    }
}
