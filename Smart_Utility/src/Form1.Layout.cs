/*
 * Creates the main window's menus, toolbar, device tree and tabbed grids, then passes the
 * remaining setup to five follow-on methods.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;
 


namespace Smart_Utility
{
    public partial class Form1 : Form
    {
        #region 初始定義

        
        /// <summary>
        /// Every control is constructed before any property is set, so later wiring can refer to
        /// any of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Search = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_SearchStop = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEng = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCHS = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCHT = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOTH = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.Help_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Toolbar_NewIO = new System.Windows.Forms.ToolStripButton();
            this.Toolbar_OpenIO = new System.Windows.Forms.ToolStripButton();
            this.Toolbar_SaveIO = new System.Windows.Forms.ToolStripButton();
            this.Toolbar_SaveAsIO = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Toolbar_Search = new System.Windows.Forms.ToolStripButton();
            this.Toolbar_SearchStop = new System.Windows.Forms.ToolStripButton();
            this.Toolbar_Refresh = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.Toolbar_Upload = new System.Windows.Forms.ToolStripButton();
            this.Toolbar_Download = new System.Windows.Forms.ToolStripButton();
            this.ToolBar_Simulation = new System.Windows.Forms.ToolStripButton();
            this.Toolbar_LogicFlowChar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.Toolbar_RefreshData = new System.Windows.Forms.ToolStripButton();
            this.Toolbar_Broadcast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.Toolbar_Contents = new System.Windows.Forms.ToolStripButton();
            this.Toolbar_About = new System.Windows.Forms.ToolStripButton();
            this.Test_Down_Up = new System.Windows.Forms.ToolStripButton();
            this.Test_Down_Up_Stop = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ExpertMode = new System.Windows.Forms.ToolStripMenuItem();
            this.AddFavorite = new System.Windows.Forms.ToolStripMenuItem();
            this.DecFavorite = new System.Windows.Forms.ToolStripMenuItem();
            this.EngineeringMode = new System.Windows.Forms.ToolStripMenuItem();
            this.ReadMenoryMAP = new System.Windows.Forms.ToolStripMenuItem();
            this.Separate_Model = new System.Windows.Forms.ToolStripMenuItem();
            this.CopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.ApplySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.DetectModule = new System.Windows.Forms.ToolStripMenuItem();
            this.AutoConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.TestReadMenory = new System.Windows.Forms.ToolStripMenuItem();
            this.SetDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.SWMode = new System.Windows.Forms.ToolStripMenuItem();
            this.ModelRename = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearFirstLinkDate = new System.Windows.Forms.ToolStripMenuItem();
            this.Image21 = new System.Windows.Forms.ImageList(this.components);
            this.tabValue = new System.Windows.Forms.TabControl();
            this.M = new System.Windows.Forms.TabPage();
            this.GridM = new System.Windows.Forms.DataGridView();
            this.AM = new System.Windows.Forms.TabPage();
            this.GridAM = new System.Windows.Forms.DataGridView();
            this.FAM = new System.Windows.Forms.TabPage();
            this.GridFAM = new System.Windows.Forms.DataGridView();
            this.AI16 = new System.Windows.Forms.TabPage();
            this.GridAI16 = new System.Windows.Forms.DataGridView();
            this.AI32 = new System.Windows.Forms.TabPage();
            this.GridAI32 = new System.Windows.Forms.DataGridView();
            this.AI_Floating = new System.Windows.Forms.TabPage();
            this.GridAI_Floating = new System.Windows.Forms.DataGridView();
            this.AO16 = new System.Windows.Forms.TabPage();
            this.GridAO16 = new System.Windows.Forms.DataGridView();
            this.MDump = new System.Windows.Forms.TabPage();
            this.GridMDump = new System.Windows.Forms.DataGridView();
            this.Count = new System.Windows.Forms.TabPage();
            this.GridCount = new System.Windows.Forms.DataGridView();
            this.AI_SimulationValue = new System.Windows.Forms.TabPage();
            this.GridAI_SimValue = new System.Windows.Forms.DataGridView();
            this.In0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.In0_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.In1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.In1_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.In2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.In2_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.In3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.In3_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.In4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.In4_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.In5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.In5_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.In6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.In6_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.In7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.In7_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.MainMenu = new System.Windows.Forms.TabPage();
            this.grpMName = new System.Windows.Forms.GroupBox();
            this.Txt_Modbus_Timeout = new System.Windows.Forms.TextBox();
            this.lblAlias = new System.Windows.Forms.Label();
            this.lblms = new System.Windows.Forms.Label();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.lblSN = new System.Windows.Forms.Label();
            this.Lbl_SerialNumber = new System.Windows.Forms.Label();
            this.Txt_DataBit = new System.Windows.Forms.TextBox();
            this.lblDataBit = new System.Windows.Forms.Label();
            this.cmdUp = new System.Windows.Forms.Button();
            this.cmdDown = new System.Windows.Forms.Button();
            this.Txt_ID_Dec = new System.Windows.Forms.TextBox();
            this.lblCSEnable = new System.Windows.Forms.Label();
            this.Txt_Comm_Safety_Flag = new System.Windows.Forms.TextBox();
            this.Txt_Remark = new System.Windows.Forms.TextBox();
            this.Txt_Password = new System.Windows.Forms.TextBox();
            this.Btn_Modbus_Update = new System.Windows.Forms.Button();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.Txt_Firmware = new System.Windows.Forms.TextBox();
            this.Cbo_Protocol = new System.Windows.Forms.ComboBox();
            this.lblProtocol = new System.Windows.Forms.Label();
            this.Cbo_StopBit = new System.Windows.Forms.ComboBox();
            this.lblStopBit = new System.Windows.Forms.Label();
            this.Cbo_Parity = new System.Windows.Forms.ComboBox();
            this.lblParity = new System.Windows.Forms.Label();
            this.Cbo_BaudRate = new System.Windows.Forms.ComboBox();
            this.lblDec = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblHex = new System.Windows.Forms.Label();
            this.Txt_ID_Hex = new System.Windows.Forms.TextBox();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.lblStation = new System.Windows.Forms.Label();
            this.Setting = new System.Windows.Forms.TabPage();
            this.grpTimeout = new System.Windows.Forms.GroupBox();
            this.lblMSec1 = new System.Windows.Forms.Label();
            this.Txt_ResponseTimeout = new System.Windows.Forms.TextBox();
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.radSettings5 = new System.Windows.Forms.RadioButton();
            this.radSettings4 = new System.Windows.Forms.RadioButton();
            this.radSettings3 = new System.Windows.Forms.RadioButton();
            this.radSettings2 = new System.Windows.Forms.RadioButton();
            this.radSettings1 = new System.Windows.Forms.RadioButton();
            this.radSettings0 = new System.Windows.Forms.RadioButton();
            this.grpStationNo = new System.Windows.Forms.GroupBox();
            this.lblHex1 = new System.Windows.Forms.Label();
            this.lblHex0 = new System.Windows.Forms.Label();
            this.Txt_Station_To = new System.Windows.Forms.TextBox();
            this.Txt_Station_From = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.grpModbus = new System.Windows.Forms.GroupBox();
            this.chkModbus1 = new System.Windows.Forms.CheckBox();
            this.chkModbus0 = new System.Windows.Forms.CheckBox();
            this.Bps = new System.Windows.Forms.TabPage();
            this.grpBaudRate = new System.Windows.Forms.GroupBox();
            this.chkBaudRate12 = new System.Windows.Forms.CheckBox();
            this.chkBaudRate11 = new System.Windows.Forms.CheckBox();
            this.chkBaudRate10 = new System.Windows.Forms.CheckBox();
            this.chkBaudRate9 = new System.Windows.Forms.CheckBox();
            this.chkBaudRate8 = new System.Windows.Forms.CheckBox();
            this.chkBaudRate7 = new System.Windows.Forms.CheckBox();
            this.chkBaudRate6 = new System.Windows.Forms.CheckBox();
            this.chkBaudRate5 = new System.Windows.Forms.CheckBox();
            this.chkBaudRate4 = new System.Windows.Forms.CheckBox();
            this.chkBaudRate3 = new System.Windows.Forms.CheckBox();
            this.chkBaudRate2 = new System.Windows.Forms.CheckBox();
            this.chkBaudRate1 = new System.Windows.Forms.CheckBox();
            this.chkBaudRate0 = new System.Windows.Forms.CheckBox();
            this.Ethernet_Setting = new System.Windows.Forms.TabPage();
            this.grpEthernet3 = new System.Windows.Forms.GroupBox();
            this.Txt_Eth_ServerIP_To = new System.Windows.Forms.TextBox();
            this.lblIP_To = new System.Windows.Forms.Label();
            this.lblPortRx = new System.Windows.Forms.Label();
            this.Txt_Eth_RemotePort = new System.Windows.Forms.TextBox();
            this.lblMSec3 = new System.Windows.Forms.Label();
            this.lblTimeoutConnect = new System.Windows.Forms.Label();
            this.Txt_Eth_ConnectTimeout = new System.Windows.Forms.TextBox();
            this.lblPortTx = new System.Windows.Forms.Label();
            this.Txt_Eth_LocalPort = new System.Windows.Forms.TextBox();
            this.lblIP_From = new System.Windows.Forms.Label();
            this.Txt_Eth_ServerIP = new System.Windows.Forms.TextBox();
            this.grpEthernet2 = new System.Windows.Forms.GroupBox();
            this.lblHexE1 = new System.Windows.Forms.Label();
            this.lblHexE0 = new System.Windows.Forms.Label();
            this.Txt_Eth_Station_To = new System.Windows.Forms.TextBox();
            this.Txt_Eth_Station_From = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.grpEthernet4 = new System.Windows.Forms.GroupBox();
            this.lblMSec4 = new System.Windows.Forms.Label();
            this.Txt_Eth_ResponseTimeout = new System.Windows.Forms.TextBox();
            this.grpEthernet1 = new System.Windows.Forms.GroupBox();
            this.chkModbusE0 = new System.Windows.Forms.CheckBox();
            this.tabSetting = new System.Windows.Forms.TabControl();
            this.Modbus = new System.Windows.Forms.TabPage();
            this.GridMapping = new System.Windows.Forms.DataGridView();
            this.CFSDO = new System.Windows.Forms.TabPage();
            this.label18 = new System.Windows.Forms.Label();
            this.GridCFSDO = new System.Windows.Forms.DataGridView();
            this.Btn_CFSDO_Update = new System.Windows.Forms.Button();
            this.Btn_CFSDO_Restore = new System.Windows.Forms.Button();
            this.label705 = new System.Windows.Forms.Label();
            this.Txt_CFSDO_Timeout = new System.Windows.Forms.TextBox();
            this.lblTimeoutCFS02 = new System.Windows.Forms.Label();
            this.CFSAO = new System.Windows.Forms.TabPage();
            this.GridCFSAO = new System.Windows.Forms.DataGridView();
            this.label711 = new System.Windows.Forms.Label();
            this.label752 = new System.Windows.Forms.Label();
            this.Txt_CFSAO_Timeout = new System.Windows.Forms.TextBox();
            this.lblTimeoutCFS03 = new System.Windows.Forms.Label();
            this.btnU03 = new System.Windows.Forms.Button();
            this.btnR03 = new System.Windows.Forms.Button();
            this.POAO = new System.Windows.Forms.TabPage();
            this.GridPOAO = new System.Windows.Forms.DataGridView();
            this.btnU05 = new System.Windows.Forms.Button();
            this.btnR05 = new System.Windows.Forms.Button();
            this.AIOType = new System.Windows.Forms.TabPage();
            this.GridAIOType = new System.Windows.Forms.DataGridView();
            this.Btn_AIOType_Update = new System.Windows.Forms.Button();
            this.Btn_AIOType_Restore = new System.Windows.Forms.Button();
            this.Wifi = new System.Windows.Forms.TabPage();
            this.GridWifi = new System.Windows.Forms.DataGridView();
            this.btnD08 = new System.Windows.Forms.Button();
            this.btnU08 = new System.Windows.Forms.Button();
            this.btnR08 = new System.Windows.Forms.Button();
            this.Ethernet = new System.Windows.Forms.TabPage();
            this.GridEthernet = new System.Windows.Forms.DataGridView();
            this.Btn_Ethernet_Default = new System.Windows.Forms.Button();
            this.Btn_Ethernet_Update = new System.Windows.Forms.Button();
            this.Btn_Ethernet_Restore = new System.Windows.Forms.Button();
            this.Alias = new System.Windows.Forms.TabPage();
            this.GridAlias = new System.Windows.Forms.DataGridView();
            this.Btn_Alias_Clear = new System.Windows.Forms.Button();
            this.Btn_Alias_Default = new System.Windows.Forms.Button();
            this.Btn_Alias_Restore = new System.Windows.Forms.Button();
            this.Btn_Alias_Update = new System.Windows.Forms.Button();
            this.IDCode = new System.Windows.Forms.TabPage();
            this.GridIDCode = new System.Windows.Forms.DataGridView();
            this.btnU17 = new System.Windows.Forms.Button();
            this.btnR17 = new System.Windows.Forms.Button();
            this.CFS3030 = new System.Windows.Forms.TabPage();
            this.lblPlayMode = new System.Windows.Forms.Label();
            this.cbo66_1 = new System.Windows.Forms.ComboBox();
            this.lblSectionCFS = new System.Windows.Forms.Label();
            this.txt66 = new System.Windows.Forms.TextBox();
            this.txt65 = new System.Windows.Forms.TextBox();
            this.btnU18 = new System.Windows.Forms.Button();
            this.btnR18 = new System.Windows.Forms.Button();
            this.Label8 = new System.Windows.Forms.Label();
            this.lblTimeoutCFS18 = new System.Windows.Forms.Label();
            this.POAuO = new System.Windows.Forms.TabPage();
            this.lblPlayModePOAO = new System.Windows.Forms.Label();
            this.cbo67_1 = new System.Windows.Forms.ComboBox();
            this.lblSectionPOAO = new System.Windows.Forms.Label();
            this.txt67 = new System.Windows.Forms.TextBox();
            this.btnU19 = new System.Windows.Forms.Button();
            this.btnR19 = new System.Windows.Forms.Button();
            this.RF24G = new System.Windows.Forms.TabPage();
            this.GridRF24G = new System.Windows.Forms.DataGridView();
            this.Btn_RFSetings_Default = new System.Windows.Forms.Button();
            this.lblRFRange5 = new System.Windows.Forms.Label();
            this.lblRFSyncTime = new System.Windows.Forms.Label();
            this.txt307 = new System.Windows.Forms.TextBox();
            this.lblK = new System.Windows.Forms.Label();
            this.cbo234 = new System.Windows.Forms.ComboBox();
            this.lblRFDataRate = new System.Windows.Forms.Label();
            this.txtRFDataRate = new System.Windows.Forms.TextBox();
            this.lblRFModel = new System.Windows.Forms.Label();
            this.Btn_RFSetings_Update = new System.Windows.Forms.Button();
            this.Btn_RFSetings_Restore = new System.Windows.Forms.Button();
            this.RTCSet = new System.Windows.Forms.TabPage();
            this.Btn_RTCSetings_Restore = new System.Windows.Forms.Button();
            this.Btn_RTCSetings_Sync = new System.Windows.Forms.Button();
            this.Btn_RTCSetings_Update = new System.Windows.Forms.Button();
            this.GridRTCSet = new System.Windows.Forms.DataGridView();
            this.Misc = new System.Windows.Forms.TabPage();
            this.GridMisc = new System.Windows.Forms.DataGridView();
            this.Btn_Misc_Update = new System.Windows.Forms.Button();
            this.Btn_Misc_Read = new System.Windows.Forms.Button();
            this.Astronomical = new System.Windows.Forms.TabPage();
            this.GridAstronomical = new System.Windows.Forms.DataGridView();
            this.Btn_Astronomical_Update = new System.Windows.Forms.Button();
            this.Btn_Astronomical_Read = new System.Windows.Forms.Button();
            this.Motor = new System.Windows.Forms.TabPage();
            this.SSTabMain = new System.Windows.Forms.TabControl();
            this.Motor_Select = new System.Windows.Forms.TabPage();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.MotorS1 = new System.Windows.Forms.TabPage();
            this.GridMotorS1 = new System.Windows.Forms.DataGridView();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtButtonMode1 = new System.Windows.Forms.TextBox();
            this.lblButtonMode1 = new System.Windows.Forms.Label();
            this.Grp_StepMotorCh1_TableMode = new System.Windows.Forms.GroupBox();
            this.optRepeat1 = new System.Windows.Forms.RadioButton();
            this.optSingle1 = new System.Windows.Forms.RadioButton();
            this.Grp_StepMotorCh1_ControlMode = new System.Windows.Forms.GroupBox();
            this.optTableMode1 = new System.Windows.Forms.RadioButton();
            this.optButtonMode1 = new System.Windows.Forms.RadioButton();
            this.cmdUpdateCh1 = new System.Windows.Forms.Button();
            this.cmdRestoreCh1 = new System.Windows.Forms.Button();
            this.MotorS2 = new System.Windows.Forms.TabPage();
            this.GridMotorS2 = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.txtButtonMode2 = new System.Windows.Forms.TextBox();
            this.lblButtonMode2 = new System.Windows.Forms.Label();
            this.Grp_StepMotorCh2_TableMode = new System.Windows.Forms.GroupBox();
            this.optRepeat2 = new System.Windows.Forms.RadioButton();
            this.optSingle2 = new System.Windows.Forms.RadioButton();
            this.cmdUpdateCh2 = new System.Windows.Forms.Button();
            this.cmdRestoreCh2 = new System.Windows.Forms.Button();
            this.Grp_StepMotorCh2_ControlMode = new System.Windows.Forms.GroupBox();
            this.optTableMode2 = new System.Windows.Forms.RadioButton();
            this.optButtonMode2 = new System.Windows.Forms.RadioButton();
            this.MotorD1 = new System.Windows.Forms.TabPage();
            this.GridMotorD1 = new System.Windows.Forms.DataGridView();
            this.label5 = new System.Windows.Forms.Label();
            this.txtFrequency3 = new System.Windows.Forms.TextBox();
            this.lblFrequency1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtButtonMode3 = new System.Windows.Forms.TextBox();
            this.lblButtonMode3 = new System.Windows.Forms.Label();
            this.Grp_DCMotorCh1_TableMode = new System.Windows.Forms.GroupBox();
            this.optRepeat3 = new System.Windows.Forms.RadioButton();
            this.optSingle3 = new System.Windows.Forms.RadioButton();
            this.Grp_DCMotorCh1_ControlMode = new System.Windows.Forms.GroupBox();
            this.optTableMode3 = new System.Windows.Forms.RadioButton();
            this.optButtonMode3 = new System.Windows.Forms.RadioButton();
            this.cmdUpdateCh3 = new System.Windows.Forms.Button();
            this.cmdRestoreCh3 = new System.Windows.Forms.Button();
            this.MotorD2 = new System.Windows.Forms.TabPage();
            this.GridMotorD2 = new System.Windows.Forms.DataGridView();
            this.label10 = new System.Windows.Forms.Label();
            this.txtButtonMode4 = new System.Windows.Forms.TextBox();
            this.lblButtonMode4 = new System.Windows.Forms.Label();
            this.Grp_DCMotorCh2_TableMode = new System.Windows.Forms.GroupBox();
            this.optRepeat4 = new System.Windows.Forms.RadioButton();
            this.optSingle4 = new System.Windows.Forms.RadioButton();
            this.Grp_DCMotorCh2_ControlMode = new System.Windows.Forms.GroupBox();
            this.optTableMode4 = new System.Windows.Forms.RadioButton();
            this.optButtonMode4 = new System.Windows.Forms.RadioButton();
            this.cmdUpdateCh4 = new System.Windows.Forms.Button();
            this.cmdRestoreCh4 = new System.Windows.Forms.Button();
            this.MotorD3 = new System.Windows.Forms.TabPage();
            this.GridMotorD3 = new System.Windows.Forms.DataGridView();
            this.label11 = new System.Windows.Forms.Label();
            this.txtFrequency5 = new System.Windows.Forms.TextBox();
            this.lblFrequency2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtButtonMode5 = new System.Windows.Forms.TextBox();
            this.lblButtonMode5 = new System.Windows.Forms.Label();
            this.Grp_DCMotorCh3_TableMode = new System.Windows.Forms.GroupBox();
            this.optRepeat5 = new System.Windows.Forms.RadioButton();
            this.optSingle5 = new System.Windows.Forms.RadioButton();
            this.Grp_DCMotorCh3_ControlMode = new System.Windows.Forms.GroupBox();
            this.optTableMode5 = new System.Windows.Forms.RadioButton();
            this.optButtonMode5 = new System.Windows.Forms.RadioButton();
            this.cmdUpdateCh5 = new System.Windows.Forms.Button();
            this.cmdRestoreCh5 = new System.Windows.Forms.Button();
            this.MotorD4 = new System.Windows.Forms.TabPage();
            this.GridMotorD4 = new System.Windows.Forms.DataGridView();
            this.label13 = new System.Windows.Forms.Label();
            this.txtButtonMode6 = new System.Windows.Forms.TextBox();
            this.lblButtonMode6 = new System.Windows.Forms.Label();
            this.Grp_DCMotorCh4_TableMode = new System.Windows.Forms.GroupBox();
            this.optRepeat6 = new System.Windows.Forms.RadioButton();
            this.optSingle6 = new System.Windows.Forms.RadioButton();
            this.Grp_DCMotorCh4_ControlMode = new System.Windows.Forms.GroupBox();
            this.optTableMode6 = new System.Windows.Forms.RadioButton();
            this.optButtonMode6 = new System.Windows.Forms.RadioButton();
            this.cmdUpdateCh6 = new System.Windows.Forms.Button();
            this.cmdRestoreCh6 = new System.Windows.Forms.Button();
            this.TabIOProg = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.GridIOPRG = new System.Windows.Forms.DataGridView();
            this.GridIOM = new System.Windows.Forms.DataGridView();
            this.TabTools = new System.Windows.Forms.TabPage();
            this.lblBrunNum = new System.Windows.Forms.Label();
            this.lblBrunID2 = new System.Windows.Forms.Label();
            this.lblBrunID1 = new System.Windows.Forms.Label();
            this.ctMStripIOProg = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tSMItemIOCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMItemIOPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMItemIODelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMItemIOInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMItemIOUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMItemIODown = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMItemIOClear = new System.Windows.Forms.ToolStripMenuItem();
            this.Image16 = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tSSLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ImageBulb = new System.Windows.Forms.ImageList(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.Image32 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tSSLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.MenuStrip1.SuspendLayout();
            this.ToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabValue.SuspendLayout();
            this.M.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridM)).BeginInit();
            this.AM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAM)).BeginInit();
            this.FAM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridFAM)).BeginInit();
            this.AI16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAI16)).BeginInit();
            this.AI32.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAI32)).BeginInit();
            this.AI_Floating.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAI_Floating)).BeginInit();
            this.AO16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAO16)).BeginInit();
            this.MDump.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridMDump)).BeginInit();
            this.Count.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridCount)).BeginInit();
            this.AI_SimulationValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAI_SimValue)).BeginInit();
            this.tabMain.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.MainMenu.SuspendLayout();
            this.grpMName.SuspendLayout();
            this.Setting.SuspendLayout();
            this.grpTimeout.SuspendLayout();
            this.grpSettings.SuspendLayout();
            this.grpStationNo.SuspendLayout();
            this.grpModbus.SuspendLayout();
            this.Bps.SuspendLayout();
            this.grpBaudRate.SuspendLayout();
            this.Ethernet_Setting.SuspendLayout();
            this.grpEthernet3.SuspendLayout();
            this.grpEthernet2.SuspendLayout();
            this.grpEthernet4.SuspendLayout();
            this.grpEthernet1.SuspendLayout();
            this.tabSetting.SuspendLayout();
            this.Modbus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridMapping)).BeginInit();
            this.CFSDO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridCFSDO)).BeginInit();
            this.CFSAO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridCFSAO)).BeginInit();
            this.POAO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridPOAO)).BeginInit();
            this.AIOType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAIOType)).BeginInit();
            this.Wifi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridWifi)).BeginInit();
            this.Ethernet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridEthernet)).BeginInit();
            this.Alias.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAlias)).BeginInit();
            this.IDCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridIDCode)).BeginInit();
            this.CFS3030.SuspendLayout();
            this.POAuO.SuspendLayout();
            this.RF24G.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridRF24G)).BeginInit();
            this.RTCSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridRTCSet)).BeginInit();
            this.Misc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridMisc)).BeginInit();
            this.Astronomical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAstronomical)).BeginInit();
            this.Motor.SuspendLayout();
            this.SSTabMain.SuspendLayout();
            this.Motor_Select.SuspendLayout();
            this.MotorS1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridMotorS1)).BeginInit();
            this.Grp_StepMotorCh1_TableMode.SuspendLayout();
            this.Grp_StepMotorCh1_ControlMode.SuspendLayout();
            this.MotorS2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridMotorS2)).BeginInit();
            this.Grp_StepMotorCh2_TableMode.SuspendLayout();
            this.Grp_StepMotorCh2_ControlMode.SuspendLayout();
            this.MotorD1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridMotorD1)).BeginInit();
            this.Grp_DCMotorCh1_TableMode.SuspendLayout();
            this.Grp_DCMotorCh1_ControlMode.SuspendLayout();
            this.MotorD2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridMotorD2)).BeginInit();
            this.Grp_DCMotorCh2_TableMode.SuspendLayout();
            this.Grp_DCMotorCh2_ControlMode.SuspendLayout();
            this.MotorD3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridMotorD3)).BeginInit();
            this.Grp_DCMotorCh3_TableMode.SuspendLayout();
            this.Grp_DCMotorCh3_ControlMode.SuspendLayout();
            this.MotorD4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridMotorD4)).BeginInit();
            this.Grp_DCMotorCh4_TableMode.SuspendLayout();
            this.Grp_DCMotorCh4_ControlMode.SuspendLayout();
            this.TabIOProg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridIOPRG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridIOM)).BeginInit();
            this.TabTools.SuspendLayout();
            this.ctMStripIOProg.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFile,
            this.MenuItemTools,
            this.MenuItemLanguage,
            this.MenuItemHelp});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(1088, 24);
            this.MenuStrip1.TabIndex = 2;
            this.MenuStrip1.Text = "MenuStrip1";
            // 
            // MenuItemFile
            // 
            this.MenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemSave,
            this.MenuItemOpen,
            this.ToolStripMenuItem1,
            this.MenuItemExit});
            this.MenuItemFile.Name = "MenuItemFile";
            this.MenuItemFile.Size = new System.Drawing.Size(39, 20);
            this.MenuItemFile.Text = "&File";
            // 
            // MenuItemSave
            // 
            this.MenuItemSave.Name = "MenuItemSave";
            this.MenuItemSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.MenuItemSave.Size = new System.Drawing.Size(142, 22);
            this.MenuItemSave.Text = "&Save";
            this.MenuItemSave.Click += new System.EventHandler(this.toolStripSaveIO_Click);
            // 
            // MenuItemOpen
            // 
            this.MenuItemOpen.Name = "MenuItemOpen";
            this.MenuItemOpen.Size = new System.Drawing.Size(142, 22);
            this.MenuItemOpen.Text = "Open";
            this.MenuItemOpen.Click += new System.EventHandler(this.toolStripOpenIO_Click);
            // 
            // ToolStripMenuItem1
            // 
            this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
            this.ToolStripMenuItem1.Size = new System.Drawing.Size(139, 6);
            // 
            // MenuItemExit
            // 
            this.MenuItemExit.Name = "MenuItemExit";
            this.MenuItemExit.Size = new System.Drawing.Size(142, 22);
            this.MenuItemExit.Text = "E&xit";
            this.MenuItemExit.Click += new System.EventHandler(this.MenuItemExit_Click);
            // 
            // MenuItemTools
            // 
            this.MenuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Search,
            this.MenuItem_SearchStop,
            this.MenuItem_Refresh});
            this.MenuItemTools.Name = "MenuItemTools";
            this.MenuItemTools.Size = new System.Drawing.Size(49, 20);
            this.MenuItemTools.Text = "&Tools";
            // 
            // MenuItem_Search
            // 
            this.MenuItem_Search.Name = "MenuItem_Search";
            this.MenuItem_Search.Size = new System.Drawing.Size(234, 22);
            this.MenuItem_Search.Text = "Search for modules";
            this.MenuItem_Search.Click += new System.EventHandler(this.Toolbar_Search_Click);
            // 
            // MenuItem_SearchStop
            // 
            this.MenuItem_SearchStop.Name = "MenuItem_SearchStop";
            this.MenuItem_SearchStop.Size = new System.Drawing.Size(234, 22);
            this.MenuItem_SearchStop.Text = "Stop searching";
            this.MenuItem_SearchStop.Click += new System.EventHandler(this.Toolbar_SearchStop_Click);
            // 
            // MenuItem_Refresh
            // 
            this.MenuItem_Refresh.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MenuItem_Refresh.Name = "MenuItem_Refresh";
            this.MenuItem_Refresh.Size = new System.Drawing.Size(234, 22);
            this.MenuItem_Refresh.Text = "Refresh COM ports / Ethernet";
            this.MenuItem_Refresh.Click += new System.EventHandler(this.ToolbarRefresh_Click);
            // 
            // MenuItemLanguage
            // 
            this.MenuItemLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemEng,
            this.MenuItemCHS,
            this.MenuItemCHT,
            this.MenuItemOTH});
            this.MenuItemLanguage.Name = "MenuItemLanguage";
            this.MenuItemLanguage.Size = new System.Drawing.Size(75, 20);
            this.MenuItemLanguage.Text = "&Language";
            // 
            // MenuItemEng
            // 
            this.MenuItemEng.Name = "MenuItemEng";
            this.MenuItemEng.Size = new System.Drawing.Size(182, 22);
            this.MenuItemEng.Text = "English";
            this.MenuItemEng.Click += new System.EventHandler(this.MenuItemEng_Click);
            // 
            // MenuItemCHS
            // 
            this.MenuItemCHS.Name = "MenuItemCHS";
            this.MenuItemCHS.Size = new System.Drawing.Size(182, 22);
            this.MenuItemCHS.Text = "Simplified Chinese";
            this.MenuItemCHS.Click += new System.EventHandler(this.MenuItemCHS_Click);
            // 
            // MenuItemCHT
            // 
            this.MenuItemCHT.Name = "MenuItemCHT";
            this.MenuItemCHT.Size = new System.Drawing.Size(182, 22);
            this.MenuItemCHT.Text = "Traditional Chinese";
            this.MenuItemCHT.Click += new System.EventHandler(this.MenuItemCHT_Click);
            // 
            // MenuItemOTH
            // 
            this.MenuItemOTH.Name = "MenuItemOTH";
            this.MenuItemOTH.Size = new System.Drawing.Size(182, 22);
            this.MenuItemOTH.Text = "Other Language";
            this.MenuItemOTH.Visible = false;
            this.MenuItemOTH.Click += new System.EventHandler(this.MenuItemOTH_Click);
            // 
            // MenuItemHelp
            // 
            this.MenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Help_ToolStripMenuItem,
            this.versionInformationToolStripMenuItem,
            this.MenuItemAbout});
            this.MenuItemHelp.Name = "MenuItemHelp";
            this.MenuItemHelp.Size = new System.Drawing.Size(45, 20);
            this.MenuItemHelp.Text = "&Help";
            // 
            // Help_ToolStripMenuItem
            // 
            this.Help_ToolStripMenuItem.Name = "Help_ToolStripMenuItem";
            this.Help_ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.Help_ToolStripMenuItem.Text = "Help";
            this.Help_ToolStripMenuItem.Click += new System.EventHandler(this.Help_ToolStripMenuItem_Click);
            // 
            // versionInformationToolStripMenuItem
            // 
            this.versionInformationToolStripMenuItem.Name = "versionInformationToolStripMenuItem";
            this.versionInformationToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.versionInformationToolStripMenuItem.Text = "Version Information";
            this.versionInformationToolStripMenuItem.Click += new System.EventHandler(this.versionInformationToolStripMenuItem_Click);
            // 
            // MenuItemAbout
            // 
            this.MenuItemAbout.Name = "MenuItemAbout";
            this.MenuItemAbout.Size = new System.Drawing.Size(180, 22);
            this.MenuItemAbout.Text = "&About me";
            this.MenuItemAbout.Click += new System.EventHandler(this.Toolbar_About_Click);
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ToolStrip1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Toolbar_NewIO,
            this.Toolbar_OpenIO,
            this.Toolbar_SaveIO,
            this.Toolbar_SaveAsIO,
            this.ToolStripSeparator1,
            this.Toolbar_Search,
            this.Toolbar_SearchStop,
            this.Toolbar_Refresh,
            this.ToolStripSeparator2,
            this.Toolbar_Upload,
            this.Toolbar_Download,
            this.ToolBar_Simulation,
            this.Toolbar_LogicFlowChar,
            this.toolStripSeparator4,
            this.Toolbar_RefreshData,
            this.Toolbar_Broadcast,
            this.toolStripSeparator3,
            this.Toolbar_Contents,
            this.Toolbar_About});
            this.ToolStrip1.Location = new System.Drawing.Point(0, 24);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(1088, 39);
            this.ToolStrip1.TabIndex = 3;
            this.ToolStrip1.Text = "ToolStrip1";
            // 
            // Toolbar_NewIO
            // 
            this.Toolbar_NewIO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Toolbar_NewIO.Enabled = false;
            this.Toolbar_NewIO.Image = ((System.Drawing.Image)(resources.GetObject("Toolbar_NewIO.Image")));
            this.Toolbar_NewIO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Toolbar_NewIO.Name = "Toolbar_NewIO";
            this.Toolbar_NewIO.Size = new System.Drawing.Size(36, 36);
            this.Toolbar_NewIO.Text = "ToolStripButton1";
            this.Toolbar_NewIO.ToolTipText = "New";
            this.Toolbar_NewIO.Click += new System.EventHandler(this.ToolbarNew_Click);
            // 
            // Toolbar_OpenIO
            // 
            this.Toolbar_OpenIO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Toolbar_OpenIO.Enabled = false;
            this.Toolbar_OpenIO.Image = ((System.Drawing.Image)(resources.GetObject("Toolbar_OpenIO.Image")));
            this.Toolbar_OpenIO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Toolbar_OpenIO.Name = "Toolbar_OpenIO";
            this.Toolbar_OpenIO.Size = new System.Drawing.Size(36, 36);
            this.Toolbar_OpenIO.Text = "toolStripButton1";
            this.Toolbar_OpenIO.ToolTipText = "Open Iop";
            this.Toolbar_OpenIO.Click += new System.EventHandler(this.toolStripOpenIO_Click);
            // 
            // Toolbar_SaveIO
            // 
            this.Toolbar_SaveIO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Toolbar_SaveIO.Enabled = false;
            this.Toolbar_SaveIO.Image = ((System.Drawing.Image)(resources.GetObject("Toolbar_SaveIO.Image")));
            this.Toolbar_SaveIO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Toolbar_SaveIO.Name = "Toolbar_SaveIO";
            this.Toolbar_SaveIO.Size = new System.Drawing.Size(36, 36);
            this.Toolbar_SaveIO.Text = "ToolStripButton1";
            this.Toolbar_SaveIO.ToolTipText = "Save";
            this.Toolbar_SaveIO.Click += new System.EventHandler(this.toolStripSaveIO_Click);
            // 
            // Toolbar_SaveAsIO
            // 
            this.Toolbar_SaveAsIO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Toolbar_SaveAsIO.Enabled = false;
            this.Toolbar_SaveAsIO.Image = ((System.Drawing.Image)(resources.GetObject("Toolbar_SaveAsIO.Image")));
            this.Toolbar_SaveAsIO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Toolbar_SaveAsIO.Name = "Toolbar_SaveAsIO";
            this.Toolbar_SaveAsIO.Size = new System.Drawing.Size(36, 36);
            this.Toolbar_SaveAsIO.Text = "toolStripButton1";
            this.Toolbar_SaveAsIO.ToolTipText = "Save As";
            this.Toolbar_SaveAsIO.Click += new System.EventHandler(this.toolStripSaveNewIO_Click);
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // Toolbar_Search
            // 
            this.Toolbar_Search.BackColor = System.Drawing.SystemColors.Control;
            this.Toolbar_Search.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Toolbar_Search.Enabled = false;
            this.Toolbar_Search.Image = ((System.Drawing.Image)(resources.GetObject("Toolbar_Search.Image")));
            this.Toolbar_Search.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Toolbar_Search.Name = "Toolbar_Search";
            this.Toolbar_Search.Size = new System.Drawing.Size(36, 36);
            this.Toolbar_Search.ToolTipText = "Search for modules";
            this.Toolbar_Search.Click += new System.EventHandler(this.Toolbar_Search_Click);
            // 
            // Toolbar_SearchStop
            // 
            this.Toolbar_SearchStop.BackColor = System.Drawing.SystemColors.Control;
            this.Toolbar_SearchStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Toolbar_SearchStop.Enabled = false;
            this.Toolbar_SearchStop.Image = ((System.Drawing.Image)(resources.GetObject("Toolbar_SearchStop.Image")));
            this.Toolbar_SearchStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Toolbar_SearchStop.Name = "Toolbar_SearchStop";
            this.Toolbar_SearchStop.Size = new System.Drawing.Size(36, 36);
            this.Toolbar_SearchStop.Text = "Stop";
            this.Toolbar_SearchStop.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.Toolbar_SearchStop.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.Toolbar_SearchStop.ToolTipText = "Stop searching";
            this.Toolbar_SearchStop.Click += new System.EventHandler(this.Toolbar_SearchStop_Click);
            // 
            // Toolbar_Refresh
            // 
            this.Toolbar_Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Toolbar_Refresh.Image = ((System.Drawing.Image)(resources.GetObject("Toolbar_Refresh.Image")));
            this.Toolbar_Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Toolbar_Refresh.Name = "Toolbar_Refresh";
            this.Toolbar_Refresh.Size = new System.Drawing.Size(36, 36);
            this.Toolbar_Refresh.ToolTipText = "Refresh COM ports";
            this.Toolbar_Refresh.Click += new System.EventHandler(this.ToolbarRefresh_Click);
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // Toolbar_Upload
            // 
            this.Toolbar_Upload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Toolbar_Upload.Enabled = false;
            this.Toolbar_Upload.Image = ((System.Drawing.Image)(resources.GetObject("Toolbar_Upload.Image")));
            this.Toolbar_Upload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Toolbar_Upload.Name = "Toolbar_Upload";
            this.Toolbar_Upload.Size = new System.Drawing.Size(36, 36);
            this.Toolbar_Upload.Text = "ToolStripButton6";
            this.Toolbar_Upload.ToolTipText = "Module -> PC";
            this.Toolbar_Upload.Click += new System.EventHandler(this.ToolbarUpload_Click);
            // 
            // Toolbar_Download
            // 
            this.Toolbar_Download.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Toolbar_Download.Enabled = false;
            this.Toolbar_Download.Image = ((System.Drawing.Image)(resources.GetObject("Toolbar_Download.Image")));
            this.Toolbar_Download.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Toolbar_Download.Name = "Toolbar_Download";
            this.Toolbar_Download.Size = new System.Drawing.Size(36, 36);
            this.Toolbar_Download.Text = "ToolStripButton6";
            this.Toolbar_Download.ToolTipText = "PC -> Module";
            this.Toolbar_Download.Click += new System.EventHandler(this.ToolbarDownload_Click);
            // 
            // ToolBar_Simulation
            // 
            this.ToolBar_Simulation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBar_Simulation.Enabled = false;
            this.ToolBar_Simulation.Image = ((System.Drawing.Image)(resources.GetObject("ToolBar_Simulation.Image")));
            this.ToolBar_Simulation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBar_Simulation.Name = "ToolBar_Simulation";
            this.ToolBar_Simulation.Size = new System.Drawing.Size(36, 36);
            this.ToolBar_Simulation.Text = "toolStripButton1";
            this.ToolBar_Simulation.ToolTipText = "Simulation";
            this.ToolBar_Simulation.Click += new System.EventHandler(this.ToolBarSimulation_Click);
            // 
            // Toolbar_LogicFlowChar
            // 
            this.Toolbar_LogicFlowChar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Toolbar_LogicFlowChar.Enabled = false;
            this.Toolbar_LogicFlowChar.Image = ((System.Drawing.Image)(resources.GetObject("Toolbar_LogicFlowChar.Image")));
            this.Toolbar_LogicFlowChar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Toolbar_LogicFlowChar.Name = "Toolbar_LogicFlowChar";
            this.Toolbar_LogicFlowChar.Size = new System.Drawing.Size(36, 36);
            this.Toolbar_LogicFlowChar.ToolTipText = "Function Block Diagram";
            this.Toolbar_LogicFlowChar.Click += new System.EventHandler(this.ToolbarLogicFlowChar_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // Toolbar_RefreshData
            // 
            this.Toolbar_RefreshData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Toolbar_RefreshData.Enabled = false;
            this.Toolbar_RefreshData.Image = ((System.Drawing.Image)(resources.GetObject("Toolbar_RefreshData.Image")));
            this.Toolbar_RefreshData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Toolbar_RefreshData.Name = "Toolbar_RefreshData";
            this.Toolbar_RefreshData.Size = new System.Drawing.Size(36, 36);
            this.Toolbar_RefreshData.Text = "Refresh Data";
            this.Toolbar_RefreshData.Click += new System.EventHandler(this.Toolbar_RefreshData_Click);
            // 
            // Toolbar_Broadcast
            // 
            this.Toolbar_Broadcast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Toolbar_Broadcast.Image = global::Smart_Utility.Properties.Resources.禁止;
            this.Toolbar_Broadcast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Toolbar_Broadcast.Name = "Toolbar_Broadcast";
            this.Toolbar_Broadcast.Size = new System.Drawing.Size(36, 36);
            this.Toolbar_Broadcast.Text = "Broadcast Stop";
            this.Toolbar_Broadcast.Click += new System.EventHandler(this.Toolbar_Broadcast_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // Toolbar_Contents
            // 
            this.Toolbar_Contents.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Toolbar_Contents.Image = ((System.Drawing.Image)(resources.GetObject("Toolbar_Contents.Image")));
            this.Toolbar_Contents.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Toolbar_Contents.Name = "Toolbar_Contents";
            this.Toolbar_Contents.Size = new System.Drawing.Size(36, 36);
            this.Toolbar_Contents.ToolTipText = "Contents";
            this.Toolbar_Contents.Click += new System.EventHandler(this.Toolbar_Contents_Click);
            // 
            // Toolbar_About
            // 
            this.Toolbar_About.BackColor = System.Drawing.SystemColors.Control;
            this.Toolbar_About.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Toolbar_About.Image = ((System.Drawing.Image)(resources.GetObject("Toolbar_About.Image")));
            this.Toolbar_About.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Toolbar_About.Name = "Toolbar_About";
            this.Toolbar_About.Size = new System.Drawing.Size(36, 36);
            this.Toolbar_About.ToolTipText = "About me";
            this.Toolbar_About.Click += new System.EventHandler(this.Toolbar_About_Click);
            // 
            // Test_Down_Up
            // 
            this.Test_Down_Up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Test_Down_Up.Image = ((System.Drawing.Image)(resources.GetObject("Test_Down_Up.Image")));
            this.Test_Down_Up.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Test_Down_Up.Name = "Test_Down_Up";
            this.Test_Down_Up.Size = new System.Drawing.Size(36, 36);
            this.Test_Down_Up.Text = "Test_Down_Up";
            this.Test_Down_Up.ToolTipText = "Test_Down_Up";
            this.Test_Down_Up.Click += new System.EventHandler(this.Test_Down_Up_Click);
            // 
            // Test_Down_Up_Stop
            // 
            this.Test_Down_Up_Stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Test_Down_Up_Stop.Image = ((System.Drawing.Image)(resources.GetObject("Test_Down_Up_Stop.Image")));
            this.Test_Down_Up_Stop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Test_Down_Up_Stop.Name = "Test_Down_Up_Stop";
            this.Test_Down_Up_Stop.Size = new System.Drawing.Size(36, 36);
            this.Test_Down_Up_Stop.Text = "Test_Down_Up_Stop";
            this.Test_Down_Up_Stop.Click += new System.EventHandler(this.Test_Down_Up_Stop_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(3, 68);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 16);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabValue);
            this.splitContainer1.Panel2.Controls.Add(this.tabMain);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 14);
            this.splitContainer1.Size = new System.Drawing.Size(1088, 635);
            this.splitContainer1.SplitterDistance = 172;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 4;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // treeView1
            // 
            this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.Image21;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Margin = new System.Windows.Forms.Padding(2);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(172, 619);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExpertMode,
            this.AddFavorite,
            this.DecFavorite,
            this.EngineeringMode,
            this.ReadMenoryMAP,
            this.Separate_Model,
            this.CopySetting,
            this.ApplySetting,
            this.DetectModule,
            this.AutoConnect,
            this.TestReadMenory,
            this.SetDefault,
            this.SWMode,
            this.ModelRename,
            this.ClearFirstLinkDate});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(266, 364);
            // 
            // ExpertMode
            // 
            this.ExpertMode.Enabled = false;
            this.ExpertMode.Name = "ExpertMode";
            this.ExpertMode.Size = new System.Drawing.Size(265, 24);
            this.ExpertMode.Text = "專家模式";
            this.ExpertMode.Click += new System.EventHandler(this.ExpertMode_Click);
            // 
            // AddFavorite
            // 
            this.AddFavorite.Enabled = false;
            this.AddFavorite.Name = "AddFavorite";
            this.AddFavorite.Size = new System.Drawing.Size(265, 24);
            this.AddFavorite.Text = "加入最愛";
            this.AddFavorite.Click += new System.EventHandler(this.AddFavorite_Click);
            // 
            // DecFavorite
            // 
            this.DecFavorite.Enabled = false;
            this.DecFavorite.Name = "DecFavorite";
            this.DecFavorite.Size = new System.Drawing.Size(265, 24);
            this.DecFavorite.Text = "刪除最愛";
            this.DecFavorite.Click += new System.EventHandler(this.DecFavorite_Click);
            // 
            // EngineeringMode
            // 
            this.EngineeringMode.Enabled = false;
            this.EngineeringMode.Name = "EngineeringMode";
            this.EngineeringMode.Size = new System.Drawing.Size(265, 24);
            this.EngineeringMode.Text = "工程模式";
            this.EngineeringMode.Click += new System.EventHandler(this.EngineeringModee_Click);
            // 
            // ReadMenoryMAP
            // 
            this.ReadMenoryMAP.Enabled = false;
            this.ReadMenoryMAP.Name = "ReadMenoryMAP";
            this.ReadMenoryMAP.Size = new System.Drawing.Size(265, 24);
            this.ReadMenoryMAP.Text = "更新顯示表格配置檔";
            this.ReadMenoryMAP.Click += new System.EventHandler(this.ReadMenoryMAP_Click);
            // 
            // Separate_Model
            // 
            this.Separate_Model.Enabled = false;
            this.Separate_Model.Name = "Separate_Model";
            this.Separate_Model.Size = new System.Drawing.Size(265, 24);
            this.Separate_Model.Text = "拆分模組資料";
            this.Separate_Model.Click += new System.EventHandler(this.Separate_Model_Click);
            // 
            // CopySetting
            // 
            this.CopySetting.Enabled = false;
            this.CopySetting.Name = "CopySetting";
            this.CopySetting.Size = new System.Drawing.Size(265, 24);
            this.CopySetting.Text = "複製設定";
            this.CopySetting.Click += new System.EventHandler(this.CopySetting_Click);
            // 
            // ApplySetting
            // 
            this.ApplySetting.Enabled = false;
            this.ApplySetting.Name = "ApplySetting";
            this.ApplySetting.Size = new System.Drawing.Size(265, 24);
            this.ApplySetting.Text = "套用設定";
            this.ApplySetting.Click += new System.EventHandler(this.ApplySetting_Click);
            // 
            // DetectModule
            // 
            this.DetectModule.Checked = true;
            this.DetectModule.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DetectModule.Enabled = false;
            this.DetectModule.Name = "DetectModule";
            this.DetectModule.Size = new System.Drawing.Size(265, 24);
            this.DetectModule.Text = "偵測模組連線";
            this.DetectModule.Click += new System.EventHandler(this.DetectModule_Click);
            // 
            // AutoConnect
            // 
            this.AutoConnect.Enabled = false;
            this.AutoConnect.Name = "AutoConnect";
            this.AutoConnect.Size = new System.Drawing.Size(265, 24);
            this.AutoConnect.Tag = "ID=0 不啟動此功能";
            this.AutoConnect.Text = "自動連線功能";
            this.AutoConnect.Click += new System.EventHandler(this.AutoConnect_Click);
            // 
            // TestReadMenory
            // 
            this.TestReadMenory.Enabled = false;
            this.TestReadMenory.Name = "TestReadMenory";
            this.TestReadMenory.Size = new System.Drawing.Size(265, 24);
            this.TestReadMenory.Text = "測試通訊表格";
            this.TestReadMenory.Click += new System.EventHandler(this.TestReadMenory_Click);
            // 
            // SetDefault
            // 
            this.SetDefault.Enabled = false;
            this.SetDefault.Name = "SetDefault";
            this.SetDefault.Size = new System.Drawing.Size(265, 24);
            this.SetDefault.Text = "設定為初始值";
            this.SetDefault.Click += new System.EventHandler(this.Setdefual_Click);
            // 
            // SWMode
            // 
            this.SWMode.Enabled = false;
            this.SWMode.Name = "SWMode";
            this.SWMode.Size = new System.Drawing.Size(265, 24);
            this.SWMode.Text = "切換初始設定模式選項";
            this.SWMode.Click += new System.EventHandler(this.SWMode_Click);
            this.SWMode.MouseEnter += new System.EventHandler(this.SWMode_MouseEnter);
            // 
            // ModelRename
            // 
            this.ModelRename.Enabled = false;
            this.ModelRename.Name = "ModelRename";
            this.ModelRename.Size = new System.Drawing.Size(265, 24);
            this.ModelRename.Text = "更改模組名稱";
            this.ModelRename.Click += new System.EventHandler(this.ModelRename_Click);
            // 
            // ClearFirstLinkDate
            // 
            this.ClearFirstLinkDate.Enabled = false;
            this.ClearFirstLinkDate.Name = "ClearFirstLinkDate";
            this.ClearFirstLinkDate.Size = new System.Drawing.Size(265, 24);
            this.ClearFirstLinkDate.Text = "清除第一次連線日期資料";
            this.ClearFirstLinkDate.Click += new System.EventHandler(this.ClearFirstLinkDate_Click);
            // 
            // Image21
            // 
            this.Image21.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Image21.ImageStream")));
            this.Image21.Images.AddRange(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Repeat<System.Drawing.Image>(new System.Drawing.Bitmap(16, 16), 21)));
            this.Image21.TransparentColor = System.Drawing.Color.Transparent;
            this.Image21.Images.SetKeyName(0, "computer_pc_32px_11132_easyicon.net.png");
            this.Image21.Images.SetKeyName(1, "COM.ico");
            this.Image21.Images.SetKeyName(2, "COM_Selected.ico");
            this.Image21.Images.SetKeyName(3, "AR_RTU.ico");
            this.Image21.Images.SetKeyName(4, "AR_RTU_Selected.ico");
            this.Image21.Images.SetKeyName(5, "AR_ASC.ico");
            this.Image21.Images.SetKeyName(6, "AR_ASC_Selected.ico");
            this.Image21.Images.SetKeyName(7, "AR_00.ico");
            this.Image21.Images.SetKeyName(8, "AR_00_Selected.ico");
            this.Image21.Images.SetKeyName(9, "AR_ALL.ico");
            this.Image21.Images.SetKeyName(10, "AR_ALL_Selected.ico");
            this.Image21.Images.SetKeyName(11, "TS4848_RTU.ico");
            this.Image21.Images.SetKeyName(12, "TS4848_RTU_Selected.ico");
            this.Image21.Images.SetKeyName(13, "TS4848_ASC.ico");
            this.Image21.Images.SetKeyName(14, "TS4848_ASC_Selected.ico");
            this.Image21.Images.SetKeyName(15, "Dongle.ico");
            this.Image21.Images.SetKeyName(16, "Dongle_Selected.ico");
            this.Image21.Images.SetKeyName(17, "Ethernet.ico");
            this.Image21.Images.SetKeyName(18, "Ethernet_Selected.ico");
            this.Image21.Images.SetKeyName(19, "notification_network_ethernet_connected_24px_519710_easyicon.net.png");
            this.Image21.Images.SetKeyName(20, "Serial.ico");
            // 
            // tabValue
            // 
            this.tabValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabValue.Controls.Add(this.M);
            this.tabValue.Controls.Add(this.AM);
            this.tabValue.Controls.Add(this.FAM);
            this.tabValue.Controls.Add(this.AI16);
            this.tabValue.Controls.Add(this.AI32);
            this.tabValue.Controls.Add(this.AI_Floating);
            this.tabValue.Controls.Add(this.AO16);
            this.tabValue.Controls.Add(this.MDump);
            this.tabValue.Controls.Add(this.Count);
            this.tabValue.Controls.Add(this.AI_SimulationValue);
            this.tabValue.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tabValue.ItemSize = new System.Drawing.Size(150, 30);
            this.tabValue.Location = new System.Drawing.Point(1, 392);
            this.tabValue.Name = "tabValue";
            this.tabValue.SelectedIndex = 0;
            this.tabValue.Size = new System.Drawing.Size(906, 225);
            this.tabValue.TabIndex = 68;
            this.tabValue.SelectedIndexChanged += new System.EventHandler(this.tabValue_SelectedIndexChanged);
            // 
            // M
            // 
            this.M.BackColor = System.Drawing.SystemColors.Control;
            this.M.Controls.Add(this.GridM);
            this.M.Location = new System.Drawing.Point(4, 34);
            this.M.Margin = new System.Windows.Forms.Padding(2);
            this.M.Name = "M";
            this.M.Size = new System.Drawing.Size(898, 187);
            this.M.TabIndex = 0;
            this.M.Text = "M Bit";
            // 
            // GridM
            // 
            this.GridM.AllowUserToAddRows = false;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
        #endregion
    }
}
