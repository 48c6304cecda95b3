namespace A80Series_LogicFlowChar
{
    partial class Form_OpcodeSelect
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Cmb_OpCode1 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblMode1 = new System.Windows.Forms.Label();
            this.Grp_WDayOn = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkNo7 = new System.Windows.Forms.CheckBox();
            this.chkNo6 = new System.Windows.Forms.CheckBox();
            this.chkNo5 = new System.Windows.Forms.CheckBox();
            this.chkNo4 = new System.Windows.Forms.CheckBox();
            this.chkNo3 = new System.Windows.Forms.CheckBox();
            this.chkNo2 = new System.Windows.Forms.CheckBox();
            this.chkNo1 = new System.Windows.Forms.CheckBox();
            this.Grp_WDayOff = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.chkOff7 = new System.Windows.Forms.CheckBox();
            this.chkOff6 = new System.Windows.Forms.CheckBox();
            this.chkOff5 = new System.Windows.Forms.CheckBox();
            this.chkOff4 = new System.Windows.Forms.CheckBox();
            this.chkOff3 = new System.Windows.Forms.CheckBox();
            this.chkOff2 = new System.Windows.Forms.CheckBox();
            this.chkOff1 = new System.Windows.Forms.CheckBox();
            this.lblVal3 = new System.Windows.Forms.Label();
            this.lblVal2 = new System.Windows.Forms.Label();
            this.lblVal1 = new System.Windows.Forms.Label();
            this.lblMode2 = new System.Windows.Forms.Label();
            this.LblIndex3 = new System.Windows.Forms.Label();
            this.Cmb_OPCode_Index3 = new System.Windows.Forms.ComboBox();
            this.Cmb_OpCode3 = new System.Windows.Forms.ComboBox();
            this.LblIndex2 = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblRange = new System.Windows.Forms.Label();
            this.Txt_SetFuncValue = new System.Windows.Forms.TextBox();
            this.LblCode2 = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.lblIndex = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.LblCode3 = new System.Windows.Forms.Label();
            this.Cmb_OPCode_Index2 = new System.Windows.Forms.ComboBox();
            this.Cmb_OpCode2 = new System.Windows.Forms.ComboBox();
            this.LblIndex1 = new System.Windows.Forms.Label();
            this.Cmb_OPCode_Index1 = new System.Windows.Forms.ComboBox();
            this.LblCode1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Txt_FuncIndex = new System.Windows.Forms.TextBox();
            this.Txt_FuncName = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.Grp_WDayOn.SuspendLayout();
            this.Grp_WDayOff.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Cmb_OpCode1
            // 
            this.Cmb_OpCode1.AutoCompleteCustomSource.AddRange(new string[] {
            "No Operation",
            "RF Input",
            "Digital Output",
            "Logic Gate Output",
            "Counter",
            "Timer",
            "M Flag"});
            this.Cmb_OpCode1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cmb_OpCode1.FormattingEnabled = true;
            this.Cmb_OpCode1.Location = new System.Drawing.Point(117, 236);
            this.Cmb_OpCode1.Name = "Cmb_OpCode1";
            this.Cmb_OpCode1.Size = new System.Drawing.Size(177, 23);
            this.Cmb_OpCode1.TabIndex = 109;
            this.Cmb_OpCode1.SelectedIndexChanged += new System.EventHandler(this.Cmb_OpCode1_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(190, 41);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(25, 15);
            this.label10.TabIndex = 99;
            this.label10.Text = "Sat";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(168, 41);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(21, 15);
            this.label11.TabIndex = 98;
            this.label11.Text = "Fri";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(139, 41);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(28, 15);
            this.label12.TabIndex = 97;
            this.label12.Text = "Thu";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMode1
            // 
            this.lblMode1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode1.ForeColor = System.Drawing.Color.Blue;
            this.lblMode1.Location = new System.Drawing.Point(295, 240);
            this.lblMode1.Name = "lblMode1";
            this.lblMode1.Size = new System.Drawing.Size(54, 15);
            this.lblMode1.TabIndex = 126;
            this.lblMode1.Text = "0 ~ 23";
            this.lblMode1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Grp_WDayOn
            // 
            this.Grp_WDayOn.Controls.Add(this.label9);
            this.Grp_WDayOn.Controls.Add(this.label8);
            this.Grp_WDayOn.Controls.Add(this.label5);
            this.Grp_WDayOn.Controls.Add(this.label4);
            this.Grp_WDayOn.Controls.Add(this.label3);
            this.Grp_WDayOn.Controls.Add(this.label2);
            this.Grp_WDayOn.Controls.Add(this.label1);
            this.Grp_WDayOn.Controls.Add(this.chkNo7);
            this.Grp_WDayOn.Controls.Add(this.chkNo6);
            this.Grp_WDayOn.Controls.Add(this.chkNo5);
            this.Grp_WDayOn.Controls.Add(this.chkNo4);
            this.Grp_WDayOn.Controls.Add(this.chkNo3);
            this.Grp_WDayOn.Controls.Add(this.chkNo2);
            this.Grp_WDayOn.Controls.Add(this.chkNo1);
            this.Grp_WDayOn.Font = new System.Drawing.Font("Arial", 9F);
            this.Grp_WDayOn.Location = new System.Drawing.Point(357, 226);
            this.Grp_WDayOn.Name = "Grp_WDayOn";
            this.Grp_WDayOn.Size = new System.Drawing.Size(240, 66);
            this.Grp_WDayOn.TabIndex = 121;
            this.Grp_WDayOn.TabStop = false;
            this.Grp_WDayOn.Text = " Week Day (On Time) ";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(190, 41);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(25, 15);
            this.label9.TabIndex = 86;
            this.label9.Text = "Sat";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(168, 41);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(21, 15);
            this.label8.TabIndex = 85;
            this.label8.Text = "Fri";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(139, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 15);
            this.label5.TabIndex = 84;
            this.label5.Text = "Thu";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(106, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 15);
            this.label4.TabIndex = 83;
            this.label4.Text = "Wed";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(77, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 15);
            this.label3.TabIndex = 82;
            this.label3.Text = "Tue";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(46, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 15);
            this.label2.TabIndex = 81;
            this.label2.Text = "Mon";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(16, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 15);
            this.label1.TabIndex = 80;
            this.label1.Text = "Sun";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkNo7
            // 
            this.chkNo7.AutoSize = true;
            this.chkNo7.Location = new System.Drawing.Point(197, 24);
            this.chkNo7.Margin = new System.Windows.Forms.Padding(2);
            this.chkNo7.Name = "chkNo7";
            this.chkNo7.Size = new System.Drawing.Size(15, 14);
            this.chkNo7.TabIndex = 79;
            this.chkNo7.UseVisualStyleBackColor = true;
            // 
            // chkNo6
            // 
            this.chkNo6.AutoSize = true;
            this.chkNo6.Location = new System.Drawing.Point(171, 24);
            this.chkNo6.Margin = new System.Windows.Forms.Padding(2);
            this.chkNo6.Name = "chkNo6";
            this.chkNo6.Size = new System.Drawing.Size(15, 14);
            this.chkNo6.TabIndex = 78;
            this.chkNo6.UseVisualStyleBackColor = true;
            // 
            // chkNo5
            // 
            this.chkNo5.AutoSize = true;
            this.chkNo5.Location = new System.Drawing.Point(143, 24);
            this.chkNo5.Margin = new System.Windows.Forms.Padding(2);
            this.chkNo5.Name = "chkNo5";
            this.chkNo5.Size = new System.Drawing.Size(15, 14);
            this.chkNo5.TabIndex = 77;
            this.chkNo5.UseVisualStyleBackColor = true;
            // 
            // chkNo4
            // 
            this.chkNo4.AutoSize = true;
            this.chkNo4.Location = new System.Drawing.Point(113, 24);
            this.chkNo4.Margin = new System.Windows.Forms.Padding(2);
            this.chkNo4.Name = "chkNo4";
            this.chkNo4.Size = new System.Drawing.Size(15, 14);
            this.chkNo4.TabIndex = 76;
            this.chkNo4.UseVisualStyleBackColor = true;
            // 
            // chkNo3
            // 
            this.chkNo3.AutoSize = true;
            this.chkNo3.Location = new System.Drawing.Point(83, 24);
            this.chkNo3.Margin = new System.Windows.Forms.Padding(2);
            this.chkNo3.Name = "chkNo3";
            this.chkNo3.Size = new System.Drawing.Size(15, 14);
            this.chkNo3.TabIndex = 72;
            this.chkNo3.UseVisualStyleBackColor = true;
            // 
            // chkNo2
            // 
            this.chkNo2.AutoSize = true;
            this.chkNo2.Location = new System.Drawing.Point(54, 24);
            this.chkNo2.Margin = new System.Windows.Forms.Padding(2);
            this.chkNo2.Name = "chkNo2";
            this.chkNo2.Size = new System.Drawing.Size(15, 14);
            this.chkNo2.TabIndex = 71;
            this.chkNo2.UseVisualStyleBackColor = true;
            // 
            // chkNo1
            // 
            this.chkNo1.AutoSize = true;
            this.chkNo1.Location = new System.Drawing.Point(25, 24);
            this.chkNo1.Margin = new System.Windows.Forms.Padding(2);
            this.chkNo1.Name = "chkNo1";
            this.chkNo1.Size = new System.Drawing.Size(15, 14);
            this.chkNo1.TabIndex = 70;
            this.chkNo1.UseVisualStyleBackColor = true;
            // 
            // Grp_WDayOff
            // 
            this.Grp_WDayOff.Controls.Add(this.label10);
            this.Grp_WDayOff.Controls.Add(this.label11);
            this.Grp_WDayOff.Controls.Add(this.label12);
            this.Grp_WDayOff.Controls.Add(this.label13);
            this.Grp_WDayOff.Controls.Add(this.label14);
            this.Grp_WDayOff.Controls.Add(this.label15);
            this.Grp_WDayOff.Controls.Add(this.label16);
            this.Grp_WDayOff.Controls.Add(this.chkOff7);
            this.Grp_WDayOff.Controls.Add(this.chkOff6);
            this.Grp_WDayOff.Controls.Add(this.chkOff5);
            this.Grp_WDayOff.Controls.Add(this.chkOff4);
            this.Grp_WDayOff.Controls.Add(this.chkOff3);
            this.Grp_WDayOff.Controls.Add(this.chkOff2);
            this.Grp_WDayOff.Controls.Add(this.chkOff1);
            this.Grp_WDayOff.Font = new System.Drawing.Font("Arial", 9F);
            this.Grp_WDayOff.Location = new System.Drawing.Point(357, 303);
            this.Grp_WDayOff.Name = "Grp_WDayOff";
            this.Grp_WDayOff.Size = new System.Drawing.Size(240, 66);
            this.Grp_WDayOff.TabIndex = 122;
            this.Grp_WDayOff.TabStop = false;
            this.Grp_WDayOff.Text = " Week Day (Off Time) ";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(106, 41);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(32, 15);
            this.label13.TabIndex = 96;
            this.label13.Text = "Wed";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(77, 41);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(28, 15);
            this.label14.TabIndex = 95;
            this.label14.Text = "Tue";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(46, 41);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(30, 15);
            this.label15.TabIndex = 94;
            this.label15.Text = "Mon";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(16, 41);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 15);
            this.label16.TabIndex = 93;
            this.label16.Text = "Sun";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkOff7
            // 
            this.chkOff7.AutoSize = true;
            this.chkOff7.Location = new System.Drawing.Point(197, 24);
            this.chkOff7.Margin = new System.Windows.Forms.Padding(2);
            this.chkOff7.Name = "chkOff7";
            this.chkOff7.Size = new System.Drawing.Size(15, 14);
            this.chkOff7.TabIndex = 92;
            this.chkOff7.UseVisualStyleBackColor = true;
            // 
            // chkOff6
            // 
            this.chkOff6.AutoSize = true;
            this.chkOff6.Location = new System.Drawing.Point(171, 24);
            this.chkOff6.Margin = new System.Windows.Forms.Padding(2);
            this.chkOff6.Name = "chkOff6";
            this.chkOff6.Size = new System.Drawing.Size(15, 14);
            this.chkOff6.TabIndex = 91;
            this.chkOff6.UseVisualStyleBackColor = true;
            // 
            // chkOff5
            // 
            this.chkOff5.AutoSize = true;
            this.chkOff5.Location = new System.Drawing.Point(143, 24);
            this.chkOff5.Margin = new System.Windows.Forms.Padding(2);
            this.chkOff5.Name = "chkOff5";
            this.chkOff5.Size = new System.Drawing.Size(15, 14);
            this.chkOff5.TabIndex = 90;
            this.chkOff5.UseVisualStyleBackColor = true;
            // 
            // chkOff4
            // 
            this.chkOff4.AutoSize = true;
            this.chkOff4.Location = new System.Drawing.Point(113, 24);
            this.chkOff4.Margin = new System.Windows.Forms.Padding(2);
            this.chkOff4.Name = "chkOff4";
            this.chkOff4.Size = new System.Drawing.Size(15, 14);
            this.chkOff4.TabIndex = 89;
            this.chkOff4.UseVisualStyleBackColor = true;
            // 
            // chkOff3
            // 
            this.chkOff3.AutoSize = true;
            this.chkOff3.Location = new System.Drawing.Point(83, 24);
            this.chkOff3.Margin = new System.Windows.Forms.Padding(2);
            this.chkOff3.Name = "chkOff3";
            this.chkOff3.Size = new System.Drawing.Size(15, 14);
            this.chkOff3.TabIndex = 88;
            this.chkOff3.UseVisualStyleBackColor = true;
            // 
            // chkOff2
            // 
            this.chkOff2.AutoSize = true;
            this.chkOff2.Location = new System.Drawing.Point(54, 24);
            this.chkOff2.Margin = new System.Windows.Forms.Padding(2);
            this.chkOff2.Name = "chkOff2";
            this.chkOff2.Size = new System.Drawing.Size(15, 14);
            this.chkOff2.TabIndex = 87;
            this.chkOff2.UseVisualStyleBackColor = true;
            // 
            // chkOff1
            // 
            this.chkOff1.AutoSize = true;
            this.chkOff1.Location = new System.Drawing.Point(25, 24);
            this.chkOff1.Margin = new System.Windows.Forms.Padding(2);
            this.chkOff1.Name = "chkOff1";
            this.chkOff1.Size = new System.Drawing.Size(15, 14);
            this.chkOff1.TabIndex = 81;
            this.chkOff1.UseVisualStyleBackColor = true;
            // 
            // lblVal3
            // 
            this.lblVal3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVal3.ForeColor = System.Drawing.Color.Blue;
            this.lblVal3.Location = new System.Drawing.Point(295, 420);
            this.lblVal3.Name = "lblVal3";
            this.lblVal3.Size = new System.Drawing.Size(54, 15);
            this.lblVal3.TabIndex = 125;
            this.lblVal3.Text = "0 ~ 255";
            this.lblVal3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVal2
            // 
            this.lblVal2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVal2.ForeColor = System.Drawing.Color.Blue;
            this.lblVal2.Location = new System.Drawing.Point(295, 344);
            this.lblVal2.Name = "lblVal2";
            this.lblVal2.Size = new System.Drawing.Size(54, 15);
            this.lblVal2.TabIndex = 124;
            this.lblVal2.Text = "0 ~ 255";
            this.lblVal2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVal1
            // 
            this.lblVal1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVal1.ForeColor = System.Drawing.Color.Blue;
            this.lblVal1.Location = new System.Drawing.Point(295, 268);
            this.lblVal1.Name = "lblVal1";
            this.lblVal1.Size = new System.Drawing.Size(54, 15);
            this.lblVal1.TabIndex = 123;
            this.lblVal1.Text = "0 ~ 255";
            this.lblVal1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMode2
            // 
            this.lblMode2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode2.ForeColor = System.Drawing.Color.Blue;
            this.lblMode2.Location = new System.Drawing.Point(295, 316);
            this.lblMode2.Name = "lblMode2";
            this.lblMode2.Size = new System.Drawing.Size(54, 15);
            this.lblMode2.TabIndex = 127;
            this.lblMode2.Text = "0 ~ 23";
            this.lblMode2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblIndex3
            // 
            this.LblIndex3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblIndex3.Location = new System.Drawing.Point(12, 420);
            this.LblIndex3.Name = "LblIndex3";
            this.LblIndex3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LblIndex3.Size = new System.Drawing.Size(104, 15);
            this.LblIndex3.TabIndex = 120;
            this.LblIndex3.Text = "Index :";
            this.LblIndex3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Cmb_OPCode_Index3
            // 
            this.Cmb_OPCode_Index3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cmb_OPCode_Index3.FormattingEnabled = true;
            this.Cmb_OPCode_Index3.Items.AddRange(new object[] {
            "0"});
            this.Cmb_OPCode_Index3.Location = new System.Drawing.Point(117, 416);
            this.Cmb_OPCode_Index3.Name = "Cmb_OPCode_Index3";
            this.Cmb_OPCode_Index3.Size = new System.Drawing.Size(177, 23);
            this.Cmb_OPCode_Index3.TabIndex = 118;
            // 
            // Cmb_OpCode3
            // 
            this.Cmb_OpCode3.AutoCompleteCustomSource.AddRange(new string[] {
            "No Operation",
            "RF Input",
            "Digital Output",
            "Logic Gate Output",
            "Counter",
            "Timer",
            "M Flag"});
            this.Cmb_OpCode3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cmb_OpCode3.FormattingEnabled = true;
            this.Cmb_OpCode3.Items.AddRange(new object[] {
            "No Operation"});
            this.Cmb_OpCode3.Location = new System.Drawing.Point(117, 388);
            this.Cmb_OpCode3.Name = "Cmb_OpCode3";
            this.Cmb_OpCode3.Size = new System.Drawing.Size(177, 23);
            this.Cmb_OpCode3.TabIndex = 117;
            this.Cmb_OpCode3.SelectedIndexChanged += new System.EventHandler(this.Cmb_OpCode3_SelectedIndexChanged);
            // 
            // LblIndex2
            // 
            this.LblIndex2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblIndex2.Location = new System.Drawing.Point(12, 344);
            this.LblIndex2.Name = "LblIndex2";
            this.LblIndex2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LblIndex2.Size = new System.Drawing.Size(104, 15);
            this.LblIndex2.TabIndex = 116;
            this.LblIndex2.Text = "Index :";
            this.LblIndex2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUnit
            // 
            this.lblUnit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.ForeColor = System.Drawing.Color.Blue;
            this.lblUnit.Location = new System.Drawing.Point(240, 86);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(52, 15);
            this.lblUnit.TabIndex = 64;
            this.lblUnit.Text = "100 ms";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRange.ForeColor = System.Drawing.Color.Blue;
            this.lblRange.Location = new System.Drawing.Point(100, 114);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(59, 15);
            this.lblRange.TabIndex = 63;
            this.lblRange.Text = "1~ 65535";
            // 
            // Txt_SetFuncValue
            // 
            this.Txt_SetFuncValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Txt_SetFuncValue.Location = new System.Drawing.Point(101, 83);
            this.Txt_SetFuncValue.MaxLength = 5;
            this.Txt_SetFuncValue.Name = "Txt_SetFuncValue";
            this.Txt_SetFuncValue.Size = new System.Drawing.Size(138, 21);
            this.Txt_SetFuncValue.TabIndex = 59;
            this.Txt_SetFuncValue.Text = "0";
            // 
            // LblCode2
            // 
            this.LblCode2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblCode2.Location = new System.Drawing.Point(12, 316);
            this.LblCode2.Name = "LblCode2";
            this.LblCode2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LblCode2.Size = new System.Drawing.Size(104, 15);
            this.LblCode2.TabIndex = 115;
            this.LblCode2.Text = "Mode2 :";
            this.LblCode2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue.Location = new System.Drawing.Point(53, 86);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(46, 15);
            this.lblValue.TabIndex = 62;
            this.lblValue.Text = "Value : ";
            // 
            // lblIndex
            // 
            this.lblIndex.AutoSize = true;
            this.lblIndex.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIndex.Location = new System.Drawing.Point(54, 59);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(45, 15);
            this.lblIndex.TabIndex = 61;
            this.lblIndex.Text = "Index : ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(27, 31);
            this.label6.Name = "label6";
            this.label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label6.Size = new System.Drawing.Size(72, 15);
            this.label6.TabIndex = 60;
            this.label6.Text = "Logic Gate :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblCode3
            // 
            this.LblCode3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblCode3.Location = new System.Drawing.Point(12, 392);
            this.LblCode3.Name = "LblCode3";
            this.LblCode3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LblCode3.Size = new System.Drawing.Size(104, 15);
            this.LblCode3.TabIndex = 119;
            this.LblCode3.Text = "Mode3 :";
            this.LblCode3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Cmb_OPCode_Index2
            // 
            this.Cmb_OPCode_Index2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cmb_OPCode_Index2.FormattingEnabled = true;
            this.Cmb_OPCode_Index2.Items.AddRange(new object[] {
            "0"});
            this.Cmb_OPCode_Index2.Location = new System.Drawing.Point(117, 340);
            this.Cmb_OPCode_Index2.Name = "Cmb_OPCode_Index2";
            this.Cmb_OPCode_Index2.Size = new System.Drawing.Size(177, 23);
            this.Cmb_OPCode_Index2.TabIndex = 114;
            // 
            // Cmb_OpCode2
            // 
            this.Cmb_OpCode2.AutoCompleteCustomSource.AddRange(new string[] {
            "No Operation",
            "RF Input",
            "Digital Output",
            "Logic Gate Output",
            "Counter",
            "Timer",
            "M Flag"});
            this.Cmb_OpCode2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cmb_OpCode2.FormattingEnabled = true;
            this.Cmb_OpCode2.Items.AddRange(new object[] {
            "No Operation"});
            this.Cmb_OpCode2.Location = new System.Drawing.Point(117, 312);
            this.Cmb_OpCode2.Name = "Cmb_OpCode2";
            this.Cmb_OpCode2.Size = new System.Drawing.Size(177, 23);
            this.Cmb_OpCode2.TabIndex = 113;
            this.Cmb_OpCode2.SelectedIndexChanged += new System.EventHandler(this.Cmb_OpCode2_SelectedIndexChanged);
            // 
            // LblIndex1
            // 
            this.LblIndex1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblIndex1.Location = new System.Drawing.Point(12, 268);
            this.LblIndex1.Name = "LblIndex1";
            this.LblIndex1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LblIndex1.Size = new System.Drawing.Size(104, 15);
            this.LblIndex1.TabIndex = 112;
            this.LblIndex1.Text = "Index :";
            this.LblIndex1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Cmb_OPCode_Index1
            // 
            this.Cmb_OPCode_Index1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cmb_OPCode_Index1.FormattingEnabled = true;
            this.Cmb_OPCode_Index1.Items.AddRange(new object[] {
            "0"});
            this.Cmb_OPCode_Index1.Location = new System.Drawing.Point(117, 264);
            this.Cmb_OPCode_Index1.Name = "Cmb_OPCode_Index1";
            this.Cmb_OPCode_Index1.Size = new System.Drawing.Size(177, 23);
            this.Cmb_OPCode_Index1.TabIndex = 110;
            // 
            // LblCode1
            // 
            this.LblCode1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblCode1.Location = new System.Drawing.Point(12, 240);
            this.LblCode1.Name = "LblCode1";
            this.LblCode1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LblCode1.Size = new System.Drawing.Size(104, 15);
            this.LblCode1.TabIndex = 111;
            this.LblCode1.Text = "Mode1 :";
            this.LblCode1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Txt_FuncIndex);
            this.groupBox1.Controls.Add(this.Txt_FuncName);
            this.groupBox1.Controls.Add(this.lblUnit);
            this.groupBox1.Controls.Add(this.lblRange);
            this.groupBox1.Controls.Add(this.Txt_SetFuncValue);
            this.groupBox1.Controls.Add(this.lblValue);
            this.groupBox1.Controls.Add(this.lblIndex);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox1.Location = new System.Drawing.Point(148, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(309, 150);
            this.groupBox1.TabIndex = 108;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Logic Properties ";
            // 
            // Txt_FuncIndex
            // 
            this.Txt_FuncIndex.Enabled = false;
            this.Txt_FuncIndex.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Txt_FuncIndex.Location = new System.Drawing.Point(101, 56);
            this.Txt_FuncIndex.MaxLength = 5;
            this.Txt_FuncIndex.Name = "Txt_FuncIndex";
            this.Txt_FuncIndex.Size = new System.Drawing.Size(138, 21);
            this.Txt_FuncIndex.TabIndex = 67;
            // 
            // Txt_FuncName
            // 
            this.Txt_FuncName.Enabled = false;
            this.Txt_FuncName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Txt_FuncName.Location = new System.Drawing.Point(101, 28);
            this.Txt_FuncName.MaxLength = 5;
            this.Txt_FuncName.Name = "Txt_FuncName";
            this.Txt_FuncName.Size = new System.Drawing.Size(138, 21);
            this.Txt_FuncName.TabIndex = 66;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(316, 29);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(73, 15);
            this.lblDescription.TabIndex = 107;
            this.lblDescription.Text = "Rule1.Logic";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(241, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 15);
            this.label7.TabIndex = 106;
            this.label7.Text = "Description : ";
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Cancel.Location = new System.Drawing.Point(215, 467);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(66, 26);
            this.Btn_Cancel.TabIndex = 105;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // Btn_OK
            // 
            this.Btn_OK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_OK.Location = new System.Drawing.Point(321, 467);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(66, 26);
            this.Btn_OK.TabIndex = 104;
            this.Btn_OK.Text = "OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // Form_OpcodeSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 518);
            this.Controls.Add(this.Cmb_OpCode1);
            this.Controls.Add(this.lblMode1);
            this.Controls.Add(this.Grp_WDayOn);
            this.Controls.Add(this.Grp_WDayOff);
            this.Controls.Add(this.lblVal3);
            this.Controls.Add(this.lblVal2);
            this.Controls.Add(this.lblVal1);
            this.Controls.Add(this.lblMode2);
            this.Controls.Add(this.LblIndex3);
            this.Controls.Add(this.Cmb_OPCode_Index3);
            this.Controls.Add(this.Cmb_OpCode3);
            this.Controls.Add(this.LblIndex2);
            this.Controls.Add(this.LblCode2);
            this.Controls.Add(this.LblCode3);
            this.Controls.Add(this.Cmb_OPCode_Index2);
            this.Controls.Add(this.Cmb_OpCode2);
            this.Controls.Add(this.LblIndex1);
            this.Controls.Add(this.Cmb_OPCode_Index1);
            this.Controls.Add(this.LblCode1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Name = "Form_OpcodeSelect";
            this.Text = "Form_OpcodeSelect";
            this.Grp_WDayOn.ResumeLayout(false);
            this.Grp_WDayOn.PerformLayout();
            this.Grp_WDayOff.ResumeLayout(false);
            this.Grp_WDayOff.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.ComboBox Cmb_OpCode1;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.Label lblMode1;
        private System.Windows.Forms.GroupBox Grp_WDayOn;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkNo7;
        private System.Windows.Forms.CheckBox chkNo6;
        private System.Windows.Forms.CheckBox chkNo5;
        private System.Windows.Forms.CheckBox chkNo4;
        private System.Windows.Forms.CheckBox chkNo3;
        private System.Windows.Forms.CheckBox chkNo2;
        private System.Windows.Forms.CheckBox chkNo1;
        private System.Windows.Forms.GroupBox Grp_WDayOff;
        internal System.Windows.Forms.Label label13;
        internal System.Windows.Forms.Label label14;
        internal System.Windows.Forms.Label label15;
        internal System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox chkOff7;
        private System.Windows.Forms.CheckBox chkOff6;
        private System.Windows.Forms.CheckBox chkOff5;
        private System.Windows.Forms.CheckBox chkOff4;
        private System.Windows.Forms.CheckBox chkOff3;
        private System.Windows.Forms.CheckBox chkOff2;
        private System.Windows.Forms.CheckBox chkOff1;
        internal System.Windows.Forms.Label lblVal3;
        internal System.Windows.Forms.Label lblVal2;
        internal System.Windows.Forms.Label lblVal1;
        internal System.Windows.Forms.Label lblMode2;
        internal System.Windows.Forms.Label LblIndex3;
        internal System.Windows.Forms.ComboBox Cmb_OPCode_Index3;
        internal System.Windows.Forms.ComboBox Cmb_OpCode3;
        internal System.Windows.Forms.Label LblIndex2;
        internal System.Windows.Forms.Label lblUnit;
        internal System.Windows.Forms.Label lblRange;
        internal System.Windows.Forms.TextBox Txt_SetFuncValue;
        internal System.Windows.Forms.Label LblCode2;
        internal System.Windows.Forms.Label lblValue;
        internal System.Windows.Forms.Label lblIndex;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label LblCode3;
        internal System.Windows.Forms.ComboBox Cmb_OPCode_Index2;
        internal System.Windows.Forms.ComboBox Cmb_OpCode2;
        internal System.Windows.Forms.Label LblIndex1;
        internal System.Windows.Forms.ComboBox Cmb_OPCode_Index1;
        internal System.Windows.Forms.Label LblCode1;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.Label lblDescription;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Button Btn_Cancel;
        internal System.Windows.Forms.Button Btn_OK;
        internal System.Windows.Forms.TextBox Txt_FuncIndex;
        internal System.Windows.Forms.TextBox Txt_FuncName;
    }
}
