/*
 * Checks and fixes user input on the settings grids and runs a repeated download-and-upload test
 * of the I/O program. Grid rules come from the selected model's table cells, whose comma-split
 * parts are read as part 1 = access ("r" means read-only), part 2 = type, and parts 3 and 4 =
 * minimum and maximum. Data column j of a table maps to grid cell j - 2, and "Unit" columns are
 * skipped. The test loop in Test_Down_Up_Click calls Auto_Download_Upload until the stop button
 * clears Auto_Download_Upload_Run or a pass reports an error. Application.DoEvents keeps the form
 * responsive between the spin-waits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Smart_Utility.Properties;
using static Smart_Utility.ModObvirex;
using Dapper;
using System.Data.SQLite;
using System.IO;
using Microsoft.Win32;
using A80Series_LogicFlowChar.Model;
using System.Runtime.Serialization.Formatters.Binary;
namespace Smart_Utility
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sets per-cell ReadOnly on Dgv from the access letter in each table cell. The table's
        /// rows must line up with the grid's rows. Data columns start at index 2, and CellCount
        /// counts only the non-"Unit" columns, so it is the matching grid cell index.
        /// </summary>
        private void Set_Dgv_Column_ReadOnly_Hor(DataTable YDataSet_Tables, DataGridView Dgv)
        {
            // Any exception, such as a row or cell index past the grid's size, ends the whole pass
            // silently, and the cells not yet reached keep their previous ReadOnly state.
            try
            {
                // GridM gets per-register overrides on top of the access-letter rule. It is
                // handled only while GridIOPRG exists.
                if (Dgv.Name == "GridM")
                {
                    if (GridIOPRG != null)
                    {
                        // The key in column 0 is the part before the first comma, compared as text
                        // such as "0x0001".
                        for (int i = 0; i < YDataSet_Tables.Rows.Count; i++)
                        {
                            int CellCount = 0;
                            for (int j = 2; j < YDataSet_Tables.Columns.Count; j++)
                            {
                                if (YDataSet_Tables.Columns[j].ColumnName.Split(',')[0] != "Unit")
                                {
                                    String[] strBuf = YDataSet_Tables.Rows[i].ItemArray[j].ToString().Split(',');

                                    // A cell with at least two parts has an access letter. With
                                    // one part there is no letter, so the cell is editable unless
                                    // an override applies.
                                    if (strBuf.Length >= 2)
                                    {
                                        // Unless E_C is 5, registers 0x0001 and 0x0017 are always
                                        // editable and 0x1281 and 0x1297 are always read-only,
                                        // whatever their access letter says.
                                        if (E_C != 5 && YDataSet_Tables.Rows[i].ItemArray[0].ToString().Split(',')[0] == "0x0001")
                                        {
                                            Dgv.Rows[i].Cells[CellCount].ReadOnly = false;
                                        }
                                        else if (E_C != 5 && YDataSet_Tables.Rows[i].ItemArray[0].ToString().Split(',')[0] == "0x0017")
                                        {
                                            Dgv.Rows[i].Cells[CellCount].ReadOnly = false;
                                        }
                                        else if (E_C != 5 && YDataSet_Tables.Rows[i].ItemArray[0].ToString().Split(',')[0] == "0x1281")
                                        {
                                            Dgv.Rows[i].Cells[CellCount].ReadOnly = true;
                                        }
                                        else if (E_C != 5 && YDataSet_Tables.Rows[i].ItemArray[0].ToString().Split(',')[0] == "0x1297")
                                        {
                                            Dgv.Rows[i].Cells[CellCount].ReadOnly = true;
                                        }
                                        else
                                        {
                                            // A grid row with fewer cells than the table has data
                                            // columns stops the column loop for that row, and the
                                            // remaining columns are left unchanged.
                                            if (!(Dgv.Rows[i].Cells.Count > CellCount)) break;

                                            // The comparison ignores case, so "R" also makes the
                                            // cell read-only, while any other letter makes it
                                            // editable.
                                            if (strBuf[1].ToLower() == "r")
                                                Dgv.Rows[i].Cells[CellCount].ReadOnly = true;
                                            else
                                                Dgv.Rows[i].Cells[CellCount].ReadOnly = false;
                                        }

                                    }
                                    else
                                    {
                                        if (E_C != 5 && YDataSet_Tables.Rows[i].ItemArray[0].ToString().Split(',')[0] == "0x1281")
                                        {
                                            Dgv.Rows[i].Cells[CellCount].ReadOnly = true;
                                        }
                                        else if (E_C != 5 && YDataSet_Tables.Rows[i].ItemArray[0].ToString().Split(',')[0] == "0x1297")
                                        {
                                            Dgv.Rows[i].Cells[CellCount].ReadOnly = true;
                                        }
                                        else
                                        {
                                            Dgv.Rows[i].Cells[CellCount].ReadOnly = false;
                                        }
                                    }
                                    CellCount++;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Every other grid uses only the access-letter rule with no register
                    // overrides, as in the GridM branch.
                    for (int i = 0; i < YDataSet_Tables.Rows.Count; i++)
                    {
                        int CellCount = 0;
                        for (int j = 2; j < YDataSet_Tables.Columns.Count; j++)
                        {
                            if (YDataSet_Tables.Columns[j].ColumnName.Split(',')[0] != "Unit")
                            {
                                String[] strBuf = YDataSet_Tables.Rows[i].ItemArray[j].ToString().Split(',');

                                if (strBuf.Length >= 2)
                                {
                                    // This bounds check runs only for cells that have an access
                                    // letter. The one-part branch below indexes the cell directly.
                                    if (!(Dgv.Rows[i].Cells.Count > CellCount)) break;

                                    if (strBuf[1].ToLower() == "r")
                                        Dgv.Rows[i].Cells[CellCount].ReadOnly = true;
                                    else
                                        Dgv.Rows[i].Cells[CellCount].ReadOnly = false;
                                }
                                else
                                    Dgv.Rows[i].Cells[CellCount].ReadOnly = false;


                                CellCount++;
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Changes whole rows, not single cells, matching rows by the parameter name in table
        /// column 1. It acts only when bit 15 of register 210 is set and the selected tree node is
        /// a level-1 child of one of the two named groups. It assumes a tree node is selected. Rows
        /// with other names keep whatever ReadOnly state they had.
        /// </summary>
        private void Set_Dgv_Column_ReadOnly_for_M(DataTable YDataSet_Tables, DataGridView Dgv)
        {
            if ((Y_Model.A4x01[210] & 0x8000) != 0)
            {
                if (treeView1.SelectedNode.Level == 1)
                {
                    if (treeView1.SelectedNode.Parent.Text == "Obvirex Library" || treeView1.SelectedNode.Parent.Text == "Favorite Group")
                    {
                        for (int i = 0; i < YDataSet_Tables.Rows.Count; i++)
                        {
                            //Control Column 1 : Parameter name
                            if (YDataSet_Tables.Rows[i].ItemArray[1].ToString() == "DI Force On 0~15")
                            {
                                // Force On and Force Off rows become read-only, while the "DI
                                // Value" row is made editable.
                                Dgv.Rows[i].ReadOnly = true;
                            }

                            if (YDataSet_Tables.Rows[i].ItemArray[1].ToString() == "DI Force Off 0~15")
                            {
                                Dgv.Rows[i].ReadOnly = true;
                            }

                            if (YDataSet_Tables.Rows[i].ItemArray[1].ToString() == "DI Value 0~15")
                            {
                                Dgv.Rows[i].ReadOnly = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Revalidates every cell of every filled row after any edit, not just the cell that
        /// changed, and ValidaCell checks each one against the "Alias" table. Rows with an empty
        /// first cell are skipped but kept.
        /// </summary>
        private void GridAlias_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView GridAlias = (DataGridView)sender;
            foreach (DataGridViewRow row in GridAlias.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }

                if (row.Cells[0].Value == null || row.Cells[0].Value.ToString() == "")
                {
                    continue;
                }

                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Without an "Alias" table in the model there is nothing to check against, so
                    // validation stops and the grid is not refreshed.
                    if (Y_Model.YDataSet.Tables["Alias"] == null)
                        return;
                    ValidaCell(cell, "Alias");
                }
            }

            // Refresh redraws the grid so any error marks set during validation show at once.
            GridAlias.Refresh();
        }

        /// <summary>
        /// Works like the Alias handler, but rows whose first cell is empty are removed from the
        /// grid instead of skipped. Every remaining cell is checked against the "Ethernet" table.
        /// </summary>
        private void GridEthernet_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView GridEthernet = (DataGridView)sender;
            foreach (DataGridViewRow row in GridEthernet.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }

                if (row.Cells[0].Value == null || row.Cells[0].Value.ToString() == "")
                {
                    GridEthernet.Rows.Remove(row);
                    continue;
                }

                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (Y_Model.YDataSet.Tables["Ethernet"] == null)
                        return;
                    ValidaCell(cell, "Ethernet");
                }
            }

            GridEthernet.Refresh();
        }

        /// <summary>
        /// Has no empty-row filter or table check: every cell of every non-new row goes to
        /// ValidaCell under "RTCSet".
        /// </summary>
        private void GridRTCSet_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView GridRTCSet = (DataGridView)sender;
            foreach (DataGridViewRow row in GridRTCSet.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }

                foreach (DataGridViewCell cell in row.Cells)
                {
                    ValidaCell(cell, "RTCSet");
                }
            }

            GridRTCSet.Refresh();
        }

        /// <summary>
        /// Like the Ethernet handler, rows with an empty first cell are removed, and the rest are
        /// checked against "RF24G". It has no check for a missing table.
        /// </summary>
        private void GridRF24G_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView GridRF24G = (DataGridView)sender;
            foreach (DataGridViewRow row in GridRF24G.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }

                if (row.Cells[0].Value == null || row.Cells[0].Value.ToString() == "")
                {
                    GridRF24G.Rows.Remove(row);
                    continue;
                }

                foreach (DataGridViewCell cell in row.Cells)
                {
                    ValidaCell(cell, "RF24G");
                }
            }

            GridRF24G.Refresh();
        }

        /// <summary>
        /// Keeps the station box within 0..255. Text that is over 255, empty, non-numeric or too
        /// big for an int is replaced with "0". For example "300" becomes "0" and "12" stays.
        /// Setting Text raises this event again, but "0" parses and passes, so it stops there.
        /// </summary>
        private void Txt_Eth_Station_From_TextChanged(object sender, EventArgs e)
        {
            TextBox tText = (TextBox)sender;
            int STATION_ID = 255;

            try
            {
                if (int.Parse(tText.Text) > STATION_ID)
                {
                    tText.Text = "0";
                }
            }
            catch (Exception)
            {
                tText.Text = "0";
            }
        }

        /// <summary>
        /// Runs when the grid cannot take the edited value. The range check uses the metadata of
        /// table cell ColumnIndex + 2, the same offset as the read-only rule. Only a grid named
        /// GridAM gets metadata and a 65535 upper limit.
        /// </summary>
        private void Dgv_InputValue_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            DataGridView tGridAM_AO16 = (DataGridView)sender;
            // Any earlier error mark is cleared first, so only the result of this check stays on
            // the cell.
            tGridAM_AO16.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = "";
            string tValue = tGridAM_AO16.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString();

            String[] strBuf = null;
            ushort AOmaxbuf = 0;
            if (tGridAM_AO16.Name == "GridAM")
            {
                strBuf = Y_Model.YDataSet.Tables["AM"].Rows[e.RowIndex].ItemArray[e.ColumnIndex + 2].ToString().Split(',');
                AOmaxbuf = 65535;
            }


            try
            {
                // With all five metadata parts and type "ushort", the message shows the metadata
                // range from parts 3 and 4. The cell's error text still names 0~65535.
                if (!(strBuf.Length < 5))
                {
                    if (strBuf[2].ToLower() == "ushort")
                    {

                        MessageBox.Show("Enter the range of values (" + strBuf[3] + "~" + strBuf[4] + ")", "Remind you");
                        tGridAM_AO16.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = "Value = \"" + tValue + "\" ，Enter the range of values (0~65535)";
                        e.Cancel = false;

                    }
                }
                else
                {
                    // Without full metadata the value is parsed as a UInt16. Text that is not a
                    // number in 0..65535 throws, and the catch below shows the range message.
                    if (Convert.ToUInt16(tValue) > AOmaxbuf)
                    {
                        tGridAM_AO16.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = Class_Language.Multi_Language("DataGridView_ValidaCell_OutRange");
                        e.Cancel = false;
                    }
                }

            }
            catch (Exception)
            {
                // The message depends on the metadata: the metadata range for ushort, a fixed
                // signed range for other types, and 0~65535 when there are fewer than five parts.
                if (!(strBuf.Length < 5))
                {
                    if (strBuf[2].ToLower() == "ushort")
                    {
                        MessageBox.Show("Value = \"" + tValue.ToString() + "\" ，Enter the range of values ( " + strBuf[3].ToString() + " ~ " + strBuf[4].ToString() + ")", "Remind you");
                    }
                    else
                        MessageBox.Show("Value = \"" + tValue.ToString() + "\" ，Enter the range of values ( -32767 ~ 32768 )" , "Remind you");
                }
                else
                {
                    
                    MessageBox.Show("Value = \"" + tValue.ToString() + "\" ，Enter the range of values ( 0 ~ 65535 )", "Remind you");
                }

                e.Cancel = false;
            }

        }

        /// <summary>
        /// Same idea for the "AO16" table, but here the value must lie between the minimum and
        /// maximum in metadata parts 3 and 4. For example, if those parts are 0 and 4095, input
        /// "5000" parses, fails the check and gets an error mark. Input "70000" cannot be a UInt16,
        /// so it throws and shows the range message.
        /// </summary>
        private void GridAO16_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            DataGridView tGridAM_AO16 = (DataGridView)sender;
            
            string tValue = tGridAM_AO16.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString();

            
                var strBuf = Y_Model.YDataSet.Tables["AO16"].Rows[e.RowIndex].ItemArray[e.ColumnIndex + 2].ToString().Split(',');

                try
                {
                    if (!(strBuf.Length < 5))
                    {
                        if (strBuf[2].ToLower() == "ushort")
                        {
                            // The inclusive bounds are parsed as UInt16 too, so metadata that is
                            // not numeric also ends in the catch and the message.
                            if (Convert.ToUInt16(tValue) > Convert.ToUInt16(strBuf[4]) || Convert.ToUInt16(tValue) < Convert.ToUInt16(strBuf[3]))
                            {
                                tGridAM_AO16.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = Class_Language.Multi_Language("DataGridView_ValidaCell_OutRange");
                                e.Cancel = false;
                            }
                        }
                    }
                    else
                    {
                        if (Convert.ToUInt16(tValue) > 65535)
                        {
                            tGridAM_AO16.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = Class_Language.Multi_Language("DataGridView_ValidaCell_OutRange");
                            e.Cancel = false;
                        }
                    }

                }
                catch (Exception)
                {
                    // The message chosen here follows the same three cases as in
                    // Dgv_InputValue_DataError.
                    if (!(strBuf.Length < 5))
                    {
                        if (strBuf[2].ToLower() == "ushort")
                        {
                            MessageBox.Show("Value = \"" + tValue.ToString() + "\" ，Enter the range of values ( " + strBuf[3].ToString() + " ~ " + strBuf[4].ToString() + ")", "Remind you");
                        }
                        else
                            MessageBox.Show("Value = \"" + tValue.ToString() + "\" ，Enter the range of values ( -32767 ~ 32768 )", "Remind you");
                    }
                    else
                    {
                        
                        MessageBox.Show("Value = \"" + tValue.ToString() + "\" ，Enter the range of values ( 0 ~ 65535 )", "Remind you");
                    }


                    e.Cancel = false;
                }

        }

        /// <summary>
        /// The first of three motor-layout options. Each rebuilds SSTabMain with Motor_Select plus
        /// the pages for that layout and stores the layout code (0, 1 or 2) in register 0. When E_C
        /// is 5, the code is also written to the module, and the status label reports the result
        /// from flgUpdate. Unchecking leaves only Motor_Select.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                SSTabMain.Controls.Clear();
                SSTabMain.Controls.Add(Motor_Select);
                SSTabMain.Controls.Add(MotorS1);
                SSTabMain.Controls.Add(MotorS2);

                Y_Model.A4x01[0] = 0;

                if (E_C == 5)
                {
                    // CWrite06(0) sends register 0, which now holds the code just set. A nonzero
                    // flgUpdate after the call counts as a failed write.
                    CWrite06(0);
                    if (flgUpdate != 0)
                    {
                        tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
                        return;
                    }
                }

                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
            }
            else
            {
                SSTabMain.Controls.Clear();
                SSTabMain.Controls.Add(Motor_Select);
            }
        }

        /// <summary>
        /// Layout code 1 shows the four MotorD pages.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked)
            {
                SSTabMain.Controls.Clear();
                SSTabMain.Controls.Add(Motor_Select);
                SSTabMain.Controls.Add(MotorD1);
                SSTabMain.Controls.Add(MotorD2);
                SSTabMain.Controls.Add(MotorD3);
                SSTabMain.Controls.Add(MotorD4);

                Y_Model.A4x01[0] = 1;

                if (E_C == 5)
                {
                    CWrite06(0);
                    if (flgUpdate != 0)
                    {
                        tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
                        return;
                    }
                }

                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
            }
            else
            {
                SSTabMain.Controls.Clear();
                SSTabMain.Controls.Add(Motor_Select);
            }
        }

        /// <summary>
        /// Layout code 2 shows MotorS1 together with MotorD3 and MotorD4.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3.Checked)
            {
                SSTabMain.Controls.Clear();
                SSTabMain.Controls.Add(Motor_Select);
                SSTabMain.Controls.Add(MotorS1);
                SSTabMain.Controls.Add(MotorD3);
                SSTabMain.Controls.Add(MotorD4);
                Y_Model.A4x01[0] = 2;

                if (E_C == 5)
                {
                    CWrite06(0);
                    if (flgUpdate != 0)
                    {
                        tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
                        return;
                    }
                }

                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
            }
            else
            {
                SSTabMain.Controls.Clear();
                SSTabMain.Controls.Add(Motor_Select);
            }
        }

        /// <summary>
        /// Only clears the run flag. The running loop in Test_Down_Up_Click sees it during its next
        /// 100 ms wait, because that loop pumps messages with DoEvents.
        /// </summary>
        private void Test_Down_Up_Stop_Click(object sender, EventArgs e)
        {
            if (!Down_Up_Model) return;
            Auto_Download_Upload_Run = false;
        }

        /// <summary>
        /// Loops test passes while Auto_Download_Upload_Run stays set. It needs Down_Up_Model and
        /// E_C == 5. After each pass it waits 100 × 100 ms = 10 s, updating the counter label, and
        /// stops early if the flag is cleared.
        /// </summary>
        private void Test_Down_Up_Click(object sender, EventArgs e)
        {
            bool ERR = false;
            if (!Down_Up_Model) return;
            if (E_C != 5) return;
            if (!Auto_Download_Upload_Run) Auto_Download_Upload_Run = true;
            while (Auto_Download_Upload_Run)
            {
                // A pass returns true on error. ERR is never reset, so after the first failure the
                // wait loop clears the run flag and the outer loop ends.
                if (Auto_Download_Upload()) ERR = true;
                Application.DoEvents();
                tSSLabel4.Text += "   等待 10 秒，進入下一個循環測試";
                for (int i = 0; i < 100; i++)
                {
                    tSSLabel5.Text = "Count = " + IOProgWrite_count + "   Time = " + DateTime.Now;
                    Application.DoEvents();
                    SpinWait.SpinUntil(() => false, 100);
                    if (!Auto_Download_Upload_Run) 
                    {
                        tSSLabel4.Text = "測試結束";
                        break; 
                    }
                    if (ERR)
                    {
                        tSSLabel4.Text = "產生錯誤，測試結束";
                        Auto_Download_Upload_Run = false;
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Runs one test pass and returns true on failure. It writes the communication registers,
        /// loads the fixed test program into IOProg, stamps it, downloads it, uploads it back and
        /// compares. It then reads registers 299..303 from the module. The steps for the I/O
        /// program run only when bit 15 of register 210 is set.
        /// </summary>
        private bool Auto_Download_Upload()
        {
            // The snapshot buffer has 1152 bytes. IOProg.CopyTo below needs IOProg to fit in it.
            byte[] IOP_TEST_DATA = new byte[1152];
            if ((Y_Model.A4x01[210] & 0x8000) != 0)
            {
                if (!Y_Model.Init)
                    CWrite16(PWC, 4);
            }
            if (E_C == 5)
            {
                if ((Y_Model.A4x01[210] & 0x8000) != 0)
                {
                    // With E_C equal to 5, the timeout register and the PWS and ReMark blocks are
                    // written, then the code waits 3 s before going on.
                    CWrite06((ushort)eModbus.Modbus_Timeout);
                    CWrite16(PWS, 4);
                    CWrite16(ReMark, 32);
                }
                tSSLabel4.Text = "通訊協定寫入完成，等待3秒";
                Application.DoEvents();
                SpinWait.SpinUntil(() => false, 3000);
            }

            if (flgUpdate == 0)
            {
                // UpdateData runs only when the register writes above left flgUpdate at 0.
                UpdateData();

                // This message-and-remove path never runs during the test, because
                // Test_Down_Up_Click only calls this method when Down_Up_Model is true.
                if (!Down_Up_Model)
                {
                    if (!Y_Model.Init)
                    {
                        String strMessage = Class_Language.Multi_Language("Modbus_Update_Text");
                        String strMessageR = Class_Language.Multi_Language("Modbus_Update_Remind");
                        MessageBox.Show(strMessage, strMessageR);
                        TreeNode tempTreeNode = treeView1.SelectedNode;
                        treeView1.SelectedNode = treeView1.SelectedNode.Parent;
                        treeView1.Nodes.Remove(tempTreeNode);
                        treeView1.Focus();
                    }
                }
            }
            else
                tSSLabel4.Text = Class_Language.Multi_Language("UpdateFail");

            if ((Y_Model.A4x01[210] & 0x8000) != 0)
            {
                if (SW_IO_CRL == 0)
                {
                    // Unsaved logic edits are offered for saving first. On Yes, the PList codes
                    // are copied into IOProg at 8 bytes per block for 128 blocks (1024 bytes), and
                    // the file is saved.
                    if (EasyLogic_Edit)
                    {
                        DialogResult dr = MessageBox.Show(Class_Language.Multi_Language("toolStripOpenIO1"), Class_Language.Multi_Language("toolStripOpenIO2"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (dr == DialogResult.Yes)
                        {
                            UpdateTable_for_Ver(AIO_Set.Tables["IOM"], "IOM", E_C);
                            for (int i = 0, j = 0; j < 128; j++)
                            {
                                for (int k = 0; k < 8; k++)
                                {
                                    IOProg[i] = PList[j].PCode[k];
                                    i++;
                                }
                            }

                            PList2IOProg();
                            TC2IOProg(GridIOM);

                            if (UseFiles_PathName == "" || UseFiles_PathName == null)
                                SaveNewIOBin();
                            else
                                if (SaveIOBin()) return true;
                        }
                        EasyLogic_Edit = false;
                    }
                    // Loads the fixed test file instead of asking the user. True means the load
                    // failed, and the pass ends as an error.
                    if (OpenIOBin_AutoDownUp())
                    {
                        tSSLabel4.Text = Class_Language.Multi_Language("toolStripOpenIO5");
                        return true;
                    }
                    // One flag per 8-byte block: 1024 / 8 = 128 blocks. Block n, at offset 8n,
                    // counts as used when its first byte is 128 and its second byte is neither
                    // 0x00 nor 0xff.
                    Block_LogicGateUseArray = new bool[128];//紀錄使用到的邏輯閘
                    for (int i = 0, j = 0; j < 1024; j += 8)
                    {
                        Block_LogicGateUseArray[i++] = (IOProg[j] == 128) && (IOProg[j + 1] != 0xff) && (IOProg[j + 1] != 0x00) ? true : false;
                    }
                    // These bytes are stamped into the program before download. Byte 1011 holds
                    // IOProgWrite_count modulo ReMark, so each pass writes different content and
                    // the read-back comparison checks a fresh download.
                    IOProg[1008] = 144;
                    IOProg[1010] = 165;
                    IOProg[1011] = (byte)(IOProgWrite_count % ReMark);
                    IOProg2PList();
                    Tab_Flash("IOM");
                    tabMain.SelectedTab.Refresh();
                }
                if (IOP_Var == null)
                    tSSLabel4.Text = "設定 IOP 內容 完成";
                else
                    tSSLabel4.Text = "設定 IOP 內容 完成" + "   Var：" + IOP_Var;
                // The snapshot is taken before download. After ToolbarUpload_Click fills IOProg
                // from the module, the two are compared.
                IOProg.CopyTo(IOP_TEST_DATA, 0);
                SpinWait.SpinUntil(() => false, 2000);

                tSSLabel4.Text = "寫入程式中...";
                Application.DoEvents();
                this.ToolbarDownload_Click(null, new EventArgs());
                tSSLabel4.Text = "寫入程式完成，等待5秒...";
                Application.DoEvents();
                SpinWait.SpinUntil(() => false, 5000);
                tSSLabel4.Text = "讀取程式中...";
                Application.DoEvents();
                ToolbarUpload_Click(null, new EventArgs());
                tSSLabel4.Text = "比對內容中...";
                Application.DoEvents();
                // SequenceEqual matches only when both arrays have the same length and every byte
                // is the same. Any difference ends the pass as an error.
                if (IOP_TEST_DATA.SequenceEqual(IOProg))
                    tSSLabel4.Text = "IOP 內容 比對ok， Count = " + IOProgWrite_count;
                else
                {
                    tSSLabel4.Text = "IOP 內容 比對Err， Count = " + IOProgWrite_count;
                    return true;
                }
            }

            // The count goes up for every pass that gets this far, including passes that skipped
            // the I/O program steps.
            IOProgWrite_count++;

            tSSLabel3.Text = "";
            tSSLabel4.Text = "讀取通訊協定參數，並比對參數";
            Application.DoEvents();

            byte _EC = Get_Module_ID();
            byte[] Readbuf;
            // Reads 5 holding registers starting at 299 from the module. Only a null reply counts
            // as failure, and any other reply is reported as a match.
            Readbuf = port.SendTxWithRx(Class_Modbus.RTU_03_Func(_EC, 299, 5));
            if (Readbuf == (null)) return true;
            else
            {
                tSSLabel4.Text = "通訊協定(A4x01[299~303]) 內容 比對ok ";
                return false;
            }

        }

        /// <summary>
        /// Loads the I/O program from IO-Prog\test2.iop under the application folder without
        /// showing the dialog. It records that path as the current file and saves its folder in the
        /// settings. Returns true only if something outside the file read throws.
        /// </summary>
        public bool OpenIOBin_AutoDownUp()
        {
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    String DllPath = Application.StartupPath + "\\IO-Prog\\test2.iop";
                    openFileDialog.FileName = DllPath; // FilePath 
                    UseFiles_PathName = openFileDialog.FileName;
                    sFileName = openFileDialog.FileName;
                    Files_Path = Path.GetDirectoryName(openFileDialog.FileName);
                    Settings.Default.IOPFilePath = Files_Path;
                    Settings.Default.Save();
                    try
                    {
                        // OpenOrCreate creates an empty file if none exists. Reading an empty or
                        // unreadable file throws into the inner catch, which only logs to the
                        // console, so the method still returns false and IOProg keeps its previous
                        // content.
                        using (Stream fStream = File.Open(UseFiles_PathName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                        {
                            BinaryFormatter binFormat = new BinaryFormatter();
                            fStream.Position = 0;
                            // The file must hold a BinaryFormatter-serialized SaveClass.
                            // Get_LoadBinIoData spreads it into the program state.
                            var FileData = (SaveClass)binFormat.Deserialize(fStream);

                            Get_LoadBinIoData(FileData);
                            fStream.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }

                    this.Text = sTitle + sFileName;
                    EasyLogic_Edit = false;
                }
            }
            catch (Exception)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true, after telling the user, when IOProg uses a block type that the module's
        /// firmware does not support. A value of 16 for register 212 modulo 32 skips the check and
        /// allows every block type.
        /// </summary>
        private bool Check_Module_Firmware()
        {
            if (Y_Model.A4x01[212] % 32 == 16)
            {
                return false;
            }
            // Scans even offsets only. Types 0x99..0x9f count only at the start of an 8-byte
            // block: i = 8 with 0x9a is rejected, but i = 10 with 0x9a is ignored.
            for (int i = 0; i < 1024; i += 2)
            {
                switch (IOProg[i])
                {
                    case 0xab:
                        {
                            MessageBox.Show(Class_Language.Multi_Language("Download_nosupport_AI_CMP"), Class_Language.Multi_Language("Upload_Download_noModule_Remind"));
                            return true;
                        }
                    case 0xac:
                        {
                            MessageBox.Show(Class_Language.Multi_Language("Download_nosupport_SM"), Class_Language.Multi_Language("Upload_Download_noModule_Remind"));
                            return true;
                        }
                    case 0xb0:
                        {
                            // Type 0xb0 is rejected only when the byte after it is 0x10 or more.
                            if (IOProg[i + 1] >= 0x10)
                            {
                                MessageBox.Show(Class_Language.Multi_Language("Download_nosupport_AM"), Class_Language.Multi_Language("Upload_Download_noModule_Remind"));
                                return true;
                            }
                            break;
                        }
                    case 0xb5:
                        {
                            MessageBox.Show(Class_Language.Multi_Language("Download_nosupport_AIAD"), Class_Language.Multi_Language("Upload_Download_noModule_Remind"));
                            return true;
                        }
                    case 0xb6:
                        {
                            MessageBox.Show(Class_Language.Multi_Language("Download_nosupport_AOAD"), Class_Language.Multi_Language("Upload_Download_noModule_Remind"));
                            return true;
                        }
                    case 0xb7:
                        {
                            MessageBox.Show(Class_Language.Multi_Language("Download_nosupport_AOConversion"), Class_Language.Multi_Language("Upload_Download_noModule_Remind"));
                            return true;
                        }
                    case 0xc0:
                        {
                            MessageBox.Show(Class_Language.Multi_Language("Download_nosupport_float"), Class_Language.Multi_Language("Upload_Download_noModule_Remind"));
                            return true;
                        }
                    case 0xc1:
                        {
                            MessageBox.Show(Class_Language.Multi_Language("Download_nosupport_float"), Class_Language.Multi_Language("Upload_Download_noModule_Remind"));
                            return true;
                        }
                    case 0xc2:
                        {
                            MessageBox.Show(Class_Language.Multi_Language("Download_nosupport_float"), Class_Language.Multi_Language("Upload_Download_noModule_Remind"));
                            return true;
                        }
                    case 0xc3:
                        {
                            MessageBox.Show(Class_Language.Multi_Language("Download_nosupport_float"), Class_Language.Multi_Language("Upload_Download_noModule_Remind"));
                            return true;
                        }
                    case 0x99:
                        {
                            if ((i % 8) == 0)
                            {
                                MessageBox.Show(Class_Language.Multi_Language("Download_nosupport_Weeklytime"), Class_Language.Multi_Language("Upload_Download_noModule_Remind"));
                                return true;
                            }
                            break;
                        }
                    case 0x9a:
                        {
                            if ((i % 8) == 0)
                            {
                                MessageBox.Show(Class_Language.Multi_Language("Download_nosupport_ModbusTx"), Class_Language.Multi_Language("Upload_Download_noModule_Remind"));
                                return true;
                            }
                            break;
                        }
                    case 0x9b:
                        {
                            if ((i % 8) == 0)
                            {
                                MessageBox.Show(Class_Language.Multi_Language("Download_nosupport_AO_FunCode"), Class_Language.Multi_Language("Upload_Download_noModule_Remind"));
                                return true;
                            }
                            break;
                        }
                    case 0x9c:
                        {
                            if ((i % 8) == 0)
                            {
                                MessageBox.Show(Class_Language.Multi_Language("Download_nosupport_AOConversion"), Class_Language.Multi_Language("Upload_Download_noModule_Remind"));
                                return true;
                            }
                            break;
                        }
                    case 0x9d:
                        {
                            if ((i % 8) == 0)
                            {
                                MessageBox.Show(Class_Language.Multi_Language("Download_nosupport_AIConversion"), Class_Language.Multi_Language("Upload_Download_noModule_Remind"));
                                return true;
                            }
                            break;
                        }
                    case 0x9e:
                        {
                            if ((i % 8) == 0)
                            {
                                MessageBox.Show(Class_Language.Multi_Language("Download_nosupport_AI_CMP"), Class_Language.Multi_Language("Upload_Download_noModule_Remind"));
                                return true;
                            }
                            break;
                        }
                    case 0x9f:
                        {
                            if ((i % 8) == 0)
                            {
                                MessageBox.Show(Class_Language.Multi_Language("Download_nosupport_SM"), Class_Language.Multi_Language("Upload_Download_noModule_Remind"));
                                return true;
                            }
                            break;
                        }
                }
            }
            return false;
        }

        /// <summary>
        /// The grid reuses its combo box editing control, so the handler is removed before it is
        /// added again. Without that, each edit would add one more subscription and
        /// ComboBox_SelectedIndexChanged would run several times per change.
        /// </summary>
        private void GridAIOType_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox tComboBox = e.Control as ComboBox;
            if (tComboBox != null)
            {
                tComboBox.SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);
                tComboBox.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
            }
        }

    }
}
