/*
 * Finds a USB serial port by its VID and PID in the Windows device registry, opens it, and sends
 * read and write frames to a device over it. connectionToDevice must run first: it matches the
 * registry's port names against the ports present now and opens the one shared SerialPort, which
 * readFromInterface, writeFromInterface and diconnectDevice then use. Reads and writes both put a
 * command byte and an address header in front of the payload. Outcomes are logged through Message;
 * connection exceptions appear in a message box, read timeouts are logged, and other read or write
 * exceptions reach the caller.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Text.RegularExpressions;

namespace UniversalProgram
{
    internal class COM : InterfaceConnection
    {
        /// <summary>
        /// Inserted as given into the registry key pattern of ComPortNames, matched
        /// case-insensitively.
        /// </summary>
        private string VID, PID;
        /// <summary>
        /// Log sink for every status line this class writes; it is used without a null check.
        /// </summary>
        private Message message = null;
        /// <summary>
        /// One port object for the whole lifetime: connect opens it, disconnect closes it, and the
        /// read and write methods send nothing while it is closed.
        /// </summary>
        private SerialPort _serialPort = new SerialPort();
        public COM(string vidDevice, string pidDevice, Message message)
        {
            this.VID = vidDevice;
            this.PID = pidDevice;
            this.message = message;
        }

        /// <summary>
        /// Walks HKLM\SYSTEM\CurrentControlSet\Enum three levels deep (enumerator, device id,
        /// instance) and collects the PortName value under each matching instance's Device
        /// Parameters key. The pattern is anchored at the start, and its unescaped '.' accepts any
        /// one character between the parts, so VID 1234 and PID ABCD match VID_1234&amp;PID_ABCD.
        /// Several instances of one device each add an entry, so the list can hold duplicates, and
        /// an instance with no PortName value adds null.
        /// </summary>
        private static List<string> ComPortNames(String VID, String PID)
        {
            string pattern = String.Format("^VID_{0}.PID_{1}", VID, PID);
            Regex _rx = new Regex(pattern, RegexOptions.IgnoreCase);
            List<string> comports = new List<string>();
            RegistryKey rk1 = Registry.LocalMachine;
            RegistryKey rk2 = rk1.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum");
            foreach (string s3 in rk2.GetSubKeyNames())
            {
                RegistryKey rk3 = rk2.OpenSubKey(s3);
                foreach (string s in rk3.GetSubKeyNames())
                {
                    if (_rx.Match(s).Success)
                    {
                        RegistryKey rk4 = rk3.OpenSubKey(s);
                        foreach (string s2 in rk4.GetSubKeyNames())
                        {
                            RegistryKey rk5 = rk4.OpenSubKey(s2);
                            // A matching instance without "Device Parameters" gives a null key and
                            // is skipped.
                            RegistryKey rk6 = rk5.OpenSubKey("Device Parameters");
                            if (rk6 != null) comports.Add((string)rk6.GetValue("PortName"));
                            rk6?.Close();
                            rk5.Close();
                        }
                        rk4.Close();
                    }
                }
                rk3.Close();
            }
            rk1.Close();
            rk2.Close();
            return comports;
        }

        /// <summary>
        /// Returns true when a present port matches the device, false otherwise, never null.
        /// Filtering the registry list through SerialPort.GetPortNames skips entries for devices
        /// that are not plugged in. Only the first matching port is opened; later matches find the
        /// port open and only set the result, and a repeat call while connected also returns true.
        /// An exception is shown in a message box and the flag is returned as it stood, false if
        /// Open itself failed.
        /// </summary>
        public override Nullable<Boolean> connectionToDevice()
        {
            Boolean isOpenPort = false;
            try
            {
                List<string> com = ComPortNames(this.VID, this.PID);
                foreach (string s in SerialPort.GetPortNames())
                {
                    if (com.Contains(s))
                    {

                        if (!_serialPort.IsOpen)
                        {

                            _serialPort.PortName = s;

                            // Line settings are fixed at 115200 baud, 8 data bits, no parity and
                            // one stop bit; the device must use the same.
                            _serialPort.BaudRate = 115200;
                            _serialPort.Parity = Parity.None;
                            _serialPort.StopBits = StopBits.One;

                            _serialPort.DataBits = 8;
                            _serialPort.ReadBufferSize = 1024;

                            // These 200 ms timeouts hold until writeFromInterface sets ReadTimeout
                            // to 100 ms, which then applies to later reads as well.
                            _serialPort.WriteTimeout = 200;
                            _serialPort.ReadTimeout = 200;

                            Thread.Sleep(100);
                            _serialPort.Open();
                            message.Success("Соединение установлено с " + s);
                        }
                        isOpenPort = true;
                    }
                }
                // Logged only when no present port matched; a failed Open jumps to the catch block
                // instead.
                if (!_serialPort.IsOpen)
                    message.Error("COM порт не найден");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            return isOpenPort;
        }
        /// <summary>
        /// Does nothing on a closed port; otherwise closes it, waits 50 ms and then logs.
        /// </summary>
        public override void diconnectDevice()
        {
            if (_serialPort.IsOpen)
            {
                _serialPort.Close();
                Thread.Sleep(50);
                message.Info("Закрытие соединения COM порт");
            }
        }



        /// <summary>
        /// Sends a 13-byte request, reads one status byte and, on status 0, copies the reply into a
        /// 256-byte buffer. A new zero-filled 256-byte array is returned in every case, still all
        /// zeros when the port is closed, the status is nonzero or a timeout occurs. The count Read
        /// returns is not kept, so the array does not show how many bytes arrived.
        /// </summary>
        public override byte[] readFromInterface(Byte slaveAddr, Byte initialRead, Byte countRead)
        {

            byte[] bufferRead = new Byte[256];

            try
            {
                // Блок кода, который создает новую отправку COM
                byte[] bufferWriteCOM = new Byte[13];
                // Byte 0 is the command byte 0x88 (writes use 0x99), byte 1 stays 0, bytes 2 to 4
                // carry slave address, start offset and count, and bytes 5 to 12 stay 0.
                bufferWriteCOM[0] = 0x88;
                bufferWriteCOM[2] = slaveAddr;
                bufferWriteCOM[3] = initialRead;
                bufferWriteCOM[4] = countRead;
                Byte k = 1;
                // END

                if (_serialPort.IsOpen)
                {
                    // Stale input is dropped first so the byte read next is this request's status
                    // and not a leftover from an earlier exchange.
                    _serialPort.DiscardInBuffer();
                    _serialPort.Write(bufferWriteCOM, 0, bufferWriteCOM.Length);
                    // Fixed 100 ms wait for the device to answer; ReadByte then still waits up to
                    // ReadTimeout before throwing TimeoutException.
                    Thread.Sleep(100);
                    // k starts at 1, so only a status byte of 0 leaves k at 1; any other status,
                    // 255 among them, is a failed read.
                    k += Convert.ToByte(_serialPort.ReadByte());
                    
                    // On failure the log reports countRead + 1 bytes, so countRead 15 is shown as
                    // 16, with the slave address in hex.
                    if (k == 1)
                    {
                        message.Success("Данные успешно прочитаны");
                        // Read copies at least one and at most 256 bytes, whatever has arrived by
                        // then, without looping.
                        _serialPort.Read(bufferRead, 0, bufferRead.Length);
                    }
                    else
                        message.Error("Неудачная попытка чтения " + (countRead + 1).ToString() + " байт из адресса " + slaveAddr.ToString("X"));

                }

            }
            catch (TimeoutException)
            {
                message.Error("Время ожидания ответа от устройства истекло");
            }
            return bufferRead;
        }

        /// <summary>
        /// Sends a 0x99 frame of five header bytes plus every byte of bufferWrite, then sleeps
        /// Form1.timedelay ms without reading a reply. The frame length follows bufferWrite.Length,
        /// not countWrite, which only goes into header byte 4: three data bytes give an 8-byte
        /// frame. A null bufferWrite throws before the open check.
        /// </summary>
        public override void writeFromInterface(Byte slaveAddr, Byte initialWrite, Byte countWrite, Byte[] bufferWrite)
        {
            byte[] bufferWriteCOM = new Byte[bufferWrite.Length + 5];
            int n = 0;
            // Set even when the port is closed, and it stays at 100 ms for later readFromInterface
            // calls.
            _serialPort.ReadTimeout = 100;
            int delay = Form1.timedelay;

            if (_serialPort.IsOpen)
            {
                _serialPort.DiscardInBuffer();
                Array.Clear(bufferWriteCOM, 0, bufferWriteCOM.Length);
                bufferWriteCOM[0] = 0x99;
                bufferWriteCOM[2] = slaveAddr;
                bufferWriteCOM[4] = countWrite;
                bufferWriteCOM[3] = initialWrite;

                // Copies bufferWrite into bytes 5 onward, n running from 0 in step with i.
                for (int i = 5; i < bufferWriteCOM.Length; i++)
                {

                    bufferWriteCOM[i] = bufferWrite[n];
                    n++;
                }
                _serialPort.Write(bufferWriteCOM, 0, bufferWriteCOM.Length);
                Thread.Sleep(delay);

            }
        }
    }
}
