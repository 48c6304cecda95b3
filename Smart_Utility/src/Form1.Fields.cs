using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using A80Series_LogicFlowChar.Interface;
using A80Series_LogicFlowChar.Model;

namespace Smart_Utility
{
    public partial class Form1
    {
        /// <summary>
        /// The grid tables of the selected model's pages, rebuilt by Load2Tab.
        /// </summary>
        public DataSet AIO_Set = new DataSet();
        /// <summary>
        /// Baud rates the search tries, one slot per checkbox; 9600 is always checked.
        /// </summary>
        public int[] BaudRate = new int[13] { 0, 0, 0, 9600, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// Every settings and value page, as the designer built them; Load2Tab picks a model's pages from here.
        /// </summary>
        public TabPage[] tp;
        public int tp_Total;
        public int GridMappNum;
        public bool Debug_Model = false;
        public bool Down_Up_Model = false;
        public int SW_IO_CRL = 0;

        // I/O program file
        public string UseFiles_PathName = "";
        public string Files_Path = "";
        public string sTitle = "";
        public string sFileName = "NewFile";
        public bool EasyLogic_Edit = false;
        public List<IBlockShape> FBlock = new List<IBlockShape>();
        public List<Line> Lines = new List<Line>();
        public string IOP_Var;
        public DateTime IOP_WDate;
        public static bool flgCancel = false;
        public int rowIndex;

        public bool flgTaskRxOK = false;
        public string YAlias = "";

        // Serial format of the search, copied into each model found
        public int _Baudrate = 9600;
        /// <summary>
        /// First-link date written into register 179 of a module that has none: (year - 2000) * 256 + month.
        /// </summary>
        public ushort _FirstLink = ModObvirex.FirstLink();
        public string _Parity = "None";
        public int _StopBit = 1;

        /// <summary>
        /// Settings copied by CopySetting for ApplySetting.
        /// </summary>
        public ModObvirex.Obvirex_Moduled bb = new ModObvirex.Obvirex_Moduled
        {
            A0x00 = new byte[1500],
            A4x01 = new ushort[2500],
            Tab = new string[15]
        };
        public bool Auto_Download_Upload_Run = false;

        // Tree selection: parent node text (the Dic key), selected node text, the node polled by
        // auto-connect, the index of the selected model in its list, and the node kind (see PopNemuSelect).
        public int S_NodeNum;
        public string P_Node;
        public string S_Node = "";
        public string L_Node;
        public ushort E_C;
    }
}
