using System;
using System.Net;

namespace TALVEBEX
{
    /// <summary>
    /// Conversions shared by the windows. The baud table is the windows' own GetBaudRate copies:
    /// index 0..8 = 115200, 57600, 38400, 19200, 14400, 9600, 4800, 2400, 1200; else -1.
    /// </summary>
    public static class MyConvert
    {
        internal static readonly int[] BaudRates = { 115200, 57600, 38400, 19200, 14400, 9600, 4800, 2400, 1200 };

        /// <summary>Unbranded build: the same flag as MyConfig.UnMarkProduct.</summary>
        public static bool isUnmark
        {
            get { return MyConfig.UnMarkProduct; }
        }

        public static int GetBaudRate(int num)
        {
            return num >= 0 && num < BaudRates.Length ? BaudRates[num] : -1;
        }

        public static int ReturnBaudRateNum(string baudrate)
        {
            int baud;
            return int.TryParse(baudrate, out baud) ? Array.IndexOf(BaudRates, baud) : -1;
        }

        /// <summary>"1" (a reply digit) is true; anything else false.</summary>
        public static bool StringToBool(string str)
        {
            return str != null && str.Trim() == "1";
        }

        public static bool IntToBool(int x)
        {
            return x != 0;
        }

        /// <summary>Pairs of ASCII hex digits to bytes: "0A1b" gives 0x0A 0x1B.</summary>
        public static byte[] StringToHex(byte[] buf, int len)
        {
            byte[] hex = new byte[len / 2];
            for (int i = 0; i < hex.Length; i++)
                hex[i] = Convert.ToByte(((char)buf[2 * i]).ToString() + (char)buf[2 * i + 1], 16);
            return hex;
        }

        /// <summary>Modbus CRC-16 (polynomial 0xA001, start 0xFFFF); it is sent low byte first.</summary>
        public static int Crc16(byte[] data, int len)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return crc;
        }
    }

    /// <summary>Conversions of the UDP windows, on the same baud table as MyConvert.</summary>
    public static class UConvert
    {
        /// <summary>True for a dotted IPv4 literal such as 192.0.2.1; a host name is false.</summary>
        public static bool IsIpStr(string str)
        {
            IPAddress ip;
            return str != null && str.Split('.').Length == 4 && IPAddress.TryParse(str, out ip);
        }

        public static int ReturnBaudRateIndex(string baud)
        {
            return MyConvert.ReturnBaudRateNum(baud);
        }

        public static string ReturnBaudRateString(int index)
        {
            return MyConvert.GetBaudRate(index).ToString();
        }
    }
}
