/*
 * Keeps a static mirror of one connected module in Y_Model, with coil bytes in A0x00 and 16-bit
 * registers in A4x01, and moves data between that mirror, the module and the display grids.
 * LoadMen2SET loads the model's text tables into Y_Model.YDataSet. Table2CLink turns the request
 * table into stored Modbus requests in Y_Model.CList, which LoadMenory and LoadMenoryIP replay
 * over serial or TCP. The _for_Mix, _for_Ver and _for_Hor methods build or refresh grids from the
 * mirror and write edited cells back, sending them when E_C is 5. IOProg and PList hold a
 * 128-record logic program shared by the editor and the module.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dapper;
using System.Data.SQLite;

using LogicFlowChar;
using Smart_Utility;
using System.Threading.Tasks;
using System.Drawing;

namespace Smart_Utility
{
    /// <summary>
    /// Nearly every member is static, so all callers share one Y_Model, one IOProg and one PList.
    /// The exceptions are SetRTC, PList2IOProgOld and the fixed byte arrays near the RTC code,
    /// which belong to an instance.
    /// </summary>
    public class ModObvirex
    {
        /// <summary>
        /// Set by ReadFileTxt_to_DataTable_for_Ver and ReadFileTxt_to_DataTable_for_Hor when a map
        /// column header has "timeout" as its third comma field.
        /// </summary>
        public static ushort TimeoutCFS;                                      //CFS的timeout預設值
        /// <summary>
        /// Set to 214 by the Ver and Hor table readers when a map column header has "sn" as its
        /// second comma field.
        /// </summary>
        public static ushort SN;                                              //邏輯軟體SN
        /// <summary>
        /// Word 528 is byte offset 1056 in A4x01. The 32 timer/counter words start here: IOProgRead
        /// reads them, IOProg2TC copies them in from IOProg[1024..], and TC2IOProg copies them back
        /// out.
        /// </summary>
        public const int IOSCount = 528;                                      //IOProg計數器起始位置
        public const int IOPCTRL = 192;
        /// <summary>
        /// Wraps one stored request, kept without its CRC, so the same bytes can be sent either
        /// over RTU with a CRC added or over TCP with a header added.
        /// </summary>
        [Serializable]
        public struct Link_Table                         //已連線的模組Table
        {
            /// <summary>
            /// The senders change byte 0, the slave ID, in place before each send, so after an
            /// upload this array holds the last ID used.
            /// </summary>
            public byte[] LData;
        }
        public static bool[] Block_LogicGateUseArray = new bool[128];              //紀錄功能塊使用表
        /// <summary>
        /// The upload methods read and fill Y_Model.CList, not this static list.
        /// </summary>
        public static List<Link_Table> CList = new List<Link_Table>();
        /// <summary>
        /// A struct, so assigning Y_Model to another variable copies the scalar fields, while the
        /// arrays, the DataSet and the list inside are still the same shared objects.
        /// </summary>
        [Serializable]
        public struct Obvirex_Moduled                      //模組架構
        {
            public string YIOProg;                 //存IOP檔名
            public string Ytype;                   //存模組 HX,CX,SX
            /// <summary>
            /// Used with A4x01[512] as the port when LoadMenory, IOProgRead and IOProgWrite
            /// reconnect over TCP.
            /// </summary>
            public string Yip;                     //存BX IP
            public Int32 iBaudrate;         //存模組 串列格式
            /// <summary>
            /// The value "IP" selects the Modbus TCP paths in the upload, coil and program methods.
            /// Any other value, including null after RenewStruct, selects the serial port path.
            /// </summary>
            public string sParity;          //儲存設定值N,E,O
            public int iStopBit;             //停止位元
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            bool init;                 //起始偵測值

            public bool Init { get => init; set => init = value; }
            /// <summary>
            /// Used as each child node's text in DicList2TreeView. RenewStruct sets it to an empty
            /// string.
            /// </summary>
            public string SModel;                  //模組名稱
            /// <summary>
            /// RenewStruct sizes this to 1500 bytes of eight coils each. Coil n is bit n%8 of byte
            /// n/8, as Move_A0x01 and the coil grid code assume.
            /// </summary>
            public Byte[] A0x00;                //coil暫存
            /// <summary>
            /// RenewStruct sizes this to 2500 words. Indexes are 0-based, so a map address such as
            /// 4x301 is A4x01[300].
            /// </summary>
            public ushort[] A4x01;              //word暫存
            /// <summary>
            /// Data_Module fills these four counts from the model catalogue, and ShowIOStr prints
            /// them.
            /// </summary>
            public ushort Dinum;                //DI數量
            public ushort Donum;                //DO數量
            public ushort Ainum;                //AI數量
            public ushort Aonum;                //AO數量
            /// <summary>
            /// Fifteen tab names, taken by Data_Module from catalogue columns 5 to 19. LoadMen2SET
            /// loads one table for each name.
            /// </summary>
            public string[] Tab;                //模組操作頁面集合  
            /// <summary>
            /// Holds the request table, the Map table and one table per tab, each named as passed
            /// to modSub.GetVfile. The grid methods look tables up here by that name.
            /// </summary>
            public DataSet YDataSet;            //模組相隔頁面讀值的總體集合
            /// <summary>
            /// Filled in row order by Table2CLink and replayed in the same order by LoadMenory and
            /// LoadMenoryIP.
            /// </summary>
            public List<Link_Table> CList;      //記錄CLINK動作的table
        }
        public static List<Obvirex_Moduled> YList = new List<Obvirex_Moduled>();                          //纪录所连接到电脑的模块
        /// <summary>
        /// DicList2TreeView reads this by key, so a name that is not present throws
        /// KeyNotFoundException.
        /// </summary>
        public static Dictionary<string, List<Obvirex_Moduled>> Dic = new Dictionary<string, List<Obvirex_Moduled>>();
        /// <summary>
        /// Entry i mirrors the eight bytes IOProg[i*8 .. i*8+7]. IOProgNew creates the 128 entries,
        /// and every copy loop here indexes 0 to 127 without checking the count.
        /// </summary>
        public static List<Obvirex_Prog> PList = new List<Obvirex_Prog>();                              //IO程式列表
        public static Obvirex_Prog EditIOP;
        /// <summary>
        /// 128 records of 8 bytes (bytes 0 to 1023), followed by 64 bytes (1024 to 1087) holding
        /// the 32 timer/counter words.
        /// </summary>
        public static byte[] IOProg = new byte[1152];                                               //IO程式碼暫存
        /// <summary>
        /// A static struct field, so its fields must be changed through Y_Model itself; a local
        /// copy's scalar fields would not write back.
        /// </summary>
        public static Obvirex_Moduled Y_Model;      //模型
        /// <summary>
        /// Both Check_Name and Check_Link_Date write this field, so it holds the result of
        /// whichever ran last.
        /// </summary>
        public static string Y_ModelName;
        /// <summary>
        /// Loaded by LoadModelType and searched by Data_Module. Column 0 is matched as "Model",
        /// columns 1 to 4 are the I/O counts, and columns 5 to 19 are the tab names.
        /// </summary>
        public static DataTable Y_ModelType;                                                    //模型配置种类

        /// <summary>
        /// Builds one parent node named Name with a child for each module in Dic[Name]. Each child
        /// has key Name, text SModel, image index 7 and selected image index 8.
        /// </summary>
        public static TreeNode DicList2TreeView(string Name)
        {
            TreeNode Items = new TreeNode();
            List<Obvirex_Moduled> YL = new List<Obvirex_Moduled>();
            YL = Dic[Name];
            Items.Text = Name;
            for (int i = 0; i < YL.Count; i++)
            {
                Items.Nodes.Add(Name,YL[i].SModel,7,8);
            }
            return Items;
        }
        /// <summary>
        /// Read by Obvirex_Prog.SetPCode. No method in this class changes it.
        /// </summary>
        public static bool boolCancel;                                                          //是否可取消
        public static bool boolRTC_Calibration = false;                                              //判定是否有进行矫正，供(原厂开发者接收器)使用

        /// <summary>
        /// Sends each stored request in Y_Model.CList to the module and copies each reply into the
        /// mirror at that request's start address. ID is used only on serial links; TCP links take
        /// the ID from A4x01[511].
        /// </summary>
        public static string LoadMenory(Byte ID)                         //上传db值
        {
            ushort StartAddr, EndAddr;
            // Only returned when the loop finishes, and then it is still empty, so an empty result
            // means every request succeeded.
            string str = "";
            try
            {
                // CList must already have been filled by Table2CLink. An empty list sends nothing
                // and returns an empty string.
                for (int i = 0; i < Y_Model.CList.Count; i++)
                {
                    // Processes pending window messages before each request, so the form can
                    // repaint during a long upload.
                    Application.DoEvents();
                    // LData is a Modbus request with its CRC removed: byte 0 is the slave ID, byte
                    // 1 the function code, bytes 2-3 the big-endian start address, and bytes 4-5
                    // the count. For example, 0x01 0x2C gives start address 300.
                    StartAddr = (ushort)(Y_Model.CList[i].LData[2] << 8);
                    StartAddr += Y_Model.CList[i].LData[3];
                    EndAddr = (ushort)(Y_Model.CList[i].LData[4] << 8);
                    EndAddr += Y_Model.CList[i].LData[5];
                    byte[] Rx = null;

                    if (Y_Model.sParity == "IP")
                    {
                        // The TCP connection is reopened only once per upload, before the first
                        // request; the port comes from A4x01[512].
                        if (i == 0) Form1.client.ReConnect(Y_Model.Yip, Y_Model.A4x01[512]);
                        // The slave ID is rewritten into each stored request before it is sent: 0
                        // while Init is set, otherwise the ID held in A4x01[511] for IP links or
                        // the ID argument for serial links.
                        Y_Model.CList[i].LData[0] = (Y_Model.Init ? (byte)0 : ((byte)Y_Model.A4x01[511]));
                        // The stored request is framed with AddModbusTcpHeader and the reply is
                        // unframed, so Rx is read at the same offsets as a serial reply: byte 1 is
                        // the function, byte 2 the byte count, and data starts at byte 3.
                        byte[] rawRequest = EthernetTools.AddModbusTcpHeader(Y_Model.CList[i].LData);
                        Rx = EthernetTools.RemoveModbusTcpHeader(Form1.client.SendMsgWithRxDataPayLoad(rawRequest));
                    }
                    else
                    {
                        Y_Model.CList[i].LData[0] = (Y_Model.Init ? (byte)0 : ID);
                        // The array returned by ModRTU_CRC_Add, with the CRC attached, is what
                        // gets sent. The stored LData stays without a CRC for the next upload.
                        Rx = Form1.port.SendTxWithRx(Class_Modbus.ModRTU_CRC_Add(Y_Model.CList[i].LData));
                    }

                    // A missing reply or one with the Modbus exception bit (0x80 in the function
                    // byte) ends the whole upload at the first failing request; registers read so
                    // far stay in Y_Model.
                    if (Rx == null || (Rx[1] & 0x80) != 0)
                    {
                        str += i.ToString() + " , ";
                        return Class_Language.Multi_Language("Upload_Download_noModule_ShowText");
                    }

                    // Function 1 (coils) replies are bit-packed and go to A0x00; every other
                    // function is taken as word data for A4x01.
                    if (Y_Model.CList[i].LData[1] == 1) Move_A0x01(Rx, StartAddr);
                    else Move_A4x01(Rx, StartAddr);

                    // SpinUntil(() => false, 50) always waits the full 50 ms, which spaces out
                    // requests to the module.
                    SpinWait.SpinUntil(() => false, 50);
                }
            }
            catch (Exception ex)
            {

                // Any exception ends here with the link-error text, for example a reply too short
                // to hold a function byte, or a copy past A0x00 that Move_A0x01 does not catch.
                return Class_Language.Multi_Language("Link_Communication_Incorrect");
            }
            return str;
        }

        /// <summary>
        /// Replays Y_Model.CList over the given TCP client only, with no reconnect, and writes ID
        /// into every request whether or not Init is set. It returns an empty string on success, a
        /// fixed text on a missing or exception reply, and the link-error text on a dropped
        /// connection or any exception.
        /// </summary>
        public static string LoadMenoryIP(Byte ID, EthernetClient client)                         //上传db值
        {
            ushort StartAddr, EndAddr;
            string str = "";
            try
            {
                for (int i = 0; i < Y_Model.CList.Count; i++)
                {
                    Application.DoEvents();
                    // Unlike LoadMenory, this always stamps the given ID into the request, even
                    // when Init is set.
                    Y_Model.CList[i].LData[0] = ID;
                    StartAddr = (ushort)(Y_Model.CList[i].LData[2] << 8);
                    StartAddr += Y_Model.CList[i].LData[3];
                    EndAddr = (ushort)(Y_Model.CList[i].LData[4] << 8);
                    EndAddr += Y_Model.CList[i].LData[5];

                    // A dropped connection ends the upload as a failed link, not with the partial
                    // str that means success.
                    if (!client.CheckConnected())
                    {
                        return Class_Language.Multi_Language("Link_Communication_Incorrect");
                    }
                    // LData already carries ID in byte 0, so the framed request is addressed to
                    // that slave.
                    byte[] rawRequest = EthernetTools.AddModbusTcpHeader(Y_Model.CList[i].LData);
                    byte[] rawResponse = client.SendMsgWithRxDataPayLoad(rawRequest);
                    byte[] Rx = EthernetTools.RemoveModbusTcpHeader(rawResponse);

                    if (Rx == null || (Rx[1] & 0x80) != 0)
                    {
                        str += i.ToString() + " , ";
                        return "傳送資料無回應...";
                    }

                    if (Y_Model.CList[i].LData[1] == 1) Move_A0x01(Rx, StartAddr);
                    else Move_A4x01(Rx, StartAddr);

                    // The same fixed 50 ms gap between requests as in LoadMenory.
                    SpinWait.SpinUntil(() => false, 50);
                }
            }
            catch (Exception ex)
            {
                // The assignment only sets the value being returned; the caller gets the
                // link-error text, not the partial str.
                return str = Class_Language.Multi_Language("Link_Communication_Incorrect");
            }
            return str;
        }
        //讀出db值
        public static bool Move_A4x01(byte[] Data, ushort SAddr)
        {
            // Copies a word reply into A4x01 starting at SAddr and returns true. A null reply, a
            // reply under 6 bytes, or one with the exception bit returns false and leaves the
            // mirror untouched.
            if (Data == null) return false; 
            if (Data.Length < 6 || (Data[1] & 0x80) != 0) return false;

            try
            {
                // Data[2] is the Modbus byte count; each pair of bytes after the 3-byte header
                // becomes one big-endian word. For example, bytes 3-4 = 0x12 0x34 gives
                // A4x01[SAddr] = 0x1234. Because i is a Byte, a byte count above 254 would make
                // the loop wrap around.
                for (Byte i = 0; i < Data[2]; i += 2)
                {
                    
                    Y_Model.A4x01[SAddr + i / 2] = (ushort)(Data[3 + i] << 8);
                    Y_Model.A4x01[SAddr + i / 2] += (ushort)Data[4 + i];
                }
            }
            catch (Exception ex)
            {
                // An error such as SAddr plus the word count running past A4x01's 2500 words keeps
                // the words already copied and reports false.
                return false;
            }
            return true;

        }
        //讀出MB值
        public static bool Move_A0x01(byte[] Data, ushort SAddr)
        {
            // Copies a coil reply byte by byte into A0x00 and returns true. It returns false for a
            // null reply, a reply that is too short, or one with the exception bit.
            if (Data == null) return false;
            if (Y_Model.sParity == "IP")
            {
                // TCP replies have no CRC, so the smallest coil reply accepted is 4 bytes instead
                // of 6.
                if (Data.Length < 4 || (Data[1] & 0x80) != 0) return false;
            }
            else
            {
                if (Data.Length < 6 || (Data[1] & 0x80) != 0) return false;
            }

            // Coil addresses are turned into byte indexes, so a start address is expected to be a
            // multiple of 8; for example, coil 16 maps to A0x00[2].
            SAddr /= 8;
            try
            {
                // SAddr is now a byte index and Data[2] is the byte count. For example, a reply
                // for 16 coils at coil 16 has count 2 and fills A0x00[2] and A0x00[3].
                for (int i = 0; i < (int)Data[2]; i++)
                {
                    // An index past A0x00 or past Data raises IndexOutOfRangeException, which the
                    // InvalidCastException handler below does not catch. It therefore reaches the
                    // caller, where LoadMenory's own catch turns it into the link-error text.
                    Y_Model.A0x00[SAddr + i] = Data[i + 3];
                }
            }
            catch (System.InvalidCastException ex)
            {
                return false;
            }
            return true;
        }
        //回復Y_Model成初始化值
        public static Obvirex_Moduled RenewStruct()
        {
            // Y_Model is a struct, so this assignment replaces every field; the returned value is
            // a copy, and later changes to Y_Model do not affect it.
            Y_Model = new Obvirex_Moduled
            {
                Init = false,
                SModel = "",
                A0x00 = new byte[1500],
                A4x01 = new ushort[2500],                       //按照版本需求更改
                Dinum = 0,
                Donum = 0,
                Ainum = 0,
                Aonum = 0,
                Tab = new[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""},
                YDataSet = new DataSet(),
                CList = new List<Link_Table>()
            };
            // The returned copy shares A0x00, A4x01, Tab, YDataSet and CList with Y_Model because
            // they are references. Yip, sParity, iBaudrate, iStopBit and YIOProg are not in the
            // initializer, so they become null or 0, and a null sParity selects the serial paths
            // until it is set again.
            return Y_Model;
        }

        //連接後判斷配置資料
        public static string Check_Name()                               //判斷目前的旗標與模型匹配
        {
            // The model name is register 210 shown as four hex digits, followed by up to two ASCII
            // suffix characters packed into register 211, low byte first. For example, 0x3084 with
            // 0x0053 gives "3084S".
            Y_ModelName = Y_Model.A4x01[210].ToString("X4");

            if ((Y_Model.A4x01[211] & 0x00ff) != 0) Y_ModelName += Convert.ToChar(Y_Model.A4x01[211] & 0x00ff).ToString();
            if ((Y_Model.A4x01[211] & 0xff00) != 0) Y_ModelName += Convert.ToChar(Y_Model.A4x01[211] >> 8).ToString();

            // UpdataTable_for_Hor compares this result with "3084", and LoadMen2SET uses it as the
            // start of its file names.
            return Y_ModelName;
        }
        /// <summary>
        /// Decodes the 32 registers starting at word 256 with modSub.GetUnicodeToString and returns
        /// the resulting text.
        /// </summary>
        public static string Alias_Name()                                   //判斷目前於模組內的Alias
        {
            string Alias_Name = modSub.GetUnicodeToString(ref Y_Model.A4x01, 256, 32);

            return Alias_Name;
        }
        //連接後判斷資料上次連結的日期
        public static void Check_Link_Date()                                      //判斷上次連結的日期
        {
            // Builds text from register 179 the same way Check_Name does: four hex digits plus the
            // low byte as a character when it is nonzero, for example 0x1241 gives "1241A". The
            // result replaces the model name in Y_ModelName, and nothing is returned.
            Y_ModelName = Y_Model.A4x01[179].ToString("X4");

            if ((Y_Model.A4x01[179] & 0x00ff) != 0)
            {
                Y_ModelName += Convert.ToChar(Y_Model.A4x01[179] & 0x00ff).ToString();
            }
        }
        //現在目標模組可過多少值
        public static string ShowIOStr(string str)
        {
            // Appends "=" and one entry for each nonzero count. For example, Dinum 8 and Donum 4
            // turn "X" into "X=8DI 4DO ". If all four counts are 0, it appends "Null DIO & AIO "
            // instead.
            str += "=";
            if (Y_Model.Dinum != 0)
            {
                str += Y_Model.Dinum.ToString() + "DI ";
            }
            if (Y_Model.Donum != 0)
            {
                str += Y_Model.Donum.ToString() + "DO ";
            }
            if (Y_Model.Ainum != 0)
            {
                str += Y_Model.Ainum.ToString() + "AI ";
            }
            if (Y_Model.Aonum != 0)
            {
                str += Y_Model.Aonum.ToString() + "AO ";
            }
            if (Y_Model.Dinum == 0 && Y_Model.Donum == 0 && Y_Model.Ainum == 0 && Y_Model.Aonum == 0)
            {
                str += "Null DIO & AIO ";
            }

            return str;
        }
        //回復IOProg成初始化值
        public static Obvirex_Prog RenewIOProg()
        {
            // Returns a fresh NOP record (0x80 0x00 with no operands) with Output false. It does
            // not touch IOProg or PList.
            Obvirex_Prog TIOProg = new Obvirex_Prog
            {
                PCode = new byte[8] { 0x80, 0x00, 0, 0, 0, 0, 0, 0 },
            };
            return TIOProg;

        }
        /// <summary>
        /// Resets the editor program: PList gets 128 fresh NOP records, IOProg is rebuilt from them
        /// with record 127 forced to END, and the 64 words from IOSCount are cleared. It always
        /// returns true.
        /// </summary>
        public static bool IOProgNew()
        {
            // Clearing first leaves PList with exactly 128 entries, the count every copy loop in
            // this class relies on.
            PList.Clear();
            for (int i = 0; i < 128; i++)
            {
                Obvirex_Prog TIOProg = new Obvirex_Prog
                {
                    PCode = new byte[8] { 0x80, 0x00, 0, 0, 0, 0, 0, 0 },
                    Output = false
                };

                // Each record gets its own new PCode array, so later edits to one record never
                // reach another.
                PList.Add(TIOProg);
            }
            PList2IOProg();
            for (int i = 0; i < 64; i++)
            {
                // Clears the 64 words from IOSCount, which covers both the timer/counter words and
                // the next 32 words.
                Y_Model.A4x01[IOSCount + i] = 0;
            }
            return true;
        }
        /// <summary>
        /// Unpacks IOProg into the existing PList entries, then copies the timer/counter bytes into
        /// A4x01. PList must already hold 128 entries, as IOProgNew leaves it.
        /// </summary>
        public static void IOProg2PList()
        {
            int m = 0;
            // Before unpacking, record 127 is forced to 0x80 0xFF so the last of the 128
            // eight-byte records always decodes as END, whatever the module returned there.
            IOProg[127 * 8] = 0x80;
            IOProg[127 * 8 + 1] = 0xff;
            for (int i = 0; i < 128; i++)
            {
                for(int j = 0; j < 8; j++)
                {
                    // This writes into each entry's existing PCode array, so no struct copy-back
                    // is needed, unlike the Output changes in Flash_Pist.
                    PList[i].PCode[j] = IOProg[m];
                    m++;
                }
            }
            // Runs after the unpack, so one call refreshes both the records and the timer/counter
            // words from the same IOProg buffer.
            IOProg2TC();
        }
        /// <summary>
        /// Buffer.BlockCopy works in bytes and has no field checks here; it relies on IOProg's 1152
        /// bytes and A4x01's 2500 words being large enough.
        /// </summary>
        public static void IOProg2TC()
        {
            // The 64 bytes after the 128 program records (offset 1024) hold the timer/counter
            // words; they are block-copied into A4x01 starting at word IOSCount (byte offset
            // 1056), filling 32 words. The copy is in machine byte order, so each word is taken
            // low byte first.
            Buffer.BlockCopy(IOProg, 128 * 8, Y_Model.A4x01, IOSCount * 2, 64);
        }
        /// <summary>
        /// Reads a packed layout from IOProg into PList. Each record is a function pair whose first
        /// byte is 0x80 to 0x92, followed by operand pairs whose first byte is 0xA0 or more; a
        /// lower byte ends the record, and the next record begins at that same byte.
        /// </summary>
        public void PList2IOProgOld()                                                   //舊版不同放置位置
        {
            int m = 0;
            bool FuncUse;
            for (int i = 0; i < 128; i++)
            {
                FuncUse = true;
                for (int j = 0; j <= 8; j += 2)
                {
                    if (FuncUse)
                    {
                        // If the byte is not in the function range, m does not move, so the next
                        // slot j tests the same byte again and the function pair can land at
                        // PCode[2] or later.
                        if (IOProg[m] >= 0x80 && IOProg[m] <= 0x92)
                        {
                            PList[i].PCode[j] = IOProg[m];
                            PList[i].PCode[j + 1] = IOProg[m + 1];
                            FuncUse = false;
                            m += 2;
                        }
                    }
                    else
                    {
                        if (IOProg[m] >= 0xa0)
                        {
                            PList[i].PCode[j] = IOProg[m];
                            PList[i].PCode[j + 1] = IOProg[m + 1];
                            m += 2;
                        }
                        else
                        {
                            // Setting j to 8 ends this record after the j += 2 step and leaves m
                            // on the byte that begins the next record.
                            j = 8;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Packs PList's 128 records into IOProg[0..1023] in order, eight bytes each, then forces
        /// the END record. The timer/counter area from byte 1024 on is left unchanged.
        /// </summary>
        public static void PList2IOProg()
        {
            int k = 0;
            for (int i = 0; i < 128; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    IOProg[k] = PList[i].PCode[j];
                    k++;
                }
            }
            // The program is always terminated: record 127 becomes 0x80 0xFF (END) even if PList
            // held something else there, so the module never runs past the table.
            IOProg[127 * 8] = 0x80;
            IOProg[127 * 8 + 1] = 0xff;
        }

        /// <summary>
        /// Copies the grid's timer/counter set values into A4x01 from IOSCount, then packs all 32
        /// words into IOProg[1024..1087]. Each cell goes through Convert.ToUInt16, so empty,
        /// negative or over-65535 text, or a null cell, throws out of this method.
        /// </summary>
        public static void TC2IOProg(DataGridView Dgv)
        {
            ushort[] Word_B = new ushort[32];
            for (int i = 0; i < Dgv.Rows.Count; i++)
            {
                // Grid column 4 fills the first 16 words and column 6 the next 16, so the grid
                // should have at most 16 rows.
                Y_Model.A4x01[IOSCount + i] = Convert.ToUInt16(Dgv.Rows[i].Cells[4].Value.ToString());
                Y_Model.A4x01[IOSCount + 16 + i] = Convert.ToUInt16(Dgv.Rows[i].Cells[6].Value.ToString());
            }
            Word_B = new ushort[32];
            for (int i = 0; i < 32; i++)
            {
                // All 32 words are taken from the mirror, so words for rows the grid lacks keep
                // whatever values they already had.
                Word_B[i] = Y_Model.A4x01[IOSCount + i];
            }
            // Short2Byte leaves its result in modSub.Data, and the first 64 bytes are copied into
            // the area after the 128 program records.
            modSub.Short2Byte(Word_B);
            for (int i = 0; i < 64; i++)
            {
                IOProg[128 * 8 + i] = modSub.Data[i];
            }
        }
        /// <summary>
        /// 將輸出flag的值更新，讓IOProg的checkbox可以看到
        /// </summary>
        public static void Flash_Pist()
        {
            // j runs from 0 to 127 across 16 bytes of 8 bits each, so PList must hold 128 entries
            // or the indexer throws.
            int j = 0;
            byte mt_value;
            for (int i = 0; i < 16; i++)
            {
                int mt_number = 1;
                // Output flags come from coil bytes 164 to 179 (coils 1312 to 1439); bit b of byte
                // i sets PList[i*8+b].Output, LSB first.
                mt_value = Y_Model.A0x00[164 + i];
                for (int bit_i = 0; bit_i < 8; bit_i++)
                {
                    // Obvirex_Prog is a struct, so the entry is copied, changed, and written back;
                    // changing PList[j].Output in place would not compile.
                    Obvirex_Prog getList2Struct = PList[j];
                    // For example, mt_value 0x05 sets Output on records i*8 and i*8+2 and clears
                    // it on the other six records of that byte.
                    if ((mt_value & mt_number) == 0)
                    {
                        getList2Struct.Output = false;
                    }
                    else
                    {
                        getList2Struct.Output = true;
                    }
                    PList[j] = getList2Struct;
                    j++;
                    mt_number <<= 1;
                }
            }
        }

        /// <summary>
        /// Data_Module calls Select on Y_ModelType, which throws NullReferenceException while the
        /// table is still null, so this has to run first.
        /// </summary>
        public static void LoadModelType(string Path)
        {
            Y_ModelType = modSub.GetVfile(Path, "ModelType");
        }

        //檢查配置檔案是否存在
        public static bool CheckTable(string TableName)
        {
            // Tests YDataSet by table name, using the names passed to modSub.GetVfile in
            // LoadMen2SET.
            if (Y_Model.YDataSet.Tables.Contains(TableName))
            {
                return true;
            }
            return false;
        }

        //於下載與上傳的功能中，轉化資料至DataTable內
        #region //將預設的Table裡的LData存入進CList

        public static DataTable Table2CLink(DataTable Tabmap)
        {
            // Builds one stored request for each Bit or Word row of Tabmap and appends it to
            // Y_Model.CList; rows of any other type are skipped. CList is only appended to here,
            // never cleared, and RenewStruct is what gives a fresh empty list. Any error stops the
            // loop quietly, keeping the entries already added.
            try
            {
                string Allow2Change;
                ushort Addr;
                ushort RAmount;
                byte[] Value;
                // YData is reused for every row, but only its LData reference is replaced, so each
                // added entry keeps its own array.
                Link_Table YData = new Link_Table();
                // Columns used: 0 holds the address text, 1 the type, 2 the count, and 4 receives
                // the built request as text.
                for (int i = 0; i < Tabmap.Rows.Count; i++)
                {
                    Allow2Change = (string)Tabmap.Rows[i][0];                //記憶體位置解析
                    // Only the last four characters of the address text are used, so "40301" gives
                    // address 301, which is sent as 0-based address 300.
                    Allow2Change = Allow2Change.Substring(Allow2Change.Length - 4);
                    // Convert.ToUInt16 throws on non-digit text, so the last four characters of
                    // the address must be digits, for example "40301" but not "4x301".
                    Addr = Convert.ToUInt16(Allow2Change);
                    RAmount = Convert.ToUInt16(Tabmap.Rows[i][2]);           //數量解析
                    // A count of 0 is raised to 1, so every row makes a request for at least one
                    // item.
                    if (RAmount == 0) RAmount = 1;
                    // The type text is compared exactly and case-sensitively. "Bit" builds its
                    // request with RTU_01_Func and "Word" with RTU_03_Func, and LoadMenory later
                    // routes replies by byte 1 of the stored request.
                    switch (Convert.ToString(Tabmap.Rows[i][1]))
                    {
                        case "Bit":
                            // The slave ID in the request is A4x01[299] at build time; the senders
                            // overwrite byte 0 before each send anyway.
                            Value = Class_Modbus.RTU_01_Func((Byte)Y_Model.A4x01[299], (ushort)(Addr - 1), RAmount);
                            // The request is stored without its CRC so the ID can be changed
                            // later; the senders add the CRC or the TCP header on each send.
                            Array.Resize(ref Value, Value.Length - 2);   //去掉CRC值
                            YData.LData = Value;
                            Y_Model.CList.Add(YData);
                            // string.Join writes the bytes as decimal text; for example, a Bit
                            // read of 8 items at address 300 from slave 1 gives "1,1,1,44,0,8".
                            Tabmap.Rows[i][4] = string.Join(",", Value);
                            break;
                        case "Word":
                            Value = Class_Modbus.RTU_03_Func((Byte)Y_Model.A4x01[299], (ushort)(Addr - 1), RAmount);
                            Array.Resize(ref Value, Value.Length - 2);   //去掉CRC值
                            YData.LData = Value;
                            Y_Model.CList.Add(YData);
                            Tabmap.Rows[i][4] = string.Join(",", Value);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {

            }
            // The same DataTable object is returned, now with column 4 filled, and LoadMen2SET
            // adds it to YDataSet.
            return Tabmap;
        }
        #endregion

        /// <summary>
        /// Loads every table for the connected model into YDataSet: first the request table through
        /// Table2CLink, which also fills CList, then the Map table, then one table per name in Tab.
        /// Path is joined straight to each file name, so it must end with a separator.
        /// </summary>
        public static void LoadMen2SET(string Path)
        {
            DataTable Add2CLink;
            // Config file names are built from the model name read from the device, so Check_Name
            // must run after A4x01[210..211] has been uploaded.
            string str = Check_Name();
            int i = 0;
            try
            {
                Add2CLink = Table2CLink(modSub.GetVfile(Path + str + ".txt", "txt"));
                // Tables.Add throws if GetVfile returned null or a table with the same name is
                // already present. The empty catch below then ends loading quietly and keeps the
                // tables added so far.
                Y_Model.YDataSet.Tables.Add(Add2CLink);
                i++;
                Y_Model.YDataSet.Tables.Add(modSub.GetVfile(Path + str + "Map.txt", "Map"));
                i++;
                for (int j = 0; j < Y_Model.Tab.Length; j++)
                {
                    str = Y_Model.Tab[j];
                    i++;
                    // Each tab file is read twice, once to test for null and once to add. A
                    // "Motor" tab with no file of its own loads its six fixed sub-tables instead.
                    if (modSub.GetVfile(Path + Y_Model.Tab[j] + ".txt", Y_Model.Tab[j]) != null)
                    {
                        Y_Model.YDataSet.Tables.Add(modSub.GetVfile(Path + Y_Model.Tab[j] + ".txt", Y_Model.Tab[j]));
                    }
                    else
                    {
                        if (str == "Motor")
                        {
                            Y_Model.YDataSet.Tables.Add(modSub.GetVfile(Path + "MotorD1.txt", "MotorD1"));
                            Y_Model.YDataSet.Tables.Add(modSub.GetVfile(Path + "MotorD2.txt", "MotorD2"));
                            Y_Model.YDataSet.Tables.Add(modSub.GetVfile(Path + "MotorD3.txt", "MotorD3"));
                            Y_Model.YDataSet.Tables.Add(modSub.GetVfile(Path + "MotorD4.txt", "MotorD4"));
                            Y_Model.YDataSet.Tables.Add(modSub.GetVfile(Path + "MotorS1.txt", "MotorS1"));
                            Y_Model.YDataSet.Tables.Add(modSub.GetVfile(Path + "MotorS2.txt", "MotorS2"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Loads the same tables as LoadMen2SET(Path), but takes the model name as an argument
        /// instead of reading it from A4x01, so it works before any register upload and leaves
        /// Y_ModelName as it is. Its Motor fallback puts a backslash between Path and the file
        /// name.
        /// </summary>
        public static void LoadMen2SET(string Path,string Model)
        {
            DataTable Add2CLink;
            string str;
            int i = 0;
            try
            {
                Add2CLink = Table2CLink(modSub.GetVfile(Path+Model + ".txt", "txt"));
                Y_Model.YDataSet.Tables.Add(Add2CLink);
                i++;
                Y_Model.YDataSet.Tables.Add(modSub.GetVfile(Path + Model + "Map.txt", "Map"));
                i++;

                for (int j = 0; j < Y_Model.Tab.Length; j++)
                {
                    str = Y_Model.Tab[j];
                    i++;
                    if (modSub.GetVfile(Path + Y_Model.Tab[j] + ".txt", Y_Model.Tab[j]) != null)
                    {
                        Y_Model.YDataSet.Tables.Add(modSub.GetVfile(Path + Y_Model.Tab[j] + ".txt", Y_Model.Tab[j]));
                    }
                    else
                    {
                        if (str == "Motor")
                        {
                            Y_Model.YDataSet.Tables.Add(modSub.GetVfile(Path + "\\MotorD1.txt", "MotorD1"));
                            Y_Model.YDataSet.Tables.Add(modSub.GetVfile(Path + "\\MotorD2.txt", "MotorD2"));
                            Y_Model.YDataSet.Tables.Add(modSub.GetVfile(Path + "\\MotorD3.txt", "MotorD3"));
                            Y_Model.YDataSet.Tables.Add(modSub.GetVfile(Path + "\\MotorD4.txt", "MotorD4"));
                            Y_Model.YDataSet.Tables.Add(modSub.GetVfile(Path + "\\MotorS1.txt", "MotorS1"));
                            Y_Model.YDataSet.Tables.Add(modSub.GetVfile(Path + "\\MotorS2.txt", "MotorS2"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Looks ModelName up in Y_ModelType. From the first matching row it copies the I/O counts
        /// (columns 1 to 4) and the 15 tab names (columns 5 to 19) into Y_Model.
        /// </summary>
        public static bool Data_Module(string ModelName)
        {
            // Single quotes are doubled so the name can be used in the DataTable filter; LIKE
            // without wildcards matches the exact name.
            DataRow[] TypeRow = Y_ModelType.Select(string.Format("{0} LIKE '{1}'", "Model", (ModelName ?? "").Replace("'", "''")));
            // When the catalogue lists a name more than once, only the first matching row is used.
            if (TypeRow.Length != 0)
            {
                // Convert.ToUInt16 throws on an empty, DBNull or negative cell. This method has no
                // catch, so the error reaches the caller with some counts already set.
                Y_Model.Dinum = Convert.ToUInt16(TypeRow[0][1]);
                Y_Model.Donum = Convert.ToUInt16(TypeRow[0][2]);
                Y_Model.Ainum = Convert.ToUInt16(TypeRow[0][3]);
                Y_Model.Aonum = Convert.ToUInt16(TypeRow[0][4]);
                // Tab has 15 slots from RenewStruct, so these lines fill it completely.
                // Convert.ToString turns a DBNull cell into an empty string.
                Y_Model.Tab[0] = Convert.ToString(TypeRow[0][5]);
                Y_Model.Tab[1] = Convert.ToString(TypeRow[0][6]);
                Y_Model.Tab[2] = Convert.ToString(TypeRow[0][7]);
                Y_Model.Tab[3] = Convert.ToString(TypeRow[0][8]);
                Y_Model.Tab[4] = Convert.ToString(TypeRow[0][9]);
                Y_Model.Tab[5] = Convert.ToString(TypeRow[0][10]);
                Y_Model.Tab[6] = Convert.ToString(TypeRow[0][11]);
                Y_Model.Tab[7] = Convert.ToString(TypeRow[0][12]);
                Y_Model.Tab[8] = Convert.ToString(TypeRow[0][13]);
                Y_Model.Tab[9] = Convert.ToString(TypeRow[0][14]);
                Y_Model.Tab[10] = Convert.ToString(TypeRow[0][15]);
                Y_Model.Tab[11] = Convert.ToString(TypeRow[0][16]);
                Y_Model.Tab[12] = Convert.ToString(TypeRow[0][17]);
                Y_Model.Tab[13] = Convert.ToString(TypeRow[0][18]);
                Y_Model.Tab[14] = Convert.ToString(TypeRow[0][19]);
                // The return is inverted: false means the model was found and the counts and tabs
                // were filled, and true means the model is unknown.
                return false;
            }
            return true;
        }


        //連線後RMT8001S/C中的RTC同步為電腦目前的時間
        public static void SyncRTC()                                               //同步時間
        {
            // DateTime.Now is read once, so all seven words come from the same instant. This only
            // fills the mirror; sending the words to the module is up to the caller.
            DateTime Time = DateTime.Now;
            // RTC words 182 to 188 hold the weekday (Sunday = 0), year, month, day, hour, minute,
            // and second, in that order; Check_RTC_Value reads the same layout.
            Y_Model.A4x01[182] = Convert.ToUInt16(Time.DayOfWeek);
            Y_Model.A4x01[183] = Convert.ToUInt16(Time.Year);
            Y_Model.A4x01[184] = Convert.ToUInt16(Time.Month);
            Y_Model.A4x01[185] = Convert.ToUInt16(Time.Day);
            Y_Model.A4x01[186] = Convert.ToUInt16(Time.Hour);
            Y_Model.A4x01[187] = Convert.ToUInt16(Time.Minute);
            Y_Model.A4x01[188] = Convert.ToUInt16(Time.Second);

        }

        //將目前時間填入RTC設定封包
        public void SetRTC()
        {
            // Writes the current time into this instance's SetRTCTimeTx. Bytes 7 to 20 are seven
            // big-endian 2-byte values in the same order as SyncRTC's words 182 to 188. Apart from
            // the year, each high byte keeps its initial value of 0.
            DateTime Time = DateTime.Now;
            SetRTCTimeTx[8] = Convert.ToByte(Time.DayOfWeek);
            // The year is split into bytes: 2024 (0x07E8) gives byte 9 = 0x07 and byte 10 = 0xE8.
            // Every other field uses only the low byte of a word.
            SetRTCTimeTx[9] = Convert.ToByte(Time.Year >> 8);
            SetRTCTimeTx[10] = Convert.ToByte(Time.Year & 0xff);
            SetRTCTimeTx[12] = Convert.ToByte(Time.Month & 0xff);
            SetRTCTimeTx[14] = Convert.ToByte(Time.Day & 0xff);
            SetRTCTimeTx[16] = Convert.ToByte(Time.Hour & 0xff);
            SetRTCTimeTx[18] = Convert.ToByte(Time.Minute & 0xff);
            SetRTCTimeTx[20] = Convert.ToByte(Time.Second & 0xff);
            // The CRC is written to the end of SetRTCTimeTx itself only if ModRTU_CRC_Add changes
            // the array in place; the returned array is not kept here.
            Class_Modbus.ModRTU_CRC_Add(SetRTCTimeTx);
        }

        //擷取主螢幕畫面並存檔
        public static void PrintScreen()
        {
            // Captures the primary screen at its full pixel size and saves it as screen1.png in
            // the application folder, replacing any earlier file of that name.
            Bitmap image = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            Graphics g = Graphics.FromImage(image);
            g.CopyFromScreen(0, 0, 0, 0, image.Size);
            IntPtr hdc = g.GetHdc();
            g.ReleaseHdc(hdc);
            image.Save(Application.StartupPath + "\\screen1.png");
        }

        //線上模擬開始
        public static void OnlineSimulation_Start()
        {
            // Y_Model is a static field, so the ref arguments let the simulation read and write
            // the same register arrays the UI shows.
            Task.Factory.StartNew(() => LogicProgram.RunLogicGate(IOProg, ref Y_Model.A0x00, ref Y_Model.A4x01));
        }

        //線上模擬暫停，等待模擬停止
        public static void OnlineSimulation_pause()
        {
            // Sets the flag that LogicProgram's loop checks. The loop below spins until other code
            // sets the flag back to false; no method in this class does so.
            LogicProgram.Stop_OnlineSimulation = true;
            // Busy-waits until the simulation loop resets the flag, so the calling thread does
            // nothing else while it waits.
            while (LogicProgram.Stop_OnlineSimulation)
            {
            }
        }

        //於Yotta特殊連線功能中使用
        public byte[] ReadModle = { 0x00, 0x04, 0x00, 0xD2, 0x00, 0x14, 0x50, 0x21 };
        public byte[] ReadNET = { 0x00, 0x03, 0x01, 0xf3, 0x00, 0x17, 0xF5, 0xDA };
        public byte[] ReadSSID = { 0x00, 0x03, 0x01, 0x93, 0x00, 0x60, 0xB5, 0xE2 };
        public byte[] ReadPort = { 0x00, 0x04, 0x01, 0x2B, 0x00, 0x06, 0x00, 0x2D };
        public byte[] CorrectionAo0_4mA = { 0x00, 0xE6, 0x11, 0x89, 0x90, 0x04, 0xB0, 0xD8 };
        public byte[] CorrectionAo1_4mA = { 0x00, 0xE6, 0x11, 0x89, 0x91, 0x04, 0xB1, 0x48 };
        public byte[] CorrectionAo0_20mA = { 0x00, 0xE6, 0x11, 0x89, 0x90, 0x20, 0xB0, 0xC3 };
        public byte[] CorrectionAo1_20mA = { 0x00, 0xE6, 0x11, 0x89, 0x91, 0x20, 0xB1, 0x53 };

        /// <summary>
        /// SetRTC overwrites bytes 8 to 20 of this array in place, so the packet holds the time
        /// from the last SetRTC call on this instance.
        /// </summary>
        public byte[] SetRTCTimeTx = { 0x00, 0xdc, 0x51, 0x88, 0x00, 0x07, 0x0e, 0x00, 0x02, 0x07, 0xe4, 0x00, 0x04, 0x00, 0x07, 0x00, 0x0e, 0x00, 0x12, 0x00, 0x0b,0x2f,0x61 };
        public byte[] SetRTCTimeRx = { 0x00, 0xdc, 0x51, 0x88, 0x00, 0x07, 0x00, 0xdc };

        /// <summary>
        /// 判斷混合格式顯示值
        /// </summary>
        public static DataTable ReadFileTxt_to_DataTable_for_Mix(string name)
        {
            // Builds a display table with one string column for each map column after the first
            // two, and one row for each map row. Each cell is decoded from the mirror according to
            // its own map cell. Any exception returns the table filled up to that point.
            int First = 2;
            DataTable DT = new DataTable(name);
            try
            {
                for (int i = First; i < Y_Model.YDataSet.Tables[name].Columns.Count; i++)
                {
                    // Tab characters are removed from the header text, so the map file may pad
                    // column names with tabs.
                    string ColumnName = Y_Model.YDataSet.Tables[name].Columns[i].ColumnName.Replace("\t", "");
                    DT.Columns.Add(ColumnName, typeof(string));
                }
                for (int i = 0; i < Y_Model.YDataSet.Tables[name].Rows.Count; i++)
                {
                    DataRow NewRow = DT.NewRow();
                    DT.Rows.Add(NewRow);
                }
                for (int i = 0; i < DT.Rows.Count; i++)
                {
                    for (int j = First; j < DT.Columns.Count + First; j++)
                    {
                        string[] keyword = Y_Model.YDataSet.Tables[name].Rows[i][j].ToString().Replace("\t", "").Split(new char[] { ',' });
                        string[] Address = keyword[0].Split(new char[] { 'x' });
                        // A cell looks like "4x301,rw,uw": the text before the first comma splits
                        // on 'x' into type, 1-based address, and format, so the array index is
                        // 300.
                        int Addr = Convert.ToInt16(Address[1]) - 1;
                        // Type "s" shows the third comma field as fixed text, for example
                        // "sx1,r,Volt" shows Volt. Address[1] must still be a number, because Addr
                        // is parsed before this test. Types other than "s" and "4" leave the cell
                        // empty.
                        if (Address[0] == "s")
                        {
                            DT.Rows[i][j - First] = keyword[2].Trim();
                        }
                        else if (Address[0] == "4")
                        {
                            switch (Address[2].ToLower())
                            {
                                case "num":
                                    // For num, the third comma field chooses signedness: "uw"
                                    // shows 0 to 65535, while a missing field, "w" or an empty
                                    // field shows the word as signed, so 0xFFFF appears as -1. Any
                                    // other third field leaves the cell empty.
                                    if (keyword.Length < 3) DT.Rows[i][j - First] = (short)Y_Model.A4x01[Addr];
                                    else if (keyword[2].ToLower() == "uw") DT.Rows[i][j - First] = Y_Model.A4x01[Addr];
                                    else if (keyword[2].ToLower() == "w") DT.Rows[i][j - First] = (short)Y_Model.A4x01[Addr];
                                    else if (keyword[2].ToLower() == "") DT.Rows[i][j - First] = (short)Y_Model.A4x01[Addr];
                                    break;
                                case "ip":
                                    // ip joins four consecutive words as decimal, so words 192,
                                    // 168, 1 and 10 show as 192.168.1.10.
                                    DT.Rows[i][j - First] = Convert.ToString(Y_Model.A4x01[Addr]) + "." + Convert.ToString(Y_Model.A4x01[Addr + 1]) + "." + Convert.ToString(Y_Model.A4x01[Addr + 2]) + "." + Convert.ToString(Y_Model.A4x01[Addr + 3]);
                                    break;
                                case "mac":
                                    // mac shows six consecutive words as hex joined by '-'. "X2"
                                    // is only a minimum width, so a word above 0xFF prints more
                                    // than two digits.
                                    DT.Rows[i][j - First] = Y_Model.A4x01[Addr].ToString("X2") + "-" + Y_Model.A4x01[Addr + 1].ToString("X2") + "-" + Y_Model.A4x01[Addr + 2].ToString("X2") + "-" + Y_Model.A4x01[Addr + 3].ToString("X2") + "-" + Y_Model.A4x01[Addr + 4].ToString("X2") + "-" + Y_Model.A4x01[Addr + 5].ToString("X2");
                                    break;
                                case "alias":
                                case "string":
                                    {
                                        // alias and string take the word count from a fourth 'x'
                                        // field, for example 4x257xstringx16 reads 16 words.
                                        // Without that field, Address[3] throws and the catch
                                        // returns the partial table.
                                        ushort[] Data_temp = new ushort[Convert.ToInt16(Address[3])];
                                        for (int k = 0; k < Convert.ToInt16(Address[3]); k++) Data_temp[k] = Y_Model.A4x01[Addr + k];
                                        DT.Rows[i][j - First] = modSub.Int16Array_ToStringToASCII(Data_temp).Trim();
                                    }
                                    break;
                                case "password":
                                    // password tests for the count field first and leaves the cell
                                    // empty when it is missing.
                                    if (Address.Length >= 4)
                                    {
                                        ushort[] Data_temp = new ushort[Convert.ToInt16(Address[3])];
                                        for (int k = 0; k < Convert.ToInt16(Address[3]); k++) Data_temp[k] = Y_Model.A4x01[Addr + k];
                                        DT.Rows[i][j - First] = modSub.Int16Array_ToStringToASCII(Data_temp).Trim();
                                    }
                                    break;
                                default:
                                    {
                                        // Any other format is taken as a word count, for example
                                        // 4x301x8 reads 8 words. The text is kept only up to its
                                        // first NUL.
                                        ushort[] Data_temp = new ushort[Convert.ToInt16(Address[2])];
                                        for (int k = 0; k < Convert.ToInt16(Address[2]); k++) Data_temp[k] = Y_Model.A4x01[Addr + k];
                                        string Text = modSub.Int16Array_ToStringToASCII(Data_temp).Trim();
                                        // Throws if the text has no '\0'; the surrounding catch
                                        // then returns the table filled only up to that point.
                                        Text = Text.Substring(0, Text.IndexOf('\0'));
                                        DT.Rows[i][j - First] = Text;
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return DT;
            }
            return DT;
        }
        public static void FlashTable_for_Mix(ref DataSet DT, string name)
        {
            // Refreshes the cells of DT.Tables[name] in place from the mirror, using the map cells
            // of the YDataSet table with the same name. There is no catch here, so a map cell that
            // does not parse throws to the caller.
            int First = 2;
            for (int i = 0; i <= DT.Tables[name].Columns.Count - First; i++)
            {
                for (int j = 0; j < DT.Tables[name].Rows.Count; j++)
                {
                    string[] keyword = Y_Model.YDataSet.Tables[name].Rows[j][i + First].ToString().Split(new char[] { ',' });
                    string[] Address = keyword[0].Split(new char[] { 'x' });
                    int Addr = Convert.ToInt16(Address[1]) - 1;
                    switch (Address[2].ToLower())
                    {
                        case "num":
                            // Here any third field other than "uw", including a missing one, shows
                            // the word as signed.
                            if (keyword.Length < 3) DT.Tables[name].Rows[j][i] = (short)Y_Model.A4x01[Addr];
                            else if (keyword[2].ToLower() == "uw") DT.Tables[name].Rows[j][i] = Y_Model.A4x01[Addr];
                            else DT.Tables[name].Rows[j][i] = (short)Y_Model.A4x01[Addr];
                            break;
                        case "ip":
                            DT.Tables[name].Rows[j][i] = Convert.ToString(Y_Model.A4x01[Addr]) + "." + Convert.ToString(Y_Model.A4x01[Addr + 1]) + "." + Convert.ToString(Y_Model.A4x01[Addr + 2]) + "." + Convert.ToString(Y_Model.A4x01[Addr + 3]);
                            break;
                        case "mac":
                            DT.Tables[name].Rows[j][i] = Y_Model.A4x01[Addr].ToString("X2") + "-" + Y_Model.A4x01[Addr + 1].ToString("X2") + "-" + Y_Model.A4x01[Addr + 2].ToString("X2") + "-" + Y_Model.A4x01[Addr + 3].ToString("X2") + "-" + Y_Model.A4x01[Addr + 4].ToString("X2") + "-" + Y_Model.A4x01[Addr + 5].ToString("X2");
                            break;
                        default:
                            // The default branch reads the word count from the fourth 'x' field,
                            // as alias and string do in ReadFileTxt_to_DataTable_for_Mix.
                            ushort[] Data_temp = new ushort[Convert.ToInt16(Address[3])];
                            for (int k = 0; k < Convert.ToInt16(Address[3]); k++) Data_temp[k] = Y_Model.A4x01[Addr + k];
                            DT.Tables[name].Rows[j][i] = modSub.Int16Array_ToStringToASCII(Data_temp).Trim();
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Writes edited display cells back into A4x01 for each writable map cell. When E_C is 5,
        /// it also sends each changed block with Form1.CWrite16. If a send leaves Form1.flgUpdate
        /// nonzero, it returns at once with the flag set to 1 or 6; any exception shows a format
        /// message and sets the flag to 1.
        /// </summary>
        public static void UpdateTable_for_Mix(DataTable DT, string name, ushort E_C, TreeView Tvw)
        {
            int First = 2;
            try
            {
                for (int i = 0; i < Y_Model.YDataSet.Tables[name].Rows.Count; i++)
                {
                    for (int j = First; j < Y_Model.YDataSet.Tables[name].Columns.Count; j++)
                    {
                        string[] keyword = Y_Model.YDataSet.Tables[name].Rows[i][j].ToString().Replace("\t", "").Split(new char[] { ',' });
                        string[] Address = keyword[0].Split(new char[] { 'x' });
                        // Cells marked "r" (read-only) or without a format part are never written
                        // back.
                        if (keyword.Length >= 2 && keyword[1].ToLower() != "r" && Address.Length >= 3)
                        {
                            int Addr = Convert.ToInt16(Address[1]) - 1;
                            byte Length;
                            byte[] Data_temp;
                            byte[] Data_new;
                            switch (Address[2].ToLower())
                            {
                                case "num":
                                    int Count = 0;
                                    // Only types "0" and "4" store a num value, and both store
                                    // into A4x01. For any other type the loop runs zero times,
                                    // although with E_C 5 the word at Addr is still sent.
                                    if (Address[0] == "0" || Address[0] == "4") Count = 1;
                                    for (int k = 0; k < Count; k++)
                                    {
                                        keyword = Y_Model.YDataSet.Tables[name].Rows[i][j].ToString().Split(new char[] { ',' });
                                        // With "uw" the cell must be 0 to 65535. Otherwise it is
                                        // read as Int16 (-32768 to 32767) and stored as its
                                        // two's-complement word, so -1 becomes 0xFFFF.
                                        // Out-of-range text throws into the catch.
                                        if (keyword.Length >= 3 && keyword[2].ToLower() == "uw") Y_Model.A4x01[Addr] = Convert.ToUInt16(DT.Rows[i][j - First]);
                                        else Y_Model.A4x01[Addr] = (ushort)Convert.ToInt16(DT.Rows[i][j - First]);
                                    }
                                    // E_C equal to 5 sends the new value to the device at once; a
                                    // nonzero Form1.flgUpdate after a write stops the whole
                                    // update.
                                    if (E_C == 5)
                                    {
                                        Form1.CWrite16((ushort)Addr, 1);
                                        if (Form1.flgUpdate != 0)
                                        {
                                            Form1.flgUpdate = 1;
                                            return;
                                        }
                                    }
                                    break;
                                case "ip":
                                    // The cell needs four dot-separated parts, each 0 to 65535;
                                    // fewer parts make IP[k] throw into the catch.
                                    string[] IP = DT.Rows[i][j - First].ToString().Split(new char[] { '.' });
                                    for (int k = 0; k < 4; k++) Y_Model.A4x01[Addr + k] = Convert.ToUInt16(IP[k]);
                                    if (E_C == 5)
                                    {
                                        Form1.CWrite16((ushort)Addr, 4);
                                        if (Form1.flgUpdate != 0)
                                        {
                                            Form1.flgUpdate = 1;
                                            return;
                                        }
                                    }
                                    break;
                                case "string":
                                case "alias":
                                    Length = 8;
                                    // A fourth 'x' field sets the register count, otherwise 8 is
                                    // used. For example, "AB" with Length 8 stores 65, 66 and then
                                    // six 32s.
                                    if (Address.Length >= 4) Length = Convert.ToByte(Address[3]);
                                    Data_temp = new byte[Length];
                                    // Strings are padded with spaces (32) and passwords with
                                    // zeros; each byte fills one register, so one character takes
                                    // one word.
                                    for (int k = 0; k < Length; k++) Data_temp[k] = 32;
                                    // Encoding.ASCII turns any non-ASCII character into '?' (63).
                                    // A DBNull cell fails the string cast and ends in the format
                                    // message.
                                    Data_new = Encoding.ASCII.GetBytes((string)DT.Rows[i][j - First]);
                                    // Text longer than Length makes BlockCopy throw, which ends in
                                    // the format-error message.
                                    Buffer.BlockCopy(Data_new, 0, Data_temp, 0, Data_new.Length);
                                    for (int k = 0; k < Length; k++) Y_Model.A4x01[Addr + k] = Data_temp[k];
                                    if (E_C == 5)
                                    {
                                        Form1.CWrite16((ushort)Addr, Length);
                                        if (Form1.flgUpdate != 0)
                                        {
                                            Form1.flgUpdate = 6;
                                            return;
                                        }
                                    }
                                    break;
                                case "password":
                                    Length = 8;
                                    // Same count rule as string, but the padding is 0, so "AB"
                                    // with Length 8 stores 65, 66 and six zeros.
                                    if (Address.Length >= 4) Length = Convert.ToByte(Address[3]);
                                    Data_temp = new byte[Length];
                                    for (int k = 0; k < Length; k++) Data_temp[k] = 0;
                                    Data_new = Encoding.ASCII.GetBytes((string)DT.Rows[i][j - First]);
                                    Buffer.BlockCopy(Data_new, 0, Data_temp, 0, Data_new.Length);
                                    for (int k = 0; k < Length; k++) Y_Model.A4x01[Addr + k] = Data_temp[k];
                                    if (E_C == 5)
                                    {
                                        // The password registers are written in two halves of
                                        // Length/2 words each.
                                        Form1.CWrite16((ushort)Addr, (byte)(Length / 2));
                                        if (Form1.flgUpdate != 0)
                                        {
                                            Form1.flgUpdate = 6;
                                            return;
                                        }
                                        Form1.CWrite16((ushort)(Addr + Length / 2), (byte)(Length / 2));
                                        if (Form1.flgUpdate != 0)
                                        {
                                            Form1.flgUpdate = 6;
                                            return;
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                            // A 20 ms pause follows each written cell.
                            Thread.Sleep(20);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a bad number, a short IP or over-long text, shows this
                // message. Cells handled before it keep their new mirror values and the sends
                // already made.
                MessageBox.Show("輸入格式有誤，請修正。", "提醒");
                Form1.flgUpdate = 1;
            }
        }

        /// <summary>
        /// 清除模組IOProg資料（RMT8001S/C)
        /// </summary>
        /// <returns></returns>
        public static bool IOProgClear()                                    //刪除IOProg(5023A)
        {
            // Sends one clear request over the serial port whatever sParity holds. It succeeds
            // only when the reply begins with an exact echo of every request byte, CRC included; a
            // missing, shorter or different reply returns false.
            byte ModuleID = Form1.Get_Module_ID();
            byte[] Tx = Class_Modbus.ModRTU_CRC_Add(Class_ObvirexModbus.Make_50H_Code(ModuleID, (ushort)1));
            byte[] Rx = Form1.port.SendTxWithRx(Tx);
            if (Rx == null || Rx.Length < Tx.Length) return false;
            for (int i = 0; i < Tx.Length; i++)
            {
                if (Tx[i] != Rx[i]) return false;
            }
            return true;
        }

        public static bool IOProgRead()
        {
            // Reads the program in 32 packets of 32 bytes into IOProg[0..1023], then the 32
            // timer/counter words into A4x01 at IOSCount, then unpacks IOProg into PList. A bad
            // packet returns false at once, leaving IOProg partly updated and PList unchanged.
            try
            {
                //暫存IO程式碼的數值
                Byte[] Rx = new byte[0];

                if (Y_Model.sParity == "IP")
                {
                    Byte ModuleID;
                    // The TCP slave ID follows the same Init rule as LoadMenory.
                    ModuleID = (Y_Model.Init ? (byte)0 : ((byte)Y_Model.A4x01[511]));
                    
                    // The TCP connection is reopened at the start of every program read.
                    Form1.client.ReConnect(Y_Model.Yip, Y_Model.A4x01[512]);

                    for (ushort i = 0; i < 32; i++)
                    {
                        byte[] request = EthernetTools.AddModbusTcpHeader(Class_ObvirexModbus.Make_55H_Code(i, ModuleID, (ushort)1));
                        Rx = EthernetTools.RemoveModbusTcpHeader(Form1.client.SendMsgWithRxDataPayLoad(request));

                        // Over TCP the header is stripped, so a good reply is 38 bytes (6 header
                        // bytes plus 32 data bytes); the serial branch expects 40 because the
                        // 2-byte CRC is still attached.
                        if (Rx != null && Rx.Length == 38)
                        {
                            for (int j = 0; j < 32; j++)
                            {
                                // Each reply carries 32 program bytes starting at offset 6; packet
                                // i fills IOProg[i*32 .. i*32+31], for example packet 3 fills
                                // bytes 96 to 127.
                                IOProg[(i * 32) + j] = Rx[6 + j];
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }

                    // 讀 a4x01 下半段 
                    Rx = EthernetTools.RemoveModbusTcpHeader(Form1.client.SendMsgWithRxDataPayLoad(Class_Modbus.TCP_03_Func(ModuleID, (ushort)(IOSCount), (ushort)32)));

                    // The 32 timer/counter words are read straight into A4x01 at IOSCount, so they
                    // bypass IOProg[1024..] until TC2IOProg rebuilds that area.
                    Move_A4x01(Rx, (ushort)IOSCount);

                    // Like IOProg2PList, this copies into each entry's existing PCode array.
                    // Record 127 is not forced to END here, and the timer bytes are not copied
                    // from IOProg, because they came in through Move_A4x01 above.
                    int k = 0;
                    for (int i = 0; i < 128; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            PList[i].PCode[j] = IOProg[k];
                            k++;
                        }
                    }
                }
                else
                {
                    // The serial branch takes the slave ID from Form1.Get_Module_ID and does not
                    // look at Init.
                    byte ModuleID = Form1.Get_Module_ID();

                    for (ushort i = 0; i < 32; i++)
                    {
                        Rx = Form1.port.SendTxWithRx(Class_Modbus.ModRTU_CRC_Add(Class_ObvirexModbus.Make_55H_Code(i, ModuleID, (ushort)1)));

                        if (Rx != null && Rx.Length == 40)
                        {
                            for (int j = 0; j < 32; j++)
                            {
                                IOProg[(i * 32) + j] = Rx[6 + j];
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }

                    // 讀 a4x01 下半段 
                    Rx = Form1.port.SendTxWithRx(Class_Modbus.RTU_03_Func(ModuleID, (ushort)IOSCount, (ushort)32));
                    // A bad timer reply leaves the old words in place, because Move_A4x01 then
                    // copies nothing, and the method still goes on to return true.
                    Move_A4x01(Rx, (ushort)IOSCount);

                    int k = 0;
                    for (int i = 0; i < 128; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            PList[i].PCode[j] = IOProg[k];
                            k++;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception in either branch returns false.
                return false;
            }
        }

        public static bool IOProgWrite()
        {
            // Writes the program one packet at a time and stops at the first rejected packet. Over
            // TCP any non-null reply counts as accepted; over serial only a reply of exactly 8
            // bytes does. It returns true when all 32 packets are accepted.
            try
            {
                // IOP is reused for every packet, and Array.Copy overwrites all 32 of its bytes
                // each time.
                byte[] IOP = new byte[32];
                if (Y_Model.sParity == "IP")
                {
                    Byte ModuleID;
                    ModuleID = (Y_Model.Init ? (byte)0 : ((byte)Y_Model.A4x01[511]));

                    Form1.client.ReConnect(Y_Model.Yip, Y_Model.A4x01[512]);
                    for (ushort i = 0; i < 32; i++)                                                  //每包32 byte，共32包
                    {
                        // IOProg is sent as 32 packets of 32 bytes, 1024 bytes in total, which
                        // covers the 128 program records only; the timer/counter area at offset
                        // 1024 is not part of this loop.
                        Array.Copy(IOProg, (i * 32), IOP, 0, 32);

                        byte[] mdbusRequest = Class_ObvirexModbus.Make_54H_Code(i, IOP, ModuleID, (ushort)1);
                        byte[] rawRequest = EthernetTools.AddModbusTcpHeader(mdbusRequest);
                        byte[] rawResponse = Form1.client.SendMsgWithRxDataPayLoad(rawRequest);
                        byte[] Rx = EthernetTools.RemoveModbusTcpHeader(rawResponse);

                        if (Rx != null)
                        {
                            // A fixed 500 ms pause follows every accepted packet, so a full write
                            // takes at least 16 seconds.
                            SpinWait.SpinUntil(() => false, 500);
                        }
                        else
                        {
                            // The message shows the number, 0 to 31, of the packet that got no
                            // reply.
                            MessageBox.Show(i.ToString(), "提醒");
                            return false;
                        }
                    }
                }
                else
                {
                    byte ModuleID = Form1.Get_Module_ID();

                    for (ushort i = 0; i < 32; i++)                                                  //每包32 byte，共32包
                    {
                        Array.Copy(IOProg, (i * 32), IOP, 0, 32);

                        byte[] Rx = Form1.port.SendTxWithRx(Class_Modbus.ModRTU_CRC_Add(Class_ObvirexModbus.Make_54H_Code(i, IOP, ModuleID, (ushort)1)));
                        if (Rx != null && Rx.Length == 8)
                        {
                            SpinWait.SpinUntil(() => false, 500);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                

                return true;
            }
            catch (Exception ex)
            {

            }
            // Reached only after an exception, because both branches return false on failure and
            // the try returns true on success.
            return false;
        }
        /// <summary>
        /// Does nothing except return true.
        /// </summary>
        public static bool StopIOP()
        {
            return true;
        }

        /// <summary>
        /// 系統時間轉換值
        /// </summary>
        /// <returns></returns>
        public static ushort FirstLink()
        {
            // Works for the years 2000 to 2255. An earlier year makes the difference negative, a
            // later one pushes the product past 65535, and Convert.ToUInt16 throws
            // OverflowException in both cases.
            ushort TRTC_Year = Convert.ToUInt16(DateTime.Now.Year);//RTC Type=word
            ushort TRTC_Month = Convert.ToUInt16(DateTime.Now.Month);//Type=word
            // Packs the date as (year - 2000) * 256 + month; for example, March 2024 gives 24 *
            // 256 + 3 = 6147.
            TRTC_Year = Convert.ToUInt16(TRTC_Year - 2000);//因原廠軟體顯示為目前年分減2000而設定
            TRTC_Year = Convert.ToUInt16(TRTC_Year * 256);
            TRTC_Year = Convert.ToUInt16(TRTC_Year + TRTC_Month);
            return TRTC_Year;
        }

        /// <summary>
        /// 判斷Yotta RTC設定值是否在範圍內
        /// </summary>
        /// <param name="DT"></param>
        /// <returns></returns>
        public static bool Check_RTC_Value(DataTable DT)
        {
            DateTime Check_Date;
            // The date is first tested by parsing "yyyy-M-d" with the current culture, then each
            // of the seven RTC words is checked against its min and max taken from fields 2 and 3
            // of the rule row.
            string DayShow = Y_Model.A4x01[183].ToString() + "-" + Y_Model.A4x01[184].ToString() + "-" + Y_Model.A4x01[185].ToString();
            // A date that does not exist, such as 2024-2-30, fails here before any range check is
            // made.
            if (!DateTime.TryParse(DayShow, out Check_Date))
            {

                MessageBox.Show("設定 西元-月-日 的值 超出範圍", "提醒");
                // Returns true on error and false when every value is valid.
                return true;
            }
            // DT needs at least seven rows, in the order weekday, year, month, day, hour, minute,
            // second. Column 1 of each row is split on commas, and fields 2 and 3 give the minimum
            // and maximum, for example "a,b,0,23" allows 0 to 23.
            string[][] CheckValue = new string[DT.Rows.Count][];
            for (int i = 0; i < DT.Rows.Count; i++) CheckValue[i] = DT.Rows[i].ItemArray[1].ToString().Split(',');
            // Convert.ToInt16 on the limit text throws for non-numeric text or values outside
            // -32768 to 32767, and nothing here catches it.
            if ((Y_Model.A4x01[182] <= Convert.ToInt16(CheckValue[0][3]) && Y_Model.A4x01[182] >= Convert.ToInt16(CheckValue[0][2]))
                &&(Y_Model.A4x01[183] <= Convert.ToInt16(CheckValue[1][3]) && Y_Model.A4x01[183] >= Convert.ToInt16(CheckValue[1][2]))
                && (Y_Model.A4x01[184] <= Convert.ToInt16(CheckValue[2][3]) && Y_Model.A4x01[184] >= Convert.ToInt16(CheckValue[2][2]))
                && (Y_Model.A4x01[185] <= Convert.ToInt16(CheckValue[3][3]) && Y_Model.A4x01[185] >= Convert.ToInt16(CheckValue[3][2]))
                 && (Y_Model.A4x01[186] <= Convert.ToInt16(CheckValue[4][3]) && Y_Model.A4x01[186] >= Convert.ToInt16(CheckValue[4][2]))
                  && (Y_Model.A4x01[187] <= Convert.ToInt16(CheckValue[5][3]) && Y_Model.A4x01[187] >= Convert.ToInt16(CheckValue[5][2]))
                   && (Y_Model.A4x01[188] <= Convert.ToInt16(CheckValue[6][3]) && Y_Model.A4x01[188] >= Convert.ToInt16(CheckValue[6][2])))
            {

            }
            else
            {
                MessageBox.Show("設定的值 超出範圍", "提醒");
                return true;
            }
            // The weekday stored in register 182 must match the one computed from the date, using
            // DayOfWeek numbering (Sunday = 0).
            DayOfWeek SetValue = new DateTime(Y_Model.A4x01[183], Y_Model.A4x01[184], Y_Model.A4x01[185]).DayOfWeek;
            if (Y_Model.A4x01[182] != Convert.ToInt16(SetValue))
            {
                MessageBox.Show("設定星期的值 與 日期產生的值 不同", "提醒");
                return true;
            }
            return false;
        }
        /// <summary>
        /// 將浮點數值轉成顯示字串
        /// </summary>
        private static void Show_Float_toString(string name, ref DataTable dt, int Addr_S, int dt_row, string Data_type)
        {
            // Fills row dt_row of the display table with one float for each non-Unit map column,
            // reading two registers per value from Addr_S in the word order named by Data_type.
            // Unit text is appended when a Unit column follows.
            int j = 0;
            for (int i = 0; i < Y_Model.YDataSet.Tables[name].Columns.Count - 2; i++)
            {
                if (Y_Model.YDataSet.Tables[name].Columns[2 + i].ColumnName.Split(new char[] { ',' })[0] != "Unit")
                {
                    // j counts only value columns, so the k-th value reads registers Addr_S + 2k
                    // and Addr_S + 2k + 1 no matter how many Unit columns lie between.
                    byte[] Two_Data_ram = Two_ushort_to_byte(Data_type.ToLower(), Y_Model.A4x01, Addr_S + j*2);
                    if (Y_Model.YDataSet.Tables[name].Columns[2 + i].ColumnName.Split(new char[] { ',' })[0] != "Unit")
                    {
                        //判斷是否需要取小數
                        int point = 3;
                        // A map cell whose fields 1 to 3 are r, p and a number, for example
                        // "4x1,r,p,2", shows that many decimals; otherwise 3 are shown.
                        string[] Keyword = Y_Model.YDataSet.Tables[name].Rows[dt_row][2 + i].ToString().Split(new char[] { ',' });
                        if (Keyword.Length >= 4 && Keyword[1].ToLower() == "r" && Keyword[2].ToLower() == "p")
                        {
                            if (int.TryParse(Keyword[3], out int p))
                            {
                                point = p;
                            }
                        }
                        float Value = BitConverter.ToSingle(Two_Data_ram, 0);
                        // Value_Add_DecimalPoint keeps at least one decimal and uses the current
                        // culture's separator. With point 3, 1.5 shows as 1.5 and 1.23456 as
                        // 1.235.
                        dt.Rows[dt_row][j] = Value_Add_DecimalPoint(Value, point);
                            
                        // The unit test looks only at the column right after this value column.
                        if (Y_Model.YDataSet.Tables[name].Columns.Count > i + 3)
                        {
                            if (Y_Model.YDataSet.Tables[name].Columns[i + 3].ColumnName.Split(new char[] { ',' })[0] == "Unit")
                            {
                                // A unit cell with one field is fixed text, for example "V" makes
                                // 12.5 show as "12.5 V".
                                string[] keyword = Y_Model.YDataSet.Tables[name].Rows[dt_row][i + 3].ToString().Split(new char[] { ',' });
                                //判斷 是否有S輸出
                                if (keyword.Length == 1) dt.Rows[dt_row][j] = dt.Rows[dt_row][j]?.ToString() + " "+ keyword[0];
                                else
                                {
                                    // With several fields and a non-numeric first field, only that
                                    // first field is shown, for example "mm,in" adds mm.
                                    if (!int.TryParse(keyword[0], out int value)) dt.Rows[dt_row][j] = dt.Rows[dt_row][j]?.ToString() + " " + keyword[0];
                                    else
                                    {
                                        // A numeric key longer than five characters adds no unit
                                        // at all.
                                        if (keyword[0].Length <= 5)
                                        {
                                            int Unit = 0;

                                            // A numeric unit key names the register that chooses
                                            // the unit text: numbers above 30000 index words in
                                            // A4x01 and the rest index coil bytes in A0x00, both
                                            // reduced mod 10000 and made 0-based. For example,
                                            // 30005 reads A4x01[4].
                                            if (value > 30000) Unit = Y_Model.A4x01[(value - 1) % 10000];
                                            else Unit = Y_Model.A0x00[(value - 1) % 10000];

                                            // An index beyond the unit list is capped to the last
                                            // entry.
                                            if (Unit >= keyword.Length - 1) Unit = keyword.Length - 2;

                                            // For example, cell "30005,mA,V" reads A4x01[4]: a
                                            // value of 0 shows mA, 1 shows V, and 5 is capped to
                                            // 1, so it also shows V.
                                            dt.Rows[dt_row][j] = dt.Rows[dt_row][j]?.ToString() + " " + keyword[Unit + 1];
                                        }

                                    }

                                }
                            }
                        }
                    }
                    j++;
                }
            }
        }
        private static void Show_UWord_toString(string name, ref DataTable dt, int Addr_S, int dt_row,string Data_type)
        {
            // Fills row dt_row with one signed 16-bit value for each non-Unit map column, one
            // register each from Addr_S upward. Decimals are optional, and the unit rules are the
            // same as in Show_Float_toString.
            int j = 0;
            for (int i = 0; i < Y_Model.YDataSet.Tables[name].Columns.Count - 2; i++)
            {
                if (Y_Model.YDataSet.Tables[name].Columns[2 + i].ColumnName.Split(new char[] { ',' })[0] != "Unit")
                {
                    //判斷是否取小數
                    string[] Keyword = Y_Model.YDataSet.Tables[name].Rows[dt_row][2 + i].ToString().Split(new char[] { ',' });
                    // Fields r and p with a number from 1 to 5 divide by that power of ten and
                    // format in the invariant culture, so 1234 with p 2 shows "12.34" and 0xFFFF
                    // with p 1 shows "-0.1".
                    if (Keyword.Length >= 4 && Keyword[2].ToLower() == "p" && Keyword[1].ToLower() == "r")
                    {
                        if (int.TryParse(Keyword[3],out int P))
                        {
                            // Any other number shows the plain signed value, as does non-numeric
                            // text through the else branch.
                            switch (Convert.ToInt32(Keyword[3]))
                            {
                                case 1:
                                    dt.Rows[dt_row][j] = ((short)(Y_Model.A4x01[Addr_S + j]) / 10m).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
                                    break;
                                case 2:
                                    dt.Rows[dt_row][j] = ((short)(Y_Model.A4x01[Addr_S + j]) / 100m).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                                    break;
                                case 3:
                                    dt.Rows[dt_row][j] = ((short)(Y_Model.A4x01[Addr_S + j]) / 1000m).ToString("0.000", System.Globalization.CultureInfo.InvariantCulture);
                                    break;
                                case 4:
                                    dt.Rows[dt_row][j] = ((short)(Y_Model.A4x01[Addr_S + j]) / 10000m).ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture);
                                    break;
                                case 5:
                                    dt.Rows[dt_row][j] = ((short)(Y_Model.A4x01[Addr_S + j]) / 100000m).ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture);
                                    break;
                                default:
                                    dt.Rows[dt_row][j] = ((short)Y_Model.A4x01[Addr_S + j]).ToString();
                                    break;
                            }
                        }
                        else dt.Rows[dt_row][j] = ((short)Y_Model.A4x01[Addr_S + j]).ToString();
                    }
                    else dt.Rows[dt_row][j] = (short)Y_Model.A4x01[Addr_S + j];
                    // This reads column 3+i with no bounds check, so the last data column throws
                    // unless a Unit column follows it.
                    if (Y_Model.YDataSet.Tables[name].Columns[3 + i].ColumnName.Split(new char[] { ',' })[0] == "Unit")
                    {
                        // Unit text follows the same rules as in Show_Float_toString: one field is
                        // fixed text, and a numeric key of up to five characters picks a later
                        // field by register value.
                        string[] keyword = Y_Model.YDataSet.Tables[name].Rows[dt_row][3 + i].ToString().Split(new char[] { ',' });
                        //判斷 是否有S輸出
                        if (keyword.Length == 1) dt.Rows[dt_row][j] = dt.Rows[dt_row][j]?.ToString() + " " + keyword[0];
                        else
                        {
                            if (!int.TryParse(keyword[0],out int value)) dt.Rows[dt_row][j] = dt.Rows[dt_row][j]?.ToString() + " "+ keyword[0];
                            else
                            {
                                if (keyword[0].Length <= 5)
                                {
                                    int Unit = 0;

                                    if (value > 30000) Unit = Y_Model.A4x01[(value - 1) % 10000];
                                    else Unit = Y_Model.A0x00[(value - 1) % 10000];

                                    if (Unit >= keyword.Length - 1) Unit = keyword.Length - 2;

                                    dt.Rows[dt_row][j] = dt.Rows[dt_row][j]?.ToString() + " " + keyword[Unit + 1];
                                }

                            }
                        }
                    }
                    j++;
                }
            }
        }
        private static byte[] Two_ushort_to_byte(string type,ushort[] ram, int Addr_S)
        {
            byte[] re=null;
            // For example, 1.0f (0x3F800000) is read from words 0x3F80, 0x0000 under f_abcd and
            // from words 0x0000, 0x3F80 under the default order.
            switch (type.ToLower())
            {
                case "f_abcd":
                    // The four float orders swap bytes differently; the default ("f_cdab" and
                    // anything unknown) puts the low word first with each word in little-endian
                    // order, which BitConverter.ToSingle reads directly on little-endian machines.
                    re = new byte[4] { (byte)(ram[Addr_S + 1]&0xff), (byte)(ram[Addr_S + 1] >> 8), (byte)(ram[Addr_S] & 0xff), (byte)(ram[Addr_S] >> 8) };
                    break;
                // For the same 1.0f, f_badc expects words 0x803F, 0x0000, with the bytes swapped
                // inside each word.
                case "f_badc":
                    re = new byte[4] { (byte)(ram[Addr_S + 1] >> 8), (byte)(ram[Addr_S + 1] & 0xff), (byte)(ram[Addr_S] >> 8), (byte)(ram[Addr_S] & 0xff) };
                    break;
                // For the same 1.0f, f_dcba expects words 0x0000, 0x803F: fully byte-reversed
                // compared with f_abcd.
                case "f_dcba":
                    re = new byte[4] { (byte)(ram[Addr_S] >> 8), (byte)(ram[Addr_S] & 0xff), (byte)(ram[Addr_S + 1] >> 8), (byte)(ram[Addr_S + 1] & 0xff) };
                    break;
                default:
                    re = new byte[4] { (byte)(ram[Addr_S] & 0xff), (byte)(ram[Addr_S] >> 8), (byte)(ram[Addr_S + 1] & 0xff), (byte)(ram[Addr_S + 1] >> 8) };
                    break;
            }
                    
            return re;
        }
        private static string Value_Add_DecimalPoint(float Value, int Point_addr)
        {
            // Point 1 gives exactly one decimal. Points 2 to 9 give one fixed decimal plus up to
            // point - 1 optional ones, so 2.50 with point 3 shows 2.5. Any other point, 0
            // included, rounds to a whole number.
            string re = "";
            switch(Point_addr)
            {
                case 1:
                    re = Value.ToString("0.0");
                    break;
                case 2:
                    re = Value.ToString("0.0#");
                    break;
                case 3:
                    re = Value.ToString("0.0##");
                    break;
                case 4:
                    re = Value.ToString("0.0###");
                    break;
                case 5:
                    re = Value.ToString("0.0####");
                    break;
                case 6:
                    re = Value.ToString("0.0#####");
                    break;
                case 7:
                    re = Value.ToString("0.0######");
                    break;
                case 8:
                    re = Value.ToString("0.0#######");
                    break;
                case 9:
                    re = Value.ToString("0.0########");
                    break;
                default:
                    re = Value.ToString("#0");
                    break;
            }
            return re;
        }
        /// <summary>
        /// 判斷Yotta Ver1 顯示值
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static DataTable ReadFileTxt_to_DataTable_for_Ver(string name)
        {
            // Builds a column-oriented table: each map header of the form "type,name,..." becomes
            // a typed column, and each map row becomes an empty row. Each column is then filled
            // downward from the address in map row 0. Any exception returns the table filled so
            // far.
            int a = 2;
            DataTable DT = new DataTable(name);
            try
            {
                for (int i = 0; i < Y_Model.YDataSet.Tables[name].Columns.Count; i++)
                {
                    string[] keyword = Y_Model.YDataSet.Tables[name].Columns[i].ColumnName.Split(new char[] { ',' });
                    // Headers with no comma, such as the two label columns, add no column.
                    if (keyword.Length > 1)
                    {
                        // The timeout is stored minus one, so a value of "5" sets TimeoutCFS to 4.
                        if (keyword.Length >= 4 && keyword[2].ToLower() == "timeout") TimeoutCFS = (byte)(Convert.ToByte(keyword[3]) - 1);
                        // The SN marker sets SN to 214 whatever the column holds.
                        if (keyword[1].ToLower()== "sn") SN = 214;
                        // Types b, w, s, c and uw become bool, ushort, string, ushort and ushort
                        // columns. Display column i lines up with map column i + 2 only when every
                        // header from the third one on has one of these types.
                        switch (keyword[0].ToLower())
                        {
                            case "b": DT.Columns.Add(keyword[1], typeof(bool));
                                break;
                            case "w": DT.Columns.Add(keyword[1], typeof(ushort));
                                break;
                            case "s": DT.Columns.Add(keyword[1], typeof(string));
                                break;
                            case "c": DT.Columns.Add(keyword[1], typeof(ushort));
                                break;
                            case "uw": DT.Columns.Add(keyword[1], typeof(ushort));
                                break;
                            default:
                                break;
                        }
                    }
                }
                for (int i = 0; i < Y_Model.YDataSet.Tables[name].Rows.Count; i++)
                {
                    DataRow NewRow = DT.NewRow();
                    DT.Rows.Add(NewRow);
                }
                
                //Add value
                for (int i = 0; i <= DT.Columns.Count; i++)
                {
                    // Only map row 0 supplies each column's type and start address. The other
                    // rows' address cells are read only for type s.
                    string[] Address = Y_Model.YDataSet.Tables[name].Rows[0][i + a].ToString().Split(new char[] { ',' })[0].Split(new char[] { 'x' });
                    int Addr = Convert.ToInt16(Address[1]) - 1;
                    byte[] Bool_temp;
                    System.Collections.BitArray BodyBitArray;
                    switch (Address[0].ToLower())
                    {
                        case "0":
                            // A coil column reads two bytes, 16 bits, so a coil table uses at most
                            // 16 rows, one bit per row starting at the LSB.
                            Addr = Addr / 8;
                            Bool_temp = new byte[2] { Y_Model.A0x00[Addr], Y_Model.A0x00[Addr + 1] };
                            BodyBitArray = new System.Collections.BitArray(Bool_temp);
                            // For example, address 0x17 is coil 16, which is byte 2, so row j
                            // shows bit j of the 16-bit value made from A0x00[2] and A0x00[3].
                            for (int j = 0; j < DT.Rows.Count; j++) DT.Rows[j][i] = BodyBitArray[j];
                            break;
                        case "4":
                        case "c":
                        case "uw":
                            // Word types read consecutive registers down the rows, so row j shows
                            // A4x01[Addr + j].
                            for (int j = 0; j < DT.Rows.Count; j++) DT.Rows[j][i] = Y_Model.A4x01[Addr + j];
                            break;
                        case "s":
                            // Type s shows the text after the first 'x' in each row's own map
                            // cell.
                            for (int j = 0; j < DT.Rows.Count; j++) DT.Rows[j][i] = ((string)Y_Model.YDataSet.Tables[name].Rows[j][i + a]).Split(new char[] { 'x' })[1];
                            break;
                        case "motor":
                            // Motor rows are spaced three registers apart.
                            for (int j = 0; j < DT.Rows.Count; j++) DT.Rows[j][i] = Y_Model.A4x01[Addr + j*3];
                            break;
                        default:
                            break;
                    }
                    // For the table named Alias, each column is then overwritten with
                    // eight-character text taken from registers placed 10 apart from Addr.
                    if(name=="Alias") //在depict改成string無法傳送96word，只能拆開
                    {
                        ushort[] Data_temp = new ushort[] { 32, 32, 32, 32, 32, 32, 32, 32 };
                        for (int j = 0; j < DT.Rows.Count; j++)
                        {
                            // Alias rows are spaced 10 registers apart, but only the first 8 are
                            // shown.
                            for (int k = 0; k < 8; k++) Data_temp[k] = Y_Model.A4x01[Addr+j * 10 + k];
                            DT.Rows[j][i] = modSub.Int16Array_ToStringToASCII(Data_temp);
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return DT;
        }
        public static void FlashTable_for_Ver(ref DataSet DT, string name)
        {
            // Refreshes DT.Tables[name] in place with the same per-column rules as
            // ReadFileTxt_to_DataTable_for_Ver, taking each column's start address from map row 0.
            // Here types "4", "C" and "Motor" are matched case-sensitively, and only uw is
            // lowercased first.
            int j = 2;
            for (int i = 0; i < DT.Tables[name].Columns.Count; i++)
            {
                string[] Address = Y_Model.YDataSet.Tables[name].Rows[0][i + j].ToString().Split(new char[] { ',' })[0].Split(new char[] { 'x' });                        //解析
                int Addr = Convert.ToInt16(Address[1]) - 1;                                                                                     //解析
                if (Address[0] == "0")
                {
                    Addr = Addr / 8;
                    byte[] Bool_temp = new byte[2] { Y_Model.A0x00[Addr], Y_Model.A0x00[Addr + 1] };
                    System.Collections.BitArray BodyBitArray = new System.Collections.BitArray(Bool_temp);
                    for (int k = 0; k < DT.Tables[name].Rows.Count; k++)
                    {
                        DT.Tables[name].Rows[k][i] = BodyBitArray[k];
                    }
                }
                else if(Address[0]== "4")
                {
                    for (int k = 0; k < DT.Tables[name].Rows.Count; k++)
                    {
                        DT.Tables[name].Rows[k][i] = Y_Model.A4x01[Addr + k];
                    }
                }
                else if (Address[0].ToLower() == "uw")
                {
                    for (int k = 0; k < DT.Tables[name].Rows.Count; k++)
                    {
                        DT.Tables[name].Rows[k][i] = Y_Model.A4x01[Addr + k];
                    }
                }
                else if (name == "Alias")
                {
                    // Reached only for the Alias table when the type is not 0, 4 or uw.
                    ushort[] Data_temp = new ushort[] { 32, 32, 32, 32, 32, 32, 32, 32 };
                    for (int k = 0; k < DT.Tables[name].Rows.Count; k++)
                    {
                        for (int l = 0; l < 8; l++)
                        {
                            Data_temp[l] = Y_Model.A4x01[Addr + k * 10 + l];
                        }
                        DT.Tables[name].Rows[k][i] = modSub.Int16Array_ToStringToASCII(Data_temp);
                    }
                }
                else if (Address[0] == "C")
                {
                    for (int k = 0; k < DT.Tables[name].Rows.Count; k++)
                    {
                        DT.Tables[name].Rows[k][i] = Y_Model.A4x01[Addr + k];
                    }
                }
                else if (Address[0] == "Motor")
                {
                    for (int k = 0; k < DT.Tables[name].Rows.Count; k++)
                    {
                        DT.Tables[name].Rows[k][i] = Y_Model.A4x01[Addr + k*3];
                    }
                }
            }
        }
        public static void UpdateTable_for_Ver(DataTable DT, string name, ushort E_C)
        {
            // Writes each display column back to the mirror at the address from map row 0 and,
            // when E_C is 5, sends it to the module. A send that leaves Form1.flgUpdate nonzero
            // returns with the flag set to 4, and any exception ends the method silently.
            string Address1;
            string[] Address;
            byte[] ValueBCD = new byte[1];
            int i, k;
            int Addr = 0;
            int value = 1;
            try
            {
                i = 2;
                // i starts at 2 because the first two map columns are labels, and data column i
                // maps to DT column i-2; the loop goes one past the last column, which ends in the
                // caught exception.
                while (i <= Y_Model.YDataSet.Tables[name].Columns.Count)
                {
                    //增加type專用字串
                    string[] keyword = Y_Model.YDataSet.Tables[name].Rows[0][i].ToString().Split(new char[] { ',' });
                    Address1 = keyword[0];
                    //解析
                    Address = Address1.Split(new char[] { 'x' });
                    // Only type "S" skips address parsing; every other type needs a number after
                    // the 'x'.
                    if (Address[0] != "S") Addr = Convert.ToInt16(Address[1]) - 1;
                    if (Address[0] == "0")
                    {
                        int BCD = 0;
                        value = 1;
                        for (k = 0; k < DT.Rows.Count; k++)
                        {
                            // Rows become bits, LSB first: if rows 0 and 2 are checked, BCD is 5,
                            // stored as A0x00[Addr/8] = 5 with 0 in the next byte.
                            if ((bool)DT.Rows[k][i - 2]) BCD += value;    //直接用bit轉換
                            value <<= 1;
                        }
                        Addr = Addr / 8;
                        Y_Model.A0x00[Addr] = (byte)(BCD & 0xff);
                        Y_Model.A0x00[Addr + 1] = (byte)(BCD >> 8);
                        
                        
                        if (E_C == 5)
                        {
                            ValueBCD[0] = Y_Model.A0x00[Addr];
                            Form1.CWrite15((ushort)(Addr * 8), ValueBCD);
                            ValueBCD[0] = Y_Model.A0x00[Addr + 1];
                            // Writes the two coil bytes as separate requests at coil addresses
                            // Addr*8 and (Addr+1)*8.
                            Form1.CWrite15((ushort)((Addr + 1) * 8), ValueBCD);
                        }
                    }
                    else if(Address[0]== "4")
                    {
                        for (k = 0; k < DT.Rows.Count; k++)
                        {
                            // The (ushort) cast unboxes the cell, so the cell must already hold a
                            // ushort, as the reader's w, c and uw columns do. Any other boxed type
                            // throws into the silent catch.
                            Y_Model.A4x01[Addr + k] = (ushort)DT.Rows[k][i - 2];
                        }
                        
                        if (E_C == 5)
                        {
                            // One write covers every row, registers Addr to Addr + rows - 1.
                            Form1.CWrite16((ushort)(Addr), (byte)(DT.Rows.Count));
                            if (Form1.flgUpdate != 0)
                            {
                                Form1.flgUpdate = 4;
                                return;
                            }
                        }
                    }
                    else if (Address[0].ToLower()=="uw")
                    {
                        for (k = 0; k < DT.Rows.Count; k++)
                        {
                            Y_Model.A4x01[Addr + k] = (ushort)DT.Rows[k][i - 2];
                        }
                        if (E_C == 5)
                        {
                            Form1.CWrite16((ushort)Addr, (byte)(DT.Rows.Count));
                            if (Form1.flgUpdate != 0)
                            {
                                Form1.flgUpdate = 4;
                                return;
                            }
                        }
                    }
                    else if ( name == "Alias")
                    {
                        for(k=0;k<DT.Rows.Count;k++)
                        {
                            // Column i - 1 is tested for DBNull on each row, so rows whose next
                            // display column is empty are skipped.
                            if(DT.Rows[k][i-1]==DBNull.Value)
                            {
                                continue;
                            }
                            string Column_type = DT.Rows[k][i - 1].ToString();//for String
                            ushort[] temp_ushort = modSub.StringToASCII_Int16Array((string)DT.Rows[k][i-2]);
                            // Alias text is padded or cut to exactly 10 words before it is stored
                            // and sent.
                            Array.Resize<ushort>(ref temp_ushort, 10);
                            for(value=0; value<temp_ushort.Length; value++)
                            {
                                Y_Model.A4x01[Addr + k * 10 + value] = temp_ushort[value];
                            }
                            if (E_C == 5)
                            {
                                // Each alias row is sent as its own 10-register write.
                                Form1.CWrite16((ushort)(Addr + k * 10), 10);
                                if (Form1.flgUpdate != 0)
                                {
                                    Form1.flgUpdate = 4;
                                    return;
                                }
                            }
                        }                        
                    }
                    else if (Address[0] == "C")
                    {
                        for (k = 0; k < DT.Rows.Count; k++)
                        {
                            Y_Model.A4x01[Addr + k] = (ushort)DT.Rows[k][i - 2];
                        }
                        if (E_C == 5)
                        {
                            Form1.CWrite16((ushort)Addr, (byte)(DT.Rows.Count));
                            if (Form1.flgUpdate != 0)
                            {
                                Form1.flgUpdate = 4;
                                return;
                            }
                        }
                    }
                    else if (Address[0] == "Motor")
                    {
                        // Motor rows write every third register from Addr and take their count
                        // from the map table's rows, not from DT.
                        for (k = 0; k < Y_Model.YDataSet.Tables[name].Rows.Count; k++)
                        {
                                Y_Model.A4x01[Addr + k*3] = (ushort)DT.Rows[k][i - 2];
                        }
                        // Once the third map column is stored, one 96-word block is sent, starting two
                        // registers before Addr, which covers all motor data in one request.
                        if (E_C == 5&&i==4)
                        {
                            Form1.CWrite16((ushort)(Addr-2), (byte)(96));//因為分離式 對象定義進CFS後的數量需要小於100個，之後性質不一樣就分段
                            if (Form1.flgUpdate != 0)
                            {
                                Form1.flgUpdate = 4;
                                return;
                            }
                        }
                    }
                    else { }
                    i++;
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// 判斷Yotta Ver2 顯示值
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static DataTable ReadFileTxt_to_DataTable_for_Hor(string name)
        {
            // Builds a row-oriented table: each map row is one register block, with its address in
            // map column 0, and its values spread across the display columns. The type before the
            // 'x' decides the decoding, from bits and raw words to scaled words, floats, and
            // 32-bit or 64-bit integers.
            string Address1;
            string[] Address;
            // 0xAA is only the starting value; coil rows overwrite both bytes before they are
            // used.
            byte[] ValueBCD = new byte[2] { 0xAA, 0xAA };
            int i, k;
            int Addr = 0;               //宣告為占存器地址
            DataTable DT = new DataTable(name);
            try
            {


                for (i = 0; i < Y_Model.YDataSet.Tables[name].Columns.Count; i++)
                {
                    string[] keyword = Y_Model.YDataSet.Tables[name].Columns[i].ColumnName.Split(new char[] { ',' });                           //增加type專用字串
                    if (keyword.Length > 1)
                    {
                        // A header that sets TimeoutCFS or SN adds no column because of the else
                        // chain, and unit headers add none either.
                        if (keyword.Length >= 4 && keyword[2].ToLower() == "timeout") TimeoutCFS = (byte)(Convert.ToByte(keyword[3]) - 1);
                        else if (keyword[1].ToLower() == "sn") SN = 214;
                        else
                        {
                            switch (keyword[0].ToLower())                                                                                                    //添加其他型態
                            {
                                case "f":
                                    DT.Columns.Add(keyword[1], typeof(float));
                                    break;
                                case "b":
                                    DT.Columns.Add(keyword[1], typeof(bool));                                                                               //添加Bool型態
                                    break;
                                case "w":
                                    DT.Columns.Add(keyword[1], typeof(ushort));
                                    break;
                                case "s":
                                    DT.Columns.Add(keyword[1], typeof(String));
                                    break;
                                case "unit":
                                    break;
                                case "uwtos":
                                    DT.Columns.Add(keyword[1], typeof(String));                                                                                          //將unit單位添加為字串形態
                                    break;
                                case "ftos":
                                    DT.Columns.Add(keyword[1], typeof(String));
                                    break;
                                case "uw":
                                    DT.Columns.Add(keyword[1], typeof(Int16));
                                    break;
                                case "w32":
                                    DT.Columns.Add(keyword[1], typeof(Int32));
                                    break;
                                case "uw32":
                                    DT.Columns.Add(keyword[1], typeof(UInt32));
                                    break;
                                case "w64":
                                    DT.Columns.Add(keyword[1], typeof(Int64));
                                    break;
                                case "uw64":
                                    DT.Columns.Add(keyword[1], typeof(UInt64));
                                    break;
                                case "c":
                                    DT.Columns.Add(keyword[1], typeof(ComboBox));
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else
                    {
                        if (keyword[0].ToLower() == "note") DT.Columns.Add(keyword[1], typeof(string));                                         //添加參考字串
                    }
                }

                for (i = 0; i < Y_Model.YDataSet.Tables[name].Rows.Count; i++)
                {
                    DataRow NewRow = DT.NewRow();
                    DT.Rows.Add(NewRow);
                }

                i = 0;
                while (i < Y_Model.YDataSet.Tables[name].Rows.Count)                                                                                              //讀取欄(每一條register),開始
                {

                    // Column 0 of each map row holds the type and the 1-based address, for example
                    // 4x301 or F_CDABx101.
                    Address1 = (string)Y_Model.YDataSet.Tables[name].Rows[i][0];                                                                               //取值(寄存器號碼---string)
                    // Rows with an empty address are spacer rows and stay blank.
                    if (Address1.Length == 0)
                    {
                        i++;
                        continue;
                    }
                    Address = Address1.Split(new char[] { 'x' });                                                                                       //[0](暫存器種類)&[1](記憶體位置)
                    Addr = Convert.ToInt16(Address[1]) - 1;
                    // Type names are matched case-sensitively, so they must be written exactly as
                    // 0, 4, W, UW, F_CDAB, F_ABCD, F_BADC, F_DCBA, W32, UW32, W64 or UW64.
                    switch (Address[0])                                                                                                                 //switch for ram type
                    {
                        case "0":                                                                                                                       //location 0
                            Addr = Addr / 8;
                            ValueBCD[0] = Y_Model.A0x00[Addr];
                            ValueBCD[1] = Y_Model.A0x00[Addr + 1];
                            System.Collections.BitArray BodyBitArray = new System.Collections.BitArray(ValueBCD);
                            for (k = 0; k < Y_Model.YDataSet.Tables[name].Columns.Count - 2; k++)
                            {
                                // Display column k shows bit k of the two coil bytes, so one row
                                // covers at most 16 coils.
                                DT.Rows[i][k] = BodyBitArray[k];
                            }
                            break;
                        case "4":                                                                                                                       //location 4
                            for (k = 0; k < Y_Model.YDataSet.Tables[name].Columns.Count - 2; k++)
                            {
                                string ColumnType = Y_Model.YDataSet.Tables[name].Columns[2 + k].ColumnName.Split(new char[] { ',' })[0];
                                // An S column shows the text of the Unit column after it instead
                                // of a register. Other non-Unit columns show A4x01[Addr + k], so
                                // the register index follows the column index, Unit columns
                                // included.
                                if (ColumnType == "S")
                                {
                                    if (Y_Model.YDataSet.Tables[name].Columns.Count - 2 >= k && Y_Model.YDataSet.Tables[name].Columns[3 + k].ColumnName.Split(new char[] { ',' })[0] == "Unit")
                                    {
                                        DT.Rows[i][k] = Y_Model.YDataSet.Tables[name].Rows[i][3 + k].ToString();
                                    }
                                }
                                else if (ColumnType != "Unit")
                                {
                                    DT.Rows[i][k] = Y_Model.A4x01[Addr + k];
                                }
                            }
                            break;
                        case "W":
                        case "UW":
                            Show_UWord_toString(name, ref DT, Addr, i, Address[0]);
                            break;
                        case "F_CDAB":
                        case "F_ABCD":
                        case "F_BADC":
                        case "F_DCBA":
                            // Address[0] is passed in uppercase; Two_ushort_to_byte lowercases it
                            // before choosing the word order.
                            Show_Float_toString(name, ref DT, Addr, i, Address[0]);
                            break;
                        case "W32":
                            for (k = 0; k < Y_Model.YDataSet.Tables[name].Columns.Count - 2; k++)
                            {
                                // 32-bit values are stored low word first: words 0x0001 and 0x0002
                                // give 2 * 65536 + 1 = 131073. W32 uses int arithmetic, so results
                                // of 2^31 or more wrap negative.
                                DT.Rows[i][k] = (Y_Model.A4x01[Addr + k * 2 + 1] * 65536 + Y_Model.A4x01[Addr + k * 2]).ToString();
                            }
                            break;
                        case "UW32":
                            for (k = 0; k < Y_Model.YDataSet.Tables[name].Columns.Count - 2; k++)
                            {
                                // UW32 multiplies by 65536u, so the sum is a uint and words
                                // 0xFFFF, 0xFFFF give 4294967295.
                                DT.Rows[i][k] = (Y_Model.A4x01[Addr + k * 2 + 1] * 65536u + Y_Model.A4x01[Addr + k * 2]).ToString();
                            }
                            break;
                        case "W64":
                            for (k = 0; k < Y_Model.YDataSet.Tables[name].Columns.Count - 2; k++)
                            {
                                // 64-bit values take four words, lowest first; the top word is
                                // multiplied by 2^48.
                                DT.Rows[i][k] = (Y_Model.A4x01[Addr + k * 4 + 3] * 281474976710656L + Y_Model.A4x01[Addr + k * 4 + 2] * 4294967296L + Y_Model.A4x01[Addr + k * 4 + 1] * 65536L + Y_Model.A4x01[Addr + k * 4]).ToString();
                            }
                            break;
                        case "UW64":
                            for (k = 0; k < Y_Model.YDataSet.Tables[name].Columns.Count - 2; k++)
                            {
                                // UW64 uses ulong constants, so four 0xFFFF words give
                                // 18446744073709551615 without wrapping.
                                DT.Rows[i][k] = (Y_Model.A4x01[Addr + k * 4 + 3] * 281474976710656ul + Y_Model.A4x01[Addr + k * 4 + 2] * 4294967296ul + Y_Model.A4x01[Addr + k * 4 + 1] * 65536ul + Y_Model.A4x01[Addr + k * 4]).ToString();
                            }
                            break;
                        default:
                            break;
                    }
                    i++;
                }                                                                                                                               //讀取欄(每一條register),結束
            }
            catch (Exception ex)
            {
                return DT;
            }
            return DT;
        }
        public static void FlashTable_for_Hor(ref DataSet DT, string name)
        {
            // Refreshes DT.Tables[name] row by row from the mirror, using the address in map
            // column 0. Word and float rows use value/unit column pairs, and their unit text comes
            // from the map or from register 64 + b.
            string[] Address;

            int a, b;
            string[] Type;
            bool Unit = false;                                                                       //判斷是否有Unit
            // Whether column 3 is a Unit column decides if float columns come in value/unit pairs;
            // a table with fewer than 4 columns throws here.
            if (Y_Model.YDataSet.Tables[name].Columns[3].ColumnName.Split(new char[] { ',' })[0] == "Unit") Unit = true;
            else Unit = false;
            int First = 2;//assign as DataTable column's number to cover the top-left
            for (a = 0; a < Y_Model.YDataSet.Tables[name].Rows.Count; a++)
            {
                // The type is lowercased before the switch, so matching here is not
                // case-sensitive.
                Address = Y_Model.YDataSet.Tables[name].Rows[a][0].ToString().Split(new char[] { 'x' });                //取值[0]為類型[1]為位置
                int Addr = Convert.ToInt16(Address[1]) - 1;                                                             //取值[0]為類型[1]為位置
                switch (Address[0].ToLower())
                {
                    case "0":
                        Addr = Addr / 8;
                        byte[] Bool_temp = new byte[2] { Y_Model.A0x00[Addr], Y_Model.A0x00[Addr + 1] };
                        System.Collections.BitArray BodyBitArray = new System.Collections.BitArray(Bool_temp);
                        for (b = First; b < Y_Model.YDataSet.Tables[name].Columns.Count; b++)
                        {
                            DT.Tables[name].Rows[a][b - First] = BodyBitArray[b - First];
                        }
                        break;
                    case "4":
                        if (name == "AO16")
                        {
                            // AO16 tables skip their last two columns when refreshing.
                            for (b = First; b < Y_Model.YDataSet.Tables[name].Columns.Count - 2; b++)
                            {
                                DT.Tables[name].Rows[a][b - First] = Y_Model.A4x01[Addr + b - First];
                            }
                        }
                        else
                        {
                            for (b = First; b < Y_Model.YDataSet.Tables[name].Columns.Count; b++)
                            {
                                DT.Tables[name].Rows[a][b - First] = Y_Model.A4x01[Addr + b - First];
                            }
                        }
                        break;
                    case "w":
                        // w and uw rows treat the map columns as pairs: value b comes from map
                        // column 2 + 2b, with its unit in 3 + 2b, and reads A4x01[Addr + b].
                        for (b = 0; b < (Y_Model.YDataSet.Tables[name].Columns.Count - First) / 2; b++)
                        {
                            //利用不同位數解析來做到取小數點的功能
                            int point = 0;
                            Type = Y_Model.YDataSet.Tables[name].Rows[a][b * 2 + 2].ToString().Split(new char[] { ',' });
                            if (Type.Length >= 4 && Type[1].ToLower() == "r" && Type[2].ToLower() == "p")
                            {
                                if (int.TryParse(Type[3], out int p)) point = p;
                            }
                            //取得解析後數值
                            short Value = (short)Y_Model.A4x01[Addr + b];
                            //帶入數值
                            switch (point)
                            {
                                // One decimal divides the signed value by 10 in the invariant
                                // culture, so register 0xFFF6 (-10) shows "-1.0".
                                case 1:
                                    DT.Tables[name].Rows[a][b] = (Value / 10m).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
                                    break;
                                case 2:
                                    DT.Tables[name].Rows[a][b] = (Value / 100m).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                                    break;
                                case 3:
                                    DT.Tables[name].Rows[a][b] = (Value / 1000m).ToString("0.000", System.Globalization.CultureInfo.InvariantCulture);
                                    break;
                                default:
                                    DT.Tables[name].Rows[a][b] = Value;
                                    break;
                            }
                            // Register 64+b chooses the unit: 21 or more adds mV to rows 1-4; 2 or
                            // more adds °C to rows 1 and 3 and °F to rows 2 and 4; otherwise the
                            // unit text from the map is used.
                            if (Y_Model.A4x01[64 + b] >= 21 && (a >= 1 && a <= 4)) DT.Tables[name].Rows[a][b] += " mV";
                            else if (Y_Model.A4x01[64 + b] >= 2 && (a == 1 || a == 3)) DT.Tables[name].Rows[a][b] += " °C";
                            else if (Y_Model.A4x01[64 + b] >= 2 && (a == 2 || a == 4)) DT.Tables[name].Rows[a][b] += " °F";
                            else DT.Tables[name].Rows[a][b] += " " + Y_Model.YDataSet.Tables[name].Rows[a][b * 2 + 3].ToString();

                        }
                        break;
                    case "uw":
                        for (b = 0; b < (Y_Model.YDataSet.Tables[name].Columns.Count - First) / 2; b++)
                        {
                            //利用不同位數解析來做到取小數點的功能
                            int point = 0;
                            Type = Y_Model.YDataSet.Tables[name].Rows[a][b * 2 + 2].ToString().Split(new char[] { ',' });                                              //判斷是否取小數
                            if (Type.Length >= 4 && Type[1].ToLower() == "r" && Type[2].ToLower() == "p")
                            {
                                if (int.TryParse(Type[3], out int p)) point = p;
                            }
                            //取得解析後數值
                            ushort Value = Y_Model.A4x01[Addr + b];
                            ushort v1 = 0, v2 = 0;
                            //帶入數值
                            switch (point)
                            {
                                // uw keeps the value unsigned and splits it with / and %, so 1205
                                // with one decimal shows "120.5" and with two shows "12.05".
                                case 1:
                                    v1 = (ushort)(Value / 10);
                                    v2 = (ushort)(Value % 10);
                                    DT.Tables[name].Rows[a][b] = v1 + "." + v2.ToString("#0");
                                    break;
                                case 2:
                                    v1 = (ushort)(Value / 100);
                                    v2 = (ushort)(Value % 100);
                                    DT.Tables[name].Rows[a][b] = v1 + "." + v2.ToString("#00");
                                    break;
                                case 3:
                                    v1 = (ushort)(Value / 1000);
                                    v2 = (ushort)(Value % 1000);
                                    DT.Tables[name].Rows[a][b] = v1 + "." + v2.ToString("000");
                                    break;
                                default:
                                    DT.Tables[name].Rows[a][b] = Value;
                                    break;
                            }
                            // The unit is appended after a space even when the map's unit cell is
                            // empty.
                            DT.Tables[name].Rows[a][b] += " " + Y_Model.YDataSet.Tables[name].Rows[a][b * 2 + 3].ToString();

                        }
                        break;
                    case "f_cdab":
                    case "f_abcd":
                    case "f_badc":
                    case "f_dcba":
                        if (Unit)
                        {
                            // With unit pairs, float b reads registers Addr + 2b and Addr + 2b + 1
                            // and shows 3 decimals unless its map cell gives r, p and a number.
                            for (b = 0; b < (Y_Model.YDataSet.Tables[name].Columns.Count - First) / 2; b++)
                            {
                                int point = 3;
                                Type = Y_Model.YDataSet.Tables[name].Rows[a][b * 2 + 2].ToString().Split(new char[] { ',' });
                                if (Type.Length >= 4 && Type[1].ToLower() == "r" && Type[2].ToLower() == "p")
                                {
                                    if (int.TryParse(Type[3], out int p)) point = p;
                                }
                                byte[] Two_Data_ram = Two_ushort_to_byte(Address[0].ToLower(), Y_Model.A4x01, Addr + b * 2);
                                float Value = BitConverter.ToSingle(Two_Data_ram, 0);
                                DT.Tables[name].Rows[a][b] = Value_Add_DecimalPoint(Value, point);
                                // For float rows, °C goes on rows 1, 4, 7 and 10 and °F on rows 2,
                                // 5, 8 and 11. All eight of those rows get mV instead when
                                // register 64 + b is 21 or more.
                                if (Y_Model.A4x01[64 + b] >= 21 && (a == 1 || a == 4 || a == 7 || a == 10 || a == 2 || a == 5 || a == 8 || a == 11)) DT.Tables[name].Rows[a][b] += " mV";
                                else if (Y_Model.A4x01[64 + b] >= 2 && (a == 1 || a == 4 || a == 7 || a == 10)) DT.Tables[name].Rows[a][b] += " °C";
                                else if (Y_Model.A4x01[64 + b] >= 2 && (a == 2 || a == 5 || a == 8 || a == 11)) DT.Tables[name].Rows[a][b] += " °F";
                                else
                                {
                                    string Unit_k = Y_Model.YDataSet.Tables[name].Rows[a][b * 2 + 3].ToString();
                                    // An empty unit cell adds nothing, not even a space.
                                    if (Unit_k != "") Unit_k = " " + Unit_k;
                                    DT.Tables[name].Rows[a][b] += Unit_k;
                                }
                            }
                        }
                        else
                        {
                            // Without unit columns, every display column is a float: column b
                            // reads registers Addr + 2b and Addr + 2b + 1, always with 3 decimals.
                            for (b = 0; b < Y_Model.YDataSet.Tables[name].Columns.Count - First; b++)
                            {
                                byte[] Two_Data_ram = Two_ushort_to_byte(Address[0].ToLower(), Y_Model.A4x01, Addr + b * 2);
                                float Value = BitConverter.ToSingle(Two_Data_ram, 0);
                                DT.Tables[name].Rows[a][b] = Value_Add_DecimalPoint(Value, 3);
                            }
                        }
                        break;
                    default:
                        // In a switch, continue goes to the next row of the outer for loop.
                        continue;
                }
            }                                                                                                                //讀取欄(每一條register),結束
        }
        public static void UpdataTable_for_Hor(DataTable DT, string name, int y, ushort E_C)
        {
            // Writes display row y back to the mirror at the address in map row y. When E_C is 5
            // and no online simulation runs, it also sends the row. Types are matched
            // case-sensitively, and anything other than 0, 4, F_CDAB, W32, UW32 and UW64 is
            // ignored.
            string[] Address;
            byte[] ValueBCD = new byte[1];
            int k;
            int Addr = 0;
            int value1 = 1;

            string Address1 = (string)Y_Model.YDataSet.Tables[name].Rows[y][0];
            Address = Address1.Split(new char[] { 'x' });
            Addr = Convert.ToInt16(Address[1]) - 1;
            switch (Address[0])
            {

                case "0":
                    int BCD = 0;
                    value1 = 1;
                    // Display column k becomes bit k, LSB first, so a row with columns 0 and 3
                    // checked stores 9 in the first coil byte and 0 in the second.
                    for (k = 0; k < DT.Columns.Count; k++)
                    {
                        if ((bool)DT.Rows[y][k]) BCD += value1;  //直接用bit轉換
                        value1 <<= 1;
                    }
                    Addr = Addr / 8;
                    Y_Model.A0x00[Addr] = (byte)(BCD & 0xff);
                    Y_Model.A0x00[Addr + 1] = (byte)(BCD >> 8);

                    if (E_C == 5 && !Form1._OnlineSimulation)
                    {
                        ValueBCD[0] = Y_Model.A0x00[Addr];
                        Form1.CWrite15((ushort)(Addr * 8), ValueBCD);
                        int Bit = Convert.ToInt16(Address[1]) - 1;
                        // On model 3084, bits 16 and 65 write only the first coil byte, not the
                        // second.
                        if (Check_Name() == "3084" && (Bit == 16 || Bit == 65)) { }
                        else
                        {
                            ValueBCD[0] = Y_Model.A0x00[Addr + 1];
                            Form1.CWrite15((ushort)((Addr + 1) * 8), ValueBCD);
                        }
                    }
                    break;
                case "4":
                    for (k = 0; k < DT.Columns.Count; k++)
                    {
                        // Note columns are skipped but the register index still advances, so the
                        // register under a Note column is left unchanged yet included in the write
                        // count.
                        if (DT.Columns[k].ColumnName != "Note")//注解對象不存入
                        {
                            Y_Model.A4x01[Addr + k] = Convert.ToUInt16(DT.Rows[y][k]); //commom 
                        }
                    }
                    if (E_C == 5 && !Form1._OnlineSimulation)
                    {
                        Form1.CWrite16((ushort)(Addr), (byte)(DT.Columns.Count));
                    }
                    break;
                case "F_CDAB":
                    for (k = 0; k < DT.Columns.Count; k++)
                    {
                        // Convert.ToSingle parses the text with the current culture's decimal
                        // separator.
                        byte[] fvalue = BitConverter.GetBytes(Convert.ToSingle(DT.Rows[y][k].ToString()));
                        // F_CDAB stores the float's low 16 bits in the first register and the high
                        // 16 bits in the next.
                        Y_Model.A4x01[Addr + k * 2 + 1] = BitConverter.ToUInt16(fvalue, 2);
                        // For 1.0f (0x3F800000) this stores 0x0000 at Addr + 2k and 0x3F80 at Addr
                        // + 2k + 1, the order that the default case of Two_ushort_to_byte reads
                        // back.
                        Y_Model.A4x01[Addr + k * 2] = BitConverter.ToUInt16(fvalue, 0);
                    }
                    if (E_C == 5 && !Form1._OnlineSimulation)
                    {
                        Form1.CWrite16((ushort)(Addr), (byte)(DT.Columns.Count * 2));
                    }
                    break;
                case "W32":
                    for (k = 0; k < DT.Columns.Count; k++)
                    {
                        Int32 w32value = Convert.ToInt32(DT.Rows[y][k]);
                        // A negative value gives a negative remainder, which the ushort cast turns
                        // into its two's-complement word; the shift keeps the sign, so -1 gives
                        // 0xFFFF for both words.
                        Y_Model.A4x01[Addr + k * 2] = (ushort)(w32value % 65536);
                        Y_Model.A4x01[Addr + k * 2 + 1] = (ushort)(w32value >> 16);
                    }
                    if (E_C == 5 && !Form1._OnlineSimulation)
                    {
                        Form1.CWrite16((ushort)(Addr), (byte)(DT.Columns.Count * 2));
                    }
                    break;
                case "UW32":
                    for (k = 0; k < DT.Columns.Count; k++)
                    {
                        UInt32 uw32value = Convert.ToUInt32(DT.Rows[y][k]);
                        // For example, 70000 stores 4464 in the first word and 1 in the second,
                        // since 70000 = 65536 + 4464.
                        Y_Model.A4x01[Addr + k * 2] = (ushort)(uw32value % 65536);
                        Y_Model.A4x01[Addr + k * 2 + 1] = (ushort)(uw32value / 65536);
                    }
                    if (E_C == 5 && !Form1._OnlineSimulation)
                    {
                        Form1.CWrite16((ushort)(Addr), (byte)(DT.Columns.Count * 2));
                    }
                    break;
                case "UW64":
                    for (k = 0; k < DT.Columns.Count; k++)
                    {
                        UInt64 uw64value = Convert.ToUInt64(DT.Rows[y][k]);
                        // The low 16 bits are stored first, and each shift by 16 exposes the next
                        // word. The last line divides instead of taking the remainder, which
                        // yields the top 16 bits.
                        Y_Model.A4x01[Addr + k * 4] = (ushort)(uw64value % 65536);
                        uw64value = uw64value >> 16;
                        Y_Model.A4x01[Addr + k * 4 + 1] = (ushort)(uw64value % 65536);
                        uw64value = uw64value >> 16;
                        Y_Model.A4x01[Addr + k * 4 + 2] = (ushort)(uw64value % 65536);
                        Y_Model.A4x01[Addr + k * 4 + 3] = (ushort)(uw64value / 65536);
                    }
                    if (E_C == 5 && !Form1._OnlineSimulation)
                    {
                        Form1.CWrite16((ushort)(Addr), (byte)(DT.Columns.Count * 2));
                        // UW64 is sent as two blocks of Count*2 words each, covering the Count*4
                        // registers.
                        Form1.CWrite16((ushort)(Addr + DT.Columns.Count * 2), (byte)(DT.Columns.Count * 2));
                    }
                    break;
                default:

                    break;
            }
        }
        public static void UpdateTable_for_Hor(DataTable DT, string name, ushort E_C)
        {
            // Writes every row of the display table back to the mirror, one map row at a time.
            // When E_C is 5, coil rows go out as two one-byte writes and word rows as one block.
            // Only types 0 and 4 are handled.
            string Address1;

            byte[] ValueBCD = new byte[1];
            int k;
            int j;
            int Addr = 0;
            int value1 = 1;
            string[] Address;
            j = 0;
            while (j < Y_Model.YDataSet.Tables[name].Rows.Count)
            {
                string[] keyword = Y_Model.YDataSet.Tables[name].Rows[j][0].ToString().Split(new char[] { ',' });
                Address1 = keyword[0];
                Address = Address1.Split(new char[] { 'x' });
                Addr = Convert.ToInt16(Address[1]) - 1;
                if (Address[0] == "0")
                {
                    int BCD = 0;
                    value1 = 1;
                    // k runs from 1 to M - 2 for a map of M columns, so display columns 0 to M - 3
                    // become bits; a map with 18 columns gives 16 bits.
                    for (k = 1; k < Y_Model.YDataSet.Tables[name].Columns.Count - 1; k++)
                    {
                        if ((bool)DT.Rows[j][k - 1]) BCD += value1;  //直接用bit轉換
                        value1 <<= 1;
                    }
                    Addr = Addr / 8;
                    Y_Model.A0x00[Addr] = (byte)(BCD & 0xff);
                    Y_Model.A0x00[Addr + 1] = (byte)(BCD >> 8);
                    if (E_C == 5)
                    {
                        ValueBCD[0] = Y_Model.A0x00[Addr];
                        Form1.CWrite15((ushort)(Addr * 8), ValueBCD);
                        ValueBCD[0] = Y_Model.A0x00[Addr + 1];
                        Form1.CWrite15((ushort)((Addr + 1) * 8), ValueBCD);
                    }
                }
                else if(Address[0]== "4")
                {
                    for (k = 1; k < Y_Model.YDataSet.Tables[name].Columns.Count - 1; k++)
                    {
                        // The (ushort) cast unboxes the cell, so the cell must already hold a
                        // ushort. Each word row stores M - 2 registers from Addr.
                        Y_Model.A4x01[Addr + k - 1] = (ushort)DT.Rows[j][k - 1];
                    }
                    if (E_C == 5)
                    {
                        Form1.CWrite16((ushort)(Addr), (byte)(Y_Model.YDataSet.Tables[name].Columns.Count - 2));
                    }
                }
                else
                {

                }
                j++;
            }
        }

        //IO程式單行結構
        public struct Obvirex_Prog
        {
            /// <summary>
            /// A struct: PList entries must be copied out, changed, and written back for a change
            /// to stick. PCode is an array, so changes to its bytes do reach the shared data.
            /// </summary>
            private bool _Output;
            /// <summary>
            /// Eight bytes: [0] is the function code, [1] its argument or index, then three operand
            /// pairs at [2..3], [4..5], and [6..7], each a type byte and a number byte.
            /// </summary>
            public byte[] PCode;

            /// <summary>
            /// Unused operands are cleared through the "X" path; Counter and Timer keep operand 2.
            /// </summary>
            public void SetFCode(string str)
            {
                // Gate names set byte 0 to 0x80 and byte 1 to a sub-code. Counter, Timer and the
                // flag outputs replace only byte 0, so byte 1 keeps their index.
                switch (str)
                {
                    case "NOT":
                        PCode[0] = 0x80;
                        PCode[1] = 0x80;
                        // Clearing an operand goes through SetPCode, so while boolCancel is set
                        // these operands keep their old bytes.
                        OpCode2 = "X";
                        OpCode3 = "X";
                        break;
                    case "AND":
                        PCode[0] = 0x80;
                        PCode[1] = 0x81;
                        // The two-input gates keep all three operands unchanged.
                        break;
                    case "NAND":
                        PCode[0] = 0x80;
                        PCode[1] = 0x82;
                        break;
                    case "OR":
                        PCode[0] = 0x80;
                        PCode[1] = 0x83;
                        break;
                    case "NOR":
                        PCode[0] = 0x80;
                        PCode[1] = 0x84;
                        break;
                    case "XOR":
                        PCode[0] = 0x80;
                        PCode[1] = 0x85;
                        break;
                    case "NXOR":
                        PCode[0] = 0x80;
                        PCode[1] = 0x86;
                        break;
                    case "Counter":
                        PCode[0] = 0x90;
                        OpCode3 = "X";
                        break;
                    case "Timer":
                        PCode[0] = 0x91;
                        OpCode3 = "X";
                        break;
                    case "Entity_Output":
                        PCode[0] = 0x92;
                        OpCode2 = "X";
                        OpCode3 = "X";
                        break;
                    case "M_Flag":
                        PCode[0] = 0x93;
                        OpCode2 = "X";
                        OpCode3 = "X";
                        break;
                    case "SM_Flag":
                        PCode[0] = 0x9F;
                        OpCode2 = "X";
                        OpCode3 = "X";
                        break;
                    case "NOP":
                        PCode[0] = 0x80;
                        PCode[1] = 0x00;
                        OpCode1 = "X";
                        OpCode2 = "X";
                        OpCode3 = "X";
                        break;
                    // Any unknown name writes END (0x80 0xFF).
                    default:
                        PCode[0] = 0x80;
                        PCode[1] = 0xFF;
                        OpCode1 = "X";
                        OpCode2 = "X";
                        OpCode3 = "X";
                        break;
                }
            }

            public string GetFCode()
            {
                // Decodes bytes 0 and 1 into the name shown in the editor: 0x81 selects the
                // arithmetic names, 0x80 the gate names, and 0x90 to 0x9F a block name followed by
                // the index in byte 1. For example, 0x91 0x05 shows "T 5".
                string str = "";
                try
                {
                    if (PCode[0] == 0x81)
                    {
                        // An unknown sub-code under 0x81 leaves str empty.
                        switch (PCode[1])
                        {
                            case 0x80: str = "ADD"; break;
                            case 0x81: str = "SUB"; break;
                            case 0x82: str = "MUL"; break;
                            case 0x83: str = "DIV"; break;
                            case 0x84: str = "CMP"; break;
                            case 0x85: str = "MOV"; break;
                        }
                    }
                    else if (PCode[0] == 0x80)
                    {
                        switch (PCode[1])
                        {
                            case 0x80: str = "NOT"; break;
                            case 0x81: str = "AND"; break;
                            case 0x82: str = "NAND"; break;
                            case 0x83: str = "OR"; break;
                            case 0x84: str = "NOR"; break;
                            case 0x85: str = "XOR"; break;
                            case 0x86: str = "NXOR"; break;
                            case 0xFF: str = "END"; break;
                            // Under 0x80 every undefined sub-code shows as NOP, and 0xFF shows
                            // END.
                            default: str = "NOP"; break;
                        }
                    }
                    else
                    {
                        switch (PCode[0])
                        {
                            case 0x90: str = "C " + PCode[1].ToString(); break;
                            case 0x91: str = "T " + PCode[1].ToString(); break;
                            case 0x92: str = "O " + PCode[1].ToString(); break;
                            case 0x93: str = "M " + PCode[1].ToString(); break;
                            case 0x9F: str = "SM " + PCode[1].ToString(); break;
                            case 0x94: str = "AM " + PCode[1].ToString(); break;
                            case 0x95: str = "LShift " + PCode[1].ToString(); break;
                            case 0x96: str = "RShift " + PCode[1].ToString(); break;
                            case 0x97: str = "PLS " + PCode[1].ToString(); break;
                            case 0x98: str = "PLF " + PCode[1].ToString(); break;
                            case 0x99: str = "Weekly " + PCode[1].ToString(); break;
                            case 0x9A: str = "Modbus_Tx " + PCode[1].ToString(); break;
                            case 0x9B: str = "AO " + PCode[1].ToString(); break;
                            case 0x9C: str = "AOConversion " + PCode[1].ToString(); break;
                            case 0x9D: str = "AIConversion " + PCode[1].ToString(); break;
                            case 0x9E: str = "AI_CMP " + PCode[1].ToString(); break;
                            case 0x00:
                            // For any other value of PCode[0], str stays empty.
                            case 0xFF: str = "NOP"; break;
                        }
                    }
                    return str;
                }
                catch (Exception ex)
                {
                    // An exception, such as a null or too-short PCode, shows the record as NOP.
                    return "NOP";
                }
            }

            public void SetPCode(string str, int num)
            {
                // While boolCancel is set, every operand change is ignored.
                if (boolCancel) return;
                // "X" is the unused operand: both its bytes are cleared.
                if (str == "X") { PCode[2 * num] = 0; PCode[2 * num + 1] = 0; return; }
                // Text without a space leaves the split with a single element, so Code[1] throws
                // IndexOutOfRangeException out of this setter.
                string[] Code = str.Split(new char[] { ' ' });
                // Operand text has the form "DI 3"; the number is stored before the type, so a bad
                // type name still leaves the number written, with type byte 0.
                if (Code[1] == "") return;
                // num is 1 to 3, so the number goes to byte 3, 5, or 7 and the type to byte 2, 4,
                // or 6.
                PCode[2 * num + 1] = Convert.ToByte(Code[1]);
                // Convert.ToByte above runs outside this try, so a number over 255 or non-numeric
                // text throws to the caller before any byte is written.
                try
                {
                    switch (Code[0])
                    {
                        // The editor names (DI, DO, DL, DC, DT, DM) are shown back as I, O, B, C,
                        // T, M by GetPCode.
                        case "DI": PCode[2 * num] = 0xA0; break;
                        case "DO": PCode[2 * num] = 0xA1; break;
                        case "DL": PCode[2 * num] = 0xA2; break;
                        case "DC": PCode[2 * num] = 0xA3; break;
                        case "DT": PCode[2 * num] = 0xA4; break;
                        case "DM": PCode[2 * num] = 0xA5; break;
                        default: PCode[2 * num] = 0x00; break;
                    }
                }
                catch (Exception ex)
                {
                }
            }

            public string GetPCode(int num)
            {
                // Maps the type byte at 2*num to a prefix and appends the number byte, for example
                // 0xA4 0x03 gives "T 3". Type 0xB1 shows only "DI " or "DO ", depending on whether
                // the number is 0. An unknown type gives "X", the same text SetPCode treats as an
                // unused operand.
                string str;
                switch (PCode[num * 2])
                {
                    case 0xA0: str = "I " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xA1: str = "O " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xA2: str = "B " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xA3: str = "C " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xA4: str = "T " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xA5: str = "M " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xAC: str = "SM " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xA6: str = "PLS_O " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xA7: str = "PLF_O " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xA8: str = "Hi " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xA9: str = "Lo " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xAA: str = "WeekTime " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xAB: str = "AI_CMP " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xB0: str = "AM " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xB1:
                        if (PCode[num * 2 + 1] == 0) str = "DI ";
                        else str = "DO ";
                        break;
                    case 0xB2: str = "Const " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xB3: str = "Counter " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xB4: str = "Timer " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xB5: str = "AI(AD) " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xB6: str = "AO(AD) " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xB7: str = "AO(CNV) " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xC0: str = "FAM " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xC1: str = "FAI(Deg°C) " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xC2: str = "FAI(Deg°F) " + Convert.ToString(PCode[num * 2 + 1]); break;
                    case 0xC3: str = "FAI(CNV) " + Convert.ToString(PCode[num * 2 + 1]); break;
                    default:
                        str = "X";
                        break;
                }
                return str;
            }

            /// <summary>
            /// Reading these properties decodes PCode each time, and writing them encodes into
            /// PCode, so they keep no state of their own.
            /// </summary>
            public string FuncCode
            {
                get { return GetFCode(); }
                set { SetFCode(value); }
            }
            public string OpCode1
            {
                get { return GetPCode(1); }
                set { SetPCode(value, 1); }
            }
            public string OpCode2
            {
                get { return GetPCode(2); }
                set { SetPCode(value, 2); }
            }
            public string OpCode3
            {
                get { return GetPCode(3); }
                set { SetPCode(value, 3); }
            }
            /// <summary>
            /// Output is the only value kept outside PCode. Flash_Pist fills it from the coil bytes
            /// through a copy-back into PList.
            /// </summary>
            public bool Output
            {
                get { return _Output; }
                set { _Output = value; }
            }
        }
    }
}
