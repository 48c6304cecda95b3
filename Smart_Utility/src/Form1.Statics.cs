/*
 * Static state shared by every part of the Form1 partial class: a cancellation source and its
 * token, a serial port set to COM13 at 9600 baud with no parity and one stop bit, an Ethernet
 * client, folder paths under the startup directory, default window sizes, edit and password flags,
 * write counters, and two 16-slot buffers.
 */
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace Smart_Utility
{
    public partial class Form1 : Form
    {
        #region variable

        public static CancellationTokenSource Task1_tokenSource = new CancellationTokenSource();
        /// <summary>
        /// Token1 is read once, when the type initializes; if Task1_tokenSource is replaced later,
        /// Token1 must be reassigned too or it keeps following the old source.
        /// </summary>
        public static CancellationToken Token1 = Task1_tokenSource.Token;
        public static ProcessSerialPort port = new ProcessSerialPort("COM13", 9600, Parity.None, StopBits.One);
        public static EthernetClient client = new EthernetClient();
        /// <summary>
        /// Both paths end in a backslash, so a file name can be appended directly.
        /// </summary>
        public static string APPFile = Application.StartupPath + @"\txt\";
        public static string APPDefault = Application.StartupPath + @"\Model\"; //附檔案
        public static int flgUpdate = 0;
        public static bool _OnlineSimulation = false;
        /// <summary>
        /// Each row is a key and its default as text, for example "Size_Width" paired with "1050".
        /// </summary>
        public static string[,] _Using_in_ConfigFile = new string[,]{ {"Size_Width","1050"},
                                                                      {"Size_Height","750"}
                                                                    };
        public static string RTC_Button = "";
        public static int IOProgWrite_count = 0;
        public static int Write_count = 0;
        public static bool AM_Edit = false;//若是autotune已編輯修改過的時候
        public static bool AO16_Edit = false;//若是親和度已編輯修改過的時候
        public static bool FAM_Edit = false;//若是FirstLoop AM已編輯修改過的時候
        public static bool Upload_Password_Input_OK = false;// 是不是點Upload Config之後才密碼輸入OK


        public static bool AI_Type_ComboBox_SelectedIndex_En = false;

        public static bool Use_Broadcast = false;

        /// <summary>
        /// Both arrays hold 16 entries, indexed 0 to 15.
        /// </summary>
        public static ushort[] time_set_tmp = new ushort[16];
        public static ushort[] count_set_tmp = new ushort[16];
        #endregion

    }
}
