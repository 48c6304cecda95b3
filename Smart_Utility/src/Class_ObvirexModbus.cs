/*
 * Builds and checks byte frames for a set of function codes from 50H to 79H. Each Make_xxH_Code
 * method lays out an unframed request: device ID, function byte, then 16-bit fields sent high byte
 * first and any data. Produce_Package wraps that request for RTU, ASCII or TCP transport through
 * Class_Modbus, and Dismantle_Package strips the transport framing from a reply. The
 * Check_xxH_Code methods then compare the stripped reply's leading bytes with the request. All
 * members are static and keep no state, so calls may come in any order; the short overloads fill
 * in ID 0 and default codes.
 */
using System;
using System.Linq;

namespace Smart_Utility
{
    class Class_ObvirexModbus
    {
        #region ==== Public Functions ===================================
        /// <summary>
        /// Picks the framing by an exact, case-sensitive match on Type; any other string, such as
        /// "rtu" or "Tcp", returns null, so callers must check before writing.
        /// </summary>
        public static byte[] Produce_Package(string Type, byte[] RTU_mode)
        {
            if (Type == "RTU") return Produce_RTU_Package(RTU_mode);
            else if (Type == "ASCII") return Produce_ASCII_Package(RTU_mode);
            else if (Type == "TCP") return Produce_TCP_Package(RTU_mode);

            return null;
        }

        /// <summary>
        /// Dismantle_RTU_Package is the reverse step: it drops the last two bytes once
        /// ModRTU_CRC_Check accepts the frame.
        /// </summary>
        public static byte[] Produce_RTU_Package(byte[] RTU_mode)
        {
            return Class_Modbus.ModRTU_CRC_Add(RTU_mode);
        }

        public static byte[] Produce_ASCII_Package(byte[] RTU_mode)
        {
            return Class_Modbus.Convert_RTU_to_ASC(RTU_mode);
        }

        /// <summary>
        /// Conversion is left to Class_Modbus; the reverse, Dismantle_TCP_Package, passes replies
        /// through unchanged.
        /// </summary>
        public static byte[] Produce_TCP_Package(byte[] RTU_mode)
        {
            return Class_Modbus.Convert_RTU_to_TCP(RTU_mode);
        }

        /// <summary>
        /// Default request with ID 0 and special code 0x0001, giving the bytes 00 50 00 01.
        /// </summary>
        public static byte[] Make_50H_Code() => Make_50H_Code(0, 0x0001);

        /// <summary>
        /// Four bytes: ID, function 0x50, then SpecialCode high byte first; e.g. SpecialCode 0x1234
        /// gives 0x12, 0x34.
        /// </summary>
        public static byte[] Make_50H_Code(byte ID, ushort SpecialCode)
        {
            byte[] tx = new byte[4];

            int Temp = 0;

            tx[Temp++] = ID;
            tx[Temp++] = 0x50;
            tx[Temp++] = (byte)((SpecialCode & 0xFF00) >> 8);
            tx[Temp++] = (byte)((SpecialCode & 0x00FF) >> 0);

            return tx;
        }

        //供工作模式时更新计算点参数
        public static byte[] Make_54H_Code(ushort Section, byte[] WrData) => Make_54H_Code(Section, WrData, 0, 0x0001);

        /// <summary>
        /// Six-byte header (ID, 0x54, SpecialCode, Section, each 16-bit value high byte first)
        /// followed by WrData as is; e.g. Section 3 with 2 data bytes under the defaults gives 00
        /// 54 00 01 00 03 d0 d1. A null WrData throws when its length is read.
        /// </summary>
        public static byte[] Make_54H_Code(ushort Section, byte[] WrData, byte ID, ushort SpecialCode)
        {
            byte[] tx = new byte[6 + WrData.Length];

            int Temp = 0;

            tx[Temp++] = ID;
            tx[Temp++] = 0x54;
            tx[Temp++] = (byte)((SpecialCode & 0xFF00) >> 8);
            tx[Temp++] = (byte)((SpecialCode & 0x00FF) >> 0);
            tx[Temp++] = (byte)((Section & 0xFF00) >> 8);
            tx[Temp++] = (byte)((Section & 0x00FF) >> 0);

            int i = 0;
            // Temp stays at 6 after the header, so i indexes the data from offset 6.
            foreach (byte s in WrData)
            {
                tx[Temp + i] = s;
                i++;
            }

            return tx;
        }

        public static byte[] Make_55H_Code(ushort Section) => Make_55H_Code(Section, 0, 0x0001);

        /// <summary>
        /// Same header as 54H with no data; Check_55H_Code matches the reply against the same six
        /// bytes.
        /// </summary>
        public static byte[] Make_55H_Code(ushort Section, byte ID, ushort SpecialCode)
        {
            byte[] tx = new byte[6];

            int Temp = 0;

            tx[Temp++] = ID;
            tx[Temp++] = 0x55;
            tx[Temp++] = (byte)((SpecialCode & 0xFF00) >> 8);
            tx[Temp++] = (byte)((SpecialCode & 0x00FF) >> 0);
            tx[Temp++] = (byte)((Section & 0xFF00) >> 8);
            tx[Temp++] = (byte)((Section & 0x00FF) >> 0);

            return tx;
        }

        // 64H_Engineer mode
        public static byte[] Make_64H_Code() => Make_64H_Code(0, 0x0000, 0x0001);

        /// <summary>
        /// Two 16-bit codes, high byte first; the parameterless overload sends 00 64 00 00 00 01.
        /// </summary>
        public static byte[] Make_64H_Code(byte ID, ushort SpecialCode, ushort SpecialCode1)
        {
            byte[] tx = new byte[6];

            int Temp = 0;

            tx[Temp++] = ID;
            tx[Temp++] = 0x64;
            tx[Temp++] = (byte)((SpecialCode & 0xFF00) >> 8);
            tx[Temp++] = (byte)((SpecialCode & 0x00FF) >> 0);
            tx[Temp++] = (byte)((SpecialCode1 & 0xFF00) >> 8);
            tx[Temp++] = (byte)((SpecialCode1 & 0x00FF) >> 0);

            return tx;
        }

        public static byte[] Make_78H_Code(ushort Section, byte[] WrData) => Make_78H_Code(0, Section, WrData);

        /// <summary>
        /// Layout: ID, 0x78, Section, WrData.Length as a 16-bit count, one count byte, then the
        /// data, so the frame is 7 bytes longer than WrData.
        /// </summary>
        public static byte[] Make_78H_Code(byte ID, ushort Section, byte[] WrData)
        {
            byte[] tx = new byte[7 + WrData.Length];

            int Temp = 0;

            tx[Temp++] = ID;
            tx[Temp++] = 0x78;
            tx[Temp++] = (byte)((Section & 0xFF00) >> 8);
            tx[Temp++] = (byte)((Section & 0x00FF) >> 0);
            // Only the low 16 bits of the length fit, written high byte first.
            tx[Temp++] = (byte)((WrData.Length & 0xFF00) >> 8);
            tx[Temp++] = (byte)(((WrData.Length) & 0x00FF) >> 0);

            // The extra byte is the low length byte doubled and cut to 8 bits: 4 data bytes give
            // 0x08, and 200 give 400 & 0xFF = 0x90.
            tx[Temp++] = (byte)(tx[5] * 2);

            int i = 0;
            foreach (byte s in WrData)
            {
                tx[Temp + i] = s;
                i++;
            }

            return tx;
        }

        public static byte[] Make_79H_Code(ushort Section) => Make_79H_Code(0, Section, 0x40); //Full Read

        /// <summary>
        /// DataLen goes in the last two bytes; the one-argument overload asks for 0x40.
        /// </summary>
        public static byte[] Make_79H_Code(byte ID, ushort Section, ushort DataLen)
        {
            byte[] tx = new byte[6];

            int Temp = 0;

            tx[Temp++] = ID;
            tx[Temp++] = 0x79;
            tx[Temp++] = (byte)((Section & 0xFF00) >> 8);
            tx[Temp++] = (byte)((Section & 0x00FF) >> 0);
            tx[Temp++] = (byte)((DataLen & 0xFF00) >> 8);
            tx[Temp++] = (byte)((DataLen & 0x00FF) >> 0);

            return tx;
        }

        //Print BackGround
        public static byte[] Make_65H_Code(ushort StatusCode) => Make_65H_Code(0, 0, StatusCode);

        /// <summary>
        /// StatusCode takes the last two bytes; the short overload sets both ID and SpecialCode to
        /// 0.
        /// </summary>
        public static byte[] Make_65H_Code(byte ID, ushort SpecialCode, ushort StatusCode)
        {
            byte[] tx = new byte[6];

            int Temp = 0;

            tx[Temp++] = ID;
            tx[Temp++] = 0x65;
            tx[Temp++] = (byte)((SpecialCode & 0xFF00) >> 8);
            tx[Temp++] = (byte)((SpecialCode & 0x00FF) >> 0);
            tx[Temp++] = (byte)((StatusCode & 0xFF00) >> 8);
            tx[Temp++] = (byte)((StatusCode & 0x00FF) >> 0);

            return tx;
        }

        //Save Nano index OT Reset
        public static byte[] Make_66H_Code() => Make_66H_Code(0, 0x0000, 0x0001);

        /// <summary>
        /// Same layout as 64H with function 0x66; the defaults give 00 66 00 00 00 01.
        /// </summary>
        public static byte[] Make_66H_Code(byte ID, ushort SpecialCode, ushort SpecialCode1)
        {
            byte[] tx = new byte[6];

            int Temp = 0;

            tx[Temp++] = ID;
            tx[Temp++] = 0x66;
            tx[Temp++] = (byte)((SpecialCode & 0xFF00) >> 8);
            tx[Temp++] = (byte)((SpecialCode & 0x00FF) >> 0);
            tx[Temp++] = (byte)((SpecialCode1 & 0xFF00) >> 8);
            tx[Temp++] = (byte)((SpecialCode1 & 0x00FF) >> 0);

            return tx;
        }

        public static byte[] Make_6FH_Code(ushort ModelCode, ushort VersionCode) => Make_6FH_Code(0, ModelCode, VersionCode);

        /// <summary>
        /// ModelCode then VersionCode, each high byte first; e.g. 0x0102 and 0x0003 give 00 6F 01
        /// 02 00 03.
        /// </summary>
        public static byte[] Make_6FH_Code(byte ID, ushort ModelCode, ushort VersionCode)
        {
            byte[] tx = new byte[6];

            int Temp = 0;

            tx[Temp++] = ID;
            tx[Temp++] = 0x6F;
            tx[Temp++] = (byte)((ModelCode & 0xFF00) >> 8);
            tx[Temp++] = (byte)((ModelCode & 0x00FF) >> 0);
            tx[Temp++] = (byte)((VersionCode & 0xFF00) >> 8);
            tx[Temp++] = (byte)((VersionCode & 0x00FF) >> 0);

            return tx;
        }

        public static byte[] Make_6EH_Code(byte[] PassWord) => Make_6EH_Code(0, 0x0000, PassWord);

        /// <summary>
        /// Built like 78H. After the 16-bit length comes its low byte doubled, then the password
        /// bytes from offset 7.
        /// </summary>
        public static byte[] Make_6EH_Code(byte ID, ushort SpecialCode, byte[] PassWord)
        {
            byte[] tx = new byte[7 + PassWord.Length];

            int Temp = 0;

            tx[Temp++] = ID;
            tx[Temp++] = 0x6E;
            tx[Temp++] = (byte)((SpecialCode & 0xFF00) >> 8);
            tx[Temp++] = (byte)((SpecialCode & 0x00FF) >> 0);
            tx[Temp++] = (byte)((PassWord.Length & 0xFF00) >> 8);
            tx[Temp++] = (byte)((PassWord.Length & 0x00FF) >> 0);

            tx[Temp++] = (byte)(tx[5] * 2);

            int i = 0;
            foreach (byte s in PassWord)
            {
                tx[Temp + i] = s;
                i++;
            }

            return tx;
        }

        public static byte[] Make_67H_Code(ushort StatusCode) => Make_67H_Code(0, 0, StatusCode);

        /// <summary>
        /// Same layout as 65H but with function 0x67.
        /// </summary>
        public static byte[] Make_67H_Code(byte ID, ushort SpecialCode, ushort StatusCode)
        {
            byte[] tx = new byte[6];

            int Temp = 0;

            tx[Temp++] = ID;
            tx[Temp++] = 0x67;
            tx[Temp++] = (byte)((SpecialCode & 0xFF00) >> 8);
            tx[Temp++] = (byte)((SpecialCode & 0x00FF) >> 0);
            tx[Temp++] = (byte)((StatusCode & 0xFF00) >> 8);
            tx[Temp++] = (byte)((StatusCode & 0x00FF) >> 0);

            return tx;
        }

        /// <summary>
        /// Uses the same exact Type match as Produce_Package; an unknown type and a failed check
        /// both return null, which every Check method treats as no match.
        /// </summary>
        public static byte[] Dismantle_Package(string Type, byte[] Comm_RdData)
        {
            if (Type == "RTU") return Dismantle_RTU_Package(Comm_RdData);
            else if (Type == "ASCII") return Dismantle_ASCII_Package(Comm_RdData);
            else if (Type == "TCP") return Dismantle_TCP_Package(Comm_RdData);

            return null;
        }

        /// <summary>
        /// When ModRTU_CRC_Check accepts the frame, the trailing two CRC bytes are dropped; e.g. an
        /// 8-byte frame returns its first 6.
        /// </summary>
        public static byte[] Dismantle_RTU_Package(byte[] Comm_RdData)
        {
            if (Class_Modbus.ModRTU_CRC_Check(Comm_RdData))
            {
                return Comm_RdData.Take(Comm_RdData.Length - 2).ToArray();
            }

            return null;
        }

        /// <summary>
        /// Converts back to RTU bytes through Class_Modbus only when ModASC_LRC_Check accepts the
        /// frame; otherwise returns null.
        /// </summary>
        public static byte[] Dismantle_ASCII_Package(byte[] Comm_RdData)
        {
            if (Class_Modbus.ModASC_LRC_Check(Comm_RdData))
            {
                return Class_Modbus.Convert_ASC_to_RTU(Comm_RdData);
            }

            return null;
        }

        /// <summary>
        /// TCP replies are returned unchanged, with no check.
        /// </summary>
        public static byte[] Dismantle_TCP_Package(byte[] Comm_RdData)
        {
            return Comm_RdData;
        }

        public static bool Check_50H_Code(byte[] Rx_RTUcode) => Check_50H_Code(Rx_RTUcode, 0, 0x0001); //Response @Engineer Mode

        /// <summary>
        /// Matches when the first four bytes equal what Make_50H_Code would send for the same ID
        /// and SpecialCode, so a reply echoing the request passes.
        /// </summary>
        public static bool Check_50H_Code(byte[] Rx_RTUcode, byte ID, ushort SpecialCode)
        {
            if (Rx_RTUcode == null) return false;

            if (Rx_RTUcode[0] == ID && Rx_RTUcode[1] == 0x50 && Rx_RTUcode[2] == (byte)((SpecialCode & 0xFF00) >> 8) && Rx_RTUcode[3] == (byte)(SpecialCode & 0x00FF))
                return true;
            return false;
        }

        public static bool Check_54H_Code(ushort Section, byte[] Rx_RTUcode) => Check_54H_Code(Section, Rx_RTUcode, 0, 0x0001); //Response @工作模式 Set Single Section

        /// <summary>
        /// Compares all six header bytes; any bytes after them are ignored.
        /// </summary>
        public static bool Check_54H_Code(ushort Section, byte[] Rx_RTUcode, byte ID, ushort SpecialCode)
        {
            if (Rx_RTUcode == null) return false;

            if (Rx_RTUcode[0] == ID && Rx_RTUcode[1] == 0x54 && Rx_RTUcode[2] == (byte)((SpecialCode & 0xFF00) >> 8) && Rx_RTUcode[3] == (byte)(SpecialCode & 0x00FF) && Rx_RTUcode[4] == (byte)((Section & 0xFF00) >> 8) && Rx_RTUcode[5] == (byte)(Section & 0x00FF))
                return true;

            return false;
        }

        public static byte[] Check_55H_Code(ushort Section, byte[] Rx_RTUcode) => Check_55H_Code(Section, Rx_RTUcode, 0, 0x0001); //Response @工作模式 Read Single Section

        /// <summary>
        /// Matches the same six header bytes as the 55H request and returns what follows them; e.g.
        /// a 10-byte reply yields its last 4 bytes, a 6-byte one an empty array, and a mismatch
        /// null.
        /// </summary>
        public static byte[] Check_55H_Code(ushort Section, byte[] Rx_RTUcode, byte ID, ushort SpecialCode)
        {
            if (Rx_RTUcode == null) return null;

            if (Rx_RTUcode[0] == ID && Rx_RTUcode[1] == 0x55 && Rx_RTUcode[2] == (byte)((SpecialCode & 0xFF00) >> 8) && Rx_RTUcode[3] == (byte)(SpecialCode & 0x00FF) && Rx_RTUcode[4] == (byte)((Section & 0xFF00) >> 8) && Rx_RTUcode[5] == (byte)(Section & 0x00FF))
                return Rx_RTUcode.Skip(6).Take(Rx_RTUcode.Length - 6).ToArray();

            return null;
        }
        #endregion
    }
}
