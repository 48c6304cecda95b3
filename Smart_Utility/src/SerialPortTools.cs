using System;
using System.IO.Ports;

namespace Smart_Utility
{
    public static class SerialPortTools
    {
        /// <summary>
        /// Returns "COM" port names in numeric order instead of the string order from GetPortNames;
        /// other names come back unchanged.
        /// </summary>
        public static string[] GetAllSerialPortName()
        {
            string[] str = SerialPort.GetPortNames();
            // Device paths such as /dev/ttyS0 are no "COM<n>" names: they are listed as they are.
            if (Array.Exists(str, s => !s.StartsWith("COM"))) return str;
            int[] number = new int[str.Length];
            string[] data = new string[str.Length];

            for (int l1 = 0; l1 < str.Length; l1++)
            {
                if (str[l1].Length == 4)
                    number[l1] = int.Parse(str[l1].Substring(3, 1));

                if (str[l1].Length == 5)
                    number[l1] = int.Parse(str[l1].Substring(3, 2));

                if (str[l1].Length == 6)
                    number[l1] = int.Parse(str[l1].Substring(3, 3));
            }

            Array.Sort(number);

            for (int l1 = 0; l1 < str.Length; l1++)
            {
                data[l1] = "COM" + Convert.ToString(number[l1]);
            }

            return data;
        }
    }
}
