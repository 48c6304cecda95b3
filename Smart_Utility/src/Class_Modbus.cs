using System;

namespace Smart_Utility
{
    /// <summary>
    /// Builds and checks standard Modbus frames. A request is made in RTU form without a checksum,
    /// then given a CRC-16 (RTU, low byte first), an LRC (ASCII) or an MBAP header (TCP).
    /// Addresses, counts and register values are written high byte first.
    /// </summary>
    public static class Class_Modbus
    {
        #region ==== Checksum ===========================================
        /// <summary>
        /// CRC-16/MODBUS: start 0xFFFF, reflected polynomial 0xA001.
        /// </summary>
        private static ushort ModRTU_CRC(byte[] buf, int len)
        {
            ushort crc = 0xFFFF;
            for (int pos = 0; pos < len; pos++)
            {
                crc ^= buf[pos];
                for (int i = 0; i < 8; i++)
                {
                    if ((crc & 0x0001) != 0) crc = (ushort)((crc >> 1) ^ 0xA001);
                    else crc >>= 1;
                }
            }
            return crc;
        }

        /// <summary>
        /// Gives a new array: the frame followed by its CRC, low byte first.
        /// </summary>
        public static byte[] ModRTU_CRC_Add(byte[] RTU_mode)
        {
            byte[] tx = new byte[RTU_mode.Length + 2];
            Array.Copy(RTU_mode, tx, RTU_mode.Length);
            ushort crc = ModRTU_CRC(RTU_mode, RTU_mode.Length);
            tx[RTU_mode.Length] = (byte)(crc & 0x00FF);
            tx[RTU_mode.Length + 1] = (byte)((crc & 0xFF00) >> 8);
            return tx;
        }

        /// <summary>
        /// True when the last two bytes are the CRC of the bytes before them.
        /// </summary>
        public static bool ModRTU_CRC_Check(byte[] Comm_RdData)
        {
            if (Comm_RdData == null || Comm_RdData.Length < 3) return false;
            int len = Comm_RdData.Length - 2;
            ushort crc = ModRTU_CRC(Comm_RdData, len);
            return Comm_RdData[len] == (byte)(crc & 0x00FF) && Comm_RdData[len + 1] == (byte)((crc & 0xFF00) >> 8);
        }

        /// <summary>
        /// LRC: the two's complement of the byte sum.
        /// </summary>
        private static byte ModASC_LRC(byte[] buf, int len)
        {
            byte lrc = 0;
            for (int i = 0; i < len; i++) lrc += buf[i];
            return (byte)(-lrc);
        }

        /// <summary>
        /// Checks an ASCII frame ":" hex... LRC CR LF: the bytes and the LRC must sum to 0.
        /// </summary>
        public static bool ModASC_LRC_Check(byte[] Comm_RdData)
        {
            byte[] bin = ASC_to_Bytes(Comm_RdData);
            if (bin == null || bin.Length < 2) return false;
            return ModASC_LRC(bin, bin.Length - 1) == bin[bin.Length - 1];
        }
        #endregion

        #region ==== Conversion =========================================
        /// <summary>
        /// RTU frame without CRC to ASCII: ':', two upper-case hex characters a byte, the LRC, CR LF.
        /// </summary>
        public static byte[] Convert_RTU_to_ASC(byte[] RTU_mode)
        {
            byte[] bin = new byte[RTU_mode.Length + 1];
            Array.Copy(RTU_mode, bin, RTU_mode.Length);
            bin[RTU_mode.Length] = ModASC_LRC(RTU_mode, RTU_mode.Length);

            string hex = ":" + BitConverter.ToString(bin).Replace("-", "") + "\r\n";
            return System.Text.Encoding.ASCII.GetBytes(hex);
        }

        /// <summary>
        /// ASCII frame to the RTU body, without the LRC. Null when the frame is not ASCII Modbus.
        /// </summary>
        public static byte[] Convert_ASC_to_RTU(byte[] ASC_mode)
        {
            byte[] bin = ASC_to_Bytes(ASC_mode);
            if (bin == null || bin.Length < 1) return null;
            byte[] rtu = new byte[bin.Length - 1];
            Array.Copy(bin, rtu, rtu.Length);
            return rtu;
        }

        /// <summary>
        /// RTU frame without CRC to Modbus TCP: the MBAP header in front.
        /// </summary>
        public static byte[] Convert_RTU_to_TCP(byte[] RTU_mode)
        {
            return EthernetTools.AddModbusTcpHeader(RTU_mode);
        }

        private static byte[] ASC_to_Bytes(byte[] ASC_mode)
        {
            if (ASC_mode == null || ASC_mode.Length < 3 || ASC_mode[0] != ':') return null;
            string hex = System.Text.Encoding.ASCII.GetString(ASC_mode, 1, ASC_mode.Length - 1).TrimEnd('\r', '\n');
            if (hex.Length % 2 != 0) return null;
            byte[] bin = new byte[hex.Length / 2];
            try
            {
                for (int i = 0; i < bin.Length; i++)
                    bin[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            catch (FormatException)
            {
                return null;
            }
            return bin;
        }
        #endregion

        #region ==== Requests ===========================================
        /// <summary>
        /// ID, function, address, then one word: the count for FC01/03/15/16, the value for FC06.
        /// </summary>
        private static byte[] Make_Head_Code(byte ID, byte Func, ushort Addr, ushort Word)
        {
            byte[] tx = new byte[6];

            int Temp = 0;

            tx[Temp++] = ID;
            tx[Temp++] = Func;
            tx[Temp++] = (byte)((Addr & 0xFF00) >> 8);
            tx[Temp++] = (byte)((Addr & 0x00FF) >> 0);
            tx[Temp++] = (byte)((Word & 0xFF00) >> 8);
            tx[Temp++] = (byte)((Word & 0x00FF) >> 0);

            return tx;
        }

        /// <summary>
        /// FC15: ID, 0x0F, address, coil count, byte count, then the coil bytes, first coil in bit 0.
        /// </summary>
        private static byte[] Make_15_Code(byte ID, ushort Addr, ushort Count, byte[] WrData)
        {
            int byteCount = (Count + 7) / 8;
            byte[] tx = new byte[7 + byteCount];
            Array.Copy(Make_Head_Code(ID, 0x0F, Addr, Count), tx, 6);
            tx[6] = (byte)byteCount;
            Array.Copy(WrData, 0, tx, 7, Math.Min(WrData.Length, byteCount));
            return tx;
        }

        /// <summary>
        /// FC16: ID, 0x10, address, register count, byte count, then the registers.
        /// </summary>
        private static byte[] Make_16_Code(byte ID, ushort Addr, byte Count, ushort[] WrData)
        {
            byte[] tx = new byte[7 + (Count * 2)];
            Array.Copy(Make_Head_Code(ID, 0x10, Addr, Count), tx, 6);
            tx[6] = (byte)(Count * 2);
            for (int i = 0; i < Count; i++)
            {
                tx[7 + (i * 2)] = (byte)((WrData[i] & 0xFF00) >> 8);
                tx[8 + (i * 2)] = (byte)((WrData[i] & 0x00FF) >> 0);
            }
            return tx;
        }

        public static byte[] RTU_01_Func(byte ID, ushort Addr, ushort Count) => ModRTU_CRC_Add(Make_Head_Code(ID, 0x01, Addr, Count));

        public static byte[] RTU_03_Func(byte ID, ushort Addr, ushort Count) => ModRTU_CRC_Add(Make_Head_Code(ID, 0x03, Addr, Count));

        public static byte[] RTU_06_Func(byte ID, ushort Addr, ushort Value) => ModRTU_CRC_Add(Make_Head_Code(ID, 0x06, Addr, Value));

        public static byte[] RTU_15_Func(byte ID, ushort Addr, ushort Count, byte[] WrData) => ModRTU_CRC_Add(Make_15_Code(ID, Addr, Count, WrData));

        public static byte[] RTU_16_Func(byte ID, ushort Addr, byte Count, ushort[] WrData) => ModRTU_CRC_Add(Make_16_Code(ID, Addr, Count, WrData));

        public static byte[] TCP_03_Func(byte ID, ushort Addr, ushort Count) => Convert_RTU_to_TCP(Make_Head_Code(ID, 0x03, Addr, Count));

        public static byte[] TCP_06_Func(byte ID, ushort Addr, ushort Value) => Convert_RTU_to_TCP(Make_Head_Code(ID, 0x06, Addr, Value));

        public static byte[] TCP_15_Func(byte ID, ushort Addr, ushort Count, byte[] WrData) => Convert_RTU_to_TCP(Make_15_Code(ID, Addr, Count, WrData));

        public static byte[] TCP_16_Func(byte ID, ushort Addr, byte Count, ushort[] WrData) => Convert_RTU_to_TCP(Make_16_Code(ID, Addr, Count, WrData));
        #endregion
    }
}
