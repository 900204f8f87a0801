/*
 * Extension methods converting a single byte to and from text and two-digit uppercase hex strings.
 */
using PcapDotNet.Core;
using System;
using System.Text;
using System.Windows.Forms;

namespace UniversalProgram
{
    public static class Exetension
    {
        /// <summary>
        /// 字节转换字符
        /// </summary>
        public static string Byte2Char(this byte _byte)
        {
            return Encoding.Default.GetString(new byte[] { _byte });
        }
        /// <summary>
        /// 字节转换字符
        /// </summary>
        public static string byte_2_String(this byte _byte)
        {
            // Uppercase hex, padded so 10 gives "0A".
            return _byte.ToString("X").PadLeft(2, '0');
        }
        /// <summary>
        /// 16进制的字符转整数
        /// </summary>
        public static int str_byte_2_int(this string _str)
        {
            // Input longer than two hex digits or containing non-hex characters throws, while "A"
            // becomes 10.
            return Convert.ToByte(_str.PadLeft(2, '0'), 16);
        }
        /// <summary>
        /// 将字符转换成16进制的字符
        /// </summary>
        public static string Char_2_byte(this string _str)
        {
            // Only the first character and its first encoded byte are used, and an empty string
            // throws.
            return Encoding.Default.GetBytes(new char[] { _str.ToCharArray()[0] })[0].ToString("X").PadLeft(2, '0');
        }
    }
}
