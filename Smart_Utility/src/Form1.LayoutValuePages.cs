/*
 * Styles the value grids and their tab pages, then lays out the main tabs and the serial Modbus
 * settings group.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Security.Principal;
using System.Threading;
using System.Runtime.InteropServices;
using System.Configuration;

namespace Smart_Utility
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets properties on existing control fields only, so they must be constructed before this
        /// runs.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.DataGridViewCellStyle GridM_Header = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridM_Column = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridM_Row = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridAM_Header = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridAM_Column = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridAM_Row = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridFAM_Header = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridFAM_Column = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridFAM_Row = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridAI16_Header = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridAI16_Column = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridAI16_Row = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridAI32_Header = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridAI32_Column = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridAI32_Row = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridAI_Floating_Header = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridAI_Floating_Column = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridAI_Floating_Row = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridAO16_Header = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridAO16_Column = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridAO16_Row = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridMDump_Header = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridMDump_Column = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridMDump_Row = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridCount_Header = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridCount_Column = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridCount_Row = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridAI_SimulationValue_Header = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridAI_SimulationValue_Column = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle GridAI_SimulationValue_Row = new System.Windows.Forms.DataGridViewCellStyle();

            // 
            // GridM
            // 
            this.GridM.AllowUserToResizeRows = false;
            this.GridM.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GridM.CausesValidation = false;
            GridM_Header.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridM_Header.BackColor = System.Drawing.Color.FromArgb(124, 120, 93);
            GridM_Header.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridM_Header.ForeColor = System.Drawing.SystemColors.WindowText;
            GridM_Header.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridM_Header.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridM_Header.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridM.ColumnHeadersDefaultCellStyle = GridM_Header;
            this.GridM.ColumnHeadersHeight = 36;
            this.GridM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            GridM_Column.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridM_Column.BackColor = System.Drawing.SystemColors.Window;
            GridM_Column.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridM_Column.ForeColor = System.Drawing.SystemColors.ControlText;
            GridM_Column.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridM_Column.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridM_Column.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridM.DefaultCellStyle = GridM_Column;
            this.GridM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridM.EnableHeadersVisualStyles = false;
            this.GridM.Location = new System.Drawing.Point(0, 0);
            this.GridM.Margin = new System.Windows.Forms.Padding(2);
            this.GridM.MultiSelect = false;
            this.GridM.Name = "GridM";
            GridM_Row.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            GridM_Row.BackColor = System.Drawing.Color.FromArgb(223, 220, 215);
            GridM_Row.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridM_Row.ForeColor = System.Drawing.SystemColors.WindowText;
            GridM_Row.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridM_Row.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridM_Row.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridM.RowHeadersDefaultCellStyle = GridM_Row;
            this.GridM.RowHeadersWidth = 380;
            this.GridM.RowTemplate.Height = 36;
            this.GridM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.GridM.Size = new System.Drawing.Size(898, 187);
            this.GridM.TabIndex = 203;
            this.GridM.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridM_CellValueChanged);

            // 
            // AM
            // 
            this.AM.BackColor = System.Drawing.SystemColors.Control;
            this.AM.Controls.Add(this.GridAM);
            this.AM.Location = new System.Drawing.Point(4, 34);
            this.AM.Margin = new System.Windows.Forms.Padding(2);
            this.AM.Name = "AM";
            this.AM.Size = new System.Drawing.Size(898, 187);
            this.AM.TabIndex = 1;
            this.AM.Text = "AM Word";
            // 
            // GridAM
            // 
            this.GridAM.AllowUserToAddRows = false;
            this.GridAM.AllowUserToResizeRows = false;
            this.GridAM.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GridAM.CausesValidation = false;
            GridAM_Header.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridAM_Header.BackColor = System.Drawing.Color.FromArgb(124, 120, 93);
            GridAM_Header.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridAM_Header.ForeColor = System.Drawing.SystemColors.WindowText;
            GridAM_Header.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridAM_Header.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridAM_Header.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridAM.ColumnHeadersDefaultCellStyle = GridAM_Header;
            this.GridAM.ColumnHeadersHeight = 36;
            this.GridAM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            GridAM_Column.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridAM_Column.BackColor = System.Drawing.SystemColors.Window;
            GridAM_Column.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridAM_Column.ForeColor = System.Drawing.SystemColors.ControlText;
            GridAM_Column.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridAM_Column.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridAM_Column.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridAM.DefaultCellStyle = GridAM_Column;
            this.GridAM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridAM.EnableHeadersVisualStyles = false;
            this.GridAM.Location = new System.Drawing.Point(0, 0);
            this.GridAM.Margin = new System.Windows.Forms.Padding(2);
            this.GridAM.MultiSelect = false;
            this.GridAM.Name = "GridAM";
            GridAM_Row.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            GridAM_Row.BackColor = System.Drawing.Color.FromArgb(223, 220, 215);
            GridAM_Row.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridAM_Row.ForeColor = System.Drawing.SystemColors.WindowText;
            GridAM_Row.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridAM_Row.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridAM_Row.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridAM.RowHeadersDefaultCellStyle = GridAM_Row;
            this.GridAM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.GridAM.Size = new System.Drawing.Size(898, 187);
            this.GridAM.TabIndex = 204;
            this.GridAM.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridAM_CellEndEdit);
            this.GridAM.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DownDgv_CellValueChanged);
            this.GridAM.CurrentCellDirtyStateChanged += new System.EventHandler(this.GridAM_CurrentCellDirtyStateChanged);
            this.GridAM.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DownDgv_DataError);
            // 
            // FAM
            // 
            this.FAM.BackColor = System.Drawing.SystemColors.Control;
            this.FAM.Controls.Add(this.GridFAM);
            this.FAM.Location = new System.Drawing.Point(4, 34);
            this.FAM.Margin = new System.Windows.Forms.Padding(2);
            this.FAM.Name = "FAM";
            this.FAM.Size = new System.Drawing.Size(898, 187);
            this.FAM.TabIndex = 7;
            this.FAM.Text = "FAM Floating";
            // 
            // GridFAM
            //
            this.GridFAM.AllowUserToAddRows = false;
            this.GridFAM.AllowUserToResizeRows = false;
            this.GridFAM.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GridFAM.CausesValidation = false;
            GridFAM_Header.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridFAM_Header.BackColor = System.Drawing.Color.FromArgb(124, 120, 93);
            GridFAM_Header.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridFAM_Header.ForeColor = System.Drawing.SystemColors.WindowText;
            GridFAM_Header.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridFAM_Header.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridFAM_Header.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridFAM.ColumnHeadersDefaultCellStyle = GridFAM_Header;
            this.GridFAM.ColumnHeadersHeight = 36;
            this.GridFAM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            GridFAM_Column.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridFAM_Column.BackColor = System.Drawing.SystemColors.Window;
            GridFAM_Column.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridFAM_Column.ForeColor = System.Drawing.SystemColors.ControlText;
            GridFAM_Column.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridFAM_Column.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridFAM_Column.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridFAM.DefaultCellStyle = GridFAM_Column;
            this.GridFAM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridFAM.EnableHeadersVisualStyles = false;
            this.GridFAM.Location = new System.Drawing.Point(0, 0);
            this.GridFAM.Margin = new System.Windows.Forms.Padding(2);
            this.GridFAM.MultiSelect = false;
            this.GridFAM.Name = "GridFAM";
            GridFAM_Row.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            GridFAM_Row.BackColor = System.Drawing.Color.FromArgb(223, 220, 215);
            GridFAM_Row.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridFAM_Row.ForeColor = System.Drawing.SystemColors.WindowText;
            GridFAM_Row.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridFAM_Row.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridFAM_Row.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridFAM.RowHeadersDefaultCellStyle = GridFAM_Row;
            this.GridFAM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.GridFAM.Size = new System.Drawing.Size(898, 187);
            this.GridFAM.TabIndex = 205;
            this.GridFAM.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridFAM_CellEndEdit);
            this.GridFAM.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DownDgv_CellValueChanged);
            this.GridFAM.CurrentCellDirtyStateChanged += new System.EventHandler(this.GridFAM_CurrentCellDirtyStateChanged);
            this.GridFAM.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DownDgv_DataError);
            // 
            // AI16
            // 
            this.AI16.BackColor = System.Drawing.SystemColors.Control;
            this.AI16.Controls.Add(this.GridAI16);
            this.AI16.Location = new System.Drawing.Point(4, 34);
            this.AI16.Margin = new System.Windows.Forms.Padding(2);
            this.AI16.Name = "AI16";
            this.AI16.Size = new System.Drawing.Size(898, 187);
            this.AI16.TabIndex = 2;
            this.AI16.Text = "AI 16 Bit";
            // 
            // GridAI16
            // 
            this.GridAI16.AllowUserToAddRows = false;
            this.GridAI16.AllowUserToResizeRows = false;
            this.GridAI16.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GridAI16.CausesValidation = false;
            GridAI16_Header.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridAI16_Header.BackColor = System.Drawing.Color.FromArgb(124, 120, 93);
            GridAI16_Header.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridAI16_Header.ForeColor = System.Drawing.SystemColors.WindowText;
            GridAI16_Header.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridAI16_Header.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridAI16_Header.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridAI16.ColumnHeadersDefaultCellStyle = GridAI16_Header;
            this.GridAI16.ColumnHeadersHeight = 36;
            this.GridAI16.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            GridAI16_Column.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridAI16_Column.BackColor = System.Drawing.SystemColors.Window;
            GridAI16_Column.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridAI16_Column.ForeColor = System.Drawing.SystemColors.ControlText;
            GridAI16_Column.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridAI16_Column.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridAI16_Column.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridAI16.DefaultCellStyle = GridAI16_Column;
            this.GridAI16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridAI16.EnableHeadersVisualStyles = false;
            this.GridAI16.Location = new System.Drawing.Point(0, 0);
            this.GridAI16.Margin = new System.Windows.Forms.Padding(2);
            this.GridAI16.MultiSelect = false;
            this.GridAI16.Name = "GridAI16";
            GridAI16_Row.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            GridAI16_Row.BackColor = System.Drawing.Color.FromArgb(223, 220, 215);
            GridAI16_Row.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridAI16_Row.ForeColor = System.Drawing.SystemColors.WindowText;
            GridAI16_Row.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridAI16_Row.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridAI16_Row.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridAI16.RowHeadersDefaultCellStyle = GridAI16_Row;
            this.GridAI16.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.GridAI16.Size = new System.Drawing.Size(898, 187);
            this.GridAI16.TabIndex = 204;
            this.GridAI16.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DownDgv_CellValueChanged);
            this.GridAI16.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DownDgv_DataError);
            // 
            // AI32
            // 
            this.AI32.BackColor = System.Drawing.SystemColors.Control;
            this.AI32.Controls.Add(this.GridAI32);
            this.AI32.Location = new System.Drawing.Point(4, 34);
            this.AI32.Margin = new System.Windows.Forms.Padding(2);
            this.AI32.Name = "AI32";
            this.AI32.Size = new System.Drawing.Size(898, 187);
            this.AI32.TabIndex = 3;
            this.AI32.Text = "AI 32 Bit";
            // 
            // GridAI32
            // 
            this.GridAI32.AllowUserToAddRows = false;
            this.GridAI32.AllowUserToResizeRows = false;
            this.GridAI32.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GridAI32.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            GridAI32_Header.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridAI32_Header.BackColor = System.Drawing.SystemColors.Control;
            GridAI32_Header.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridAI32_Header.ForeColor = System.Drawing.SystemColors.WindowText;
            GridAI32_Header.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridAI32_Header.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridAI32_Header.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridAI32.ColumnHeadersDefaultCellStyle = GridAI32_Header;
            this.GridAI32.ColumnHeadersHeight = 36;
            this.GridAI32.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            GridAI32_Column.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridAI32_Column.BackColor = System.Drawing.SystemColors.Window;
            GridAI32_Column.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridAI32_Column.ForeColor = System.Drawing.SystemColors.ControlText;
            GridAI32_Column.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridAI32_Column.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridAI32_Column.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridAI32.DefaultCellStyle = GridAI32_Column;
            this.GridAI32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridAI32.Location = new System.Drawing.Point(0, 0);
            this.GridAI32.Margin = new System.Windows.Forms.Padding(2);
            this.GridAI32.MultiSelect = false;
            this.GridAI32.Name = "GridAI32";
            GridAI32_Row.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            GridAI32_Row.BackColor = System.Drawing.Color.FromArgb(223, 220, 215);
            GridAI32_Row.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridAI32_Row.ForeColor = System.Drawing.SystemColors.WindowText;
            GridAI32_Row.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridAI32_Row.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridAI32_Row.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridAI32.RowHeadersDefaultCellStyle = GridAI32_Row;
            this.GridAI32.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.GridAI32.Size = new System.Drawing.Size(898, 187);
            this.GridAI32.TabIndex = 204;
            this.GridAI32.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DownDgv_CellValueChanged);
            // 
            // AI_Floating
            //
            this.AI_Floating.Controls.Add(this.GridAI_Floating);
            this.AI_Floating.Location = new System.Drawing.Point(4, 34);
            this.AI_Floating.Name = "AI_Floating";
            this.AI_Floating.Size = new System.Drawing.Size(898, 187);
            this.AI_Floating.TabIndex = 9;
            this.AI_Floating.Text = "AI_Floating";
            this.AI_Floating.UseVisualStyleBackColor = true;
            //
            // GridAI_Floating
            //
            this.GridAI_Floating.AllowUserToAddRows = false;
            this.GridAI_Floating.AllowUserToResizeRows = false;
            this.GridAI_Floating.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GridAI_Floating.CausesValidation = false;
            GridAI_Floating_Header.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridAI_Floating_Header.BackColor = System.Drawing.Color.FromArgb(124, 120, 93);
            GridAI_Floating_Header.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridAI_Floating_Header.ForeColor = System.Drawing.SystemColors.WindowText;
            GridAI_Floating_Header.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridAI_Floating_Header.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridAI_Floating_Header.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridAI_Floating.ColumnHeadersDefaultCellStyle = GridAI_Floating_Header;
            this.GridAI_Floating.ColumnHeadersHeight = 36;
            this.GridAI_Floating.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            GridAI_Floating_Column.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridAI_Floating_Column.BackColor = System.Drawing.SystemColors.Window;
            GridAI_Floating_Column.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridAI_Floating_Column.ForeColor = System.Drawing.SystemColors.ControlText;
            GridAI_Floating_Column.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridAI_Floating_Column.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridAI_Floating_Column.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridAI_Floating.DefaultCellStyle = GridAI_Floating_Column;
            this.GridAI_Floating.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridAI_Floating.EnableHeadersVisualStyles = false;
            this.GridAI_Floating.Location = new System.Drawing.Point(0, 0);
            this.GridAI_Floating.Margin = new System.Windows.Forms.Padding(2);
            this.GridAI_Floating.MultiSelect = false;
            this.GridAI_Floating.Name = "GridAI_Floating";
            GridAI_Floating_Row.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            GridAI_Floating_Row.BackColor = System.Drawing.Color.FromArgb(223, 220, 215);
            GridAI_Floating_Row.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridAI_Floating_Row.ForeColor = System.Drawing.SystemColors.WindowText;
            GridAI_Floating_Row.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridAI_Floating_Row.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridAI_Floating_Row.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridAI_Floating.RowHeadersDefaultCellStyle = GridAI_Floating_Row;
            this.GridAI_Floating.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.GridAI_Floating.Size = new System.Drawing.Size(898, 187);
            this.GridAI_Floating.TabIndex = 207;
            // 
            // AO16
            // 
            this.AO16.BackColor = System.Drawing.SystemColors.Control;
            this.AO16.Controls.Add(this.GridAO16);
            this.AO16.Location = new System.Drawing.Point(4, 34);
            this.AO16.Margin = new System.Windows.Forms.Padding(2);
            this.AO16.Name = "AO16";
            this.AO16.Size = new System.Drawing.Size(898, 187);
            this.AO16.TabIndex = 5;
            this.AO16.Text = "AO 16 Bit";
            // 
            // GridAO16
            // 
            this.GridAO16.AllowUserToAddRows = false;
            this.GridAO16.AllowUserToResizeRows = false;
            this.GridAO16.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GridAO16.CausesValidation = false;
            this.GridAO16.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            GridAO16_Header.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridAO16_Header.BackColor = System.Drawing.Color.FromArgb(124, 120, 93);
            GridAO16_Header.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridAO16_Header.ForeColor = System.Drawing.SystemColors.WindowText;
            GridAO16_Header.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridAO16_Header.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridAO16_Header.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridAO16.ColumnHeadersDefaultCellStyle = GridAO16_Header;
            this.GridAO16.ColumnHeadersHeight = 36;
            this.GridAO16.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            GridAO16_Column.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridAO16_Column.BackColor = System.Drawing.SystemColors.Window;
            GridAO16_Column.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridAO16_Column.ForeColor = System.Drawing.SystemColors.ControlText;
            GridAO16_Column.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridAO16_Column.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridAO16_Column.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridAO16.DefaultCellStyle = GridAO16_Column;
            this.GridAO16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridAO16.EnableHeadersVisualStyles = false;
            this.GridAO16.Location = new System.Drawing.Point(0, 0);
            this.GridAO16.Margin = new System.Windows.Forms.Padding(2);
            this.GridAO16.MultiSelect = false;
            this.GridAO16.Name = "GridAO16";
            GridAO16_Row.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            GridAO16_Row.BackColor = System.Drawing.Color.FromArgb(223, 220, 215);
            GridAO16_Row.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridAO16_Row.ForeColor = System.Drawing.SystemColors.WindowText;
            GridAO16_Row.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridAO16_Row.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridAO16_Row.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridAO16.RowHeadersDefaultCellStyle = GridAO16_Row;
            this.GridAO16.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.GridAO16.Size = new System.Drawing.Size(898, 187);
            this.GridAO16.TabIndex = 204;
            this.GridAO16.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridAO16_CellEndEdit);
            this.GridAO16.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DownDgv_CellValueChanged);
            this.GridAO16.CurrentCellDirtyStateChanged += new System.EventHandler(this.GridAO16_CurrentCellDirtyStateChanged);
            this.GridAO16.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DownDgv_DataError);
            // 
            // MDump
            // 
            this.MDump.Controls.Add(this.GridMDump);
            this.MDump.Location = new System.Drawing.Point(4, 34);
            this.MDump.Margin = new System.Windows.Forms.Padding(2);
            this.MDump.Name = "MDump";
            this.MDump.Size = new System.Drawing.Size(898, 187);
            this.MDump.TabIndex = 6;
            this.MDump.Text = "MDump";
            this.MDump.UseVisualStyleBackColor = true;
            // 
            // GridMDump
            // 
            this.GridMDump.AllowUserToAddRows = false;
            this.GridMDump.AllowUserToResizeRows = false;
            this.GridMDump.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GridMDump.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            GridMDump_Header.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridMDump_Header.BackColor = System.Drawing.SystemColors.Control;
            GridMDump_Header.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridMDump_Header.ForeColor = System.Drawing.SystemColors.WindowText;
            GridMDump_Header.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridMDump_Header.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridMDump_Header.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridMDump.ColumnHeadersDefaultCellStyle = GridMDump_Header;
            this.GridMDump.ColumnHeadersHeight = 36;
            this.GridMDump.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            GridMDump_Column.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridMDump_Column.BackColor = System.Drawing.SystemColors.Window;
            GridMDump_Column.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridMDump_Column.ForeColor = System.Drawing.SystemColors.ControlText;
            GridMDump_Column.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridMDump_Column.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridMDump_Column.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridMDump.DefaultCellStyle = GridMDump_Column;
            this.GridMDump.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridMDump.Location = new System.Drawing.Point(0, 0);
            this.GridMDump.Margin = new System.Windows.Forms.Padding(2);
            this.GridMDump.MultiSelect = false;
            this.GridMDump.Name = "GridMDump";
            GridMDump_Row.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            GridMDump_Row.BackColor = System.Drawing.Color.FromArgb(223, 220, 215);
            GridMDump_Row.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridMDump_Row.ForeColor = System.Drawing.SystemColors.WindowText;
            GridMDump_Row.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridMDump_Row.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridMDump_Row.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridMDump.RowHeadersDefaultCellStyle = GridMDump_Row;
            this.GridMDump.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.GridMDump.Size = new System.Drawing.Size(898, 187);
            this.GridMDump.TabIndex = 205;
            // 
            // Count
            //
            this.Count.Controls.Add(this.GridCount);
            this.Count.Location = new System.Drawing.Point(4, 34);
            this.Count.Name = "Count";
            this.Count.Size = new System.Drawing.Size(898, 187);
            this.Count.TabIndex = 8;
            this.Count.Text = "Count";
            this.Count.UseVisualStyleBackColor = true;
            //
            // GridCount
            //
            this.GridCount.AllowUserToAddRows = false;
            this.GridCount.AllowUserToResizeRows = false;
            this.GridCount.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GridCount.CausesValidation = false;
            GridCount_Header.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridCount_Header.BackColor = System.Drawing.Color.FromArgb(124, 120, 93);
            GridCount_Header.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridCount_Header.ForeColor = System.Drawing.SystemColors.WindowText;
            GridCount_Header.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridCount_Header.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridCount_Header.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridCount.ColumnHeadersDefaultCellStyle = GridCount_Header;
            this.GridCount.ColumnHeadersHeight = 36;
            this.GridCount.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            GridCount_Column.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridCount_Column.BackColor = System.Drawing.SystemColors.Window;
            GridCount_Column.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridCount_Column.ForeColor = System.Drawing.SystemColors.ControlText;
            GridCount_Column.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridCount_Column.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridCount_Column.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridCount.DefaultCellStyle = GridCount_Column;
            this.GridCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridCount.EnableHeadersVisualStyles = false;
            this.GridCount.Location = new System.Drawing.Point(0, 0);
            this.GridCount.Margin = new System.Windows.Forms.Padding(2);
            this.GridCount.MultiSelect = false;
            this.GridCount.Name = "GridCount";
            GridCount_Row.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            GridCount_Row.BackColor = System.Drawing.Color.FromArgb(223, 220, 215);
            GridCount_Row.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridCount_Row.ForeColor = System.Drawing.SystemColors.WindowText;
            GridCount_Row.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridCount_Row.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridCount_Row.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridCount.RowHeadersDefaultCellStyle = GridCount_Row;
            this.GridCount.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.GridCount.Size = new System.Drawing.Size(898, 187);
            this.GridCount.TabIndex = 206;
            this.GridCount.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DownDgv_CellValueChanged);
            this.GridCount.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DownDgv_DataError);
            // 
            // AI_SimulationValue
            //
            this.AI_SimulationValue.Controls.Add(this.GridAI_SimValue);
            this.AI_SimulationValue.Location = new System.Drawing.Point(4, 34);
            this.AI_SimulationValue.Name = "AI_SimulationValue";
            this.AI_SimulationValue.Size = new System.Drawing.Size(898, 187);
            this.AI_SimulationValue.TabIndex = 10;
            this.AI_SimulationValue.Text = "AI_Simulation(Float)";
            this.AI_SimulationValue.UseVisualStyleBackColor = true;
            //
            // GridAI_SimValue
            //
            this.GridAI_SimValue.AllowUserToAddRows = false;
            this.GridAI_SimValue.AllowUserToResizeRows = false;
            this.GridAI_SimValue.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GridAI_SimValue.CausesValidation = false;
            GridAI_SimulationValue_Header.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridAI_SimulationValue_Header.BackColor = System.Drawing.Color.FromArgb(124, 120, 93);
            GridAI_SimulationValue_Header.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridAI_SimulationValue_Header.ForeColor = System.Drawing.SystemColors.WindowText;
            GridAI_SimulationValue_Header.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridAI_SimulationValue_Header.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridAI_SimulationValue_Header.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridAI_SimValue.ColumnHeadersDefaultCellStyle = GridAI_SimulationValue_Header;
            this.GridAI_SimValue.ColumnHeadersHeight = 36;
            this.GridAI_SimValue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.GridAI_SimValue.Columns.AddRange(this.In0, this.In0_Unit, this.In1, this.In1_Unit, this.In2, this.In2_Unit, this.In3, this.In3_Unit, this.In4, this.In4_Unit, this.In5, this.In5_Unit, this.In6, this.In6_Unit, this.In7, this.In7_Unit);
            GridAI_SimulationValue_Column.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridAI_SimulationValue_Column.BackColor = System.Drawing.SystemColors.Window;
            GridAI_SimulationValue_Column.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridAI_SimulationValue_Column.ForeColor = System.Drawing.SystemColors.ControlText;
            GridAI_SimulationValue_Column.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridAI_SimulationValue_Column.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridAI_SimulationValue_Column.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridAI_SimValue.DefaultCellStyle = GridAI_SimulationValue_Column;
            this.GridAI_SimValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridAI_SimValue.EnableHeadersVisualStyles = false;
            this.GridAI_SimValue.Location = new System.Drawing.Point(0, 0);
            this.GridAI_SimValue.Margin = new System.Windows.Forms.Padding(2);
            this.GridAI_SimValue.MultiSelect = false;
            this.GridAI_SimValue.Name = "GridAI_SimValue";
            GridAI_SimulationValue_Row.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            GridAI_SimulationValue_Row.BackColor = System.Drawing.Color.FromArgb(223, 220, 215);
            GridAI_SimulationValue_Row.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            GridAI_SimulationValue_Row.ForeColor = System.Drawing.SystemColors.WindowText;
            GridAI_SimulationValue_Row.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            GridAI_SimulationValue_Row.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            GridAI_SimulationValue_Row.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridAI_SimValue.RowHeadersDefaultCellStyle = GridAI_SimulationValue_Row;
            this.GridAI_SimValue.RowHeadersWidth = 300;
            this.GridAI_SimValue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.GridAI_SimValue.Size = new System.Drawing.Size(898, 187);
            this.GridAI_SimValue.TabIndex = 206;
            this.GridAI_SimValue.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridAI_SimValue_CellEndEdit);
            // 
            // In0
            // 
            this.In0.FillWeight = 120F;
            this.In0.HeaderText = "In+0";
            this.In0.Name = "In0";
            // 
            // In0_Unit
            // 
            this.In0_Unit.FillWeight = 80F;
            this.In0_Unit.HeaderText = "";
            this.In0_Unit.Name = "In0_Unit";
            // 
            // In1
            // 
            this.In1.FillWeight = 120F;
            this.In1.HeaderText = "In+1";
            this.In1.Name = "In1";
            // 
            // In1_Unit
            // 
            this.In1_Unit.FillWeight = 80F;
            this.In1_Unit.HeaderText = "";
            this.In1_Unit.Name = "In1_Unit";
            // 
            // In2
            // 
            this.In2.FillWeight = 120F;
            this.In2.HeaderText = "In+2";
            this.In2.Name = "In2";
            // 
            // In2_Unit
            // 
            this.In2_Unit.FillWeight = 80F;
            this.In2_Unit.HeaderText = "";
            this.In2_Unit.Name = "In2_Unit";
            // 
            // In3
            // 
            this.In3.FillWeight = 120F;
            this.In3.HeaderText = "In+3";
            this.In3.Name = "In3";
            // 
            // In3_Unit
            // 
            this.In3_Unit.FillWeight = 80F;
            this.In3_Unit.HeaderText = "";
            this.In3_Unit.Name = "In3_Unit";
            // 
            // In4
            // 
            this.In4.FillWeight = 120F;
            this.In4.HeaderText = "In+4";
            this.In4.Name = "In4";
            // 
            // In4_Unit
            // 
            this.In4_Unit.FillWeight = 80F;
            this.In4_Unit.HeaderText = "";
            this.In4_Unit.Name = "In4_Unit";
            // 
            // In5
            // 
            this.In5.FillWeight = 120F;
            this.In5.HeaderText = "In+5";
            this.In5.Name = "In5";
            // 
            // In5_Unit
            // 
            this.In5_Unit.FillWeight = 80F;
            this.In5_Unit.HeaderText = "";
            this.In5_Unit.Name = "In5_Unit";
            // 
            // In6
            // 
            this.In6.FillWeight = 120F;
            this.In6.HeaderText = "In+6";
            this.In6.Name = "In6";
            // 
            // In6_Unit
            // 
            this.In6_Unit.FillWeight = 80F;
            this.In6_Unit.HeaderText = "";
            this.In6_Unit.Name = "In6_Unit";
            // 
            // In7
            // 
            this.In7.FillWeight = 120F;
            this.In7.HeaderText = "In+7";
            this.In7.Name = "In7";
            // 
            // In7_Unit
            // 
            this.In7_Unit.FillWeight = 80F;
            this.In7_Unit.HeaderText = "";
            this.In7_Unit.Name = "In7_Unit";
            // 
            // tabMain
            // 
            this.tabMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabMain.Controls.Add(this.tabPage1);
            this.tabMain.Controls.Add(this.TabIOProg);
            this.tabMain.Controls.Add(this.TabTools);
            this.tabMain.Location = new System.Drawing.Point(2, 2);
            this.tabMain.Margin = new System.Windows.Forms.Padding(2);
            this.tabMain.Multiline = true;
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(918, 389);
            this.tabMain.TabIndex = 4;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tabControl2);
            this.tabPage1.Controls.Add(this.tabSetting);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage1.Size = new System.Drawing.Size(910, 363);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "I/O 相關資訊";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabControl2.Controls.Add(this.MainMenu);
            this.tabControl2.Controls.Add(this.Setting);
            this.tabControl2.Controls.Add(this.Bps);
            this.tabControl2.Controls.Add(this.Ethernet_Setting);
            this.tabControl2.Font = new System.Drawing.Font("Arial", 9F);
            this.tabControl2.Location = new System.Drawing.Point(2, 2);
            this.tabControl2.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl2.Multiline = true;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(286, 360);
            this.tabControl2.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl2.TabIndex = 34;
            // 
            // MainMenu
            // 
            this.MainMenu.Controls.Add(this.grpMName);
            this.MainMenu.Location = new System.Drawing.Point(44, 4);
            this.MainMenu.Margin = new System.Windows.Forms.Padding(2);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Padding = new System.Windows.Forms.Padding(2);
            this.MainMenu.Size = new System.Drawing.Size(238, 352);
            this.MainMenu.TabIndex = 0;
            this.MainMenu.Text = "Main Menu";
            this.MainMenu.UseVisualStyleBackColor = true;
            // 
            // grpMName
            // 
            this.grpMName.Controls.Add(this.Txt_Modbus_Timeout);
            this.grpMName.Controls.Add(this.lblAlias);
            this.grpMName.Controls.Add(this.lblms);
            this.grpMName.Controls.Add(this.lblTimeout);
            this.grpMName.Controls.Add(this.lblSN);
            this.grpMName.Controls.Add(this.Lbl_SerialNumber);
            this.grpMName.Controls.Add(this.Txt_DataBit);
            this.grpMName.Controls.Add(this.lblDataBit);
            this.grpMName.Controls.Add(this.cmdUp);
            this.grpMName.Controls.Add(this.cmdDown);
            this.grpMName.Controls.Add(this.Txt_ID_Dec);
            this.grpMName.Controls.Add(this.lblCSEnable);
            this.grpMName.Controls.Add(this.Txt_Comm_Safety_Flag);
            this.grpMName.Controls.Add(this.Txt_Remark);
            this.grpMName.Controls.Add(this.Txt_Password);
            this.grpMName.Controls.Add(this.Btn_Modbus_Update);
            this.grpMName.Controls.Add(this.lblFirmware);
            this.grpMName.Controls.Add(this.Txt_Firmware);
            this.grpMName.Controls.Add(this.Cbo_Protocol);
            this.grpMName.Controls.Add(this.lblProtocol);
            this.grpMName.Controls.Add(this.Cbo_StopBit);
            this.grpMName.Controls.Add(this.lblStopBit);
            this.grpMName.Controls.Add(this.Cbo_Parity);
            this.grpMName.Controls.Add(this.lblParity);
            this.grpMName.Controls.Add(this.Cbo_BaudRate);
            this.grpMName.Controls.Add(this.lblDec);
            this.grpMName.Controls.Add(this.lblPassword);
            this.grpMName.Controls.Add(this.lblHex);
            this.grpMName.Controls.Add(this.Txt_ID_Hex);
            this.grpMName.Controls.Add(this.lblBaudRate);
            this.grpMName.Controls.Add(this.lblStation);
            this.grpMName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpMName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grpMName.Location = new System.Drawing.Point(2, 2);
            this.grpMName.Margin = new System.Windows.Forms.Padding(2);
            this.grpMName.Name = "grpMName";
            this.grpMName.Padding = new System.Windows.Forms.Padding(2);
            this.grpMName.Size = new System.Drawing.Size(234, 348);
            this.grpMName.TabIndex = 31;
            this.grpMName.TabStop = false;
            this.grpMName.Text = " 1055 Modbus ";
            // 
            // Txt_Modbus_Timeout
            // 
            this.Txt_Modbus_Timeout.Location = new System.Drawing.Point(110, 209);
            this.Txt_Modbus_Timeout.Margin = new System.Windows.Forms.Padding(2);
            this.Txt_Modbus_Timeout.MaxLength = 5;
            this.Txt_Modbus_Timeout.Name = "Txt_Modbus_Timeout";
            this.Txt_Modbus_Timeout.Size = new System.Drawing.Size(95, 21);
            this.Txt_Modbus_Timeout.TabIndex = 73;
            this.Txt_Modbus_Timeout.Text = "250";
            this.Txt_Modbus_Timeout.Leave += new System.EventHandler(this.Modbus_Timeout_Leave);
            // 
            // lblAlias
            // 
            this.lblAlias.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlias.Location = new System.Drawing.Point(4, 264);
            this.lblAlias.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Size = new System.Drawing.Size(62, 15);
            this.lblAlias.TabIndex = 76;
            this.lblAlias.Text = "Remark :";
            this.lblAlias.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblms
            // 
            this.lblms.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblms.Location = new System.Drawing.Point(205, 212);
            this.lblms.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblms.Name = "lblms";
            this.lblms.Size = new System.Drawing.Size(34, 15);
            this.lblms.TabIndex = 75;
            this.lblms.Text = "ms";
            this.lblms.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTimeout
            // 
            this.lblTimeout.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeout.Location = new System.Drawing.Point(25, 210);
            this.lblTimeout.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(84, 15);
            this.lblTimeout.TabIndex = 74;
            this.lblTimeout.Text = "Timeout :";
            this.lblTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSN
            // 
            this.lblSN.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSN.Location = new System.Drawing.Point(4, 315);
            this.lblSN.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSN.Name = "lblSN";
            this.lblSN.Size = new System.Drawing.Size(33, 15);
            this.lblSN.TabIndex = 72;
            this.lblSN.Text = "S/N :";
            this.lblSN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lbl_SerialNumber
            // 
            this.Lbl_SerialNumber.BackColor = System.Drawing.SystemColors.Control;
            this.Lbl_SerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Lbl_SerialNumber.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_SerialNumber.ForeColor = System.Drawing.Color.Black;
            this.Lbl_SerialNumber.Location = new System.Drawing.Point(43, 313);
            this.Lbl_SerialNumber.Name = "Lbl_SerialNumber";
            this.Lbl_SerialNumber.Size = new System.Drawing.Size(187, 25);
            this.Lbl_SerialNumber.TabIndex = 71;
            this.Lbl_SerialNumber.Text = "0";
            this.Lbl_SerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Txt_DataBit
            // 
            this.Txt_DataBit.Enabled = false;
            this.Txt_DataBit.Location = new System.Drawing.Point(110, 98);
            this.Txt_DataBit.Margin = new System.Windows.Forms.Padding(2);
            this.Txt_DataBit.Name = "Txt_DataBit";
            this.Txt_DataBit.Size = new System.Drawing.Size(120, 21);
            this.Txt_DataBit.TabIndex = 7;
            this.Txt_DataBit.Text = "8";
            // 
            // lblDataBit
            //
            this.lblDataBit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataBit.Location = new System.Drawing.Point(21, 98);
            this.lblDataBit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDataBit.Name = "lblDataBit";
            this.lblDataBit.Size = new System.Drawing.Size(88, 15);
            this.lblDataBit.TabIndex = 38;
            this.lblDataBit.Text = "Data Bit :";
            this.lblDataBit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdUp
            // 
            this.cmdUp.Font = new System.Drawing.Font("細明體", 3F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            this.cmdUp.Image = ((System.Drawing.Image)(resources.GetObject("cmdUp.Image")));
            this.cmdUp.Location = new System.Drawing.Point(208, 16);
            this.cmdUp.Margin = new System.Windows.Forms.Padding(1);
            this.cmdUp.Name = "cmdUp";
            this.cmdUp.Size = new System.Drawing.Size(13, 11);
            this.cmdUp.TabIndex = 3;
            this.cmdUp.UseVisualStyleBackColor = true;
            this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
            // 
            // cmdDown
            // 
            this.cmdDown.Font = new System.Drawing.Font("細明體", 3F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x88)));
            this.cmdDown.Image = ((System.Drawing.Image)(resources.GetObject("cmdDown.Image")));
            this.cmdDown.Location = new System.Drawing.Point(208, 26);
            this.cmdDown.Margin = new System.Windows.Forms.Padding(1);
            this.cmdDown.Name = "cmdDown";
            this.cmdDown.Size = new System.Drawing.Size(13, 11);
            this.cmdDown.TabIndex = 4;
            this.cmdDown.UseVisualStyleBackColor = true;
            this.cmdDown.Click += new System.EventHandler(this.cmdDown_Click);
            // 
            // Txt_ID_Dec
            // 
            this.Txt_ID_Dec.Location = new System.Drawing.Point(175, 16);
            this.Txt_ID_Dec.Margin = new System.Windows.Forms.Padding(2);
            this.Txt_ID_Dec.MaxLength = 3;
            this.Txt_ID_Dec.Name = "Txt_ID_Dec";
            this.Txt_ID_Dec.Size = new System.Drawing.Size(30, 21);
            this.Txt_ID_Dec.TabIndex = 2;
            this.Txt_ID_Dec.Leave += new System.EventHandler(this.txt300_Leave);
            // 
            // lblCSEnable
            //
            this.lblCSEnable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSEnable.Location = new System.Drawing.Point(18, 290);
            this.lblCSEnable.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCSEnable.Name = "lblCSEnable";
            this.lblCSEnable.Size = new System.Drawing.Size(120, 15);
            this.lblCSEnable.TabIndex = 34;
            this.lblCSEnable.Text = "Comm Safety Flag :";
            this.lblCSEnable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Txt_Comm_Safety_Flag
            //
            this.Txt_Comm_Safety_Flag.Enabled = false;
            this.Txt_Comm_Safety_Flag.Location = new System.Drawing.Point(152, 287);
            this.Txt_Comm_Safety_Flag.Margin = new System.Windows.Forms.Padding(2);
            this.Txt_Comm_Safety_Flag.Name = "Txt_Comm_Safety_Flag";
            this.Txt_Comm_Safety_Flag.Size = new System.Drawing.Size(78, 21);
            this.Txt_Comm_Safety_Flag.TabIndex = 13;
            // 
            // Txt_Remark
            // 
            this.Txt_Remark.Location = new System.Drawing.Point(66, 261);
            this.Txt_Remark.Margin = new System.Windows.Forms.Padding(2);
            this.Txt_Remark.MaxLength = 32;
            this.Txt_Remark.Name = "Txt_Remark";
            this.Txt_Remark.Size = new System.Drawing.Size(164, 21);
            this.Txt_Remark.TabIndex = 12;
            this.Txt_Remark.TextChanged += new System.EventHandler(this.textRemark_TextChanged);
            // 
            // Txt_Password
            // 
            this.Txt_Password.Location = new System.Drawing.Point(110, 235);
            this.Txt_Password.Margin = new System.Windows.Forms.Padding(2);
            this.Txt_Password.MaxLength = 8;
            this.Txt_Password.Name = "Txt_Password";
            this.Txt_Password.PasswordChar = '*';
            this.Txt_Password.Size = new System.Drawing.Size(120, 21);
            this.Txt_Password.TabIndex = 12;
            this.Txt_Password.UseSystemPasswordChar = true;
            this.Txt_Password.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // Btn_Modbus_Update
            // 
            this.Btn_Modbus_Update.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Modbus_Update.Location = new System.Drawing.Point(152, 180);
            this.Btn_Modbus_Update.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Modbus_Update.Name = "Btn_Modbus_Update";
            this.Btn_Modbus_Update.Size = new System.Drawing.Size(78, 24);
            this.Btn_Modbus_Update.TabIndex = 11;
            this.Btn_Modbus_Update.Text = "Update";
            this.Btn_Modbus_Update.UseVisualStyleBackColor = true;
            this.Btn_Modbus_Update.Click += new System.EventHandler(this.Btn_Modbus_Update_Click);
            // 
            // lblFirmware
            // 
            this.lblFirmware.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirmware.Location = new System.Drawing.Point(22, 182);
            this.lblFirmware.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Size = new System.Drawing.Size(86, 15);
            this.lblFirmware.TabIndex = 30;
            this.lblFirmware.Text = "Firmware :";
            this.lblFirmware.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Txt_Firmware
            // 
            this.Txt_Firmware.Enabled = false;
            this.Txt_Firmware.Location = new System.Drawing.Point(110, 182);
            this.Txt_Firmware.Margin = new System.Windows.Forms.Padding(2);
            this.Txt_Firmware.Name = "Txt_Firmware";
            this.Txt_Firmware.Size = new System.Drawing.Size(38, 21);
            this.Txt_Firmware.TabIndex = 10;
            // 
            // Cbo_Protocol
            // 
            this.Cbo_Protocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Protocol.FormattingEnabled = true;
            this.Cbo_Protocol.Items.AddRange(new object[] { "Modbus-RTU", "Modbus-ASCII" });
            this.Cbo_Protocol.Location = new System.Drawing.Point(110, 152);
            this.Cbo_Protocol.Margin = new System.Windows.Forms.Padding(2);
            this.Cbo_Protocol.Name = "Cbo_Protocol";
            this.Cbo_Protocol.Size = new System.Drawing.Size(120, 23);
            this.Cbo_Protocol.TabIndex = 9;
            this.Cbo_Protocol.SelectedIndexChanged += new System.EventHandler(this.cbo301_SelectedIndexChanged);
            // 
            // lblProtocol
            // 
            this.lblProtocol.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProtocol.Location = new System.Drawing.Point(21, 154);
            this.lblProtocol.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblProtocol.Name = "lblProtocol";
            this.lblProtocol.Size = new System.Drawing.Size(88, 15);
            this.lblProtocol.TabIndex = 27;
            this.lblProtocol.Text = "Protocol :";
            this.lblProtocol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Cbo_StopBit
            // 
            this.Cbo_StopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_StopBit.FormattingEnabled = true;
            this.Cbo_StopBit.Items.AddRange(new object[] { "1", "2" });
            this.Cbo_StopBit.Location = new System.Drawing.Point(110, 124);
            this.Cbo_StopBit.Margin = new System.Windows.Forms.Padding(2);
            this.Cbo_StopBit.Name = "Cbo_StopBit";
            this.Cbo_StopBit.Size = new System.Drawing.Size(120, 23);
            this.Cbo_StopBit.TabIndex = 8;
            this.Cbo_StopBit.SelectedIndexChanged += new System.EventHandler(this.cbo304_SelectedIndexChanged);
            // 
            // lblStopBit
            // 
            this.lblStopBit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStopBit.Location = new System.Drawing.Point(21, 126);
            this.lblStopBit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblStopBit.Name = "lblStopBit";
            this.lblStopBit.Size = new System.Drawing.Size(88, 15);
            this.lblStopBit.TabIndex = 25;
            this.lblStopBit.Text = "Stop Bit :";
            this.lblStopBit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Cbo_Parity
            // 
            this.Cbo_Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Parity.FormattingEnabled = true;
            this.Cbo_Parity.Items.AddRange(new object[] { "None", "Odd", "Even" });
            this.Cbo_Parity.Location = new System.Drawing.Point(110, 70);
            this.Cbo_Parity.Margin = new System.Windows.Forms.Padding(2);
            this.Cbo_Parity.Name = "Cbo_Parity";
            this.Cbo_Parity.Size = new System.Drawing.Size(120, 23);
            this.Cbo_Parity.TabIndex = 6;
            this.Cbo_Parity.SelectedIndexChanged += new System.EventHandler(this.cbo303_SelectedIndexChanged);
            // 
            // lblParity
            //
            this.lblParity.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParity.Location = new System.Drawing.Point(21, 72);
            this.lblParity.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblParity.Name = "lblParity";
            this.lblParity.Size = new System.Drawing.Size(88, 15);
            this.lblParity.TabIndex = 23;
            this.lblParity.Text = "Parity :";
            this.lblParity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Cbo_BaudRate
            // 
            this.Cbo_BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_BaudRate.FormattingEnabled = true;
            this.Cbo_BaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "14400", "19200", "28800", "38400", "57600", "115200" });
            this.Cbo_BaudRate.Location = new System.Drawing.Point(110, 41);
            this.Cbo_BaudRate.Margin = new System.Windows.Forms.Padding(2);
            this.Cbo_BaudRate.Name = "Cbo_BaudRate";
            this.Cbo_BaudRate.Size = new System.Drawing.Size(120, 23);
            this.Cbo_BaudRate.TabIndex = 5;
            this.Cbo_BaudRate.SelectedIndexChanged += new System.EventHandler(this.cbo302_SelectedIndexChanged);
            // 
            // lblDec
            //
            this.lblDec.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDec.Location = new System.Drawing.Point(145, 19);
            this.lblDec.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDec.Name = "lblDec";
            this.lblDec.Size = new System.Drawing.Size(31, 12);
            this.lblDec.TabIndex = 3;
            this.lblDec.Text = "Dec";
            this.lblDec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPassword
            //
            this.lblPassword.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }
    }
}
