/*
 * Edits, stores and transfers the I/O logic program behind Form1's program grid. The program is
 * ModObvirex.PList: 128 steps of 8 code bytes each. Before any save, save-as or save-on-prompt,
 * the steps are copied into the 1024-byte ModObvirex.IOProg buffer. Row handlers (copy, paste,
 * delete, insert, move, clear) act on the row stored in rowIndex by a right-click. Delete, insert
 * and move also renumber in-program step references and keep Block_LogicGateUseArray in step
 * order. Upload and download to the module run only when E_C is 5, and EasyLogic_Edit with the
 * window title tracks unsaved edits between the file commands.
 */
using A80Series_LogicFlowChar;
using ModObvirexLibrary;
using Smart_Utility.Properties;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Smart_Utility
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Works only in Debug_Model with ExpertMode checked, and cycles GridMapping through the
        /// tables of Y_Model.YDataSet, wrapping back to the first after the last; any exception is
        /// caught and ignored.
        /// </summary>
        private void GridMapping_DoubleClick(object sender, EventArgs e)
        {
            if (Debug_Model)
            {
                if (!ExpertMode.Checked) return;
                try
                {
                    // With 3 tables the counter goes 0→1→2→0; with no tables Count - 1 is -1, the
                    // counter resets to 0, Tables[0] throws, and the catch leaves the grid
                    // unchanged.
                    GridMappNum++;
                    if (GridMappNum > ModObvirex.Y_Model.YDataSet.Tables.Count - 1) GridMappNum = 0;
                    string str = ModObvirex.Y_Model.YDataSet.Tables[GridMappNum].TableName;
                    GridMapping.DataSource = ModObvirex.Y_Model.YDataSet.Tables[str];
                }
                catch (Exception) { };
            }
        }
        /// <summary>
        /// Builds the tooltip text for a program-grid cell from the step in row Rindex: a
        /// slash-separated label naming the function and its three operand roles, chosen by the
        /// first word of that step's FuncCode; the column index does not change the result.
        /// </summary>
        private string IOProgToolTip(int Cindex, int Rindex) //Function ToolTip
        {
            string str;
            // Split(' ') keeps only the text before the first space as FuncStr[0]; for example a
            // FuncCode of "AND x y" yields the label "AND/Input1/Input2/Input3".
            string[] FuncStr = ModObvirex.PList[Rindex].FuncCode.Split(' ');
            switch (FuncStr[0])
            {
                case "NOT": //3.0
                    FuncStr[0] = "NOT/Input1/No Use/No Use";
                    break;
                case "AND": //3.0
                    FuncStr[0] = "AND/Input1/Input2/Input3";
                    break;
                case "NAND": //3.0
                    FuncStr[0] = "NAND/Input1/Input2/Input3";
                    break;
                case "OR": //3.0
                    FuncStr[0] = "OR/Input1/Input2/Input3";
                    break;
                case "NOR": //3.0
                    FuncStr[0] = "NOR/Input1/Input2/Input3";
                    break;
                case "XOR": //3.0
                    FuncStr[0] = "XOR/Input1/Input2/Input3";
                    break;
                case "NXOR": //3.0
                    FuncStr[0] = "NXOR/Input1/Input2/Input3";
                    break;
                case "ADD": //3.0
                    FuncStr[0] = "ADD/Input1/Input2/Output";
                    break;
                case "SUB": //3.0
                    FuncStr[0] = "SUB/Input1/Input2/Output";
                    break;
                case "MUL": //3.0
                    FuncStr[0] = "MUL/Input1/Input2/Output";
                    break;
                case "DIV": //3.0
                    FuncStr[0] = "DIV/Input1/Input2/Output";
                    break;
                case "CMP": //4.0
                    FuncStr[0] = "CMP/Input1/Input2/Output";
                    break;
                case "MOV": //3.0
                    FuncStr[0] = "MOV/Trigger/Input1/Output";
                    break;
                case "C": //3.0
                    FuncStr[0] = "Counter/Trigger/Clear/Dir";
                    break;
                case "T": //3.0
                    FuncStr[0] = "Timer/Trigger/Clear/No Use";
                    break;
                case "O": //3.0
                    FuncStr[0] = "Entity Output/Input/No Use/No Use";
                    break;
                case "M": //3.0
                    FuncStr[0] = "M Flag/Input/No Use/No Use";
                    break;
                case "SM": //3.0
                    FuncStr[0] = "SM Flag/Input/No Use/No Use";
                    break;
                case "AM": //3.0
                    FuncStr[0] = "AM /Input/No Use/No Use";
                    break;
                case "LShift": //3.0
                    FuncStr[0] = "LSHIFTg/Trigger/Source// Number of digits";
                    break;
                case "RShift": //3.0
                    FuncStr[0] = "RSHIFT/Trigger/Source// Number of digits";
                    break;
                case "PLF": //3.0
                    FuncStr[0] = "PLF/Input/No Use/No Use";
                    break;
                case "Weekly": //3.0
                    FuncStr[0] = "Weekly/OnTime/OffTime/WeekDay";
                    break;
                case "Modbus_Tx": //3.0
                    FuncStr[0] = "Modbus_Tx/Trigger/Source(AM)/Count";
                    break;
                case "NOP": //4.0
                    FuncStr[0] = "NOP/No Use/No Use/No Use";
                    break;
                case "AO": // 4.2.4
                    FuncStr[0] = "Analog Output/Set_Data/No Use/No Use";
                    break;
                case "AO CNV": //for A_Watt 2201A  4.2.4
                    FuncStr[0] = "AO Conversion/Out Value/Low Data/High Data";
                    break;
                case "AI CNV": //for A_Watt 2201A  4.2.4
                    FuncStr[0] = "AI Conversion/AI Channel/Low Data/High Data";
                    break;
                case "AI CMP": //for A_Watt 2201A  4.2.4
                    FuncStr[0] = "AI compare/Channel/CMP Type/Set Value";
                    break;
                // Any first word not matched above, including an empty FuncCode, gets the END
                // label.
                default:
                    FuncStr[0] = "END/No Use/No Use/No Use";
                    break;
            }
            str = FuncStr[0];
            return str;
        }
        /// <summary>
        /// Skips header cells, where the row or column index is -1; the text depends only on the
        /// row, so every cell of a row shows the same tooltip.
        /// </summary>
        private void GridIOPRG_CellMouseEnter(object sender, DataGridViewCellEventArgs e) //Function ToolTip
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
                return;
            DataGridViewCell cell = GridIOPRG.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.ToolTipText = IOProgToolTip(e.ColumnIndex, e.RowIndex);
        }
        /// <summary>
        /// Starts a new empty program; when the current one has unsaved edits it first offers to
        /// save it.
        /// </summary>
        private void ToolbarNew_Click(object sender, EventArgs e)
        {
            if (SW_IO_CRL == 0)
            {
                if (EasyLogic_Edit)
                {
                    // Any answer but Yes skips the save and just clears the edit flag before the
                    // program is reset.
                    DialogResult result = MessageBox.Show (Class_Language.Multi_Language ("TView4"), Class_Language.Multi_Language ("toolStripOpenIO2"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        ModObvirex.UpdateTable_for_Ver (AIO_Set.Tables ["IOM"], "IOM", E_C);
                        int j = 0;
                        // Copies each step's 8 code bytes into IOProg at position i*8+k, so step 3
                        // byte 2 lands at 26 and all 1024 bytes are filled.
                        for (int i = 0; i < 128; i++)
                        {
                            for (int k = 0; k < 8; k++)
                            {
                                ModObvirex.IOProg [j] = ModObvirex.PList [i].PCode [k];
                                j++;
                            }
                        }
                        ModObvirex.PList2IOProg ();
                        ModObvirex.TC2IOProg (GridIOM);

                        if ((UseFiles_PathName == "") || (UseFiles_PathName == null))
                        {
                            SaveNewIOBin ();
                        }
                        else
                        {
                            // When SaveIOBin returns true the handler returns at once, so the
                            // program is not reset and EasyLogic_Edit stays set.
                            if (SaveIOBin ())
                            {
                                return;
                            }
                        }
                    }
                    EasyLogic_Edit = false;
                }
                // Replaces the program with a new one, redraws both grids, clears the file path
                // and puts "NewFile" back as the name.
                ModObvirex.IOProgNew ();
                Tab_Flash ("IOM");
                GridIOPRG.Update ();
                GridIOM.Update ();
                tabMain.SelectedTab.Refresh ();
                GridIOPRG.Refresh ();
                UseFiles_PathName = "";
                sFileName = "NewFile";
                this.Text = sTitle;
                // A new bool array starts all false, so no step is marked in the logic-gate use
                // table.
                ModObvirex.Block_LogicGateUseArray = new bool[128];
            }
        }
        /// <summary>
        /// Saves the program to the current file, or asks for a new file when no path is set, then
        /// writes a text copy to output.txt under IO-Prog.
        /// </summary>
        private void toolStripSaveIO_Click(object sender, EventArgs e)
        {
            tSSLabel3.Text = Class_Language.Multi_Language ("toolStripSaveIO1");
            string temp = Class_File.GetDirectory (Application.StartupPath + "\\IO-Prog");
            if (SW_IO_CRL == 0)
            {
                ModObvirex.UpdateTable_for_Ver (AIO_Set.Tables ["IOM"], "IOM", E_C);
                int j = 0;
                ModObvirex.IOProg [1015] = 128;
                ModObvirex.IOProg [1016] = 255;
                for (int i = 0; i < 128; i++)
                {
                    for (int k = 0; k < 8; k++)
                    {
                        ModObvirex.IOProg [j] = ModObvirex.PList [i].PCode [k];
                        j++;
                    }
                }

                ModObvirex.PList2IOProg ();
                ModObvirex.TC2IOProg (GridIOM);
                // With no path yet, SaveNewIOBin picks the file and the title then shows the
                // chosen path.
                if ((UseFiles_PathName == "") || (UseFiles_PathName == null))
                {
                    SaveNewIOBin ();
                    sFileName = UseFiles_PathName;
                    this.Text = sTitle + sFileName;
                }
                else
                {
                    // When SaveIOBin returns true, the title is updated and the handler returns
                    // before output.txt is written, the edit flag cleared and the finished status
                    // shown.
                    if (SaveIOBin ())
                    {
                        sFileName = UseFiles_PathName;
                        this.Text = sTitle + sFileName;
                        return;
                    }
                }
                // Runs after either save branch that does not return early; it writes PList, not
                // the byte buffer, as text.
                Class_File.SaveObvirexProgFile (ModObvirex.PList, Application.StartupPath + "\\IO-Prog\\output.txt");
            }
            this.Text = sTitle + sFileName;
            EasyLogic_Edit = false;
            tSSLabel3.Text = Class_Language.Multi_Language ("toolStripSaveIO2");
        }
        /// <summary>
        /// Always saves through SaveNewIOBin, whatever path is already set, then writes output.txt
        /// and clears the edit flag.
        /// </summary>
        private void toolStripSaveNewIO_Click(object sender, EventArgs e)
        {
            tSSLabel3.Text = Class_Language.Multi_Language ("toolStripSaveIO1");
            if (SW_IO_CRL == 0)
            {
                ModObvirex.UpdateTable_for_Ver (AIO_Set.Tables ["IOM"], "IOM", E_C);
                int j = 0;	//切記要加
                ModObvirex.IOProg [1015] = 128;
                ModObvirex.IOProg [1016] = 255;
                for (int i = 0; i < 128; i++)
                {
                    for (int k = 0; k < 8; k++)
                    {
                        ModObvirex.IOProg [j] = ModObvirex.PList [i].PCode [k];
                        j++;
                    }
                }
                ModObvirex.PList2IOProg ();
                ModObvirex.TC2IOProg (GridIOM);
                SaveNewIOBin ();
                sFileName = UseFiles_PathName;
                Class_File.SaveObvirexProgFile (ModObvirex.PList, Application.StartupPath + "\\IO-Prog\\output.txt");
            }
            tSSLabel3.Text = Class_Language.Multi_Language ("toolStripSaveIO2");
            this.Text = sTitle + sFileName;
            EasyLogic_Edit = false;
        }
        /// <summary>
        /// Loads a program file, first offering to save unsaved edits in the same way as the New
        /// command.
        /// </summary>
        private void toolStripOpenIO_Click(object sender, EventArgs e)
        {
            int i;
            if (SW_IO_CRL == 0)
            {
                if (EasyLogic_Edit) {
                    // Only Yes saves; No and Cancel both fall through, clear the edit flag, and go
                    // on to open a file.
                    DialogResult result = MessageBox.Show (Class_Language.Multi_Language ("toolStripOpenIO1"), Class_Language.Multi_Language ("toolStripOpenIO2"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        tSSLabel3.Text = Class_Language.Multi_Language ("toolStripOpenIO3");
                        ModObvirex.UpdateTable_for_Ver (AIO_Set.Tables ["IOM"], "IOM", E_C);
                        int j = 0;
                        for (i = 0; i < 128; i++)
                        {
                            for (int k = 0; k < 8; k++)
                            {
                                ModObvirex.IOProg [j] = ModObvirex.PList [i].PCode [k];
                                j++;
                            }
                        }
                        ModObvirex.PList2IOProg ();
                        ModObvirex.TC2IOProg (GridIOM);

                        if ((UseFiles_PathName == "") || (UseFiles_PathName == null))
                            SaveNewIOBin ();
                        else
                        {
                            if (SaveIOBin ())
                                return;
                        }
                    }
                    EasyLogic_Edit = false;
                }
                tSSLabel3.Text = Class_Language.Multi_Language ("toolStripOpenIO4");
                // When OpenIOBin returns true, the handler shows its status text and returns
                // before the program grids are rebuilt.
                if (OpenIOBin ())
                {
                    tSSLabel3.Text = Class_Language.Multi_Language ("toolStripOpenIO5");
                    return;
                }

                // Rebuilds the logic-gate use table from the loaded bytes: one flag per 8-byte
                // step, read from that step's first two bytes.
                ModObvirex.Block_LogicGateUseArray = new bool[128];
                i = 0;
                for (int j = 0; j < 1024; j += 8)
                {
                    // A step is flagged when its byte 0 is 0x80 and byte 1 is neither 0xff nor 0;
                    // j = 16 sets flag 2 from IOProg[16] and IOProg[17].
                    ModObvirex.Block_LogicGateUseArray [i++] = ModObvirex.IOProg [j] == 0x80 && ModObvirex.IOProg [j + 1] != 0xff && ModObvirex.IOProg [j + 1] != 0;
                }
                // The step list is rebuilt from IOProg only after the flags are read, then the IOM
                // tab and grid are redrawn.
                ModObvirex.IOProg2PList ();
                Tab_Flash ("IOM");
                tabMain.SelectedTab.Refresh ();
                GridIOPRG.Refresh ();
            }

            // The final status is shown even when SW_IO_CRL is not 0 and nothing was opened;
            // IOP_Var is appended only when it is not null.
            if (IOP_Var == null)
                tSSLabel3.Text = Class_Language.Multi_Language ("toolStripOpenIO6");
            else
                tSSLabel3.Text = Class_Language.Multi_Language ("toolStripOpenIO6") + "   Var：" + IOP_Var;
        }
        /// <summary>
        /// Reads the program from the module into the editor; with E_C other than 5 it only shows a
        /// no-module message.
        /// </summary>
        private void ToolbarUpload_Click(object sender, EventArgs e)
        {
            if(E_C!=5)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("Upload_Download_noModule_ShowText");
                MessageBox.Show(Class_Language.Multi_Language("Upload_Download_noModule_ShowText"), Class_Language.Multi_Language("Upload_Download_noModule_Remind"));
            }
            else
            {
                tSSLabel3.Text = "";
                // The password is asked only when the model is not in its Init state and no
                // password has been accepted yet; after one success the flag skips the prompt on
                // later uploads.
                if (!ModObvirex.Y_Model.Init && !Upload_Password_Input_OK)
                {
                    if (!Upload_Check_Password()) return;
                    Upload_Password_Input_OK = true;
                }

                tSSLabel3.Text = Class_Language.Multi_Language("ToolbarUpload1");
                Refresh();
                Set_Mouse_Show_Status_WaitCursor();
                // A failed read replaces the editor's program with a new empty one, so the
                // previous contents are lost either way.
                if (ModObvirex.IOProgRead())
                {
                    Tab_Flash("IOM");
                    tSSLabel3.Text = Class_Language.Multi_Language("ToolbarUpload2");
                }
                else
                {
                    ModObvirex.IOProgNew();
                    Tab_Flash("IOM");
                    GridIOPRG.Update();
                    GridIOM.Update();
                    tSSLabel3.Text = Class_Language.Multi_Language("ToolbarUpload3");
                }
                tabMain.SelectedTab.Refresh();
                GridIOPRG.Refresh();
                Set_Mouse_Show_Status_Default();
            }
        }
        /// <summary>
        /// Writes the edited program to the module; with E_C other than 5 it only shows a no-module
        /// message.
        /// </summary>
        private void ToolbarDownload_Click(object sender, EventArgs e)
        {
            if (E_C != 5)
            {
                MessageBox.Show(Class_Language.Multi_Language("Upload_Download_noModule_ShowText"), Class_Language.Multi_Language("Upload_Download_noModule_Remind"));
            }
            else
            {

                // A true result from Check_Module_Firmware stops the download before the wait
                // cursor or status text is set.
                if (Check_Module_Firmware())//EZ15以下不給待機
                {
                    return;
                }
                
                byte[] ReadList = new byte[1152];
                tSSLabel3.Text = Class_Language.Multi_Language("ToolbarDownload1");
                Refresh();
                Set_Mouse_Show_Status_WaitCursor();
                if (SW_IO_CRL == 0)
                {
                    // Outside the Init state, register 192 is set to 1 before the program is
                    // written and set back to 0 afterwards, and PWC is written with 4 (stop).
                    if (!ModObvirex.Y_Model.Init)
                    {
                        ModObvirex.Y_Model.A4x01[192] = 1;
                        CWrite16(192, 1);
                        CWrite16(PWC, 4); //停機										
                    }

                    CWrite16(528, 32); //清除所有的遠端I/O 

                    // The predicate never returns true, so this always waits the full 500 ms on
                    // the UI thread before the program is cleared and written.
                    SpinWait.SpinUntil(() => false, 500);  //沒速度，加入延時

                    // The module program is cleared, PList is copied into it, and only then
                    // written; the status text reports whether IOProgWrite returned true.
                    ModObvirex.IOProgClear();
                    ModObvirex.PList2IOProg();
                    if (ModObvirex.IOProgWrite()) tSSLabel3.Text = Class_Language.Multi_Language("ToolbarDownload2"); else tSSLabel3.Text = Class_Language.Multi_Language("ToolbarDownload3");

                    if (!ModObvirex.Y_Model.Init)
                    {
                        ModObvirex.Y_Model.A4x01[192] = 0;
                        CWrite16(192, 1);
                    }

                }
                Set_Mouse_Show_Status_Default();
            }
        }
        /// <summary>
        /// Each baud-rate checkbox fills its own slot of BaudRate with its fixed rate when checked
        /// and 0 when unchecked, so a 0 slot marks a rate that is not selected.
        /// </summary>
        private void chkBaudRate0_CheckedChanged(object sender, EventArgs e)
        {
            BaudRate[0] = chkBaudRate0.Checked ? 1200 : 0;
        }
        private void chkBaudRate1_CheckedChanged(object sender, EventArgs e)
        {
            BaudRate[1] = chkBaudRate1.Checked ? 2400 : 0;
        }
        private void chkBaudRate2_CheckedChanged(object sender, EventArgs e)
        {
            BaudRate[2] = chkBaudRate2.Checked ? 4800 : 0;
        }
        private void chkBaudRate3_CheckedChanged(object sender, EventArgs e)
        {
            BaudRate[3] = chkBaudRate3.Checked ? 9600 : 0;
        }
        private void chkBaudRate4_CheckedChanged(object sender, EventArgs e)
        {
            BaudRate[4] = chkBaudRate4.Checked ? 14400 : 0;
        }
        private void chkBaudRate5_CheckedChanged(object sender, EventArgs e)
        {
            BaudRate[5] = chkBaudRate5.Checked ? 19200 : 0;
        }
        private void chkBaudRate6_CheckedChanged(object sender, EventArgs e)
        {
            BaudRate[6] = chkBaudRate6.Checked ? 28800 : 0;
        }
        private void chkBaudRate7_CheckedChanged(object sender, EventArgs e)
        {
            BaudRate[7] = chkBaudRate7.Checked ? 38400 : 0;
        }
        private void chkBaudRate8_CheckedChanged(object sender, EventArgs e)
        {
            BaudRate[8] = chkBaudRate8.Checked ? 57600 : 0;
        }
        private void chkBaudRate9_CheckedChanged(object sender, EventArgs e)
        {
            BaudRate[9] = chkBaudRate9.Checked ? 115200 : 0;
        }
        private void chkBaudRate10_CheckedChanged(object sender, EventArgs e)
        {
            BaudRate[10] = chkBaudRate10.Checked ? 230400 : 0;
        }
        private void chkBaudRate11_CheckedChanged(object sender, EventArgs e)
        {
            BaudRate[11] = chkBaudRate11.Checked ? 460800 : 0;
        }
        private void chkBaudRate12_CheckedChanged(object sender, EventArgs e)
        {
            BaudRate[12] = chkBaudRate12.Checked ? 921600 : 0;
        }
        /// <summary>
        /// tabMain is hidden while the I/O program toolbar is set up and shown again afterwards;
        /// other tabs only go through the hide and show.
        /// </summary>
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabMain.Visible = false;
            if (tabMain.SelectedTab.Name == "TabIOProg")
            {
                Tab_Selec("IOM");
                ToolBar_Simulation.Enabled = true;
                Toolbar_NewIO.Enabled = Toolbar_OpenIO.Enabled = Toolbar_SaveIO.Enabled = Toolbar_SaveAsIO.Enabled = Toolbar_LogicFlowChar.Enabled = true;
                // Download is enabled only when E_C is 5 and the model is in its Init state; this
                // handler never disables it.
                if (E_C == 5 && ModObvirex.Y_Model.Init) {
                    Toolbar_Download.Enabled = true;
                }
            }
            tabMain.Visible = true;
        }
        /// <summary>
        /// Writes an edited row of the M table through UpdataTable_for_Hor, pausing online
        /// simulation around the write when it is running.
        /// </summary>
        private void GridM_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            tSSLabel3.Text = "";
            // flgUpdate is cleared before the write and read after it, so a non-zero value at the
            // end means the update failed.
            flgUpdate = 0;
            if (e.ColumnIndex < 0) return;
            if (e.RowIndex < 0) return;
            if (_OnlineSimulation)
            {
                ModObvirex.OnlineSimulation_pause();
                ModObvirex.UpdataTable_for_Hor(AIO_Set.Tables["M"], "M", e.RowIndex, E_C);
                ModObvirex.OnlineSimulation_Start();
            }
            else
            {
                ModObvirex.UpdataTable_for_Hor(AIO_Set.Tables["M"], "M", e.RowIndex, E_C);
            }
            if (flgUpdate == 0)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                // UpdateData runs only after a successful update.
                UpdateData();
            }
            else tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
        }
        /// <summary>
        /// Validates the station-from box to the range 0 to 255, shows it in hex and saves both
        /// station bounds to the user settings.
        /// </summary>
        private void Txt_Station_From_Leave(object sender, EventArgs e)   // Modify Active BaudRate
        {
            TextBox tmp = (TextBox)sender;
            TextBox_Check_Text(tmp, 0, 255, 0);
            // A value of 10 shows as "(Hex : 0A)"; Convert.ToByte throws unless the text is a
            // whole number from 0 to 255.
            lblHex0.Text = "(Hex : " + Convert.ToByte(Txt_Station_From.Text).ToString("X2") + ")";
            // Both bounds are saved on either box's leave, so the stored pair always matches the
            // two boxes.
            Settings.Default.Txt_Station_From = Convert.ToByte(Txt_Station_From.Text);
            Settings.Default.Txt_Station_To = Convert.ToByte(Txt_Station_To.Text);
            Settings.Default.Save();
        }
        /// <summary>
        /// Same as the from-box handler, for the station-to box; only the last argument of
        /// TextBox_Check_Text differs.
        /// </summary>
        private void Txt_Station_To_Leave(object sender, EventArgs e)   // Modify Active BaudRate
        {
            TextBox tmp = (TextBox)sender;
            TextBox_Check_Text(tmp, 0, 255, 10);
            lblHex1.Text = "(Hex : " + Convert.ToByte(Txt_Station_To.Text).ToString("X2") + ")";
            Settings.Default.Txt_Station_From = Convert.ToByte(Txt_Station_From.Text);
            Settings.Default.Txt_Station_To = Convert.ToByte(Txt_Station_To.Text);
            Settings.Default.Save();
        }
        /// <summary>
        /// Hovering over SWMode sets its check mark from Y_Model.Init, so it shows the model state
        /// and not a user choice.
        /// </summary>
        private void SWMode_MouseEnter(object sender, EventArgs e)
        {
            if (ModObvirex.Y_Model.Init)
                SWMode.Checked = true;
            else
                SWMode.Checked = false;
        }
        /// <summary>
        /// Reacts only to a right-click on the row header or first column of a data row.
        /// </summary>
        private void GridIOPRG_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex > 0) return;
            if (e.RowIndex < 0) return;
            if (e.Button == MouseButtons.Right)
            {
                GridIOPRG.Rows[e.RowIndex].Selected = true;
                // rowIndex is the row that every context-menu handler below works on.
                rowIndex = e.RowIndex;
                GridIOPRG.CurrentCell = GridIOPRG.Rows[e.RowIndex].Cells[1];
                ctMStripIOProg.Show(GridIOPRG, e.Location);
                // The second Show call moves the menu to the screen position of the cursor.
                ctMStripIOProg.Show(System.Windows.Forms.Cursor.Position);
            }
        }
        /// <summary>
        /// Opens the function editor for the double-clicked step and, unless the edit was
        /// cancelled, redraws the grids and marks the program as edited.
        /// </summary>
        private void GridIOPRG_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            int index = e.ColumnIndex;
            int index1 = e.RowIndex;
            // A double-click on the row header has column -1; using 0 keeps the later CurrentCell
            // lookups in range.
            if (e.ColumnIndex < 0) index = 0;
            frmFunc frm = new frmFunc(ModObvirex.PList[e.RowIndex], e.RowIndex);
            frm.ShowDialog();
            // The dialog is disposed only when it closes with OK.
            if (frm.DialogResult == DialogResult.OK)
            {
                frm.Dispose();
            }
            // flgCancel skips the refresh and the edited mark; it is cleared here so the next
            // double-click starts unset.
            if (flgCancel)
            {
                flgCancel = false;
            }
            else
            {
                Tab_Flash("IOM");
                GridIOPRG.Update();
                ModObvirex.PList2IOProg();
                GridIOPRG.Refresh();
                GridIOM.Refresh();

                // The cursor moves to a neighbouring row and then back; row 127 uses the row above
                // because there is no row 128.
                if (e.RowIndex < 127)
                    GridIOPRG.CurrentCell = GridIOPRG.Rows[index1 + 1].Cells[index];
                else
                    GridIOPRG.CurrentCell = GridIOPRG.Rows[index1 - 1].Cells[index];

                GridIOPRG.CurrentCell = GridIOPRG.Rows[index1].Cells[index]; //bug回到原來的位置
                // An empty name becomes "NewFile", and the trailing "*" in the title goes with
                // EasyLogic_Edit being set.
                if (sFileName == "") sFileName = "NewFile";
                this.Text = sTitle + sFileName + "*";
                EasyLogic_Edit = true;
            }
        }
        /// <summary>
        /// Keeps the right-clicked step's code bytes in ModObvirex.EditIOP for a later paste.
        /// </summary>
        private void tSMItemIOCopy_Click(object sender, EventArgs e)
        {
            if (!GridIOPRG.Rows[rowIndex].IsNewRow)    // 非空白行
            {
                ModObvirex.EditIOP = ModObvirex.RenewIOProg();
                // Array.Copy copies the byte values into EditIOP.PCode.
                Array.Copy(ModObvirex.PList[rowIndex].PCode, ModObvirex.EditIOP.PCode, ModObvirex.EditIOP.PCode.Length);

            }
        }
        /// <summary>
        /// Copies each step's 8 code bytes into IOProg at i*8+k (step 2 byte 5 lands at 21) and
        /// marks the program as edited; every row edit from the context menu ends here.
        /// </summary>
        private void ReBind()
        {
            int j = 0;
            for (int i = 0; i < 128; i++)
            {
                for (int k = 0; k < 8; k++)
                {
                    ModObvirex.IOProg[j] = ModObvirex.PList[i].PCode[k];
                    j++;
                }
            }

            if (sFileName == "") sFileName = "NewFile";
            this.Text = sTitle + sFileName + "*";
            EasyLogic_Edit = true;
        }
        /// <summary>
        /// Overwrites the right-clicked step's code bytes with the copied ones; step references and
        /// the logic-gate use flags are left as they are.
        /// </summary>
        private void tSMItemIOPaste_Click(object sender, EventArgs e)
        {
            if (!GridIOPRG.Rows[rowIndex].IsNewRow)
            {
                Array.Copy(ModObvirex.EditIOP.PCode, ModObvirex.PList[rowIndex].PCode, ModObvirex.EditIOP.PCode.Length);
                GridIOPRG.Update();
                GridIOPRG.Refresh();

                ReBind();
            }
        }
        /// <summary>
        /// Removes the right-clicked step, moves later steps up one place, renumbers references,
        /// and clears the I/O bits of a DI or DO no step uses any more.
        /// </summary>
        private void tSMItemIODelete_Click(object sender, EventArgs e)
        {
            if (!GridIOPRG.Rows[rowIndex].IsNewRow)
            {
                // The removed step is kept so its kind and channel can be checked after the list
                // has shifted.
                ModObvirex.Obvirex_Prog temp = ModObvirex.PList[rowIndex];
                EditIOPClear();
                // Steps after rowIndex move up one place, and the last slot takes EditIOP once
                // EditIOPClear has run.
                for (int i = rowIndex; i < 127; i++) ModObvirex.PList[i] = ModObvirex.PList[i + 1];
                ModObvirex.PList[127] = ModObvirex.EditIOP;

                //沒接，list全往前一個
                ModObvirex.PList.ForEach(s => {
                    for (int i = 0; i < 8; i += 2)
                    {
                        // Code bytes are read as four pairs; each pair whose first byte is 0xa2
                        // holds a step number in its second byte, and every number at or above the
                        // deleted row drops by one, so deleting row 5 turns 9 into 8 and 5 into 4.
                        if (s.PCode[i] == 0xa2 && s.PCode[i + 1] >= rowIndex)
                        {
                            // A reference to step 0 cannot go lower, so its pair is zeroed; this
                            // happens only when row 0 is deleted.
                            if (s.PCode[i + 1] != 0) s.PCode[i + 1]--; else s.PCode[i] = (s.PCode[i + 1] = 0x00);
                        }
                    }
                });

                // The use flags shift up the same way as the steps, and the freed last flag is set
                // to false.
                for (int i = rowIndex; i < ModObvirex.Block_LogicGateUseArray.Length - 1; i++) ModObvirex.Block_LogicGateUseArray[i] = ModObvirex.Block_LogicGateUseArray[i + 1];
                ModObvirex.Block_LogicGateUseArray[127] = false;

                bool f = false;
                // The DI bits are cleared only when no remaining step has the same first two
                // bytes, that is, the same kind and channel.
                if (temp.PCode[0] == 0x90)    //刪除的DI
                {
                    for (int i = 0; i < ModObvirex.PList.Count; i++)
                    {
                        if (ModObvirex.PList[i].PCode[0] == temp.PCode[0] && ModObvirex.PList[i].PCode[1] == temp.PCode[1])
                        {
                            f = true;
                            break;
                        }
                    }
                    if (!f)
                    {
                        // Byte 1 of the step is the channel offset: channel 3 clears A4x01[531]
                        // and A4x01[563], plus cells 4 and 5 of IOM row 3.
                        ModObvirex.Y_Model.A4x01[528 + temp.PCode[1]] = 0;      //clear Inv_DI
                        ModObvirex.Y_Model.A4x01[560 + temp.PCode[1]] = 0;      //clear Raw_DI
                        GridIOM.Rows[temp.PCode[1]].Cells[4].Value = 0;
                        GridIOM.Rows[temp.PCode[1]].Cells[5].Value = 0;


                    }
                }
                // Same check for a removed DO step, clearing offsets 544 and 576 and IOM cells 6
                // and 7; f is never true on entry here because a step cannot match both kinds.
                if (temp.PCode[0] == 0x91)    //刪除的DO
                {
                    for (int i = 0; i < ModObvirex.PList.Count; i++)
                    {
                        if (ModObvirex.PList[i].PCode[0] == temp.PCode[0] && ModObvirex.PList[i].PCode[1] == temp.PCode[1])
                        {
                            f = true;
                            break;
                        }
                    }
                    if (!f)
                    {
                        ModObvirex.Y_Model.A4x01[544 + temp.PCode[1]] = 0;      //clear Inv_DO
                        ModObvirex.Y_Model.A4x01[576 + temp.PCode[1]] = 0;      //clear Raw_DO
                        GridIOM.Rows[temp.PCode[1]].Cells[6].Value = 0;
                        GridIOM.Rows[temp.PCode[1]].Cells[7].Value = 0;
                    }
                }

                GridIOPRG.Update();
                GridIOPRG.Refresh();
                ReBind();
            }
        }
        /// <summary>
        /// Inserts a step at rowIndex from EditIOPClear's EditIOP, moves the steps below down one
        /// place and drops step 127.
        /// </summary>
        private void tSMItemIOInsert_Click(object sender, EventArgs e)
        {
            if (!GridIOPRG.Rows[rowIndex].IsNewRow)
            {
                EditIOPClear();
                // The loop runs from the end so no step is overwritten before it has moved.
                for (int i = 127; i > rowIndex; i--)
                {
                    ModObvirex.PList[i] = ModObvirex.PList[i - 1];
                }
                ModObvirex.PList[rowIndex] = ModObvirex.EditIOP;

                //沒接，list全往後一個
                ModObvirex.PList.ForEach(s => {
                    for (int i = 0; i < 8; i += 2)
                    {
                        // References at or after the insert point go up by one; a reference to 127
                        // stays as is because 128 does not exist, so inserting at 10 turns 10 into
                        // 11 and 127 stays 127.
                        if (s.PCode[i] == 0xa2 && s.PCode[i + 1] >= rowIndex && s.PCode[i + 1] < 127)
                        {
                            s.PCode[i + 1]++;
                        }
                    }
                });

                // The use flags shift down with the steps, and the new step's flag is false.
                for (int i = ModObvirex.Block_LogicGateUseArray.Length - 1; i > rowIndex; i--) ModObvirex.Block_LogicGateUseArray[i] = ModObvirex.Block_LogicGateUseArray[i - 1];
                ModObvirex.Block_LogicGateUseArray[rowIndex] = false;

                GridIOPRG.Update();
                GridIOPRG.Refresh();
                ReBind();
            }
        }
        /// <summary>
        /// Swaps the right-clicked step with the one above; row 0 cannot move up.
        /// </summary>
        private void tSMItemIOUp_Click(object sender, EventArgs e)
        {
            if (!GridIOPRG.Rows[rowIndex].IsNewRow && rowIndex != 0)
            {
                ModObvirex.EditIOP = ModObvirex.PList[rowIndex];
                ModObvirex.PList[rowIndex] = ModObvirex.PList[rowIndex - 1];
                ModObvirex.PList[rowIndex - 1] = ModObvirex.EditIOP;

                //有接到，所有的 source 也往前一個
                bool movedUp = ModObvirex.PList[rowIndex - 1].PCode[0] == 0x80 && ModObvirex.PList[rowIndex - 1].PCode[1] != 0xff && ModObvirex.PList[rowIndex - 1].PCode[1] != 0;
                // When the step moved down meets the test, references to rowIndex - 1 are changed
                // to rowIndex. Both moves are made in one pass, so no reference moves twice.
                bool movedDown = ModObvirex.PList[rowIndex].PCode[0] == 0x80 && ModObvirex.PList[rowIndex].PCode[1] != 0xff && ModObvirex.PList[rowIndex].PCode[1] != 0;
                // movedUp is tested on the step that came from rowIndex: when it holds, references
                // to rowIndex go down by one, so at rowIndex 6 a 6 becomes 5.
                ModObvirex.PList.ForEach(s => {
                    for (int i = 0; i < 8; i += 2)
                    {
                        if (movedUp && s.PCode[i] == 0xa2 && s.PCode[i + 1] == rowIndex)
                        {
                            s.PCode[i + 1]--;
                        }
                        else if (movedDown && s.PCode[i] == 0xa2 && s.PCode[i + 1] == rowIndex - 1)
                        {
                            s.PCode[i + 1]++;
                        }
                    }
                });

                // The use flags are swapped so each flag stays with its step.
                bool temp = ModObvirex.Block_LogicGateUseArray[rowIndex];
                ModObvirex.Block_LogicGateUseArray[rowIndex] = ModObvirex.Block_LogicGateUseArray[rowIndex - 1];
                ModObvirex.Block_LogicGateUseArray[rowIndex - 1] = temp;

                GridIOPRG.Update();
                GridIOPRG.Refresh();
                ReBind();
            }
        }
        /// <summary>
        /// Swaps the right-clicked step with the one below; row 127 cannot move down.
        /// </summary>
        private void tSMItemIODown_Click(object sender, EventArgs e)
        {
            if (!GridIOPRG.Rows[rowIndex].IsNewRow && rowIndex != 127)
            {
                ModObvirex.EditIOP = ModObvirex.PList[rowIndex + 1];
                ModObvirex.PList[rowIndex + 1] = ModObvirex.PList[rowIndex];
                ModObvirex.PList[rowIndex] = ModObvirex.EditIOP;

                //有接到，所有的 source 也往後一個
                bool movedDown = ModObvirex.PList[rowIndex + 1].PCode[0] == 0x80 && ModObvirex.PList[rowIndex + 1].PCode[1] != 0xff && ModObvirex.PList[rowIndex + 1].PCode[1] != 0;
                // The step now at rowIndex came from rowIndex + 1, so references to rowIndex + 1
                // follow it up, in the same pass, so no reference moves twice.
                bool movedUp = ModObvirex.PList[rowIndex].PCode[0] == 0x80 && ModObvirex.PList[rowIndex].PCode[1] != 0xff && ModObvirex.PList[rowIndex].PCode[1] != 0;
                // When the step now at rowIndex + 1 meets the test, references to rowIndex go up
                // by one, so at rowIndex 6 a 6 becomes 7.
                ModObvirex.PList.ForEach(s => {
                    for (int i = 0; i < 8; i += 2)
                    {
                        if (movedDown && s.PCode[i] == 0xa2 && s.PCode[i + 1] == rowIndex)
                        {
                            s.PCode[i + 1]++;
                        }
                        else if (movedUp && s.PCode[i] == 0xa2 && s.PCode[i + 1] == rowIndex + 1)
                        {
                            s.PCode[i + 1]--;
                        }
                    }
                });

                // The use flags are swapped to stay with their steps.
                bool temp = ModObvirex.Block_LogicGateUseArray[rowIndex + 1];
                ModObvirex.Block_LogicGateUseArray[rowIndex + 1] = ModObvirex.Block_LogicGateUseArray[rowIndex];
                ModObvirex.Block_LogicGateUseArray[rowIndex] = temp;

                GridIOPRG.Update();
                GridIOPRG.Refresh();
                ReBind();
            }

        }
        /// <summary>
        /// Replaces the right-clicked step with EditIOP after EditIOPClear, leaving the other steps
        /// where they are, and clears the I/O bits of a DI or DO no other step uses.
        /// </summary>
        private void tSMItemIOClear_Click(object sender, EventArgs e)
        {
            if (!GridIOPRG.Rows[rowIndex].IsNewRow)
            {
                ModObvirex.Obvirex_Prog temp = ModObvirex.PList[rowIndex];
                EditIOPClear();
                ModObvirex.PList[rowIndex] = ModObvirex.EditIOP;

                // The step has already been replaced, so the searches below look only at the other
                // steps; the DI and DO branches share f, and only one of them can run.
                bool f = false;
                if (temp.PCode[0] == 0x90)    //被清除的 PList[] 是 DI 並且 DI 不再 ModObvirex.PList[] 中
                {
                    for (int i = 0; i < ModObvirex.PList.Count; i++)
                    {
                        if (ModObvirex.PList[i].PCode[0] == temp.PCode[0] && ModObvirex.PList[i].PCode[1] == temp.PCode[1])
                        {
                            f = true;
                            break;
                        }
                    }
                    if (!f)
                    {
                        ModObvirex.Y_Model.A4x01[528 + temp.PCode[1]] = 0;      //clear Inv_DI
                        ModObvirex.Y_Model.A4x01[560 + temp.PCode[1]] = 0;      //clear Raw_DI
                        GridIOM.Rows[temp.PCode[1]].Cells[4].Value = 0;
                        GridIOM.Rows[temp.PCode[1]].Cells[5].Value = 0;
                    }
                }
                if (temp.PCode[0] == 0x91)    //被清除的 PList[] 是 DO 並且 DI 不再 ModObvirex.PList[] 中
                {
                    for (int i = 0; i < ModObvirex.PList.Count; i++)
                    {
                        if (ModObvirex.PList[i].PCode[0] == temp.PCode[0] && ModObvirex.PList[i].PCode[1] == temp.PCode[1])
                        {
                            f = true;
                            break;
                        }
                    }
                    if (!f)
                    {
                        ModObvirex.Y_Model.A4x01[544 + temp.PCode[1]] = 0;      //clear Inv_DO
                        ModObvirex.Y_Model.A4x01[576 + temp.PCode[1]] = 0;      //clear Raw_DO
                        GridIOM.Rows[temp.PCode[1]].Cells[6].Value = 0;
                        GridIOM.Rows[temp.PCode[1]].Cells[7].Value = 0;
                    }
                }

                GridIOPRG.Update();
                GridIOPRG.Refresh();
                ReBind();
            }
        }
        /// <summary>
        /// The motor state is read before Restore runs and written back with channel 1 after the
        /// MotorS1 tab and combo boxes are refreshed.
        /// </summary>
        private void cmdRestoreCh1_Click(object sender, EventArgs e)
        {
            short temp = Get_Motor_state();
            Restore();
            Tab_Flash("MotorS1");
            FlashMotorComBox(ref AIO_Set, "MotorS1");
            Set_Motor_state(temp, 1);
        }
    }
}
