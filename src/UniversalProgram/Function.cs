/*
 * Static helpers that turn bytes into text and back, and turn raw two-byte readings into scaled
 * numbers. The byte and char conversions go through Encoding.Default, so the character a byte maps
 * to depends on that encoding. The Get* methods join two bytes high byte first into a value from 0
 * to 65535, while the *AW variants take that value already as a hex string; both scale it and
 * return it rounded to three decimals as a string in the current culture's number format.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.Win32;

namespace UniversalProgram
{
    class Function
    {
        /// <summary>
        /// byte->int->char
        /// </summary>
        /// <param name="Byte">byte typ</param>
        public static String byte_2_Char(Byte Byte)
        {
            // GetString decodes arrays, so the single byte is wrapped in a one-element array.
            Byte[] Byte_A = new Byte[1];
            Byte_A[0] = Byte;
            return Encoding.Default.GetString(Byte_A);
        }

        /// <summary>
        /// hesk string -> byte -> char
        /// </summary>
        /// <param name="str">string</param>
        public static string str_byte_2_Char(string str)
        {
            // Parses up to two hex digits, so "41" gives 65, before decoding that byte; a value
            // above ff throws OverflowException.
            Byte x = Convert.ToByte(str, 16);
            Byte[] Byte_A = new Byte[1];
            Byte_A[0] = x;
            return Encoding.Default.GetString(Byte_A);
        }
        /// <summary>
        /// hesk string -> byte -> int
        /// </summary>
        /// <param name="str">stinr -> ff</param>
        public static int str_byte_2_int(string str)
        {
            // Padding turns "f" into "0f", giving 15; an empty string becomes "00" and gives 0.
            str = str.PadLeft(2, '0');
            return Convert.ToByte(str, 16);
        }

        /// <summary>
        /// byte->HEX string[2]
        /// </summary>
        public static string byte_2_String(Byte data)
        {
            // Uppercase hex padded to two digits: 10 gives "0A", 255 gives "FF".
            return data.ToString("X").PadLeft(2, '0');
        }

        /// <summary>
        /// Char -> byte -> hex string[2]
        /// </summary>
        /// <param name="str">Char[0] </param>
        public static string Char_2_byte(string str)
        {
            // Only the first character of str is encoded; an empty string throws
            // IndexOutOfRangeException, and if the encoding gives several bytes for that character
            // only the first is formatted.
            char[] ch = { str.ToCharArray()[0] };
            Byte[] b1 = Encoding.Default.GetBytes(ch);
            return b1[0].ToString("X").PadLeft(2, '0');
        }

        /// <summary>
        /// Char -> Byte  
        /// </summary>
        /// <param name="str">Char[0] </param>
        public static Byte Char_2_int(string str)
        {
            // Same first-character rule as Char_2_byte, returning the byte itself instead of its
            // hex text.
            char[] ch = { str.ToCharArray()[0] };
            Byte[] b1 = Encoding.Default.GetBytes(ch);
            return b1[0];
        }

        /// <summary>
        /// 2 byte -> hex string[4]
        /// </summary>
        /// <param name="one">first byte</param>
        /// <param name="two">second byte</param>
        public static string TwoByte_HexStr(Byte one, Byte two)
        {
            // High byte first: (0x01, 0xA0) gives "01A0".
            return (one.ToString("X").PadLeft(2, '0') + two.ToString("X").PadLeft(2, '0'));
        }

        /// <summary>
        /// byte -> 8 bit
        /// </summary>
        /// <param name="data">BYTE -> d1</param>
        /// <returns>return 8 bit</returns>
        public static string byte_2_binary(Byte data)
        {
            // Goes through hex text back to an int before base-2 conversion; padding to eight
            // places keeps leading zeros, so 5 gives "00000101".
            string HEX = data.ToString("X");

            return Convert.ToString(Convert.ToInt32(HEX, 16), 2).PadLeft(8, '0');
        }

        /// <summary>
        /// 2 byte -> temperature
        /// </summary>
        /// <param name="one">first byte</param>
        /// <param name="two">second byte</param>
        public static string GetTemp(byte one, byte two)
        {
            // Up to 32767 the result is 256 * temp / 65535, so 0x19 0x00 = 6400 gives 25; above
            // that it is negative, so 0xFF00 = 65280 gives -(0.004 + 256 * 255 / 65535) = -1.
            int temp = Convert.ToInt32((one.ToString("X").PadLeft(2, '0') + two.ToString("X").PadLeft(2, '0')), 16);
            string res;
            if (temp <= 32767)
            {
                res = Convert.ToString(Math.Round((256.0 * temp / 65535), 3));
            }
            else
            {
                res = Convert.ToString(Math.Round(-(0.004 + 256.0 * (65535 - temp) / 65535), 3));
            }
            return res;
        }
        public static string GetVolt(byte one, byte two)
        {
            int volt = Convert.ToInt32((one.ToString("X").PadLeft(2, '0') + two.ToString("X").PadLeft(2, '0')), 16);
            // Raw 33000 gives 6.55 * 33000 / 65500 = 3.3.
            return Convert.ToString(Math.Round((6.55 * volt / 65500), 3));
        }
        public static string GetBias(byte one, byte two)
        {
            int bias = Convert.ToInt32((one.ToString("X").PadLeft(2, '0') + two.ToString("X").PadLeft(2, '0')), 16);
            // Raw 5000 gives 131 * 5000 / 65500 = 10.
            return Convert.ToString(Math.Round((131.0 * bias / 65500), 3));
        }
        public static string GetDbm(byte one, byte two)
        {
            int dbm = Convert.ToInt32((one.ToString("X").PadLeft(2, '0') + two.ToString("X").PadLeft(2, '0')), 16);
            // Raw units of 0.0001 become decibels: 10000 gives 0, 1000 gives -10, and 0 gives
            // negative infinity without an exception.
            double res = Math.Log10(dbm * 0.0001) * 10;
            return Convert.ToString(Math.Round(res, 3));
        }


        public static string GetTempAW(string value)
        {
            // Same formula as GetTemp on the parsed hex string, so "1900" gives 25; invalid hex
            // throws FormatException.
            int temp = Convert.ToInt32(value, 16);
            string res;
            if (temp <= 32767)
            {
                res = Convert.ToString(Math.Round((256.0 * temp / 65535), 3));
            }
            else
            {
                res = Convert.ToString(Math.Round(-(0.004 + 256.0 * (65535 - temp) / 65535), 3));
            }
            return res;
        }
        public static string GetVoltAW(string value)
        {
            // Hex-string form of GetVolt: "80E8" is 33000 and gives 3.3.
            int volt = Convert.ToInt32(value, 16);
            return Convert.ToString(Math.Round((6.55 * volt / 65500), 3));
        }
        public static string GetBiasAW(string value)
        {
            // Hex-string form of GetBias: "1388" is 5000 and gives 10.
            int bias = Convert.ToInt32(value, 16);
            return Convert.ToString(Math.Round((131.0 * bias / 65500), 3));
        }
        public static string GetDbmAW(string value)
        {
            int dbm = Convert.ToInt32(value, 16);
            // Hex-string form of GetDbm: "2710" is 10000 and gives 0.
            double res = Math.Log10(dbm * 0.0001) * 10;
            return Convert.ToString(Math.Round(res, 3));
        }
    }
}
