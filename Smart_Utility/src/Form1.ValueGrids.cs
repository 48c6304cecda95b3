/*
 * Handles the per-channel value grids of the main form. It copies combo box choices into the
 * analog type grid, range-checks edited cells against limits stored as comma-separated text in the
 * model's data set, and writes accepted rows back through ModObvirex.UpdataTable_for_Hor. While a
 * cell is written, auto-connect polling is switched off, and each exit path of
 * DownDgv_CellValueChanged turns it back on. The model code in A4x01[210] selects which column
 * names, defaults and simulation rows apply. The file also sets grid column weights and header
 * sizes, checks the upload password against words held in A4x01, tracks edit flags and fills the
 * analog simulation grid.
 */
namespace Smart_Utility
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;


	public partial class Form1 : Form
    {
		/// <summary>
		/// Copies the selected index of the sender ComboBox into the AIOType grid. The current
		/// column's name must match a column of the group chosen by A4x01[210]. The target cell
		/// name is the text after the first comma in the AIOType table's column 2, 3 or 4 name, so
		/// "x,T1" gives "T1". A name with no comma makes Split(',')[1] throw. Columns that match no
		/// branch are left unchanged.
		/// </summary>
		private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// While AI_Type_ComboBox_SelectedIndex_En is true the handler writes nothing.
			if (AI_Type_ComboBox_SelectedIndex_En) return;
			// The value is written to the same row as the edited cell; the column only decides
			// which type cell receives it.
			int rows = GridAIOType.CurrentRow.Index;
			int cell = GridAIOType.CurrentCell.ColumnIndex;
			// These four codes share the column names ending in _1012 and map the two input pairs
			// and the output to table columns 2, 3 and 4.
			if (ModObvirex.Y_Model.A4x01[210] == 4114 || ModObvirex.Y_Model.A4x01[210] == 0x8012 || ModObvirex.Y_Model.A4x01[210] == 6162
				|| ModObvirex.Y_Model.A4x01[210] == 0x8812)
			{
				if (GridAIOType.Columns[cell].Name == InputType_Ch01_1012)
				{
					string _AI_T = ModObvirex.Y_Model.YDataSet.Tables["AIOType"].Columns[2].ColumnName.Split(',')[1];
					GridAIOType.Rows[rows].Cells[_AI_T].Value = ((ComboBox)sender).SelectedIndex;
				}
				else if (GridAIOType.Columns[cell].Name == InputType_Ch23_1012)
				{
					string _AI_T = ModObvirex.Y_Model.YDataSet.Tables["AIOType"].Columns[3].ColumnName.Split(',')[1];
					GridAIOType.Rows[rows].Cells[_AI_T].Value = ((ComboBox)sender).SelectedIndex;
				}
				else if (GridAIOType.Columns[cell].Name == OutputType_1012)
				{
					string _AO_T = ModObvirex.Y_Model.YDataSet.Tables["AIOType"].Columns[4].ColumnName.Split(',')[1];
					GridAIOType.Rows[rows].Cells[_AO_T].Value = ((ComboBox)sender).SelectedIndex;
				}
			}
			else if (ModObvirex.Y_Model.A4x01[210] == 4115)
			{
				if (GridAIOType.Columns[cell].Name == InputType_Ch01_1013)
				{
					string _AI_T = ModObvirex.Y_Model.YDataSet.Tables["AIOType"].Columns[2].ColumnName.Split(',')[1];
					GridAIOType.Rows[rows].Cells[_AI_T].Value = ((ComboBox)sender).SelectedIndex;
				}
				else if (GridAIOType.Columns[cell].Name == InputType_Ch23_1013)
				{
					string _AI_T = ModObvirex.Y_Model.YDataSet.Tables["AIOType"].Columns[3].ColumnName.Split(',')[1];
					GridAIOType.Rows[rows].Cells[_AI_T].Value = ((ComboBox)sender).SelectedIndex;
				}
				else if (GridAIOType.Columns[cell].Name == OutputType_1013)
				{
					string _AO_T = ModObvirex.Y_Model.YDataSet.Tables["AIOType"].Columns[4].ColumnName.Split(',')[1];
					GridAIOType.Rows[rows].Cells[_AO_T].Value = ((ComboBox)sender).SelectedIndex;
				}
			}
			else if (ModObvirex.Y_Model.A4x01[210] == 4121 || ModObvirex.Y_Model.A4x01[210] == 0x1819 || ModObvirex.Y_Model.A4x01[210] == 32793 
				|| ModObvirex.Y_Model.A4x01[210] == 0x8819)
			{
				// This group has a single input type column, mapped to table column 2.
				if (GridAIOType.Columns[cell].Name == InputType_1019)
				{
					string _AI_T = ModObvirex.Y_Model.YDataSet.Tables["AIOType"].Columns[2].ColumnName.Split(',')[1];
					GridAIOType.Rows[rows].Cells[_AI_T].Value = ((ComboBox)sender).SelectedIndex;
				}
			}
			else if (ModObvirex.Y_Model.A4x01[210] == 4128)
			{
				if (GridAIOType.Columns[cell].Name == InputType_1020)
				{
					string _AI_T = ModObvirex.Y_Model.YDataSet.Tables["AIOType"].Columns[2].ColumnName.Split(',')[1];
					GridAIOType.Rows[rows].Cells[_AI_T].Value = ((ComboBox)sender).SelectedIndex;
				}
			}
			else if (ModObvirex.Y_Model.A4x01[210] == 4134)
			{
				// For this output-only code the output type maps to table column 2, not column 4.
				if (GridAIOType.Columns[cell].Name == OutputType_1026)
				{
					string _AO_T = ModObvirex.Y_Model.YDataSet.Tables["AIOType"].Columns[2].ColumnName.Split(',')[1];
					GridAIOType.Rows[rows].Cells[_AO_T].Value = ((ComboBox)sender).SelectedIndex;
				}
			}
			else if (ModObvirex.Y_Model.A4x01[210] == 4152)
			{
				if (GridAIOType.Columns[cell].Name == OutputType_1038)
				{
					string _AO_T = ModObvirex.Y_Model.YDataSet.Tables["AIOType"].Columns[2].ColumnName.Split(',')[1];
					GridAIOType.Rows[rows].Cells[_AO_T].Value = ((ComboBox)sender).SelectedIndex;
				}
			}
		}

		/// <summary>
		/// Runs after a cell value is committed in any of the value grids. It looks up the cell's
		/// limits and flags an out-of-range integer with an error text. Otherwise it sends the row
		/// to the device through UpdataTable_for_Hor and updates the status label. Non-numeric or
		/// overflowing input makes Convert throw, and the catch turns that into a message box and
		/// an error text.
		/// </summary>
		private void DownDgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Header cells report an index of -1 and carry no value.
			if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
			DataGridView DB = (DataGridView)sender;
			// The error text is cleared first, so a value that passes every check leaves no stale
			// error on the cell.
			DB.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = "";
			bool flgnet = false;
			try
			{
				// Polling is paused while the write runs, and flgnet records that it must be
				// turned back on. Every return path below does this by copying S_Node into L_Node
				// and calling Connect_Model.
				if (AutoConnect.Checked)
				{
					AutoConnect.Checked = false;
					flgnet = true;
					// The condition is never true, so this blocks the UI thread for the full 100
					// ms after AutoConnect is unchecked.
					SpinWait.SpinUntil(() => false, 100);
				}

				string[] ss = new string[0];

				// Grid column n maps to model table column n + 2. That cell holds comma-separated
				// text: the third field is the data type, and the fourth and fifth are the minimum
				// and maximum. Grids not listed keep an empty array and skip the range check.
				switch (DB.Name)
				{
					case "GridCount":
						ss = ModObvirex.Y_Model.YDataSet.Tables["Count"].Rows[e.RowIndex].ItemArray[e.ColumnIndex + 2].ToString().Split(',');
						break;
					case "GridAO16":
						ss = ModObvirex.Y_Model.YDataSet.Tables["AO16"].Rows[e.RowIndex].ItemArray[e.ColumnIndex + 2].ToString().Split(',');
						break;
					case "GridAI16":
						ss = ModObvirex.Y_Model.YDataSet.Tables["AI16"].Rows[e.RowIndex].ItemArray[e.ColumnIndex + 2].ToString().Split(',');
						break;
					case "GridAM":
						ss = ModObvirex.Y_Model.YDataSet.Tables["AM"].Rows[e.RowIndex].ItemArray[e.ColumnIndex + 2].ToString().Split(',');
						break;
					case "GridFAM":
						ss = ModObvirex.Y_Model.YDataSet.Tables["FAM"].Rows[e.RowIndex].ItemArray[e.ColumnIndex + 2].ToString().Split(',');
						// When Checking_Value_Float returns true, the cell gets an error naming
						// its 1-based row and column, but the value is still written below.
						if (Checking_Value_Float(DB.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
						{
							DB.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = "Row = " + (e.RowIndex + 1).ToString() + " , Column = " + (e.ColumnIndex + 1).ToString()
								+ "  :  " + Class_Language.Multi_Language("DataGridView_ValidaCell_InputFloat");
						}
						break;
					case "GridAI_Floating":
						ss = ModObvirex.Y_Model.YDataSet.Tables["AI_Floating"].Rows[e.RowIndex].ItemArray[e.ColumnIndex + 2].ToString().Split(',');
						break;
					case "GridAI32":
						ss = ModObvirex.Y_Model.YDataSet.Tables["AI32"].Rows[e.RowIndex].ItemArray[e.ColumnIndex + 2].ToString().Split(',');
						break;
					case "GridCFSAO":
						ss = ModObvirex.Y_Model.YDataSet.Tables["CFSAO"].Rows[e.RowIndex].ItemArray[e.ColumnIndex + 2].ToString().Split(',');
						break;
				}

				// Fewer than five fields means no limits, so the value is written unchecked; types
				// other than the eight listed also pass. Example: the fields "a,b,w16,-100,100"
				// with an entry of 150 fail because 150 > 100.
				if (ss.Length >= 5)
				{
					switch (ss[2].ToLower())
					{
						case "short":
						case "w16":
						case "w32":
						case "w64":
							{
								// Int64 holds every signed type listed, so w16 and w32 limits
								// compare without overflow.
								Int64 vv = Convert.ToInt64(DB.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
								if (vv > Convert.ToInt64(ss[4]) || vv < Convert.ToInt64(ss[3]))
								{
									DB.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = Class_Language.Multi_Language("DataGridView_ValidaCell_OutRange");
									if (flgnet)
									{
										AutoConnect.Checked = true;
										L_Node = S_Node;
										Connect_Model();
									}
									return;
								}
							}
							break;
						case "ushort":
						case "uw16":
						case "uw32":
						case "uw64":
							{
								// The unsigned types compare as UInt64. A negative entry makes
								// ToUInt64 throw, and control goes to the catch.
								UInt64 vv = Convert.ToUInt64(DB.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
								if (vv > Convert.ToUInt64(ss[4]) || vv < Convert.ToUInt64(ss[3]))
								{
									DB.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = Class_Language.Multi_Language("DataGridView_ValidaCell_OutRange");
									if (flgnet)
									{
										AutoConnect.Checked = true;
										L_Node = S_Node;
										Connect_Model();
									}
									return;
								}
							}
							break;
					}
				}

				// Only grids listed here are written back. Any other grid (CFSAO, sent by its page's
				// Update button) skips the status text but still gets its polling back.
				switch (DB.Name)
				{
					case "GridCount":
						ModObvirex.UpdataTable_for_Hor(AIO_Set.Tables["Count"], "Count", e.RowIndex, E_C);
						break;
					case "GridAO16":
						ModObvirex.UpdataTable_for_Hor(AIO_Set.Tables["AO16"], "AO16", e.RowIndex, E_C);
						break;
					case "GridAI16":
						ModObvirex.UpdataTable_for_Hor(AIO_Set.Tables["AI16"], "AI16", e.RowIndex, E_C);
						break;
					case "GridAM":
						ModObvirex.UpdataTable_for_Hor(AIO_Set.Tables["AM"], "AM", e.RowIndex, E_C);
						break;
					case "GridFAM":
						ModObvirex.UpdataTable_for_Hor(AIO_Set.Tables["FAM"], "FAM", e.RowIndex, E_C);
						break;
					case "GridAI_Floating":
						ModObvirex.UpdataTable_for_Hor(AIO_Set.Tables["AI_Floating"], "AI_Floating", e.RowIndex, E_C);
						break;
					case "GridAI32":
						ModObvirex.UpdataTable_for_Hor(AIO_Set.Tables["AI32"], "AI32", e.RowIndex, E_C);
						break;
					default:
						if (flgnet)
						{
							AutoConnect.Checked = true;
							L_Node = S_Node;
							Connect_Model();
						}
						return;
				}
				// flgUpdate selects which of two status texts is shown after a write.
				if (flgUpdate != 0) tSSLabel3.Text = Class_Language.Multi_Language("ToolbarDownload3");
				else tSSLabel3.Text = Class_Language.Multi_Language("ToolbarDownload2");

				if (flgnet)
				{
					AutoConnect.Checked = true;
					L_Node = S_Node;
					Connect_Model();
				}
			}
			catch (Exception)
			{
				// Any parse, overflow or null failure ends here. The value is reported and
				// flagged, and polling is restored as on the other paths.
				MessageBox.Show("Value = \"" + DB.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() + "\" ， " + Class_Language.Multi_Language("DataGridView_ValidaCell_OutRange"), "Remind you");
				DB.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = Class_Language.Multi_Language("DataGridView_ValidaCell_OutRange");
				if (flgnet)
				{
					AutoConnect.Checked = true;
					L_Node = S_Node;
					Connect_Model();
				}
			}
		}


		/// <summary>
		/// Handles DataError, raised when the grid cannot commit the typed text. It checks
		/// EditedFormattedValue, the text as typed, against the same comma-separated limits as
		/// DownDgv_CellValueChanged. GridAI_Floating and GridAI32 are not listed here, so they
		/// always get the no-range error.
		/// </summary>
		private void DownDgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

			DataGridView DB = (DataGridView)sender;
			DB.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = "";

			string ee = DB.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString();
			string[] ss = new string[0];

			switch (DB.Name)
			{
				case "GridCount":
					ss = ModObvirex.Y_Model.YDataSet.Tables["Count"].Rows[e.RowIndex].ItemArray[e.ColumnIndex + 2].ToString().Split(',');
					break;
				case "GridAO16":
					ss = ModObvirex.Y_Model.YDataSet.Tables["AO16"].Rows[e.RowIndex].ItemArray[e.ColumnIndex + 2].ToString().Split(',');
					break;
				case "GridAI16":
					ss = ModObvirex.Y_Model.YDataSet.Tables["AI16"].Rows[e.RowIndex].ItemArray[e.ColumnIndex + 2].ToString().Split(',');
					break;
				case "GridAM":
					ss = ModObvirex.Y_Model.YDataSet.Tables["AM"].Rows[e.RowIndex].ItemArray[e.ColumnIndex + 2].ToString().Split(',');
					break;
				case "GridFAM":
					ss = ModObvirex.Y_Model.YDataSet.Tables["FAM"].Rows[e.RowIndex].ItemArray[e.ColumnIndex + 2].ToString().Split(',');
					break;
				case "GridCFSAO":
					ss = ModObvirex.Y_Model.YDataSet.Tables["CFSAO"].Rows[e.RowIndex].ItemArray[e.ColumnIndex + 2].ToString().Split(',');
					break;
			}

			try
			{
				// In-range values leave the cell with no error text and e.Cancel untouched.
				if (ss.Length >= 5)
				{
					switch (ss[2].ToLower())
					{
						case "short":
						case "w16":
						case "w32":
						case "w64":
							{
								if (Convert.ToInt64(ee) > Convert.ToInt64(ss[4]) || Convert.ToInt64(ee) < Convert.ToInt64(ss[3]))
								{
									DB.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = Class_Language.Multi_Language("DataGridView_ValidaCell_OutRange");
									// Each path that flags the cell, including the catch, also
									// sets e.Cancel to false.
									e.Cancel = false;
									return;
								}
							}
							break;
						case "ushort":
						case "uw16":
						case "uw32":
						case "uw64":
							{
								if (Convert.ToUInt64(ee) > Convert.ToUInt64(ss[4]) || Convert.ToUInt64(ee) < Convert.ToUInt64(ss[3]))
								{
									DB.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = Class_Language.Multi_Language("DataGridView_ValidaCell_OutRange");
									e.Cancel = false;
									return;
								}
							}
							break;
					}
				}
				else
				{
					// No limits are known for this cell, so the edit is flagged as having no
					// range.
					DB.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = Class_Language.Multi_Language("DataGridView_ValidaCell_NoRange");
					e.Cancel = false;
					return;
				}
			}
			catch (Exception)
			{
				// The conversion failed. With limits known, the message shows the stored minimum
				// and maximum, for example "Enter the range of values ( -100 ~ 100)".
				if (ss.Length >= 5)
				{
					MessageBox.Show("Value = \"" + ee.ToString() + "\"" + Environment.NewLine +
					"Enter the range of values ( "
					+ ss[3].ToString() + " ~ " + ss[4].ToString() + ")", "Remind you");
				}
				else
				{
					if (ss[2] == null)
					{
						MessageBox.Show("Value = \"" + ee.ToString() + "\" ， " + Class_Language.Multi_Language("DataGridView_ValidaCell_OutRange"), "Remind you");
					}
					else
					{
						// Without stored limits, the message falls back to the full range of the
						// named type.
						switch (ss[2].ToLower())
						{
							case "short":
							case "w16":
								MessageBox.Show("Value = \"" + ee.ToString() + "\" ，Enter the range of values ( -32767 ~ 32768 )", "Remind you");
								break;
							case "w32":
								MessageBox.Show("Value = \"" + ee.ToString() + "\" ，Enter the range of values ( -2147483648 ~ 2147483647 )", "Remind you");
								break;
							case "w64":
								MessageBox.Show("Value = \"" + ee.ToString() + "\" ，Enter the range of values ( -9223372036854775808 ~ 9223372036854775807 )", "Remind you");
								break;
							case "ushort":
							case "uw16":
								MessageBox.Show("Value = \"" + ee.ToString() + "\" ，Enter the range of values ( 0 ~ 65535 )", "Remind you");
								break;
							case "uw32":
								MessageBox.Show("Value = \"" + ee.ToString() + "\" ，Enter the range of values ( 0 ~ 4294967295 )", "Remind you");
								break;
							case "uw64":
								MessageBox.Show("Value = \"" + ee.ToString() + "\" ，Enter the range of values ( 0 ~ 18446744073709551615 )", "Remind you");
								break;
						}
					}
				}
				e.Cancel = false;
			}
		}
		/// <summary>
		/// FillWeight is relative, so each column's share of the width is its weight over the sum.
		/// With five columns the sum is 102, and column 1 gets 40/102, about 39%. With four columns
		/// the sum is 62, and column 1 gets about 65%. Any other column count keeps its current
		/// weights.
		/// </summary>
		private void Set_GridMapping()
		{
			if (GridMapping.Columns.Count == 5)
			{
				GridMapping.Columns[0].FillWeight = 10;
				GridMapping.Columns[1].FillWeight = 40;
				GridMapping.Columns[2].FillWeight = 6;
				GridMapping.Columns[3].FillWeight = 6;
				GridMapping.Columns[4].FillWeight = 40;
			}
			if (GridMapping.Columns.Count == 4)
			{
				GridMapping.Columns[0].FillWeight = 10;
				GridMapping.Columns[1].FillWeight = 40;
				GridMapping.Columns[2].FillWeight = 6;
				GridMapping.Columns[3].FillWeight = 6;
			}
		}
		/// <summary>
		/// GridM gets 300-pixel row headers, GridAO16 and GridAI_Floating get 600, and the other
		/// grids get 450; every grid listed gets 36-pixel rows.
		/// </summary>
		private void Set_BelowDgv_RowHeadersWidth()
		{
			int RowHeadersWidth = 450;
			int RowTemplateWidth = 36;

			GridM.RowHeadersWidth = 300;
			GridM.RowTemplate.Height = RowTemplateWidth;

			GridAM.RowHeadersWidth = RowHeadersWidth;
			GridAM.RowTemplate.Height = RowTemplateWidth;

			GridAI16.RowHeadersWidth = RowHeadersWidth;
			GridAI16.RowTemplate.Height = RowTemplateWidth;

			GridAO16.RowHeadersWidth = 600;
			GridAO16.RowTemplate.Height = RowTemplateWidth;

			GridAI32.RowHeadersWidth = RowHeadersWidth;
			GridAI32.RowTemplate.Height = RowTemplateWidth;

			GridFAM.RowHeadersWidth = RowHeadersWidth;
			GridFAM.RowTemplate.Height = RowTemplateWidth;

			GridMDump.RowHeadersWidth = RowHeadersWidth;
			GridMDump.RowTemplate.Height = RowTemplateWidth;

			GridCount.RowHeadersWidth = RowHeadersWidth;
			GridCount.RowTemplate.Height = RowTemplateWidth;

			GridAI_Floating.RowHeadersWidth = 600;
			GridAI_Floating.RowTemplate.Height = RowTemplateWidth;

			GridAI_SimValue.RowHeadersWidth = RowHeadersWidth;
			GridAI_SimValue.RowTemplate.Height = RowTemplateWidth;
			// Columns come in value and unit pairs, so the loop steps by two and needs an even
			// column count. Of each pair's total weight of 35, the value column gets 25 and the
			// unit column 10.
			for (int i = 0; i < GridAI_SimValue.ColumnCount; i += 2)
			{
				GridAI_SimValue.Columns[i].FillWeight = 25;
				GridAI_SimValue.Columns[i + 1].FillWeight = 10;
				GridAI_SimValue.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				GridAI_SimValue.Columns[i + 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			}
		}
		/// <summary>
		/// Returns true with no prompt when the stored first word A4x01[PWS] is zero. Otherwise the
		/// typed password is packed into four words at PWC and compared word by word with the four
		/// words at PWS. Cancelling the dialog, an empty entry or any mismatch returns false.
		/// </summary>
		private bool Upload_Check_Password()
		{
			if (ModObvirex.Y_Model.A4x01[PWS] == 0)
			{
				return true;
			}
			Upload_Enter_Password EE = new Upload_Enter_Password();
			if (EE.ShowDialog() == DialogResult.OK)
			{
				// The ASCII bytes are cut or zero-padded to exactly 8, then packed two per word,
				// low byte first. Example: "AB" gives 65 and 66, so A4x01[PWC] = 65 + (66 << 8) =
				// 16961, and the other three words are 0.
				byte[] bb = Encoding.ASCII.GetBytes(EE.Input_PassWord);
				Array.Resize(ref bb, 8);
				for (int i = 0; i < bb.Length; i += 2)
				{
					ModObvirex.Y_Model.A4x01[PWC + i / 2] = bb[i];
					ModObvirex.Y_Model.A4x01[PWC + i / 2] += (ushort)(bb[i + 1] << 8);
				}
				// A zero first word means the first two bytes are zero, which is what an empty
				// entry packs to.
				if (ModObvirex.Y_Model.A4x01[PWC] == 0)
				{
					tSSLabel3.Text = Class_Language.Multi_Language("MessageBox_PassWord_NoCode");
					this.Refresh();
					MessageBox.Show(Class_Language.Multi_Language("MessageBox_PassWord_NoCode"));
					return false;
				}
				for (int i = 0; i < 4; i++)
				{
					if (ModObvirex.Y_Model.A4x01[PWS + i] != ModObvirex.Y_Model.A4x01[PWC + i])
					{
						tSSLabel3.Text = Class_Language.Multi_Language("MessageBox_PassWord_Error");
						this.Refresh();
						MessageBox.Show(Class_Language.Multi_Language("MessageBox_PassWord_Error"));
						return false;
					}
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// AM_Edit stays true from the first change of the current cell until CellEndEdit clears
		/// it. AO16 and FAM use the same pair of handlers with their own flags.
		/// </summary>
		private void GridAM_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			AM_Edit = true;
		}
		private void GridAM_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			AM_Edit = false;
		}

		private void GridAO16_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			AO16_Edit = true;
		}
		private void GridAO16_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			AO16_Edit = false;
		}
		
		private void GridFAM_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			FAM_Edit = true;
		}
		private void GridFAM_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			FAM_Edit = false;
		}

		/// <summary>
		/// Rebuilds GridAI_SimValue as two rows of eight value and unit pairs: row 0 holds the
		/// simulated values and row 1 the hints. For the model codes handled, channels whose type
		/// differs from Before_AI_Type are reset, and the new values are written through the RAM
		/// writer methods. Simulation_Ai_Value is changed in place, so the caller sees the reset
		/// values. Def_Value is read only in the branch that calls Module_xx19_Get_AIAD_AIValue.
		/// </summary>
		void SetData_to_AI_SimulationValue(ushort Module_Name, ushort[] AI_Type, float[] Simulation_Ai_Value,
			ushort[] Before_AI_Type, bool Def_Value = false)
		{
			GridAI_SimValue.Rows.Clear();
			string[] AI_SimValue = null;
			string[] AI_Sim_hint = null;

			if (Module_Name == 4114 || Module_Name == 0x8012 || Module_Name == 6162 || Module_Name == 0x8812)
			{
				AI_SimValue = new string[] { "4.0", "mA", "4.0", "mA", "-200.0", "°C", "-200.0", "°C",
					"4.0", "mA", "4.0", "mA", "4.0", "mA", "4.0", "mA", };

				AI_Sim_hint = new string[] { "4.0", "mA", "4.0", "mA", "4.0", "mA", "4.0", "mA",
					"4.0", "mA", "4.0", "mA", "4.0", "mA", "4.0", "mA"};
                // Channels 2 and 3 are set to -200 whether or not their type changed. Only
                // channels whose type changed get new text and RAM writes.
                Simulation_Ai_Value[2] = -200;
                Simulation_Ai_Value[3] = -200;
                short dat = 0;
                short DOOR = 0;
                for (int i = 0; i < 4; i++)
                {
					if (AI_Type[i] != Before_AI_Type[i])
					{
						if (i < 2)
						{
							dat = 0;
							DOOR = 0;
							// Type 1 starts at 0 and any other type at 4. ToString("0.0##") shows
							// 4 as "4.0" and 3.14159 as "3.142".
							if (AI_Type[i] == 1) Simulation_Ai_Value[i] = 0;
							else Simulation_Ai_Value[i] = 4;
							AI_SimValue[i * 2] = Simulation_Ai_Value[i].ToString("0.0##");
							Write_AI_mA_Value_word_to_RAM000_RAM096_RAM112_RAM128_RAM144_RAM160(i, dat, (short)Simulation_Ai_Value[i], DOOR);
							Write_AIAD_Value_float_to_RAM608_RAM704_RAM800_RAM896(i, dat);
							Write_AI_DegC_float_to_RAM640_RAM736_RAM832_RAM928(i, Simulation_Ai_Value[i]);
							Write_AI_DegF_float_to_RAM672_RAM768_RAM864_RAM960(i, Simulation_Ai_Value[i]);
						}
						else
						{
							dat = 0;
							DOOR = 0;
							Simulation_Ai_Value[i] = -200;
							AI_SimValue[i * 2] = Simulation_Ai_Value[i].ToString("0.0##");
							Write_AI_Deg_Value_word_to_RAM000_RAM096_RAM112_RAM128_RAM144_RAM160(i, dat, (short)Simulation_Ai_Value[i], DOOR);
							Write_AIAD_Value_float_to_RAM608_RAM704_RAM800_RAM896(i, dat);
							Write_AI_DegC_float_to_RAM640_RAM736_RAM832_RAM928(i, Simulation_Ai_Value[i]);
							// Channels 2 and 3 send Fahrenheit converted from Celsius: -200 * 9 /
							// 5 + 32 = -328.
							Write_AI_DegF_float_to_RAM672_RAM768_RAM864_RAM960(i, Simulation_Ai_Value[i] * 9 / 5 + 32);
						}
					}
					// Tab_Flash runs on each of the four passes, whether or not a type changed.
					Tab_Flash("AI16"); Tab_Flash("AI_Floating");
				}
			}
			else if (Module_Name == 4115)
			{
				AI_SimValue = new string[] { "2.0", "V", "2.0", "V", "-200.0", "°C", "-200.0", "°C",
					"2.0", "V", "2.0", "V", "2.0", "V", "2.0", "V" };
				AI_Sim_hint = new string[] { "2.0", "V", "2.0", "V", "2.0", "V", "2.0", "V",
					"2.0", "V", "2.0", "V", "2.0", "V", "2.0", "V", };
				// The reset rules are the same as in the previous group; only the display arrays
				// differ, with volt defaults.
				Simulation_Ai_Value[2] = -200;
				Simulation_Ai_Value[3] = -200;
				short dat = 0;
				short DOOR = 0;

				for (int i = 0; i < 4; i++)
				{
					if (AI_Type[i] != Before_AI_Type[i])
					{
						if (i < 2)
						{
							dat = 0;
							DOOR = 0;
							if (AI_Type[i] == 1) Simulation_Ai_Value[i] = 0;
							else Simulation_Ai_Value[i] = 4;
							AI_SimValue[i * 2] = Simulation_Ai_Value[i].ToString("0.0##");
							Write_AI_mA_Value_word_to_RAM000_RAM096_RAM112_RAM128_RAM144_RAM160(i, dat, (short)Simulation_Ai_Value[i], DOOR);
							Write_AIAD_Value_float_to_RAM608_RAM704_RAM800_RAM896(i, dat);
							Write_AI_DegC_float_to_RAM640_RAM736_RAM832_RAM928(i, Simulation_Ai_Value[i]);
							Write_AI_DegF_float_to_RAM672_RAM768_RAM864_RAM960(i, Simulation_Ai_Value[i]);
						}
						else
						{

							dat = 0;
							DOOR = 0;
							Simulation_Ai_Value[i] = -200;
							AI_SimValue[i * 2] = Simulation_Ai_Value[i].ToString("0.0##");
							Write_AI_Deg_Value_word_to_RAM000_RAM096_RAM112_RAM128_RAM144_RAM160(i, dat, (short)Simulation_Ai_Value[i], DOOR);
							Write_AIAD_Value_float_to_RAM608_RAM704_RAM800_RAM896(i, dat);
							Write_AI_DegC_float_to_RAM640_RAM736_RAM832_RAM928(i, Simulation_Ai_Value[i]);
							Write_AI_DegF_float_to_RAM672_RAM768_RAM864_RAM960(i, Simulation_Ai_Value[i] * 9 / 5 + 32);
						}
					}
					Tab_Flash("AI16");
					Tab_Flash("AI_Floating");
				}
			}
			else if (Module_Name == 4121 || Module_Name == 0x1819 || Module_Name == 32793 || Module_Name == 0x8819)
			{
				AI_SimValue = new string[] { "4.0", "mA", "4.0", "mA", "4.0", "mA", "4.0", "mA",
					"4.0", "mA", "4.0", "mA", "4.0", "mA", "4.0", "mA"};

				AI_Sim_hint = new string[] { "4.0", "mA", "4.0", "mA", "4.0", "mA", "4.0", "mA",
					"4.0", "mA", "4.0", "mA", "4.0", "mA", "4.0", "mA"};
				for (int i = 0; i < 8; i++)
				{
					int MODE = 0;
					int AH = 0;
					int AL = 0;
					float AO = 0;
					// Module_xx19_Get_AIAD_AIValue gives the low limit AL and high limit AO for
					// the type. MODE and AH are not used afterwards.
					Module_xx19_Get_AIAD_AIValue(AI_Type[i], ref MODE, ref AH, ref AL, ref AO);
					// On a type change, or when Def_Value is set, the value restarts at AL. It is
					// then clamped into the range AL to AO. Example: with AL = 4 and AO = 20, a
					// stored 25 becomes 20.
					if (Def_Value || AI_Type[i] != Before_AI_Type[i]) Simulation_Ai_Value[i] = AL;
					Simulation_Ai_Value[i] = (Simulation_Ai_Value[i] < AL) ? AL : (Simulation_Ai_Value[i] > AO) ? AO : Simulation_Ai_Value[i];
					AI_SimValue[i * 2] = Simulation_Ai_Value[i].ToString("0.0##");
					// Type 21 and above is shown in mV, 2 to 20 in °C, and 0 or 1 in mA. The short
					// cast drops any fraction, so 4.7 is written as 4.
					if (AI_Type[i] >= 21)
					{
						AI_SimValue[1 + i * 2] = "mV"; 
						Write_AI_Deg_Value_word_to_RAM000_RAM096_RAM112_RAM128_RAM144_RAM160(i, 0, (short)Simulation_Ai_Value[i], 0);
					}
					else if (AI_Type[i] >= 2)
					{
						AI_SimValue[1 + i * 2] = "°C";
						Write_AI_Deg_Value_word_to_RAM000_RAM096_RAM112_RAM128_RAM144_RAM160(i, 0, (short)Simulation_Ai_Value[i], 0);
					}
					else
					{
						AI_SimValue[1 + i * 2] = "mA";
						Write_AI_mA_Value_word_to_RAM000_RAM096_RAM112_RAM128_RAM144_RAM160(i, 0, (short)Simulation_Ai_Value[i], 0);
					}
				}
			}

			// Both arrays are always added as rows. The hint row gets the tinted background below.
			GridAI_SimValue.Rows.Add(AI_SimValue);
			GridAI_SimValue.Rows.Add(AI_Sim_hint);
			GridAI_SimValue.Rows[0].HeaderCell.Value = "Analog Input  0~7  Value";
			GridAI_SimValue.Rows[1].HeaderCell.Value = "Analog Input  8~15 Value";
			Color Gray = ColorTranslator.FromHtml("#9EC1A3");
			for (int i = 0; i < GridAI_SimValue.RowCount; i++)
			{
				// Odd rows, which here means only row 1, get the #9EC1A3 background.
				if (i % 2 != 0) GridAI_SimValue.Rows[i].DefaultCellStyle.BackColor = Gray;
			}
			// Read-only cells are chosen from the model code. This runs after the rows are
			// re-added, because the rows were cleared at the start.
			Set_GridAI_SimValue_ReadOnly(ModObvirex.Y_Model.A4x01[210], GridAI_SimValue);
		}
	}
}
