using System;
using System.Drawing;
using System.Windows.Forms;


namespace Smart_Utility
{
	public partial class Form1 : Form
	{
	private void InitializeComponentPart5() {
		System.Windows.Forms.DataGridViewCellStyle fv = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle fw = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle fx = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle fy = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle fz = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle ga = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle gb = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle gc = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle gd = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle ge = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle gf = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle gg = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle gh = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle gi = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle gj = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle gk = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle gl = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle gm = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle gn = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle go = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle gp = new System.Windows.Forms.DataGridViewCellStyle();
		Btn_RTCSetings_Restore.Click += new System.EventHandler(Btn_RTCSetings_Restore_Click);
		Btn_RTCSetings_Sync.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
		Btn_RTCSetings_Sync.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		Btn_RTCSetings_Sync.Location = new System.Drawing.Point(382, 300);
		Btn_RTCSetings_Sync.Margin = new System.Windows.Forms.Padding(2);
		Btn_RTCSetings_Sync.Name = "Btn_RTCSetings_Sync";
		Btn_RTCSetings_Sync.Size = new System.Drawing.Size(65, 24);
		Btn_RTCSetings_Sync.TabIndex = 209;
		Btn_RTCSetings_Sync.Text = "Sync";
		Btn_RTCSetings_Sync.UseVisualStyleBackColor = true;
		Btn_RTCSetings_Sync.Click += new System.EventHandler(Btn_RTCSetings_Sync_Click);

		Btn_RTCSetings_Update.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
		Btn_RTCSetings_Update.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		Btn_RTCSetings_Update.Location = new System.Drawing.Point(522, 300);
		Btn_RTCSetings_Update.Margin = new System.Windows.Forms.Padding(2);
		Btn_RTCSetings_Update.Name = "Btn_RTCSetings_Update";
		Btn_RTCSetings_Update.Size = new System.Drawing.Size(65, 24);
		Btn_RTCSetings_Update.TabIndex = 208;
		Btn_RTCSetings_Update.Text = "Update";
		Btn_RTCSetings_Update.UseVisualStyleBackColor = true;
		Btn_RTCSetings_Update.Click += new System.EventHandler(Btn_RTCSetings_Update_Click);

		GridRTCSet.AllowUserToAddRows = false;
		GridRTCSet.AllowUserToResizeRows = false;
		GridRTCSet.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
		GridRTCSet.CausesValidation = false;
		fv.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		fv.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(216)))), ((int)(((byte)(230)))));
		fv.Font = new System.Drawing.Font("標楷體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		fv.ForeColor = System.Drawing.SystemColors.WindowText;
		fv.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		fv.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		fv.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		GridRTCSet.ColumnHeadersDefaultCellStyle = fv;
		GridRTCSet.ColumnHeadersHeight = 36;
		GridRTCSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		fw.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		fw.BackColor = System.Drawing.SystemColors.Window;
		fw.Font = new System.Drawing.Font("標楷體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		fw.ForeColor = System.Drawing.Color.Black;
		fw.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		fw.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		fw.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
		GridRTCSet.DefaultCellStyle = fw;
		GridRTCSet.Dock = System.Windows.Forms.DockStyle.Top;
		GridRTCSet.EnableHeadersVisualStyles = false;
		GridRTCSet.Location = new System.Drawing.Point(0, 0);
		GridRTCSet.Margin = new System.Windows.Forms.Padding(2);
		GridRTCSet.MultiSelect = false;
		GridRTCSet.Name = "GridRTCSet";
		fx.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		fx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(210)))));
		fx.Font = new System.Drawing.Font("標楷體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		fx.ForeColor = System.Drawing.SystemColors.WindowText;
		fx.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		fx.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		fx.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		GridRTCSet.RowHeadersDefaultCellStyle = fx;
		GridRTCSet.RowHeadersWidth = 250;
		GridRTCSet.RowTemplate.Height = 30;
		GridRTCSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
		GridRTCSet.Size = new System.Drawing.Size(595, 294);
		GridRTCSet.TabIndex = 207;
		GridRTCSet.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(GridRTCSet_CellEndEdit);
		// 
		// Misc
		// 
		Misc.BackColor = System.Drawing.SystemColors.Control;
		Misc.Controls.Add((System.Windows.Forms.Control)GridMisc);
		Misc.Controls.Add((System.Windows.Forms.Control)Btn_Misc_Update);
		Misc.Controls.Add((System.Windows.Forms.Control)Btn_Misc_Read);
		Misc.Location = new System.Drawing.Point(4, 26);
		Misc.Margin = new System.Windows.Forms.Padding(2);
		Misc.Name = "Misc";
		Misc.Size = new System.Drawing.Size(595, 330);
		Misc.TabIndex = 4;
		Misc.Text = "Calibration";
		// 
		// GridMisc
		// 
		GridMisc.AllowUserToAddRows = false;
		GridMisc.AllowUserToResizeRows = false;
		GridMisc.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
		GridMisc.CausesValidation = false;
		fy.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		fy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(216)))), ((int)(((byte)(230)))));
		fy.Font = new System.Drawing.Font("標楷體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		fy.ForeColor = System.Drawing.SystemColors.WindowText;
		fy.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		fy.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		fy.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		GridMisc.ColumnHeadersDefaultCellStyle = fy;
		GridMisc.ColumnHeadersHeight = 36;
		GridMisc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		fz.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		fz.BackColor = System.Drawing.SystemColors.Window;
		fz.Font = new System.Drawing.Font("標楷體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		fz.ForeColor = System.Drawing.Color.Black;
		fz.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		fz.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		fz.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
		GridMisc.DefaultCellStyle = fz;
		GridMisc.Dock = System.Windows.Forms.DockStyle.Top;
		GridMisc.EnableHeadersVisualStyles = false;
		GridMisc.Location = new System.Drawing.Point(0, 0);
		GridMisc.Margin = new System.Windows.Forms.Padding(2);
		GridMisc.MultiSelect = false;
		GridMisc.Name = "GridMisc";
		ga.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		ga.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(210)))));
		ga.Font = new System.Drawing.Font("標楷體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		ga.ForeColor = System.Drawing.SystemColors.WindowText;
		ga.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		ga.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		ga.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		GridMisc.RowHeadersDefaultCellStyle = ga;
		GridMisc.RowHeadersWidth = 360;
		GridMisc.RowTemplate.Height = 30;
		GridMisc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
		GridMisc.Size = new System.Drawing.Size(595, 294);
		GridMisc.TabIndex = 205;
		GridMisc.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(GridMisc_CellEndEdit);
		// 
		// Btn_Misc_Update
		// 
		Btn_Misc_Update.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
		Btn_Misc_Update.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		Btn_Misc_Update.Location = new System.Drawing.Point(522, 300);
		Btn_Misc_Update.Margin = new System.Windows.Forms.Padding(2);
		Btn_Misc_Update.Name = "Btn_Misc_Update";
		Btn_Misc_Update.Size = new System.Drawing.Size(65, 24);
		Btn_Misc_Update.TabIndex = 92;
		Btn_Misc_Update.Text = "Update";
		Btn_Misc_Update.UseVisualStyleBackColor = true;
		Btn_Misc_Update.Click += new System.EventHandler(Btn_Misc_Update_Click);

		Btn_Misc_Read.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
		Btn_Misc_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		Btn_Misc_Read.Location = new System.Drawing.Point(452, 300);
		Btn_Misc_Read.Margin = new System.Windows.Forms.Padding(2);
		Btn_Misc_Read.Name = "Btn_Misc_Read";
		Btn_Misc_Read.Size = new System.Drawing.Size(65, 24);
		Btn_Misc_Read.TabIndex = 91;
		Btn_Misc_Read.Text = "Read";
		Btn_Misc_Read.UseVisualStyleBackColor = true;
		Btn_Misc_Read.Click += new System.EventHandler(Btn_Misc_Read_Click);

		// 
		// Astronomical
		// 
		Astronomical.Controls.Add((System.Windows.Forms.Control)GridAstronomical);
		Astronomical.Controls.Add((System.Windows.Forms.Control)Btn_Astronomical_Update);
		Astronomical.Controls.Add((System.Windows.Forms.Control)Btn_Astronomical_Read);
		Astronomical.Location = new System.Drawing.Point(4, 26);
		Astronomical.Name = "Astronomical";
		Astronomical.Size = new System.Drawing.Size(595, 330);
		Astronomical.TabIndex = 23;
		Astronomical.Text = "Astronomical";
		Astronomical.UseVisualStyleBackColor = true;
		// 
		// GridAstronomical
		// 
		GridAstronomical.AllowUserToAddRows = false;
		GridAstronomical.AllowUserToResizeRows = false;
		GridAstronomical.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
		GridAstronomical.CausesValidation = false;
		gb.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		gb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(216)))), ((int)(((byte)(230)))));
		gb.Font = new System.Drawing.Font("標楷體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		gb.ForeColor = System.Drawing.SystemColors.WindowText;
		gb.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		gb.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		gb.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		GridAstronomical.ColumnHeadersDefaultCellStyle = gb;
		GridAstronomical.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		gc.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		gc.BackColor = System.Drawing.SystemColors.Window;
		gc.Font = new System.Drawing.Font("標楷體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		gc.ForeColor = System.Drawing.Color.Black;
		gc.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		gc.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		gc.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
		GridAstronomical.DefaultCellStyle = gc;
		GridAstronomical.Dock = System.Windows.Forms.DockStyle.Top;
		GridAstronomical.EnableHeadersVisualStyles = false;
		GridAstronomical.Location = new System.Drawing.Point(0, 0);
		GridAstronomical.Margin = new System.Windows.Forms.Padding(2);
		GridAstronomical.MultiSelect = false;
		GridAstronomical.Name = "GridAstronomical";
		gd.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		gd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(210)))));
		gd.Font = new System.Drawing.Font("標楷體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		gd.ForeColor = System.Drawing.SystemColors.WindowText;
		gd.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		gd.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		gd.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		GridAstronomical.RowHeadersDefaultCellStyle = gd;
		GridAstronomical.RowHeadersWidth = 250;
		GridAstronomical.RowTemplate.Height = 30;
		GridAstronomical.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
		GridAstronomical.Size = new System.Drawing.Size(595, 294);
		GridAstronomical.TabIndex = 208;
		GridAstronomical.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(GridAstronomical_CellEndEdit);
		// 
		// Btn_Astronomical_Update
		// 
		Btn_Astronomical_Update.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
		Btn_Astronomical_Update.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		Btn_Astronomical_Update.Location = new System.Drawing.Point(522, 300);
		Btn_Astronomical_Update.Margin = new System.Windows.Forms.Padding(2);
		Btn_Astronomical_Update.Name = "Btn_Astronomical_Update";
		Btn_Astronomical_Update.Size = new System.Drawing.Size(65, 24);
		Btn_Astronomical_Update.TabIndex = 207;
		Btn_Astronomical_Update.Text = "Update";
		Btn_Astronomical_Update.UseVisualStyleBackColor = true;
		Btn_Astronomical_Update.Click += new System.EventHandler(Btn_Astronomical_Update_Click);

		Btn_Astronomical_Read.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
		Btn_Astronomical_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		Btn_Astronomical_Read.Location = new System.Drawing.Point(452, 300);
		Btn_Astronomical_Read.Margin = new System.Windows.Forms.Padding(2);
		Btn_Astronomical_Read.Name = "Btn_Astronomical_Read";
		Btn_Astronomical_Read.Size = new System.Drawing.Size(65, 24);
		Btn_Astronomical_Read.TabIndex = 206;
		Btn_Astronomical_Read.Text = "Read";
		Btn_Astronomical_Read.UseVisualStyleBackColor = true;
		Btn_Astronomical_Read.Click += new System.EventHandler(Btn_Astronomical_Read_Click);

		// 
		// Motor
		// 
		Motor.Controls.Add((System.Windows.Forms.Control)SSTabMain);
		Motor.Location = new System.Drawing.Point(4, 26);
		Motor.Margin = new System.Windows.Forms.Padding(2);
		Motor.Name = "Motor";
		Motor.Size = new System.Drawing.Size(595, 330);
		Motor.TabIndex = 22;
		Motor.Text = "3084 Motor";
		Motor.UseVisualStyleBackColor = true;
		// 
		// SSTabMain
		// 
		SSTabMain.Controls.Add((System.Windows.Forms.Control)Motor_Select);
		SSTabMain.Controls.Add((System.Windows.Forms.Control)MotorS1);
		SSTabMain.Controls.Add((System.Windows.Forms.Control)MotorS2);
		SSTabMain.Controls.Add((System.Windows.Forms.Control)MotorD1);
		SSTabMain.Controls.Add((System.Windows.Forms.Control)MotorD2);
		SSTabMain.Controls.Add((System.Windows.Forms.Control)MotorD3);
		SSTabMain.Controls.Add((System.Windows.Forms.Control)MotorD4);
		SSTabMain.Dock = System.Windows.Forms.DockStyle.Fill;
		SSTabMain.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		SSTabMain.Location = new System.Drawing.Point(0, 0);
		SSTabMain.Margin = new System.Windows.Forms.Padding(2);
		SSTabMain.Name = "SSTabMain";
		SSTabMain.SelectedIndex = 0;
		SSTabMain.Size = new System.Drawing.Size(595, 330);
		SSTabMain.TabIndex = 85;
		SSTabMain.SelectedIndexChanged += new System.EventHandler(SSTabMain_SelectedIndexChanged);
		// 
		// Motor_Select
		// 
		Motor_Select.Controls.Add((System.Windows.Forms.Control)radioButton3);
		Motor_Select.Controls.Add((System.Windows.Forms.Control)radioButton2);
		Motor_Select.Controls.Add((System.Windows.Forms.Control)radioButton1);
		Motor_Select.Location = new System.Drawing.Point(4, 23);
		Motor_Select.Name = "Motor_Select";
		Motor_Select.Size = new System.Drawing.Size(587, 303);
		Motor_Select.TabIndex = 6;
		Motor_Select.Text = "Motor Select";
		Motor_Select.UseVisualStyleBackColor = true;

		radioButton3.AutoSize = true;
		radioButton3.Location = new System.Drawing.Point(52, 88);
		radioButton3.Name = "radioButton3";
		radioButton3.Size = new System.Drawing.Size(258, 18);
		radioButton3.TabIndex = 5;
		radioButton3.Text = "Setp Motor Ch1 + DC Motor Ch3 + DC Motor Ch4 ";
		radioButton3.UseVisualStyleBackColor = true;
		radioButton3.CheckedChanged += new System.EventHandler(radioButton3_CheckedChanged);

		radioButton2.AutoSize = true;
		radioButton2.Location = new System.Drawing.Point(52, 60);
		radioButton2.Name = "radioButton2";
		radioButton2.Size = new System.Drawing.Size(325, 18);
		radioButton2.TabIndex = 4;
		radioButton2.Text = "DC Motor Ch1 + DC Motor Ch2 + DC Motor Ch3 + DC Motor Ch4";
		radioButton2.UseVisualStyleBackColor = true;
		radioButton2.CheckedChanged += new System.EventHandler(radioButton2_CheckedChanged);

		radioButton1.AutoSize = true;
		radioButton1.Checked = true;
		radioButton1.Location = new System.Drawing.Point(52, 34);
		radioButton1.Name = "radioButton1";
		radioButton1.Size = new System.Drawing.Size(185, 18);
		radioButton1.TabIndex = 3;
		radioButton1.TabStop = true;
		radioButton1.Text = "Setp Motor Ch1 + Setp Motor Ch2";
		radioButton1.UseVisualStyleBackColor = true;
		radioButton1.CheckedChanged += new System.EventHandler(radioButton1_CheckedChanged);

		// 
		// MotorS1
		// 
		MotorS1.BackColor = System.Drawing.SystemColors.Control;
		MotorS1.Controls.Add((System.Windows.Forms.Control)GridMotorS1);
		MotorS1.Controls.Add((System.Windows.Forms.Control)Label3);
		MotorS1.Controls.Add((System.Windows.Forms.Control)txtButtonMode1);
		MotorS1.Controls.Add((System.Windows.Forms.Control)lblButtonMode1);
		MotorS1.Controls.Add((System.Windows.Forms.Control)Grp_StepMotorCh1_TableMode);
		MotorS1.Controls.Add((System.Windows.Forms.Control)Grp_StepMotorCh1_ControlMode);
		MotorS1.Controls.Add((System.Windows.Forms.Control)cmdUpdateCh1);
		MotorS1.Controls.Add((System.Windows.Forms.Control)cmdRestoreCh1);
		MotorS1.ForeColor = System.Drawing.Color.Black;
		MotorS1.Location = new System.Drawing.Point(4, 23);
		MotorS1.Margin = new System.Windows.Forms.Padding(2);
		MotorS1.Name = "MotorS1";
		MotorS1.Size = new System.Drawing.Size(587, 303);
		MotorS1.TabIndex = 2;
		MotorS1.Text = "Step Motor Ch1";
		// 
		// GridMotorS1
		// 
		GridMotorS1.AllowUserToAddRows = false;
		GridMotorS1.AllowUserToResizeRows = false;
		GridMotorS1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
		GridMotorS1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
		ge.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		ge.BackColor = System.Drawing.SystemColors.Control;
		ge.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		ge.ForeColor = System.Drawing.SystemColors.WindowText;
		ge.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		ge.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		ge.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		GridMotorS1.ColumnHeadersDefaultCellStyle = ge;
		GridMotorS1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		gf.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		gf.BackColor = System.Drawing.SystemColors.Window;
		gf.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		gf.ForeColor = System.Drawing.Color.Black;
		gf.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		gf.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		gf.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
		GridMotorS1.DefaultCellStyle = gf;
		GridMotorS1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
		GridMotorS1.Location = new System.Drawing.Point(141, 0);
		GridMotorS1.Margin = new System.Windows.Forms.Padding(2);
		GridMotorS1.MultiSelect = false;
		GridMotorS1.Name = "GridMotorS1";
		gg.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		gg.BackColor = System.Drawing.SystemColors.Control;
		gg.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		gg.ForeColor = System.Drawing.SystemColors.WindowText;
		gg.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		gg.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		gg.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		GridMotorS1.RowHeadersDefaultCellStyle = gg;
		GridMotorS1.RowHeadersWidth = 120;
		GridMotorS1.RowTemplate.Height = 30;
		GridMotorS1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
		GridMotorS1.Size = new System.Drawing.Size(440, 300);
		GridMotorS1.TabIndex = 206;
		// 
		// Label3
		// 
		Label3.AutoSize = true;
		Label3.Location = new System.Drawing.Point(58, 166);
		Label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		Label3.Name = "Label3";
		Label3.Size = new System.Drawing.Size(55, 14);
		Label3.TabIndex = 85;
		Label3.Text = "10us/step";
		// 
		// txtButtonMode1
		// 
		txtButtonMode1.Location = new System.Drawing.Point(9, 163);
		txtButtonMode1.Margin = new System.Windows.Forms.Padding(2);
		txtButtonMode1.MaxLength = 5;
		txtButtonMode1.Name = "txtButtonMode1";
		txtButtonMode1.Size = new System.Drawing.Size(49, 20);
		txtButtonMode1.TabIndex = 83;
		txtButtonMode1.Leave += new System.EventHandler(txtButtonMode1_Leave);

		// 
		// lblButtonMode1
		// 
		lblButtonMode1.AutoSize = true;
		lblButtonMode1.Location = new System.Drawing.Point(8, 149);
		lblButtonMode1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		lblButtonMode1.Name = "lblButtonMode1";
		lblButtonMode1.Size = new System.Drawing.Size(101, 14);
		lblButtonMode1.TabIndex = 81;
		lblButtonMode1.Text = "Button Mode Speed";
		// 
		// Grp_StepMotorCh1_TableMode
		// 
		Grp_StepMotorCh1_TableMode.Controls.Add((System.Windows.Forms.Control)optRepeat1);
		Grp_StepMotorCh1_TableMode.Controls.Add((System.Windows.Forms.Control)optSingle1);
		Grp_StepMotorCh1_TableMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		Grp_StepMotorCh1_TableMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		Grp_StepMotorCh1_TableMode.Location = new System.Drawing.Point(2, 77);
		Grp_StepMotorCh1_TableMode.Margin = new System.Windows.Forms.Padding(2);
		Grp_StepMotorCh1_TableMode.Name = "Grp_StepMotorCh1_TableMode";
		Grp_StepMotorCh1_TableMode.Padding = new System.Windows.Forms.Padding(2);
		Grp_StepMotorCh1_TableMode.Size = new System.Drawing.Size(135, 59);
		Grp_StepMotorCh1_TableMode.TabIndex = 80;
		Grp_StepMotorCh1_TableMode.TabStop = false;
		Grp_StepMotorCh1_TableMode.Text = "  Table Mode Repeat ";
		// 
		// optRepeat1
		// 
		optRepeat1.AutoSize = true;
		optRepeat1.Location = new System.Drawing.Point(15, 36);
		optRepeat1.Margin = new System.Windows.Forms.Padding(2);
		optRepeat1.Name = "optRepeat1";
		optRepeat1.Size = new System.Drawing.Size(65, 19);
		optRepeat1.TabIndex = 3;
		optRepeat1.Text = "Repeat";
		optRepeat1.UseVisualStyleBackColor = true;
		optRepeat1.CheckedChanged += new System.EventHandler(optRepeat1_CheckedChanged);

		optSingle1.AutoSize = true;
		optSingle1.Checked = true;
		optSingle1.Location = new System.Drawing.Point(15, 18);
		optSingle1.Margin = new System.Windows.Forms.Padding(2);
		optSingle1.Name = "optSingle1";
		optSingle1.Size = new System.Drawing.Size(60, 19);
		optSingle1.TabIndex = 2;
		optSingle1.TabStop = true;
		optSingle1.Text = "Single";
		optSingle1.UseVisualStyleBackColor = true;
		optSingle1.CheckedChanged += new System.EventHandler(optSingle1_CheckedChanged);

		// 
		// Grp_StepMotorCh1_ControlMode
		// 
		Grp_StepMotorCh1_ControlMode.Controls.Add((System.Windows.Forms.Control)optTableMode1);
		Grp_StepMotorCh1_ControlMode.Controls.Add((System.Windows.Forms.Control)optButtonMode1);
		Grp_StepMotorCh1_ControlMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		Grp_StepMotorCh1_ControlMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		Grp_StepMotorCh1_ControlMode.Location = new System.Drawing.Point(2, 8);
		Grp_StepMotorCh1_ControlMode.Margin = new System.Windows.Forms.Padding(2);
		Grp_StepMotorCh1_ControlMode.Name = "Grp_StepMotorCh1_ControlMode";
		Grp_StepMotorCh1_ControlMode.Padding = new System.Windows.Forms.Padding(2);
		Grp_StepMotorCh1_ControlMode.Size = new System.Drawing.Size(135, 59);
		Grp_StepMotorCh1_ControlMode.TabIndex = 79;
		Grp_StepMotorCh1_ControlMode.TabStop = false;
		Grp_StepMotorCh1_ControlMode.Text = " Control Mode ";
		// 
		// optTableMode1
		// 
		optTableMode1.AutoSize = true;
		optTableMode1.Location = new System.Drawing.Point(15, 36);
		optTableMode1.Margin = new System.Windows.Forms.Padding(2);
		optTableMode1.Name = "optTableMode1";
		optTableMode1.Size = new System.Drawing.Size(88, 19);
		optTableMode1.TabIndex = 1;
		optTableMode1.Text = "Table Mode";
		optTableMode1.UseVisualStyleBackColor = true;
		optTableMode1.CheckedChanged += new System.EventHandler(optTableMode1_CheckedChanged);

		optButtonMode1.AutoSize = true;
		optButtonMode1.Checked = true;
		optButtonMode1.Location = new System.Drawing.Point(15, 18);
		optButtonMode1.Margin = new System.Windows.Forms.Padding(2);
		optButtonMode1.Name = "optButtonMode1";
		optButtonMode1.Size = new System.Drawing.Size(93, 19);
		optButtonMode1.TabIndex = 0;
		optButtonMode1.TabStop = true;
		optButtonMode1.Text = "Button Mode";
		optButtonMode1.UseVisualStyleBackColor = true;
		optButtonMode1.CheckedChanged += new System.EventHandler(optButtonMode1_CheckedChanged);

		// 
		// cmdUpdateCh1
		// 
		cmdUpdateCh1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		cmdUpdateCh1.Location = new System.Drawing.Point(68, 240);
		cmdUpdateCh1.Margin = new System.Windows.Forms.Padding(2);
		cmdUpdateCh1.Name = "cmdUpdateCh1";
		cmdUpdateCh1.Size = new System.Drawing.Size(62, 24);
		cmdUpdateCh1.TabIndex = 78;
		cmdUpdateCh1.Text = "Update";
		cmdUpdateCh1.UseVisualStyleBackColor = true;
		cmdUpdateCh1.Click += new System.EventHandler(cmdUpdateCh1_Click);

		cmdRestoreCh1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		cmdRestoreCh1.Location = new System.Drawing.Point(4, 240);
		cmdRestoreCh1.Margin = new System.Windows.Forms.Padding(2);
		cmdRestoreCh1.Name = "cmdRestoreCh1";
		cmdRestoreCh1.Size = new System.Drawing.Size(62, 24);
		cmdRestoreCh1.TabIndex = 77;
		cmdRestoreCh1.Text = "Restore";
		cmdRestoreCh1.UseVisualStyleBackColor = true;
		cmdRestoreCh1.Click += new System.EventHandler(cmdRestoreCh1_Click);

		// 
		// MotorS2
		// 
		MotorS2.BackColor = System.Drawing.SystemColors.Control;
		MotorS2.Controls.Add((System.Windows.Forms.Control)GridMotorS2);
		MotorS2.Controls.Add((System.Windows.Forms.Control)label4);
		MotorS2.Controls.Add((System.Windows.Forms.Control)txtButtonMode2);
		MotorS2.Controls.Add((System.Windows.Forms.Control)lblButtonMode2);
		MotorS2.Controls.Add((System.Windows.Forms.Control)Grp_StepMotorCh2_TableMode);
		MotorS2.Controls.Add((System.Windows.Forms.Control)cmdUpdateCh2);
		MotorS2.Controls.Add((System.Windows.Forms.Control)cmdRestoreCh2);
		MotorS2.Controls.Add((System.Windows.Forms.Control)Grp_StepMotorCh2_ControlMode);
		MotorS2.Location = new System.Drawing.Point(4, 23);
		MotorS2.Margin = new System.Windows.Forms.Padding(2);
		MotorS2.Name = "MotorS2";
		MotorS2.Padding = new System.Windows.Forms.Padding(2);
		MotorS2.Size = new System.Drawing.Size(587, 303);
		MotorS2.TabIndex = 0;
		MotorS2.Text = "Step Motor Ch2";
		// 
		// GridMotorS2
		// 
		GridMotorS2.AllowUserToAddRows = false;
		GridMotorS2.AllowUserToResizeRows = false;
		GridMotorS2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
		GridMotorS2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
		gh.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		gh.BackColor = System.Drawing.SystemColors.Control;
		gh.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		gh.ForeColor = System.Drawing.SystemColors.WindowText;
		gh.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		gh.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		gh.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		GridMotorS2.ColumnHeadersDefaultCellStyle = gh;
		GridMotorS2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		gi.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		gi.BackColor = System.Drawing.SystemColors.Window;
		gi.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		gi.ForeColor = System.Drawing.Color.Black;
		gi.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		gi.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		gi.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
		GridMotorS2.DefaultCellStyle = gi;
		GridMotorS2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
		GridMotorS2.Location = new System.Drawing.Point(141, 0);
		GridMotorS2.Margin = new System.Windows.Forms.Padding(2);
		GridMotorS2.MultiSelect = false;
		GridMotorS2.Name = "GridMotorS2";
		gj.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		gj.BackColor = System.Drawing.SystemColors.Control;
		gj.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		gj.ForeColor = System.Drawing.SystemColors.WindowText;
		gj.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		gj.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		gj.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		GridMotorS2.RowHeadersDefaultCellStyle = gj;
		GridMotorS2.RowHeadersWidth = 120;
		GridMotorS2.RowTemplate.Height = 30;
		GridMotorS2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
		GridMotorS2.Size = new System.Drawing.Size(440, 300);
		GridMotorS2.TabIndex = 207;
		// 
		// label4
		// 
		label4.AutoSize = true;
		label4.Location = new System.Drawing.Point(58, 166);
		label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		label4.Name = "label4";
		label4.Size = new System.Drawing.Size(55, 14);
		label4.TabIndex = 88;
		label4.Text = "10us/step";
		// 
		// txtButtonMode2
		// 
		txtButtonMode2.Location = new System.Drawing.Point(9, 163);
		txtButtonMode2.Margin = new System.Windows.Forms.Padding(2);
		txtButtonMode2.MaxLength = 5;
		txtButtonMode2.Name = "txtButtonMode2";
		txtButtonMode2.Size = new System.Drawing.Size(49, 20);
		txtButtonMode2.TabIndex = 87;
		txtButtonMode2.Leave += new System.EventHandler(txtButtonMode2_Leave);

		// 
		// lblButtonMode2
		// 
		lblButtonMode2.AutoSize = true;
		lblButtonMode2.Location = new System.Drawing.Point(8, 149);
		lblButtonMode2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		lblButtonMode2.Name = "lblButtonMode2";
		lblButtonMode2.Size = new System.Drawing.Size(101, 14);
		lblButtonMode2.TabIndex = 86;
		lblButtonMode2.Text = "Button Mode Speed";
		// 
		// Grp_StepMotorCh2_TableMode
		// 
		Grp_StepMotorCh2_TableMode.Controls.Add((System.Windows.Forms.Control)optRepeat2);
		Grp_StepMotorCh2_TableMode.Controls.Add((System.Windows.Forms.Control)optSingle2);
		Grp_StepMotorCh2_TableMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		Grp_StepMotorCh2_TableMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		Grp_StepMotorCh2_TableMode.Location = new System.Drawing.Point(2, 77);
		Grp_StepMotorCh2_TableMode.Margin = new System.Windows.Forms.Padding(2);
		Grp_StepMotorCh2_TableMode.Name = "Grp_StepMotorCh2_TableMode";
		Grp_StepMotorCh2_TableMode.Padding = new System.Windows.Forms.Padding(2);
		Grp_StepMotorCh2_TableMode.Size = new System.Drawing.Size(135, 59);
		Grp_StepMotorCh2_TableMode.TabIndex = 83;
		Grp_StepMotorCh2_TableMode.TabStop = false;
		Grp_StepMotorCh2_TableMode.Text = "  Table Mode Repeat ";
		// 
		// optRepeat2
		// 
		optRepeat2.AutoSize = true;
		optRepeat2.Location = new System.Drawing.Point(15, 36);
		optRepeat2.Margin = new System.Windows.Forms.Padding(2);
		optRepeat2.Name = "optRepeat2";
		optRepeat2.Size = new System.Drawing.Size(65, 19);
		optRepeat2.TabIndex = 3;
		optRepeat2.Text = "Repeat";
		optRepeat2.UseVisualStyleBackColor = true;
		optRepeat2.CheckedChanged += new System.EventHandler(optRepeat2_CheckedChanged);

		optSingle2.AutoSize = true;
		optSingle2.Checked = true;
		optSingle2.Location = new System.Drawing.Point(15, 18);
		optSingle2.Margin = new System.Windows.Forms.Padding(2);
		optSingle2.Name = "optSingle2";
		optSingle2.Size = new System.Drawing.Size(60, 19);
		optSingle2.TabIndex = 2;
		optSingle2.TabStop = true;
		optSingle2.Text = "Single";
		optSingle2.UseVisualStyleBackColor = true;
		optSingle2.CheckedChanged += new System.EventHandler(optSingle2_CheckedChanged);

		// 
		// cmdUpdateCh2
		// 
		cmdUpdateCh2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		cmdUpdateCh2.Location = new System.Drawing.Point(68, 240);
		cmdUpdateCh2.Margin = new System.Windows.Forms.Padding(2);
		cmdUpdateCh2.Name = "cmdUpdateCh2";
		cmdUpdateCh2.Size = new System.Drawing.Size(62, 24);
		cmdUpdateCh2.TabIndex = 82;
		cmdUpdateCh2.Text = "Update";
		cmdUpdateCh2.UseVisualStyleBackColor = true;
		cmdUpdateCh2.Click += new System.EventHandler(cmdUpdateCh2_Click);

		cmdRestoreCh2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		cmdRestoreCh2.Location = new System.Drawing.Point(4, 240);
		cmdRestoreCh2.Margin = new System.Windows.Forms.Padding(2);
		cmdRestoreCh2.Name = "cmdRestoreCh2";
		cmdRestoreCh2.Size = new System.Drawing.Size(62, 24);
		cmdRestoreCh2.TabIndex = 81;
		cmdRestoreCh2.Text = "Restore";
		cmdRestoreCh2.UseVisualStyleBackColor = true;
		cmdRestoreCh2.Click += new System.EventHandler(cmdRestoreCh2_Click);

		// 
		// Grp_StepMotorCh2_ControlMode
		// 
		Grp_StepMotorCh2_ControlMode.Controls.Add((System.Windows.Forms.Control)optTableMode2);
		Grp_StepMotorCh2_ControlMode.Controls.Add((System.Windows.Forms.Control)optButtonMode2);
		Grp_StepMotorCh2_ControlMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		Grp_StepMotorCh2_ControlMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		Grp_StepMotorCh2_ControlMode.Location = new System.Drawing.Point(2, 8);
		Grp_StepMotorCh2_ControlMode.Margin = new System.Windows.Forms.Padding(2);
		Grp_StepMotorCh2_ControlMode.Name = "Grp_StepMotorCh2_ControlMode";
		Grp_StepMotorCh2_ControlMode.Padding = new System.Windows.Forms.Padding(2);
		Grp_StepMotorCh2_ControlMode.Size = new System.Drawing.Size(135, 59);
		Grp_StepMotorCh2_ControlMode.TabIndex = 80;
		Grp_StepMotorCh2_ControlMode.TabStop = false;
		Grp_StepMotorCh2_ControlMode.Text = " Control Mode ";
		// 
		// optTableMode2
		// 
		optTableMode2.AutoSize = true;
		optTableMode2.Location = new System.Drawing.Point(15, 36);
		optTableMode2.Margin = new System.Windows.Forms.Padding(2);
		optTableMode2.Name = "optTableMode2";
		optTableMode2.Size = new System.Drawing.Size(88, 19);
		optTableMode2.TabIndex = 1;
		optTableMode2.Text = "Table Mode";
		optTableMode2.UseVisualStyleBackColor = true;
		optTableMode2.CheckedChanged += new System.EventHandler(optTableMode2_CheckedChanged);

		optButtonMode2.AutoSize = true;
		optButtonMode2.Checked = true;
		optButtonMode2.Location = new System.Drawing.Point(15, 18);
		optButtonMode2.Margin = new System.Windows.Forms.Padding(2);
		optButtonMode2.Name = "optButtonMode2";
		optButtonMode2.Size = new System.Drawing.Size(93, 19);
		optButtonMode2.TabIndex = 0;
		optButtonMode2.TabStop = true;
		optButtonMode2.Text = "Button Mode";
		optButtonMode2.UseVisualStyleBackColor = true;
		optButtonMode2.CheckedChanged += new System.EventHandler(optButtonMode2_CheckedChanged);

		// 
		// MotorD1
		// 
		MotorD1.BackColor = System.Drawing.SystemColors.Control;
		MotorD1.Controls.Add((System.Windows.Forms.Control)GridMotorD1);
		MotorD1.Controls.Add((System.Windows.Forms.Control)label5);
		MotorD1.Controls.Add((System.Windows.Forms.Control)txtFrequency3);
		MotorD1.Controls.Add((System.Windows.Forms.Control)lblFrequency1);
		MotorD1.Controls.Add((System.Windows.Forms.Control)label9);
		MotorD1.Controls.Add((System.Windows.Forms.Control)txtButtonMode3);
		MotorD1.Controls.Add((System.Windows.Forms.Control)lblButtonMode3);
		MotorD1.Controls.Add((System.Windows.Forms.Control)Grp_DCMotorCh1_TableMode);
		MotorD1.Controls.Add((System.Windows.Forms.Control)Grp_DCMotorCh1_ControlMode);
		MotorD1.Controls.Add((System.Windows.Forms.Control)cmdUpdateCh3);
		MotorD1.Controls.Add((System.Windows.Forms.Control)cmdRestoreCh3);
		MotorD1.Location = new System.Drawing.Point(4, 23);
		MotorD1.Margin = new System.Windows.Forms.Padding(2);
		MotorD1.Name = "MotorD1";
		MotorD1.Padding = new System.Windows.Forms.Padding(2);
		MotorD1.Size = new System.Drawing.Size(587, 303);
		MotorD1.TabIndex = 1;
		MotorD1.Text = "DC Motor Ch1";
		// 
		// GridMotorD1
		// 
		GridMotorD1.AllowUserToAddRows = false;
		GridMotorD1.AllowUserToResizeRows = false;
		GridMotorD1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
		GridMotorD1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
		gk.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		gk.BackColor = System.Drawing.SystemColors.Control;
		gk.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		gk.ForeColor = System.Drawing.SystemColors.WindowText;
		gk.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		gk.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		gk.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		GridMotorD1.ColumnHeadersDefaultCellStyle = gk;
		GridMotorD1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		gl.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		gl.BackColor = System.Drawing.SystemColors.Window;
		gl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		gl.ForeColor = System.Drawing.Color.Black;
		gl.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		gl.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		gl.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
		GridMotorD1.DefaultCellStyle = gl;
		GridMotorD1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
		GridMotorD1.Location = new System.Drawing.Point(141, 0);
		GridMotorD1.Margin = new System.Windows.Forms.Padding(2);
		GridMotorD1.MultiSelect = false;
		GridMotorD1.Name = "GridMotorD1";
		gm.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		gm.BackColor = System.Drawing.SystemColors.Control;
		gm.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		gm.ForeColor = System.Drawing.SystemColors.WindowText;
		gm.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		gm.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		gm.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		GridMotorD1.RowHeadersDefaultCellStyle = gm;
		GridMotorD1.RowHeadersWidth = 120;
		GridMotorD1.RowTemplate.Height = 30;
		GridMotorD1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
		GridMotorD1.Size = new System.Drawing.Size(440, 300);
		GridMotorD1.TabIndex = 207;
		// 
		// label5
		// 
		label5.AutoSize = true;
		label5.Location = new System.Drawing.Point(58, 210);
		label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		label5.Name = "label5";
		label5.Size = new System.Drawing.Size(57, 14);
		label5.TabIndex = 92;
		label5.Text = "1~200KHz";
		// 
		// txtFrequency3
		// 
		txtFrequency3.Location = new System.Drawing.Point(9, 208);
		txtFrequency3.Margin = new System.Windows.Forms.Padding(2);
		txtFrequency3.MaxLength = 3;
		txtFrequency3.Name = "txtFrequency3";
		txtFrequency3.Size = new System.Drawing.Size(49, 20);
		txtFrequency3.TabIndex = 91;
		txtFrequency3.Leave += new System.EventHandler(txtFrequency3_Leave);

		// 
		// lblFrequency1
		// 
		lblFrequency1.AutoSize = true;
		lblFrequency1.Location = new System.Drawing.Point(8, 194);
		lblFrequency1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		lblFrequency1.Name = "lblFrequency1";
		lblFrequency1.Size = new System.Drawing.Size(103, 14);
		lblFrequency1.TabIndex = 90;
		lblFrequency1.Text = "Ch1 Ch2 Frequency";
		// 
		// label9
		// 
		label9.AutoSize = true;
		label9.Location = new System.Drawing.Point(58, 166);
		label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		label9.Name = "label9";
		label9.Size = new System.Drawing.Size(47, 14);
		label9.TabIndex = 89;
		label9.Text = "20~80%";
		// 
		// txtButtonMode3
		// 
		txtButtonMode3.Location = new System.Drawing.Point(9, 163);
		txtButtonMode3.Margin = new System.Windows.Forms.Padding(2);
		txtButtonMode3.MaxLength = 2;
		txtButtonMode3.Name = "txtButtonMode3";
		txtButtonMode3.Size = new System.Drawing.Size(49, 20);
		txtButtonMode3.TabIndex = 88;
		txtButtonMode3.Leave += new System.EventHandler(txtButtonMode3_Leave);

		// 
		// lblButtonMode3
		// 
		lblButtonMode3.AutoSize = true;
		lblButtonMode3.Location = new System.Drawing.Point(8, 149);
		lblButtonMode3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		lblButtonMode3.Name = "lblButtonMode3";
		lblButtonMode3.Size = new System.Drawing.Size(121, 14);
		lblButtonMode3.TabIndex = 87;
		lblButtonMode3.Text = "Button Mode Plus Wave";
		// 
		// Grp_DCMotorCh1_TableMode
		// 
		Grp_DCMotorCh1_TableMode.Controls.Add((System.Windows.Forms.Control)optRepeat3);
		Grp_DCMotorCh1_TableMode.Controls.Add((System.Windows.Forms.Control)optSingle3);
		Grp_DCMotorCh1_TableMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		Grp_DCMotorCh1_TableMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		Grp_DCMotorCh1_TableMode.Location = new System.Drawing.Point(2, 77);
		Grp_DCMotorCh1_TableMode.Margin = new System.Windows.Forms.Padding(2);
		Grp_DCMotorCh1_TableMode.Name = "Grp_DCMotorCh1_TableMode";
		Grp_DCMotorCh1_TableMode.Padding = new System.Windows.Forms.Padding(2);
		Grp_DCMotorCh1_TableMode.Size = new System.Drawing.Size(135, 59);
		Grp_DCMotorCh1_TableMode.TabIndex = 86;
		Grp_DCMotorCh1_TableMode.TabStop = false;
		Grp_DCMotorCh1_TableMode.Text = "  Table Mode Repeat ";
		// 
		// optRepeat3
		// 
		optRepeat3.AutoSize = true;
		optRepeat3.Location = new System.Drawing.Point(15, 36);
		optRepeat3.Margin = new System.Windows.Forms.Padding(2);
		optRepeat3.Name = "optRepeat3";
		optRepeat3.Size = new System.Drawing.Size(65, 19);
		optRepeat3.TabIndex = 3;
		optRepeat3.Text = "Repeat";
		optRepeat3.UseVisualStyleBackColor = true;
		optRepeat3.CheckedChanged += new System.EventHandler(optRepeat3_CheckedChanged);

		optSingle3.AutoSize = true;
		optSingle3.Checked = true;
		optSingle3.Location = new System.Drawing.Point(15, 18);
		optSingle3.Margin = new System.Windows.Forms.Padding(2);
		optSingle3.Name = "optSingle3";
		optSingle3.Size = new System.Drawing.Size(60, 19);
		optSingle3.TabIndex = 2;
		optSingle3.TabStop = true;
		optSingle3.Text = "Single";
		optSingle3.UseVisualStyleBackColor = true;
		optSingle3.CheckedChanged += new System.EventHandler(optSingle3_CheckedChanged);

		// 
		// Grp_DCMotorCh1_ControlMode
		// 
		Grp_DCMotorCh1_ControlMode.Controls.Add((System.Windows.Forms.Control)optTableMode3);
		Grp_DCMotorCh1_ControlMode.Controls.Add((System.Windows.Forms.Control)optButtonMode3);
		Grp_DCMotorCh1_ControlMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		Grp_DCMotorCh1_ControlMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		Grp_DCMotorCh1_ControlMode.Location = new System.Drawing.Point(2, 8);
		Grp_DCMotorCh1_ControlMode.Margin = new System.Windows.Forms.Padding(2);
		Grp_DCMotorCh1_ControlMode.Name = "Grp_DCMotorCh1_ControlMode";
		Grp_DCMotorCh1_ControlMode.Padding = new System.Windows.Forms.Padding(2);
		Grp_DCMotorCh1_ControlMode.Size = new System.Drawing.Size(135, 59);
		Grp_DCMotorCh1_ControlMode.TabIndex = 85;
		Grp_DCMotorCh1_ControlMode.TabStop = false;
		Grp_DCMotorCh1_ControlMode.Text = " Control Mode ";
		// 
		// optTableMode3
		// 
		optTableMode3.AutoSize = true;
		optTableMode3.Location = new System.Drawing.Point(15, 36);
		optTableMode3.Margin = new System.Windows.Forms.Padding(2);
		optTableMode3.Name = "optTableMode3";
		optTableMode3.Size = new System.Drawing.Size(88, 19);
		optTableMode3.TabIndex = 1;
		optTableMode3.Text = "Table Mode";
		optTableMode3.UseVisualStyleBackColor = true;
		optTableMode3.CheckedChanged += new System.EventHandler(optTableMode3_CheckedChanged);

		optButtonMode3.AutoSize = true;
		optButtonMode3.Checked = true;
		optButtonMode3.Location = new System.Drawing.Point(15, 18);
		optButtonMode3.Margin = new System.Windows.Forms.Padding(2);
		optButtonMode3.Name = "optButtonMode3";
		optButtonMode3.Size = new System.Drawing.Size(93, 19);
		optButtonMode3.TabIndex = 0;
		optButtonMode3.TabStop = true;
		optButtonMode3.Text = "Button Mode";
		optButtonMode3.UseVisualStyleBackColor = true;
		optButtonMode3.CheckedChanged += new System.EventHandler(optButtonMode3_CheckedChanged);

		// 
		// cmdUpdateCh3
		// 
		cmdUpdateCh3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		cmdUpdateCh3.Location = new System.Drawing.Point(68, 240);
		cmdUpdateCh3.Margin = new System.Windows.Forms.Padding(2);
		cmdUpdateCh3.Name = "cmdUpdateCh3";
		cmdUpdateCh3.Size = new System.Drawing.Size(62, 24);
		cmdUpdateCh3.TabIndex = 84;
		cmdUpdateCh3.Text = "Update";
		cmdUpdateCh3.UseVisualStyleBackColor = true;
		cmdUpdateCh3.Click += new System.EventHandler(cmdUpdateCh3_Click);

		cmdRestoreCh3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		cmdRestoreCh3.Location = new System.Drawing.Point(4, 240);
		cmdRestoreCh3.Margin = new System.Windows.Forms.Padding(2);
		cmdRestoreCh3.Name = "cmdRestoreCh3";
		cmdRestoreCh3.Size = new System.Drawing.Size(62, 24);
		cmdRestoreCh3.TabIndex = 83;
		cmdRestoreCh3.Text = "Restore";
		cmdRestoreCh3.UseVisualStyleBackColor = true;
		cmdRestoreCh3.Click += new System.EventHandler(cmdRestoreCh3_Click);

		// 
		// MotorD2
		// 
		MotorD2.BackColor = System.Drawing.SystemColors.Control;
		MotorD2.Controls.Add((System.Windows.Forms.Control)GridMotorD2);
		MotorD2.Controls.Add((System.Windows.Forms.Control)label10);
		MotorD2.Controls.Add((System.Windows.Forms.Control)txtButtonMode4);
		MotorD2.Controls.Add((System.Windows.Forms.Control)lblButtonMode4);
		MotorD2.Controls.Add((System.Windows.Forms.Control)Grp_DCMotorCh2_TableMode);
		MotorD2.Controls.Add((System.Windows.Forms.Control)Grp_DCMotorCh2_ControlMode);
		MotorD2.Controls.Add((System.Windows.Forms.Control)cmdUpdateCh4);
		MotorD2.Controls.Add((System.Windows.Forms.Control)cmdRestoreCh4);
		MotorD2.Location = new System.Drawing.Point(4, 23);
		MotorD2.Margin = new System.Windows.Forms.Padding(2);
		MotorD2.Name = "MotorD2";
		MotorD2.Size = new System.Drawing.Size(587, 303);
		MotorD2.TabIndex = 3;
		MotorD2.Text = "DC Motor Ch2";
		// 
		// GridMotorD2
		// 
		GridMotorD2.AllowUserToAddRows = false;
		GridMotorD2.AllowUserToResizeRows = false;
		GridMotorD2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
		GridMotorD2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
		gn.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		gn.BackColor = System.Drawing.SystemColors.Control;
		gn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		gn.ForeColor = System.Drawing.SystemColors.WindowText;
		gn.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		gn.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		gn.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		GridMotorD2.ColumnHeadersDefaultCellStyle = gn;
		GridMotorD2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		go.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		go.BackColor = System.Drawing.SystemColors.Window;
		go.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		go.ForeColor = System.Drawing.Color.Black;
		go.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		go.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		go.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
		GridMotorD2.DefaultCellStyle = go;
		GridMotorD2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
		GridMotorD2.Location = new System.Drawing.Point(141, 0);
		GridMotorD2.Margin = new System.Windows.Forms.Padding(2);
		GridMotorD2.MultiSelect = false;
		GridMotorD2.Name = "GridMotorD2";
		gp.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		gp.BackColor = System.Drawing.SystemColors.Control;
		gp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		gp.ForeColor = System.Drawing.SystemColors.WindowText;
		gp.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		gp.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		gp.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		GridMotorD2.RowHeadersDefaultCellStyle = gp;
		GridMotorD2.RowHeadersWidth = 120;
		GridMotorD2.RowTemplate.Height = 30;
		GridMotorD2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
		GridMotorD2.Size = new System.Drawing.Size(440, 300);
		GridMotorD2.TabIndex = 208;
		// 
		// label10
		// 
		label10.AutoSize = true;
		label10.Location = new System.Drawing.Point(58, 166);
		label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		label10.Name = "label10";
		label10.Size = new System.Drawing.Size(47, 14);
		label10.TabIndex = 89;
		label10.Text = "20~80%";
	}
    
	private System.ComponentModel.IContainer components = null;

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private System.Windows.Forms.MenuStrip MenuStrip1;
	private System.Windows.Forms.ToolStripMenuItem MenuItemFile;
	private System.Windows.Forms.ToolStripMenuItem MenuItemSave;
	private System.Windows.Forms.ToolStripMenuItem MenuItemOpen;
	private System.Windows.Forms.ToolStripSeparator ToolStripMenuItem1;
	private System.Windows.Forms.ToolStripMenuItem MenuItemExit;
	private System.Windows.Forms.ToolStripMenuItem MenuItemTools;
	private System.Windows.Forms.ToolStripMenuItem MenuItem_Search;
	private System.Windows.Forms.ToolStripMenuItem MenuItem_SearchStop;
	private System.Windows.Forms.ToolStripMenuItem MenuItem_Refresh;
	private System.Windows.Forms.ToolStripMenuItem MenuItemLanguage;
	private System.Windows.Forms.ToolStripMenuItem MenuItemEng;
	private System.Windows.Forms.ToolStripMenuItem MenuItemCHS;
	private System.Windows.Forms.ToolStripMenuItem MenuItemCHT;
	private System.Windows.Forms.ToolStripMenuItem MenuItemOTH;
	private System.Windows.Forms.ToolStripMenuItem MenuItemHelp;
	private System.Windows.Forms.ToolStripMenuItem Help_ToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem versionInformationToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem MenuItemAbout;
	private System.Windows.Forms.ToolStrip ToolStrip1;
	private System.Windows.Forms.ToolStripButton Toolbar_NewIO;
	private System.Windows.Forms.ToolStripButton Toolbar_OpenIO;
	private System.Windows.Forms.ToolStripButton Toolbar_SaveIO;
	private System.Windows.Forms.ToolStripButton Toolbar_SaveAsIO;
	private System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
	private System.Windows.Forms.ToolStripButton Toolbar_Search;
	private System.Windows.Forms.ToolStripButton Toolbar_SearchStop;
	private System.Windows.Forms.ToolStripButton Toolbar_Refresh;
	private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
	private System.Windows.Forms.ToolStripButton Toolbar_Upload;
	private System.Windows.Forms.ToolStripButton Toolbar_Download;
	private System.Windows.Forms.ToolStripButton ToolBar_Simulation;
	private System.Windows.Forms.ToolStripButton Toolbar_LogicFlowChar;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
	private System.Windows.Forms.ToolStripButton Toolbar_RefreshData;
	private System.Windows.Forms.ToolStripButton Toolbar_Broadcast;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
	private System.Windows.Forms.ToolStripButton Toolbar_Contents;
	private System.Windows.Forms.ToolStripButton Toolbar_About;
	private System.Windows.Forms.ToolStripButton Test_Down_Up;
	private System.Windows.Forms.ToolStripButton Test_Down_Up_Stop;
	private System.Windows.Forms.SplitContainer splitContainer1;
	private System.Windows.Forms.TreeView treeView1;
	private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
	private System.Windows.Forms.ToolStripMenuItem ExpertMode;
	private System.Windows.Forms.ToolStripMenuItem AddFavorite;
	private System.Windows.Forms.ToolStripMenuItem DecFavorite;
	private System.Windows.Forms.ToolStripMenuItem EngineeringMode;
	private System.Windows.Forms.ToolStripMenuItem ReadMenoryMAP;
	private System.Windows.Forms.ToolStripMenuItem Separate_Model;
	private System.Windows.Forms.ToolStripMenuItem CopySetting;
	private System.Windows.Forms.ToolStripMenuItem ApplySetting;
	private System.Windows.Forms.ToolStripMenuItem DetectModule;
	private System.Windows.Forms.ToolStripMenuItem AutoConnect;
	private System.Windows.Forms.ToolStripMenuItem TestReadMenory;
	private System.Windows.Forms.ToolStripMenuItem SetDefault;
	private System.Windows.Forms.ToolStripMenuItem SWMode;
	private System.Windows.Forms.ToolStripMenuItem ModelRename;
	private System.Windows.Forms.ToolStripMenuItem ClearFirstLinkDate;
	private System.Windows.Forms.ImageList Image21;
	private System.Windows.Forms.TabControl tabValue;
	private System.Windows.Forms.TabPage M;
	private System.Windows.Forms.DataGridView GridM;
	private System.Windows.Forms.TabPage AM;
	private System.Windows.Forms.DataGridView GridAM;
	private System.Windows.Forms.TabPage FAM;
	private System.Windows.Forms.DataGridView GridFAM;
	private System.Windows.Forms.TabPage AI16;
	private System.Windows.Forms.DataGridView GridAI16;
	private System.Windows.Forms.TabPage AI32;
	private System.Windows.Forms.DataGridView GridAI32;
	private System.Windows.Forms.TabPage AI_Floating;
	private System.Windows.Forms.DataGridView GridAI_Floating;
	private System.Windows.Forms.TabPage AO16;
	private System.Windows.Forms.DataGridView GridAO16;
	private System.Windows.Forms.TabPage MDump;
	private System.Windows.Forms.DataGridView GridMDump;
	private System.Windows.Forms.TabPage Count;
	private System.Windows.Forms.DataGridView GridCount;
	private System.Windows.Forms.TabPage AI_SimulationValue;
	private System.Windows.Forms.DataGridView GridAI_SimValue;
	private System.Windows.Forms.DataGridViewTextBoxColumn In0;
	private System.Windows.Forms.DataGridViewTextBoxColumn In0_Unit;
	private System.Windows.Forms.DataGridViewTextBoxColumn In1;
	private System.Windows.Forms.DataGridViewTextBoxColumn In1_Unit;
	private System.Windows.Forms.DataGridViewTextBoxColumn In2;
	private System.Windows.Forms.DataGridViewTextBoxColumn In2_Unit;
	private System.Windows.Forms.DataGridViewTextBoxColumn In3;
	private System.Windows.Forms.DataGridViewTextBoxColumn In3_Unit;
	private System.Windows.Forms.DataGridViewTextBoxColumn In4;
	private System.Windows.Forms.DataGridViewTextBoxColumn In4_Unit;
	private System.Windows.Forms.DataGridViewTextBoxColumn In5;
	private System.Windows.Forms.DataGridViewTextBoxColumn In5_Unit;
	private System.Windows.Forms.DataGridViewTextBoxColumn In6;
	private System.Windows.Forms.DataGridViewTextBoxColumn In6_Unit;
	private System.Windows.Forms.DataGridViewTextBoxColumn In7;
	private System.Windows.Forms.DataGridViewTextBoxColumn In7_Unit;
	private System.Windows.Forms.TabControl tabMain;
	private System.Windows.Forms.TabPage tabPage1;
	private System.Windows.Forms.TabControl tabControl2;
	private System.Windows.Forms.TabPage MainMenu;
	private System.Windows.Forms.GroupBox grpMName;
	private System.Windows.Forms.TextBox Txt_Modbus_Timeout;
	private System.Windows.Forms.Label lblAlias;
	private System.Windows.Forms.Label lblms;
	private System.Windows.Forms.Label lblTimeout;
	private System.Windows.Forms.Label lblSN;
	private System.Windows.Forms.Label Lbl_SerialNumber;
	private System.Windows.Forms.TextBox Txt_DataBit;
	private System.Windows.Forms.Label lblDataBit;
	private System.Windows.Forms.Button cmdUp;
	private System.Windows.Forms.Button cmdDown;
	private System.Windows.Forms.TextBox Txt_ID_Dec;
	private System.Windows.Forms.Label lblCSEnable;
	private System.Windows.Forms.TextBox Txt_Comm_Safety_Flag;
	private System.Windows.Forms.TextBox Txt_Remark;
	private System.Windows.Forms.TextBox Txt_Password;
	private System.Windows.Forms.Button Btn_Modbus_Update;
	private System.Windows.Forms.Label lblFirmware;
	private System.Windows.Forms.TextBox Txt_Firmware;
	private System.Windows.Forms.ComboBox Cbo_Protocol;
	private System.Windows.Forms.Label lblProtocol;
	private System.Windows.Forms.ComboBox Cbo_StopBit;
	private System.Windows.Forms.Label lblStopBit;
	private System.Windows.Forms.ComboBox Cbo_Parity;
	private System.Windows.Forms.Label lblParity;
	private System.Windows.Forms.ComboBox Cbo_BaudRate;
	private System.Windows.Forms.Label lblDec;
	private System.Windows.Forms.Label lblPassword;
	private System.Windows.Forms.Label lblHex;
	private System.Windows.Forms.TextBox Txt_ID_Hex;
	private System.Windows.Forms.Label lblBaudRate;
	private System.Windows.Forms.Label lblStation;
	private System.Windows.Forms.TabPage Setting;
	private System.Windows.Forms.GroupBox grpTimeout;
	private System.Windows.Forms.Label lblMSec1;
	private System.Windows.Forms.TextBox Txt_ResponseTimeout;
	private System.Windows.Forms.GroupBox grpSettings;
	private System.Windows.Forms.RadioButton radSettings5;
	private System.Windows.Forms.RadioButton radSettings4;
	private System.Windows.Forms.RadioButton radSettings3;
	private System.Windows.Forms.RadioButton radSettings2;
	private System.Windows.Forms.RadioButton radSettings1;
	private System.Windows.Forms.RadioButton radSettings0;
	private System.Windows.Forms.GroupBox grpStationNo;
	private System.Windows.Forms.Label lblHex1;
	private System.Windows.Forms.Label lblHex0;
	private System.Windows.Forms.TextBox Txt_Station_To;
	private System.Windows.Forms.TextBox Txt_Station_From;
	private System.Windows.Forms.Label Label6;
	private System.Windows.Forms.Label Label7;
	private System.Windows.Forms.GroupBox grpModbus;
	private System.Windows.Forms.CheckBox chkModbus1;
	private System.Windows.Forms.CheckBox chkModbus0;
	private System.Windows.Forms.TabPage Bps;
	private System.Windows.Forms.GroupBox grpBaudRate;
	private System.Windows.Forms.CheckBox chkBaudRate12;
	private System.Windows.Forms.CheckBox chkBaudRate11;
	private System.Windows.Forms.CheckBox chkBaudRate10;
	private System.Windows.Forms.CheckBox chkBaudRate9;
	private System.Windows.Forms.CheckBox chkBaudRate8;
	private System.Windows.Forms.CheckBox chkBaudRate7;
	private System.Windows.Forms.CheckBox chkBaudRate6;
	private System.Windows.Forms.CheckBox chkBaudRate5;
	private System.Windows.Forms.CheckBox chkBaudRate4;
	private System.Windows.Forms.CheckBox chkBaudRate3;
	private System.Windows.Forms.CheckBox chkBaudRate2;
	private System.Windows.Forms.CheckBox chkBaudRate1;
	private System.Windows.Forms.CheckBox chkBaudRate0;
	private System.Windows.Forms.TabPage Ethernet_Setting;
	private System.Windows.Forms.GroupBox grpEthernet3;
	private System.Windows.Forms.TextBox Txt_Eth_ServerIP_To;
	private System.Windows.Forms.Label lblIP_To;
	private System.Windows.Forms.Label lblPortRx;
	private System.Windows.Forms.TextBox Txt_Eth_RemotePort;
	private System.Windows.Forms.Label lblMSec3;
	private System.Windows.Forms.Label lblTimeoutConnect;
	private System.Windows.Forms.TextBox Txt_Eth_ConnectTimeout;
	private System.Windows.Forms.Label lblPortTx;
	private System.Windows.Forms.TextBox Txt_Eth_LocalPort;
	private System.Windows.Forms.Label lblIP_From;
	private System.Windows.Forms.TextBox Txt_Eth_ServerIP;
	private System.Windows.Forms.GroupBox grpEthernet2;
	private System.Windows.Forms.Label lblHexE1;
	private System.Windows.Forms.Label lblHexE0;
	private System.Windows.Forms.TextBox Txt_Eth_Station_To;
	private System.Windows.Forms.TextBox Txt_Eth_Station_From;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label Label14;
	private System.Windows.Forms.GroupBox grpEthernet4;
	private System.Windows.Forms.Label lblMSec4;
	private System.Windows.Forms.TextBox Txt_Eth_ResponseTimeout;
	private System.Windows.Forms.GroupBox grpEthernet1;
	private System.Windows.Forms.CheckBox chkModbusE0;
	private System.Windows.Forms.TabControl tabSetting;
	private System.Windows.Forms.TabPage Modbus;
	private System.Windows.Forms.DataGridView GridMapping;
	private System.Windows.Forms.TabPage CFSDO;
	private System.Windows.Forms.Label label18;
	private System.Windows.Forms.DataGridView GridCFSDO;
	private System.Windows.Forms.Button Btn_CFSDO_Update;
	private System.Windows.Forms.Button Btn_CFSDO_Restore;
	private System.Windows.Forms.Label label705;
	private System.Windows.Forms.TextBox Txt_CFSDO_Timeout;
	private System.Windows.Forms.Label lblTimeoutCFS02;
	private System.Windows.Forms.TabPage CFSAO;
	private System.Windows.Forms.DataGridView GridCFSAO;
	private System.Windows.Forms.Label label711;
	private System.Windows.Forms.Label label752;
	private System.Windows.Forms.TextBox Txt_CFSAO_Timeout;
	private System.Windows.Forms.Label lblTimeoutCFS03;
	private System.Windows.Forms.Button btnU03;
	private System.Windows.Forms.Button btnR03;
	private System.Windows.Forms.TabPage POAO;
	private System.Windows.Forms.DataGridView GridPOAO;
	private System.Windows.Forms.Button btnU05;
	private System.Windows.Forms.Button btnR05;
	private System.Windows.Forms.TabPage AIOType;
	private System.Windows.Forms.DataGridView GridAIOType;
	private System.Windows.Forms.Button Btn_AIOType_Update;
	private System.Windows.Forms.Button Btn_AIOType_Restore;
	private System.Windows.Forms.TabPage Wifi;
	private System.Windows.Forms.DataGridView GridWifi;
	private System.Windows.Forms.Button btnD08;
	private System.Windows.Forms.Button btnU08;
	private System.Windows.Forms.Button btnR08;
	private System.Windows.Forms.TabPage Ethernet;
	private System.Windows.Forms.DataGridView GridEthernet;
	private System.Windows.Forms.Button Btn_Ethernet_Default;
	private System.Windows.Forms.Button Btn_Ethernet_Update;
	private System.Windows.Forms.Button Btn_Ethernet_Restore;
	private System.Windows.Forms.TabPage Alias;
	private System.Windows.Forms.DataGridView GridAlias;
	private System.Windows.Forms.Button Btn_Alias_Clear;
	private System.Windows.Forms.Button Btn_Alias_Default;
	private System.Windows.Forms.Button Btn_Alias_Restore;
	private System.Windows.Forms.Button Btn_Alias_Update;
	private System.Windows.Forms.TabPage IDCode;
	private System.Windows.Forms.DataGridView GridIDCode;
	private System.Windows.Forms.Button btnU17;
	private System.Windows.Forms.Button btnR17;
	private System.Windows.Forms.TabPage CFS3030;
	private System.Windows.Forms.Label lblPlayMode;
	private System.Windows.Forms.ComboBox cbo66_1;
	private System.Windows.Forms.Label lblSectionCFS;
	private System.Windows.Forms.TextBox txt66;
	private System.Windows.Forms.TextBox txt65;
	private System.Windows.Forms.Button btnU18;
	private System.Windows.Forms.Button btnR18;
	private System.Windows.Forms.Label Label8;
	private System.Windows.Forms.Label lblTimeoutCFS18;
	private System.Windows.Forms.TabPage POAuO;
	private System.Windows.Forms.Label lblPlayModePOAO;
	private System.Windows.Forms.ComboBox cbo67_1;
	private System.Windows.Forms.Label lblSectionPOAO;
	private System.Windows.Forms.TextBox txt67;
	private System.Windows.Forms.Button btnU19;
	private System.Windows.Forms.Button btnR19;
	private System.Windows.Forms.TabPage RF24G;
	private System.Windows.Forms.DataGridView GridRF24G;
	private System.Windows.Forms.Button Btn_RFSetings_Default;
	private System.Windows.Forms.Label lblRFRange5;
	private System.Windows.Forms.Label lblRFSyncTime;
	private System.Windows.Forms.TextBox txt307;
	private System.Windows.Forms.Label lblK;
	private System.Windows.Forms.ComboBox cbo234;
	private System.Windows.Forms.Label lblRFDataRate;
	private System.Windows.Forms.TextBox txtRFDataRate;
	private System.Windows.Forms.Label lblRFModel;
	private System.Windows.Forms.Button Btn_RFSetings_Update;
	private System.Windows.Forms.Button Btn_RFSetings_Restore;
	private System.Windows.Forms.TabPage RTCSet;
	private System.Windows.Forms.Button Btn_RTCSetings_Restore;
	private System.Windows.Forms.Button Btn_RTCSetings_Sync;
	private System.Windows.Forms.Button Btn_RTCSetings_Update;
	private System.Windows.Forms.DataGridView GridRTCSet;
	private System.Windows.Forms.TabPage Misc;
	private System.Windows.Forms.DataGridView GridMisc;
	private System.Windows.Forms.Button Btn_Misc_Update;
	private System.Windows.Forms.Button Btn_Misc_Read;
	private System.Windows.Forms.TabPage Astronomical;
	private System.Windows.Forms.DataGridView GridAstronomical;
	private System.Windows.Forms.Button Btn_Astronomical_Update;
	private System.Windows.Forms.Button Btn_Astronomical_Read;
	private System.Windows.Forms.TabPage Motor;
	private System.Windows.Forms.TabControl SSTabMain;
	private System.Windows.Forms.TabPage Motor_Select;
	private System.Windows.Forms.RadioButton radioButton3;
	private System.Windows.Forms.RadioButton radioButton2;
	private System.Windows.Forms.RadioButton radioButton1;
	private System.Windows.Forms.TabPage MotorS1;
	private System.Windows.Forms.DataGridView GridMotorS1;
	private System.Windows.Forms.Label Label3;
	private System.Windows.Forms.TextBox txtButtonMode1;
	private System.Windows.Forms.Label lblButtonMode1;
	private System.Windows.Forms.GroupBox Grp_StepMotorCh1_TableMode;
	private System.Windows.Forms.RadioButton optRepeat1;
	private System.Windows.Forms.RadioButton optSingle1;
	private System.Windows.Forms.GroupBox Grp_StepMotorCh1_ControlMode;
	private System.Windows.Forms.RadioButton optTableMode1;
	private System.Windows.Forms.RadioButton optButtonMode1;
	private System.Windows.Forms.Button cmdUpdateCh1;
	private System.Windows.Forms.Button cmdRestoreCh1;
	private System.Windows.Forms.TabPage MotorS2;
	private System.Windows.Forms.DataGridView GridMotorS2;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.TextBox txtButtonMode2;
	private System.Windows.Forms.Label lblButtonMode2;
	private System.Windows.Forms.GroupBox Grp_StepMotorCh2_TableMode;
	private System.Windows.Forms.RadioButton optRepeat2;
	private System.Windows.Forms.RadioButton optSingle2;
	private System.Windows.Forms.Button cmdUpdateCh2;
	private System.Windows.Forms.Button cmdRestoreCh2;
	private System.Windows.Forms.GroupBox Grp_StepMotorCh2_ControlMode;
	private System.Windows.Forms.RadioButton optTableMode2;
	private System.Windows.Forms.RadioButton optButtonMode2;
	private System.Windows.Forms.TabPage MotorD1;
	private System.Windows.Forms.DataGridView GridMotorD1;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.TextBox txtFrequency3;
	private System.Windows.Forms.Label lblFrequency1;
	private System.Windows.Forms.Label label9;
	private System.Windows.Forms.TextBox txtButtonMode3;
	private System.Windows.Forms.Label lblButtonMode3;
	private System.Windows.Forms.GroupBox Grp_DCMotorCh1_TableMode;
	private System.Windows.Forms.RadioButton optRepeat3;
	private System.Windows.Forms.RadioButton optSingle3;
	private System.Windows.Forms.GroupBox Grp_DCMotorCh1_ControlMode;
	private System.Windows.Forms.RadioButton optTableMode3;
	private System.Windows.Forms.RadioButton optButtonMode3;
	private System.Windows.Forms.Button cmdUpdateCh3;
	private System.Windows.Forms.Button cmdRestoreCh3;
	private System.Windows.Forms.TabPage MotorD2;
	private System.Windows.Forms.DataGridView GridMotorD2;
	private System.Windows.Forms.Label label10;
	private System.Windows.Forms.TextBox txtButtonMode4;
	private System.Windows.Forms.Label lblButtonMode4;
	private System.Windows.Forms.GroupBox Grp_DCMotorCh2_TableMode;
	private System.Windows.Forms.RadioButton optRepeat4;
	private System.Windows.Forms.RadioButton optSingle4;
	private System.Windows.Forms.GroupBox Grp_DCMotorCh2_ControlMode;
	private System.Windows.Forms.RadioButton optTableMode4;
	private System.Windows.Forms.RadioButton optButtonMode4;
	private System.Windows.Forms.Button cmdUpdateCh4;
	private System.Windows.Forms.Button cmdRestoreCh4;
	private System.Windows.Forms.TabPage MotorD3;
	private System.Windows.Forms.DataGridView GridMotorD3;
	private System.Windows.Forms.Label label11;
	private System.Windows.Forms.TextBox txtFrequency5;
	private System.Windows.Forms.Label lblFrequency2;
	private System.Windows.Forms.Label label12;
	private System.Windows.Forms.TextBox txtButtonMode5;
	private System.Windows.Forms.Label lblButtonMode5;
	private System.Windows.Forms.GroupBox Grp_DCMotorCh3_TableMode;
	private System.Windows.Forms.RadioButton optRepeat5;
	private System.Windows.Forms.RadioButton optSingle5;
	private System.Windows.Forms.GroupBox Grp_DCMotorCh3_ControlMode;
	private System.Windows.Forms.RadioButton optTableMode5;
	private System.Windows.Forms.RadioButton optButtonMode5;
	private System.Windows.Forms.Button cmdUpdateCh5;
	private System.Windows.Forms.Button cmdRestoreCh5;
	private System.Windows.Forms.TabPage MotorD4;
	private System.Windows.Forms.DataGridView GridMotorD4;
	private System.Windows.Forms.Label label13;
	private System.Windows.Forms.TextBox txtButtonMode6;
	private System.Windows.Forms.Label lblButtonMode6;
	private System.Windows.Forms.GroupBox Grp_DCMotorCh4_TableMode;
	private System.Windows.Forms.RadioButton optRepeat6;
	private System.Windows.Forms.RadioButton optSingle6;
	private System.Windows.Forms.GroupBox Grp_DCMotorCh4_ControlMode;
	private System.Windows.Forms.RadioButton optTableMode6;
	private System.Windows.Forms.RadioButton optButtonMode6;
	private System.Windows.Forms.Button cmdUpdateCh6;
	private System.Windows.Forms.Button cmdRestoreCh6;
	private System.Windows.Forms.TabPage TabIOProg;
	private System.Windows.Forms.SplitContainer splitContainer2;
	private System.Windows.Forms.DataGridView GridIOPRG;
	private System.Windows.Forms.DataGridView GridIOM;
	private System.Windows.Forms.TabPage TabTools;
	private System.Windows.Forms.Label lblBrunNum;
	private System.Windows.Forms.Label lblBrunID2;
	private System.Windows.Forms.Label lblBrunID1;
	private System.Windows.Forms.ContextMenuStrip ctMStripIOProg;
	private System.Windows.Forms.ToolStripMenuItem tSMItemIOCopy;
	private System.Windows.Forms.ToolStripMenuItem tSMItemIOPaste;
	private System.Windows.Forms.ToolStripMenuItem tSMItemIODelete;
	private System.Windows.Forms.ToolStripMenuItem tSMItemIOInsert;
	private System.Windows.Forms.ToolStripMenuItem tSMItemIOUp;
	private System.Windows.Forms.ToolStripMenuItem tSMItemIODown;
	private System.Windows.Forms.ToolStripMenuItem tSMItemIOClear;
	private System.Windows.Forms.ImageList Image16;
	private System.Windows.Forms.StatusStrip statusStrip1;
	private System.Windows.Forms.ToolStripStatusLabel tSSLabel1;
	private System.Windows.Forms.ToolStripStatusLabel tSSLabel2;
	private System.Windows.Forms.ToolStripStatusLabel tSSLabel3;
	private System.Windows.Forms.ToolStripStatusLabel tSSLabel7;
	private System.Windows.Forms.Timer timer1;
	private System.Windows.Forms.ImageList ImageBulb;
	private System.Windows.Forms.Timer timer2;
	private System.Windows.Forms.ImageList Image32;
	private System.Windows.Forms.ToolTip toolTip1;
	private System.Windows.Forms.ToolStripStatusLabel tSSLabel4;
	private System.Windows.Forms.ToolStripStatusLabel tSSLabel5;
	private System.Windows.Forms.ToolStripStatusLabel tSSLabel6;
}
}
