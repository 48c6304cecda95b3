using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace A80Series_LogicFlowChar
{
    partial class Form_LogicGateFlowChar
    {
        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("DI", 1, 1);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("DO", 2, 2);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Status 1 (High)", 3, 3);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Status 0 (Low)", 4, 4);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("M Flag", 5, 5);
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("SM Flag", 32, 32);
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("I/O", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6});
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("NOT", 7, 7);
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("AND", 8, 8);
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("NAND", 9, 9);
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("OR", 10, 10);
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("NOR", 11, 11);
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("XOR", 12, 12);
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("NXOR", 13, 13);
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("BasicLogic", new System.Windows.Forms.TreeNode[] {
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14});
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("ADD", 14, 14);
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("SUB", 15, 15);
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("MUL", 16, 16);
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("DIV", 17, 17);
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("CMP", 18, 18);
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("MOV", 19, 19);
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("Math and Data", new System.Windows.Forms.TreeNode[] {
            treeNode16,
            treeNode17,
            treeNode18,
            treeNode19,
            treeNode20,
            treeNode21});
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("AO", 28, 28);
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("AO Conversion", 29, 29);
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("AI Conversion", 30, 30);
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("AI CMP", 31, 31);
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("Analog", new System.Windows.Forms.TreeNode[] {
            treeNode23,
            treeNode24,
            treeNode25,
            treeNode26});
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("COUNTER", 20, 20);
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("TIMER", 21, 21);
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("LSHIFT", 22, 22);
            System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("RSHIFT", 23, 23);
            System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode("PLS", 24, 24);
            System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("PLF", 25, 25);
            System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode("WEEKLY TIMER", 26, 26);
            System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode("Modbus Tx", 27, 27);
            System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode("Miscellaneous", new System.Windows.Forms.TreeNode[] {
            treeNode28,
            treeNode29,
            treeNode30,
            treeNode31,
            treeNode32,
            treeNode33,
            treeNode34,
            treeNode35});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_LogicGateFlowChar));
            this.TreeView_Gate = new System.Windows.Forms.TreeView();
            this.ImageList_Gate = new System.Windows.Forms.ImageList(this.components);
            this.ToolStrip_Function = new System.Windows.Forms.ToolStrip();
            this.TSButton_Selection = new System.Windows.Forms.ToolStripButton();
            this.TSButton_DrawLine = new System.Windows.Forms.ToolStripButton();
            this.TSButton_GetCode = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSButton_NewFile = new System.Windows.Forms.ToolStripButton();
            this.TSButton_OpenFile = new System.Windows.Forms.ToolStripButton();
            this.TSButton_SaveFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TSButton_CodeToBlock = new System.Windows.Forms.ToolStripButton();
            this.TSButton_Simulator = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.TSLable_1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.Picturebox_Block = new System.Windows.Forms.PictureBox();
            this.Cbo_AiTypeSelect = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TXT_AI_15 = new System.Windows.Forms.TextBox();
            this.TXT_AI_7 = new System.Windows.Forms.TextBox();
            this.TXT_AI_13 = new System.Windows.Forms.TextBox();
            this.TXT_AI_5 = new System.Windows.Forms.TextBox();
            this.TXT_AI_11 = new System.Windows.Forms.TextBox();
            this.TXT_AI_3 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.TXT_AI_9 = new System.Windows.Forms.TextBox();
            this.TXT_AI_1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TXT_AI_14 = new System.Windows.Forms.TextBox();
            this.TXT_AI_6 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.TXT_AI_10 = new System.Windows.Forms.TextBox();
            this.TXT_AI_2 = new System.Windows.Forms.TextBox();
            this.TXT_AI_12 = new System.Windows.Forms.TextBox();
            this.TXT_AI_4 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TXT_AI_8 = new System.Windows.Forms.TextBox();
            this.TXT_AI_0 = new System.Windows.Forms.TextBox();
            this.BTN_DI15 = new System.Windows.Forms.Button();
            this.ImageList_DIO = new System.Windows.Forms.ImageList(this.components);
            this.BTN_DI14 = new System.Windows.Forms.Button();
            this.BTN_DI13 = new System.Windows.Forms.Button();
            this.BTN_DI12 = new System.Windows.Forms.Button();
            this.BTN_DI11 = new System.Windows.Forms.Button();
            this.BTN_DI10 = new System.Windows.Forms.Button();
            this.BTN_DI9 = new System.Windows.Forms.Button();
            this.BTN_DI8 = new System.Windows.Forms.Button();
            this.BTN_DI7 = new System.Windows.Forms.Button();
            this.BTN_DI6 = new System.Windows.Forms.Button();
            this.BTN_DI5 = new System.Windows.Forms.Button();
            this.BTN_DI4 = new System.Windows.Forms.Button();
            this.BTN_DI3 = new System.Windows.Forms.Button();
            this.BTN_DI2 = new System.Windows.Forms.Button();
            this.BTN_DI1 = new System.Windows.Forms.Button();
            this.BTN_DI0 = new System.Windows.Forms.Button();
            this.ToolStrip_Function.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Picturebox_Block)).BeginInit();
            this.SuspendLayout();
            // 
            // TreeView_Gate
            // 
            this.TreeView_Gate.Dock = System.Windows.Forms.DockStyle.Left;
            this.TreeView_Gate.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.TreeView_Gate.ImageIndex = 0;
            this.TreeView_Gate.ImageList = this.ImageList_Gate;
            this.TreeView_Gate.Location = new System.Drawing.Point(0, 0);
            this.TreeView_Gate.Name = "TreeView_Gate";
            treeNode1.ImageIndex = 1;
            treeNode1.Name = "Node_Di";
            treeNode1.SelectedImageIndex = 1;
            treeNode1.Text = "DI";
            treeNode2.ImageIndex = 2;
            treeNode2.Name = "Node_Do";
            treeNode2.SelectedImageIndex = 2;
            treeNode2.Text = "DO";
            treeNode3.ImageIndex = 3;
            treeNode3.Name = "Node_High";
            treeNode3.SelectedImageIndex = 3;
            treeNode3.Text = "Status 1 (High)";
            treeNode4.ImageIndex = 4;
            treeNode4.Name = "Node_Lo";
            treeNode4.SelectedImageIndex = 4;
            treeNode4.Text = "Status 0 (Low)";
            treeNode5.ImageIndex = 5;
            treeNode5.Name = "Node_MFlag";
            treeNode5.SelectedImageIndex = 5;
            treeNode5.Text = "M Flag";
            treeNode6.ImageIndex = 32;
            treeNode6.Name = "Node_SMFlag";
            treeNode6.SelectedImageIndex = 32;
            treeNode6.Text = "SM Flag";
            treeNode7.Name = "Node_IO";
            treeNode7.Text = "I/O";
            treeNode8.ImageIndex = 7;
            treeNode8.Name = "Node_Not";
            treeNode8.SelectedImageIndex = 7;
            treeNode8.Text = "NOT";
            treeNode9.ImageIndex = 8;
            treeNode9.Name = "Node_And";
            treeNode9.SelectedImageIndex = 8;
            treeNode9.Text = "AND";
            treeNode10.ImageIndex = 9;
            treeNode10.Name = "Node_Nand";
            treeNode10.SelectedImageIndex = 9;
            treeNode10.Text = "NAND";
            treeNode11.ImageIndex = 10;
            treeNode11.Name = "Node_Or";
            treeNode11.SelectedImageIndex = 10;
            treeNode11.Text = "OR";
            treeNode12.ImageIndex = 11;
            treeNode12.Name = "Node_Nor";
            treeNode12.SelectedImageIndex = 11;
            treeNode12.Text = "NOR";
            treeNode13.ImageIndex = 12;
            treeNode13.Name = "Node_Xor";
            treeNode13.SelectedImageIndex = 12;
            treeNode13.Text = "XOR";
            treeNode14.ImageIndex = 13;
            treeNode14.Name = "Node_Nxor";
            treeNode14.SelectedImageIndex = 13;
            treeNode14.Text = "NXOR";
            treeNode15.Name = "Node_BasicLogic";
            treeNode15.Text = "BasicLogic";
            treeNode16.ImageIndex = 14;
            treeNode16.Name = "Node_Add";
            treeNode16.SelectedImageIndex = 14;
            treeNode16.Text = "ADD";
            treeNode17.ImageIndex = 15;
            treeNode17.Name = "Node_Sub";
            treeNode17.SelectedImageIndex = 15;
            treeNode17.Text = "SUB";
            treeNode18.ImageIndex = 16;
            treeNode18.Name = "Node_Mul";
            treeNode18.SelectedImageIndex = 16;
            treeNode18.Text = "MUL";
            treeNode19.ImageIndex = 17;
            treeNode19.Name = "Node_Div";
            treeNode19.SelectedImageIndex = 17;
            treeNode19.Text = "DIV";
            treeNode20.ImageIndex = 18;
            treeNode20.Name = "Node_Cmp";
            treeNode20.SelectedImageIndex = 18;
            treeNode20.Text = "CMP";
            treeNode21.ImageIndex = 19;
            treeNode21.Name = "Node_Mov";
            treeNode21.SelectedImageIndex = 19;
            treeNode21.Text = "MOV";
            treeNode22.Name = "Node_MathData";
            treeNode22.Text = "Math and Data";
            treeNode23.ImageIndex = 28;
            treeNode23.Name = "Node_Ao";
            treeNode23.SelectedImageIndex = 28;
            treeNode23.Text = "AO";
            treeNode24.ImageIndex = 29;
            treeNode24.Name = "Node_AoConversion";
            treeNode24.SelectedImageIndex = 29;
            treeNode24.Text = "AO Conversion";
            treeNode25.ImageIndex = 30;
            treeNode25.Name = "Node_AIConversion";
            treeNode25.SelectedImageIndex = 30;
            treeNode25.Text = "AI Conversion";
            treeNode26.ImageIndex = 31;
            treeNode26.Name = "Node_AICMP";
            treeNode26.SelectedImageIndex = 31;
            treeNode26.Text = "AI CMP";
            treeNode27.Name = "Node_Analog";
            treeNode27.Text = "Analog";
            treeNode28.ImageIndex = 20;
            treeNode28.Name = "Node_Counter";
            treeNode28.SelectedImageIndex = 20;
            treeNode28.Text = "COUNTER";
            treeNode29.ImageIndex = 21;
            treeNode29.Name = "Node_Timer";
            treeNode29.SelectedImageIndex = 21;
            treeNode29.Text = "TIMER";
            treeNode30.ImageIndex = 22;
            treeNode30.Name = "Node_LShift";
            treeNode30.SelectedImageIndex = 22;
            treeNode30.Text = "LSHIFT";
            treeNode31.ImageIndex = 23;
            treeNode31.Name = "Node_RShift";
            treeNode31.SelectedImageIndex = 23;
            treeNode31.Text = "RSHIFT";
            treeNode32.ImageIndex = 24;
            treeNode32.Name = "Node_Pls";
            treeNode32.SelectedImageIndex = 24;
            treeNode32.Text = "PLS";
            treeNode33.ImageIndex = 25;
            treeNode33.Name = "Node_Plf";
            treeNode33.SelectedImageIndex = 25;
            treeNode33.Text = "PLF";
            treeNode34.ImageIndex = 26;
            treeNode34.Name = "Node_WeeklyTimer";
            treeNode34.SelectedImageIndex = 26;
            treeNode34.Text = "WEEKLY TIMER";
            treeNode35.ImageIndex = 27;
            treeNode35.Name = "Node_AmModbusTx";
            treeNode35.SelectedImageIndex = 27;
            treeNode35.Text = "Modbus Tx";
            treeNode36.Name = "Node_Miscellaneous";
            treeNode36.Text = "Miscellaneous";
            this.TreeView_Gate.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode7,
            treeNode15,
            treeNode22,
            treeNode27,
            treeNode36});
            this.TreeView_Gate.SelectedImageIndex = 0;
            this.TreeView_Gate.Size = new System.Drawing.Size(236, 906);
            this.TreeView_Gate.TabIndex = 0;
            this.TreeView_Gate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TreeView_Gate_MouseClick);
            // 
            // ImageList_Gate
            // 
            this.ImageList_Gate.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList_Gate.ImageStream")));
            this.ImageList_Gate.Images.AddRange(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Repeat<System.Drawing.Image>(new System.Drawing.Bitmap(16, 16), 33)));
            this.ImageList_Gate.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList_Gate.Images.SetKeyName(0, "NOP.png");
            this.ImageList_Gate.Images.SetKeyName(1, "DI.png");
            this.ImageList_Gate.Images.SetKeyName(2, "DO.png");
            this.ImageList_Gate.Images.SetKeyName(3, "HI.png");
            this.ImageList_Gate.Images.SetKeyName(4, "Lo.png");
            this.ImageList_Gate.Images.SetKeyName(5, "MFlag.png");
            this.ImageList_Gate.Images.SetKeyName(6, "AM.png");
            this.ImageList_Gate.Images.SetKeyName(7, "NOT.png");
            this.ImageList_Gate.Images.SetKeyName(8, "AND.png");
            this.ImageList_Gate.Images.SetKeyName(9, "NAND.png");
            this.ImageList_Gate.Images.SetKeyName(10, "OR.png");
            this.ImageList_Gate.Images.SetKeyName(11, "NOR.png");
            this.ImageList_Gate.Images.SetKeyName(12, "XOR.png");
            this.ImageList_Gate.Images.SetKeyName(13, "NXOR.png");
            this.ImageList_Gate.Images.SetKeyName(14, "ADD.png");
            this.ImageList_Gate.Images.SetKeyName(15, "SUB.png");
            this.ImageList_Gate.Images.SetKeyName(16, "MUL.png");
            this.ImageList_Gate.Images.SetKeyName(17, "DIV.png");
            this.ImageList_Gate.Images.SetKeyName(18, "CMP.png");
            this.ImageList_Gate.Images.SetKeyName(19, "MOV.png");
            this.ImageList_Gate.Images.SetKeyName(20, "Counter.png");
            this.ImageList_Gate.Images.SetKeyName(21, "Timer.png");
            this.ImageList_Gate.Images.SetKeyName(22, "LShift.png");
            this.ImageList_Gate.Images.SetKeyName(23, "RShift.png");
            this.ImageList_Gate.Images.SetKeyName(24, "PLS.png");
            this.ImageList_Gate.Images.SetKeyName(25, "PLF.png");
            this.ImageList_Gate.Images.SetKeyName(26, "WeeklyTimer.png");
            this.ImageList_Gate.Images.SetKeyName(27, "AmModubsTx.png");
            this.ImageList_Gate.Images.SetKeyName(28, "AO.png");
            this.ImageList_Gate.Images.SetKeyName(29, "AO Conversion.png");
            this.ImageList_Gate.Images.SetKeyName(30, "AI Conversion.png");
            this.ImageList_Gate.Images.SetKeyName(31, "AI CMP.png");
            this.ImageList_Gate.Images.SetKeyName(32, "SM.png");
            // 
            // ToolStrip_Function
            // 
            this.ToolStrip_Function.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ToolStrip_Function.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSButton_Selection,
            this.TSButton_DrawLine,
            this.TSButton_GetCode,
            this.toolStripSeparator1,
            this.TSButton_NewFile,
            this.TSButton_OpenFile,
            this.TSButton_SaveFile,
            this.toolStripSeparator2,
            this.TSButton_CodeToBlock,
            this.TSButton_Simulator});
            this.ToolStrip_Function.Location = new System.Drawing.Point(236, 0);
            this.ToolStrip_Function.Name = "ToolStrip_Function";
            this.ToolStrip_Function.Size = new System.Drawing.Size(1485, 39);
            this.ToolStrip_Function.TabIndex = 2;
            this.ToolStrip_Function.Text = "toolStrip1";
            // 
            // TSButton_Selection
            // 
            this.TSButton_Selection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSButton_Selection.Image = global::A80Series_LogicFlowChar.Properties.Resources.Selection_Escape;
            this.TSButton_Selection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSButton_Selection.Name = "TSButton_Selection";
            this.TSButton_Selection.Size = new System.Drawing.Size(36, 36);
            this.TSButton_Selection.Text = "Selection Escape";
            this.TSButton_Selection.Click += new System.EventHandler(this.TSButton_Selection_Click);
            // 
            // TSButton_DrawLine
            // 
            this.TSButton_DrawLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSButton_DrawLine.Image = global::A80Series_LogicFlowChar.Properties.Resources.Connect;
            this.TSButton_DrawLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSButton_DrawLine.Name = "TSButton_DrawLine";
            this.TSButton_DrawLine.Size = new System.Drawing.Size(36, 36);
            this.TSButton_DrawLine.Text = "toolStripButton1";
            this.TSButton_DrawLine.ToolTipText = "Connect";
            this.TSButton_DrawLine.Click += new System.EventHandler(this.TSButton_DrawLine_Click);
            // 
            // TSButton_GetCode
            // 
            this.TSButton_GetCode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSButton_GetCode.Image = global::A80Series_LogicFlowChar.Properties.Resources.Insert_comments;
            this.TSButton_GetCode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSButton_GetCode.Name = "TSButton_GetCode";
            this.TSButton_GetCode.Size = new System.Drawing.Size(36, 36);
            this.TSButton_GetCode.Text = "toolStripButton1";
            this.TSButton_GetCode.ToolTipText = "Get Code";
            this.TSButton_GetCode.Visible = false;
            this.TSButton_GetCode.Click += new System.EventHandler(this.TSButton_GetCode_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // TSButton_NewFile
            // 
            this.TSButton_NewFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSButton_NewFile.Image = global::A80Series_LogicFlowChar.Properties.Resources.New;
            this.TSButton_NewFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSButton_NewFile.Name = "TSButton_NewFile";
            this.TSButton_NewFile.Size = new System.Drawing.Size(36, 36);
            this.TSButton_NewFile.Text = "New File";
            this.TSButton_NewFile.Click += new System.EventHandler(this.TSButton_NewFile_Click);
            // 
            // TSButton_OpenFile
            // 
            this.TSButton_OpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSButton_OpenFile.Image = global::A80Series_LogicFlowChar.Properties.Resources.Open;
            this.TSButton_OpenFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSButton_OpenFile.Name = "TSButton_OpenFile";
            this.TSButton_OpenFile.Size = new System.Drawing.Size(36, 36);
            this.TSButton_OpenFile.Text = "Open File";
            this.TSButton_OpenFile.Click += new System.EventHandler(this.TSButton_OpenFile_Click);
            // 
            // TSButton_SaveFile
            // 
            this.TSButton_SaveFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSButton_SaveFile.Image = global::A80Series_LogicFlowChar.Properties.Resources.Save;
            this.TSButton_SaveFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSButton_SaveFile.Name = "TSButton_SaveFile";
            this.TSButton_SaveFile.Size = new System.Drawing.Size(36, 36);
            this.TSButton_SaveFile.Text = "Save File";
            this.TSButton_SaveFile.Click += new System.EventHandler(this.TSButton_SaveFile_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // TSButton_CodeToBlock
            // 
            this.TSButton_CodeToBlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSButton_CodeToBlock.Image = ((System.Drawing.Image)(resources.GetObject("TSButton_CodeToBlock.Image")));
            this.TSButton_CodeToBlock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSButton_CodeToBlock.Name = "TSButton_CodeToBlock";
            this.TSButton_CodeToBlock.Size = new System.Drawing.Size(36, 36);
            this.TSButton_CodeToBlock.Text = "toolStripButton1";
            this.TSButton_CodeToBlock.ToolTipText = "Transfer Logic Code to Block";
            this.TSButton_CodeToBlock.Visible = false;
            this.TSButton_CodeToBlock.Click += new System.EventHandler(this.TSButton_CodeToBlock_Click);
            // 
            // TSButton_Simulator
            // 
            this.TSButton_Simulator.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSButton_Simulator.Image = global::A80Series_LogicFlowChar.Properties.Resources.SimuOff;
            this.TSButton_Simulator.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSButton_Simulator.Name = "TSButton_Simulator";
            this.TSButton_Simulator.Size = new System.Drawing.Size(36, 36);
            this.TSButton_Simulator.Text = "toolStripButton1";
            this.TSButton_Simulator.ToolTipText = "Simulator";
            this.TSButton_Simulator.Click += new System.EventHandler(this.TSButton_Simulator_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSLable_1});
            this.statusStrip1.Location = new System.Drawing.Point(236, 882);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1485, 24);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // TSLable_1
            // 
            this.TSLable_1.Name = "TSLable_1";
            this.TSLable_1.Size = new System.Drawing.Size(158, 19);
            this.TSLable_1.Text = "toolStripStatusLabel1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(236, 39);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.Picturebox_Block);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.Cbo_AiTypeSelect);
            this.splitContainer1.Panel2.Controls.Add(this.label17);
            this.splitContainer1.Panel2.Controls.Add(this.label16);
            this.splitContainer1.Panel2.Controls.Add(this.label8);
            this.splitContainer1.Panel2.Controls.Add(this.label15);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Panel2.Controls.Add(this.label14);
            this.splitContainer1.Panel2.Controls.Add(this.label7);
            this.splitContainer1.Panel2.Controls.Add(this.label13);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.TXT_AI_15);
            this.splitContainer1.Panel2.Controls.Add(this.TXT_AI_7);
            this.splitContainer1.Panel2.Controls.Add(this.TXT_AI_13);
            this.splitContainer1.Panel2.Controls.Add(this.TXT_AI_5);
            this.splitContainer1.Panel2.Controls.Add(this.TXT_AI_11);
            this.splitContainer1.Panel2.Controls.Add(this.TXT_AI_3);
            this.splitContainer1.Panel2.Controls.Add(this.label12);
            this.splitContainer1.Panel2.Controls.Add(this.label6);
            this.splitContainer1.Panel2.Controls.Add(this.TXT_AI_9);
            this.splitContainer1.Panel2.Controls.Add(this.TXT_AI_1);
            this.splitContainer1.Panel2.Controls.Add(this.label11);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.TXT_AI_14);
            this.splitContainer1.Panel2.Controls.Add(this.TXT_AI_6);
            this.splitContainer1.Panel2.Controls.Add(this.label10);
            this.splitContainer1.Panel2.Controls.Add(this.label5);
            this.splitContainer1.Panel2.Controls.Add(this.TXT_AI_10);
            this.splitContainer1.Panel2.Controls.Add(this.TXT_AI_2);
            this.splitContainer1.Panel2.Controls.Add(this.TXT_AI_12);
            this.splitContainer1.Panel2.Controls.Add(this.TXT_AI_4);
            this.splitContainer1.Panel2.Controls.Add(this.label9);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.TXT_AI_8);
            this.splitContainer1.Panel2.Controls.Add(this.TXT_AI_0);
            this.splitContainer1.Panel2.Controls.Add(this.BTN_DI15);
            this.splitContainer1.Panel2.Controls.Add(this.BTN_DI14);
            this.splitContainer1.Panel2.Controls.Add(this.BTN_DI13);
            this.splitContainer1.Panel2.Controls.Add(this.BTN_DI12);
            this.splitContainer1.Panel2.Controls.Add(this.BTN_DI11);
            this.splitContainer1.Panel2.Controls.Add(this.BTN_DI10);
            this.splitContainer1.Panel2.Controls.Add(this.BTN_DI9);
            this.splitContainer1.Panel2.Controls.Add(this.BTN_DI8);
            this.splitContainer1.Panel2.Controls.Add(this.BTN_DI7);
            this.splitContainer1.Panel2.Controls.Add(this.BTN_DI6);
            this.splitContainer1.Panel2.Controls.Add(this.BTN_DI5);
            this.splitContainer1.Panel2.Controls.Add(this.BTN_DI4);
            this.splitContainer1.Panel2.Controls.Add(this.BTN_DI3);
            this.splitContainer1.Panel2.Controls.Add(this.BTN_DI2);
            this.splitContainer1.Panel2.Controls.Add(this.BTN_DI1);
            this.splitContainer1.Panel2.Controls.Add(this.BTN_DI0);
            this.splitContainer1.Size = new System.Drawing.Size(1485, 843);
            this.splitContainer1.SplitterDistance = 767;
            this.splitContainer1.TabIndex = 5;
            // 
            // Picturebox_Block
            // 
            this.Picturebox_Block.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Picturebox_Block.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Picturebox_Block.Location = new System.Drawing.Point(0, 0);
            this.Picturebox_Block.Name = "Picturebox_Block";
            this.Picturebox_Block.Size = new System.Drawing.Size(1485, 767);
            this.Picturebox_Block.TabIndex = 3;
            this.Picturebox_Block.TabStop = false;
            this.Picturebox_Block.Paint += new System.Windows.Forms.PaintEventHandler(this.Picturebox_Block_Paint);
            this.Picturebox_Block.DoubleClick += new System.EventHandler(this.Picturebox_Block_DoubleClick);
            this.Picturebox_Block.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Picturebox_Block_MouseDown);
            this.Picturebox_Block.MouseEnter += new System.EventHandler(this.Picturebox_Block_MouseEnter);
            this.Picturebox_Block.MouseLeave += new System.EventHandler(this.Picturebox_Block_MouseLeave);
            this.Picturebox_Block.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Picturebox_Block_MouseMove);
            this.Picturebox_Block.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Picturebox_Block_MouseUp);
            this.Picturebox_Block.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Picturebox_Block_PreviewKeyDown);
            // 
            // Cbo_AiTypeSelect
            // 
            this.Cbo_AiTypeSelect.FormattingEnabled = true;
            this.Cbo_AiTypeSelect.Location = new System.Drawing.Point(1334, 43);
            this.Cbo_AiTypeSelect.Name = "Cbo_AiTypeSelect";
            this.Cbo_AiTypeSelect.Size = new System.Drawing.Size(148, 20);
            this.Cbo_AiTypeSelect.TabIndex = 37;
            this.Cbo_AiTypeSelect.SelectedIndexChanged += new System.EventHandler(this.Cbo_AiTypeSelect_Changed);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(1332, 17);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(86, 12);
            this.label17.TabIndex = 36;
            this.label17.Text = "AI Type Select：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(1231, 46);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 35;
            this.label16.Text = "AI15";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(1231, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 35;
            this.label8.Text = "AI07";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(900, 46);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 12);
            this.label15.TabIndex = 35;
            this.label15.Text = "AI11";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(900, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 35;
            this.label4.Text = "AI03";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(1066, 46);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 12);
            this.label14.TabIndex = 35;
            this.label14.Text = "AI13";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1066, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 35;
            this.label7.Text = "AI05";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(735, 46);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 35;
            this.label13.Text = "AI09";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(735, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 35;
            this.label2.Text = "AI01";
            // 
            // TXT_AI_15
            // 
            this.TXT_AI_15.Location = new System.Drawing.Point(1263, 41);
            this.TXT_AI_15.Name = "TXT_AI_15";
            this.TXT_AI_15.Size = new System.Drawing.Size(40, 22);
            this.TXT_AI_15.TabIndex = 16;
            this.TXT_AI_15.Text = "0";
            this.TXT_AI_15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TXT_AI_7
            // 
            this.TXT_AI_7.Location = new System.Drawing.Point(1263, 13);
            this.TXT_AI_7.Name = "TXT_AI_7";
            this.TXT_AI_7.Size = new System.Drawing.Size(40, 22);
            this.TXT_AI_7.TabIndex = 8;
            this.TXT_AI_7.Text = "0";
            this.TXT_AI_7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TXT_AI_13
            // 
            this.TXT_AI_13.Location = new System.Drawing.Point(1098, 41);
            this.TXT_AI_13.Name = "TXT_AI_13";
            this.TXT_AI_13.Size = new System.Drawing.Size(40, 22);
            this.TXT_AI_13.TabIndex = 14;
            this.TXT_AI_13.Text = "0";
            this.TXT_AI_13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TXT_AI_5
            // 
            this.TXT_AI_5.Location = new System.Drawing.Point(1098, 13);
            this.TXT_AI_5.Name = "TXT_AI_5";
            this.TXT_AI_5.Size = new System.Drawing.Size(40, 22);
            this.TXT_AI_5.TabIndex = 6;
            this.TXT_AI_5.Text = "0";
            this.TXT_AI_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TXT_AI_11
            // 
            this.TXT_AI_11.Location = new System.Drawing.Point(932, 41);
            this.TXT_AI_11.Name = "TXT_AI_11";
            this.TXT_AI_11.Size = new System.Drawing.Size(40, 22);
            this.TXT_AI_11.TabIndex = 12;
            this.TXT_AI_11.Text = "0";
            this.TXT_AI_11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TXT_AI_3
            // 
            this.TXT_AI_3.Location = new System.Drawing.Point(932, 13);
            this.TXT_AI_3.Name = "TXT_AI_3";
            this.TXT_AI_3.Size = new System.Drawing.Size(40, 22);
            this.TXT_AI_3.TabIndex = 4;
            this.TXT_AI_3.Text = "0";
            this.TXT_AI_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(1149, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 2;
            this.label12.Text = "AI14";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(1149, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "AI06";
            // 
            // TXT_AI_9
            // 
            this.TXT_AI_9.Location = new System.Drawing.Point(767, 41);
            this.TXT_AI_9.Name = "TXT_AI_9";
            this.TXT_AI_9.Size = new System.Drawing.Size(40, 22);
            this.TXT_AI_9.TabIndex = 10;
            this.TXT_AI_9.Text = "0";
            this.TXT_AI_9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TXT_AI_1
            // 
            this.TXT_AI_1.Location = new System.Drawing.Point(767, 13);
            this.TXT_AI_1.Name = "TXT_AI_1";
            this.TXT_AI_1.Size = new System.Drawing.Size(40, 22);
            this.TXT_AI_1.TabIndex = 2;
            this.TXT_AI_1.Text = "0";
            this.TXT_AI_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(818, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "AI10";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(818, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "AI02";
            // 
            // TXT_AI_14
            // 
            this.TXT_AI_14.Location = new System.Drawing.Point(1181, 41);
            this.TXT_AI_14.Name = "TXT_AI_14";
            this.TXT_AI_14.Size = new System.Drawing.Size(40, 22);
            this.TXT_AI_14.TabIndex = 15;
            this.TXT_AI_14.Text = "0";
            this.TXT_AI_14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TXT_AI_6
            // 
            this.TXT_AI_6.Location = new System.Drawing.Point(1181, 13);
            this.TXT_AI_6.Name = "TXT_AI_6";
            this.TXT_AI_6.Size = new System.Drawing.Size(40, 22);
            this.TXT_AI_6.TabIndex = 7;
            this.TXT_AI_6.Text = "0";
            this.TXT_AI_6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(984, 46);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 2;
            this.label10.Text = "AI12";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(984, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "AI04";
            // 
            // TXT_AI_10
            // 
            this.TXT_AI_10.Location = new System.Drawing.Point(850, 41);
            this.TXT_AI_10.Name = "TXT_AI_10";
            this.TXT_AI_10.Size = new System.Drawing.Size(40, 22);
            this.TXT_AI_10.TabIndex = 11;
            this.TXT_AI_10.Text = "0";
            this.TXT_AI_10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TXT_AI_2
            // 
            this.TXT_AI_2.Location = new System.Drawing.Point(850, 13);
            this.TXT_AI_2.Name = "TXT_AI_2";
            this.TXT_AI_2.Size = new System.Drawing.Size(40, 22);
            this.TXT_AI_2.TabIndex = 3;
            this.TXT_AI_2.Text = "0";
            this.TXT_AI_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TXT_AI_12
            // 
            this.TXT_AI_12.Location = new System.Drawing.Point(1016, 41);
            this.TXT_AI_12.Name = "TXT_AI_12";
            this.TXT_AI_12.Size = new System.Drawing.Size(40, 22);
            this.TXT_AI_12.TabIndex = 13;
            this.TXT_AI_12.Text = "0";
            this.TXT_AI_12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TXT_AI_4
            // 
            this.TXT_AI_4.Location = new System.Drawing.Point(1016, 13);
            this.TXT_AI_4.Name = "TXT_AI_4";
            this.TXT_AI_4.Size = new System.Drawing.Size(40, 22);
            this.TXT_AI_4.TabIndex = 5;
            this.TXT_AI_4.Text = "0";
            this.TXT_AI_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(653, 46);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "AI08";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(653, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "AI00";
            // 
            // TXT_AI_8
            // 
            this.TXT_AI_8.Location = new System.Drawing.Point(685, 41);
            this.TXT_AI_8.Name = "TXT_AI_8";
            this.TXT_AI_8.Size = new System.Drawing.Size(40, 22);
            this.TXT_AI_8.TabIndex = 9;
            this.TXT_AI_8.Text = "0";
            this.TXT_AI_8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TXT_AI_0
            // 
            this.TXT_AI_0.Location = new System.Drawing.Point(685, 13);
            this.TXT_AI_0.Name = "TXT_AI_0";
            this.TXT_AI_0.Size = new System.Drawing.Size(40, 22);
            this.TXT_AI_0.TabIndex = 1;
            this.TXT_AI_0.Text = "0";
            this.TXT_AI_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BTN_DI15
            // 
            this.BTN_DI15.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DI15.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.BTN_DI15.ImageIndex = 0;
            this.BTN_DI15.ImageList = this.ImageList_DIO;
            this.BTN_DI15.Location = new System.Drawing.Point(591, 10);
            this.BTN_DI15.Name = "BTN_DI15";
            this.BTN_DI15.Size = new System.Drawing.Size(33, 53);
            this.BTN_DI15.TabIndex = 0;
            this.BTN_DI15.Text = "I15";
            this.BTN_DI15.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BTN_DI15.UseVisualStyleBackColor = true;
            this.BTN_DI15.Click += new System.EventHandler(this.BTN_DIO_Click);
            // 
            // ImageList_DIO
            // 
            this.ImageList_DIO.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList_DIO.ImageStream")));
            this.ImageList_DIO.Images.AddRange(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Repeat<System.Drawing.Image>(new System.Drawing.Bitmap(16, 16), 2)));
            this.ImageList_DIO.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList_DIO.Images.SetKeyName(0, "LampOff.ico");
            this.ImageList_DIO.Images.SetKeyName(1, "Lamp.ico");
            // 
            // BTN_DI14
            // 
            this.BTN_DI14.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DI14.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.BTN_DI14.ImageIndex = 0;
            this.BTN_DI14.ImageList = this.ImageList_DIO;
            this.BTN_DI14.Location = new System.Drawing.Point(552, 10);
            this.BTN_DI14.Name = "BTN_DI14";
            this.BTN_DI14.Size = new System.Drawing.Size(33, 53);
            this.BTN_DI14.TabIndex = 0;
            this.BTN_DI14.Text = "I14";
            this.BTN_DI14.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BTN_DI14.UseVisualStyleBackColor = true;
            this.BTN_DI14.Click += new System.EventHandler(this.BTN_DIO_Click);
            // 
            // BTN_DI13
            // 
            this.BTN_DI13.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DI13.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.BTN_DI13.ImageIndex = 0;
            this.BTN_DI13.ImageList = this.ImageList_DIO;
            this.BTN_DI13.Location = new System.Drawing.Point(513, 10);
            this.BTN_DI13.Name = "BTN_DI13";
            this.BTN_DI13.Size = new System.Drawing.Size(33, 53);
            this.BTN_DI13.TabIndex = 0;
            this.BTN_DI13.Text = "I13";
            this.BTN_DI13.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BTN_DI13.UseVisualStyleBackColor = true;
            this.BTN_DI13.Click += new System.EventHandler(this.BTN_DIO_Click);
            // 
            // BTN_DI12
            // 
            this.BTN_DI12.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DI12.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.BTN_DI12.ImageIndex = 0;
            this.BTN_DI12.ImageList = this.ImageList_DIO;
            this.BTN_DI12.Location = new System.Drawing.Point(474, 9);
            this.BTN_DI12.Name = "BTN_DI12";
            this.BTN_DI12.Size = new System.Drawing.Size(33, 53);
            this.BTN_DI12.TabIndex = 0;
            this.BTN_DI12.Text = "I12";
            this.BTN_DI12.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BTN_DI12.UseVisualStyleBackColor = true;
            this.BTN_DI12.Click += new System.EventHandler(this.BTN_DIO_Click);
            // 
            // BTN_DI11
            // 
            this.BTN_DI11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DI11.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.BTN_DI11.ImageIndex = 0;
            this.BTN_DI11.ImageList = this.ImageList_DIO;
            this.BTN_DI11.Location = new System.Drawing.Point(435, 9);
            this.BTN_DI11.Name = "BTN_DI11";
            this.BTN_DI11.Size = new System.Drawing.Size(33, 53);
            this.BTN_DI11.TabIndex = 0;
            this.BTN_DI11.Text = "I11";
            this.BTN_DI11.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BTN_DI11.UseVisualStyleBackColor = true;
            this.BTN_DI11.Click += new System.EventHandler(this.BTN_DIO_Click);
            // 
            // BTN_DI10
            // 
            this.BTN_DI10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DI10.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.BTN_DI10.ImageIndex = 0;
            this.BTN_DI10.ImageList = this.ImageList_DIO;
            this.BTN_DI10.Location = new System.Drawing.Point(396, 9);
            this.BTN_DI10.Name = "BTN_DI10";
            this.BTN_DI10.Size = new System.Drawing.Size(33, 53);
            this.BTN_DI10.TabIndex = 0;
            this.BTN_DI10.Text = "I10";
            this.BTN_DI10.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BTN_DI10.UseVisualStyleBackColor = true;
            this.BTN_DI10.Click += new System.EventHandler(this.BTN_DIO_Click);
            // 
            // BTN_DI9
            // 
            this.BTN_DI9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DI9.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.BTN_DI9.ImageIndex = 0;
            this.BTN_DI9.ImageList = this.ImageList_DIO;
            this.BTN_DI9.Location = new System.Drawing.Point(357, 9);
            this.BTN_DI9.Name = "BTN_DI9";
            this.BTN_DI9.Size = new System.Drawing.Size(33, 53);
            this.BTN_DI9.TabIndex = 0;
            this.BTN_DI9.Text = "I9";
            this.BTN_DI9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BTN_DI9.UseVisualStyleBackColor = true;
            this.BTN_DI9.Click += new System.EventHandler(this.BTN_DIO_Click);
            // 
            // BTN_DI8
            // 
            this.BTN_DI8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DI8.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.BTN_DI8.ImageIndex = 0;
            this.BTN_DI8.ImageList = this.ImageList_DIO;
            this.BTN_DI8.Location = new System.Drawing.Point(318, 9);
            this.BTN_DI8.Name = "BTN_DI8";
            this.BTN_DI8.Size = new System.Drawing.Size(33, 53);
            this.BTN_DI8.TabIndex = 0;
            this.BTN_DI8.Text = "I8";
            this.BTN_DI8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BTN_DI8.UseVisualStyleBackColor = true;
            this.BTN_DI8.Click += new System.EventHandler(this.BTN_DIO_Click);
            // 
            // BTN_DI7
            // 
            this.BTN_DI7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DI7.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.BTN_DI7.ImageIndex = 0;
            this.BTN_DI7.ImageList = this.ImageList_DIO;
            this.BTN_DI7.Location = new System.Drawing.Point(279, 9);
            this.BTN_DI7.Name = "BTN_DI7";
            this.BTN_DI7.Size = new System.Drawing.Size(33, 53);
            this.BTN_DI7.TabIndex = 0;
            this.BTN_DI7.Text = "I7";
            this.BTN_DI7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BTN_DI7.UseVisualStyleBackColor = true;
            this.BTN_DI7.Click += new System.EventHandler(this.BTN_DIO_Click);
            // 
            // BTN_DI6
            // 
            this.BTN_DI6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DI6.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.BTN_DI6.ImageIndex = 0;
            this.BTN_DI6.ImageList = this.ImageList_DIO;
            this.BTN_DI6.Location = new System.Drawing.Point(240, 9);
            this.BTN_DI6.Name = "BTN_DI6";
            this.BTN_DI6.Size = new System.Drawing.Size(33, 53);
            this.BTN_DI6.TabIndex = 0;
            this.BTN_DI6.Text = "I6";
            this.BTN_DI6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BTN_DI6.UseVisualStyleBackColor = true;
            this.BTN_DI6.Click += new System.EventHandler(this.BTN_DIO_Click);
            // 
            // BTN_DI5
            // 
            this.BTN_DI5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DI5.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.BTN_DI5.ImageIndex = 0;
            this.BTN_DI5.ImageList = this.ImageList_DIO;
            this.BTN_DI5.Location = new System.Drawing.Point(201, 9);
            this.BTN_DI5.Name = "BTN_DI5";
            this.BTN_DI5.Size = new System.Drawing.Size(33, 53);
            this.BTN_DI5.TabIndex = 0;
            this.BTN_DI5.Text = "I5";
            this.BTN_DI5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BTN_DI5.UseVisualStyleBackColor = true;
            this.BTN_DI5.Click += new System.EventHandler(this.BTN_DIO_Click);
            // 
            // BTN_DI4
            // 
            this.BTN_DI4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DI4.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.BTN_DI4.ImageIndex = 0;
            this.BTN_DI4.ImageList = this.ImageList_DIO;
            this.BTN_DI4.Location = new System.Drawing.Point(162, 10);
            this.BTN_DI4.Name = "BTN_DI4";
            this.BTN_DI4.Size = new System.Drawing.Size(33, 53);
            this.BTN_DI4.TabIndex = 0;
            this.BTN_DI4.Text = "I4";
            this.BTN_DI4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BTN_DI4.UseVisualStyleBackColor = true;
            this.BTN_DI4.Click += new System.EventHandler(this.BTN_DIO_Click);
            // 
            // BTN_DI3
            // 
            this.BTN_DI3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DI3.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.BTN_DI3.ImageIndex = 0;
            this.BTN_DI3.ImageList = this.ImageList_DIO;
            this.BTN_DI3.Location = new System.Drawing.Point(123, 9);
            this.BTN_DI3.Name = "BTN_DI3";
            this.BTN_DI3.Size = new System.Drawing.Size(33, 53);
            this.BTN_DI3.TabIndex = 0;
            this.BTN_DI3.Text = "I3";
            this.BTN_DI3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BTN_DI3.UseVisualStyleBackColor = true;
            this.BTN_DI3.Click += new System.EventHandler(this.BTN_DIO_Click);
            // 
            // BTN_DI2
            // 
            this.BTN_DI2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DI2.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.BTN_DI2.ImageIndex = 0;
            this.BTN_DI2.ImageList = this.ImageList_DIO;
            this.BTN_DI2.Location = new System.Drawing.Point(84, 10);
            this.BTN_DI2.Name = "BTN_DI2";
            this.BTN_DI2.Size = new System.Drawing.Size(33, 53);
            this.BTN_DI2.TabIndex = 0;
            this.BTN_DI2.Text = "I2";
            this.BTN_DI2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BTN_DI2.UseVisualStyleBackColor = true;
            this.BTN_DI2.Click += new System.EventHandler(this.BTN_DIO_Click);
            // 
            // BTN_DI1
            // 
            this.BTN_DI1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DI1.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.BTN_DI1.ImageIndex = 0;
            this.BTN_DI1.ImageList = this.ImageList_DIO;
            this.BTN_DI1.Location = new System.Drawing.Point(45, 9);
            this.BTN_DI1.Name = "BTN_DI1";
            this.BTN_DI1.Size = new System.Drawing.Size(33, 53);
            this.BTN_DI1.TabIndex = 0;
            this.BTN_DI1.Text = "I1";
            this.BTN_DI1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BTN_DI1.UseVisualStyleBackColor = true;
            this.BTN_DI1.Click += new System.EventHandler(this.BTN_DIO_Click);
            // 
            // BTN_DI0
            // 
            this.BTN_DI0.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_DI0.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.BTN_DI0.ImageIndex = 0;
            this.BTN_DI0.ImageList = this.ImageList_DIO;
            this.BTN_DI0.Location = new System.Drawing.Point(6, 10);
            this.BTN_DI0.Name = "BTN_DI0";
            this.BTN_DI0.Size = new System.Drawing.Size(33, 53);
            this.BTN_DI0.TabIndex = 0;
            this.BTN_DI0.Text = "I0";
            this.BTN_DI0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BTN_DI0.UseVisualStyleBackColor = true;
            this.BTN_DI0.Click += new System.EventHandler(this.BTN_DIO_Click);
            // 
            // Form_LogicGateFlowChar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1721, 906);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.ToolStrip_Function);
            this.Controls.Add(this.TreeView_Gate);
            this.Name = "Form_LogicGateFlowChar";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_LogicGateFlowChar_FormClosing);
            this.Load += new System.EventHandler(this.Form_LogicGateFlowChar_Load);
            this.ToolStrip_Function.ResumeLayout(false);
            this.ToolStrip_Function.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Picturebox_Block)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
