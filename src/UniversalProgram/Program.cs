/*
 * Starts the Windows Forms app on an STA thread, sets visual styles and text rendering before any
 * window exists, then runs Form1's message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace UniversalProgram
{
    internal static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
