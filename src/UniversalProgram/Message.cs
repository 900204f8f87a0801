/*
 * Writes timestamped, colored status lines into one RichTextBox console from any thread. Info,
 * Error, Success and ProcentMessage only build the line and pick the color; SetText appends it
 * and, when called off the UI thread, re-enters itself on that thread through Invoke.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace UniversalProgram
{
    internal class Message
    {

        private RichTextBox myConsole = null;
        public Message(RichTextBox _myConsole)
        {
            this.myConsole = _myConsole;
        }
        public delegate void ControlStringConsumer(RichTextBox control, string text, Color color);

        public void SetText(RichTextBox control, string text, Color color)
        {
            // Invoke blocks until the UI thread has appended the text, so one caller's lines keep
            // their order.
            if (control.InvokeRequired)
            {
                control.Invoke(new ControlStringConsumer(SetText), control, text, color);
            }
            else
            {
                // The caret goes to the end first, so the color applies to the new text and not to
                // what the user has selected.
                control.Select(control.TextLength, 0);
                control.SelectionColor = color;
                control.AppendText(text);
            }
        }

        public void Info(string message)
        {
            // Arguments are passed as time, message, tag but placed as time, tag, message; all
            // three tags are nine characters wide so messages line up.
            SetText(myConsole, string.Format("{0:HH:mm:ss} {2} {1} \r\n", DateTime.Now, message, " INFO >> "), Color.Black);
        }

        public void Error(string message)
        {
            SetText(myConsole, string.Format("{0:HH:mm:ss} {2} {1} \r\n", DateTime.Now, message, "ERROR >> "), Color.Red);
        }
        public void Success(string message)
        {
            SetText(myConsole, string.Format("{0:HH:mm:ss} {2} {1} \r\n", DateTime.Now, message, "   OK >> "), Color.Green);
        }


        public void ProcentMessage(string message)
        {

            // No tag, so the message follows the time directly.
            SetText(myConsole, string.Format("{0:HH:mm:ss} >> {1} \r\n", DateTime.Now, message), Color.Black);

        }


    }
}
