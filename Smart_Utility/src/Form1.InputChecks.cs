/*
 * Links the form's IO program to the logic-flowchart editor and to binary save data, and checks
 * what the user types into text boxes and grids. The program bytes live in ModObvirex.IOProg, and
 * the counter and timer settings are sixteen words each at A4x01 0x210 and 0x220. After the editor
 * or a load changes them, PList is rebuilt eight bytes per row from IOProg and the IOM tab is
 * redrawn. Grid checks read a comma-separated descriptor for each cell from the YDataSet table,
 * whose columns sit two places right of the grid's. read_ModObvirex_Y_Model loads a model from its
 * .bin file or, failing that, builds it from defaults and writes the .bin.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using A80Series_LogicFlowChar;
using A80Series_LogicFlowChar.Simulator;
using A80Series_LogicFlowChar.Model;
using A80Series_LogicFlowChar.Common;
using System.IO;
using System.Text.RegularExpressions;
using Smart_Utility.Properties;
using System.Linq.Expressions;


namespace Smart_Utility
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 上下列開啟EasyLogic
        /// </summary>
        private void ToolbarLogicFlowChar_Click(object sender, EventArgs e)
        {
            // Elements carries the counter and timer words into the editor and back out again.
            // Each takes sixteen words: 0x210..0x21F and 0x220..0x22F.
            Elements.Counter_Setting = ModObvirex.Y_Model.A4x01.Skip(0x210).Take(16).ToArray();
            Elements.Timer_Setting = ModObvirex.Y_Model.A4x01.Skip(0x220).Take(16).ToArray();
            // Packs the first 1024 IOProg bytes into 512 big-endian words. For example, bytes
            // 0x12, 0x34 at index 2i and 2i+1 become word 0x1234.
            int[] IOProg2 = new int[512];
            for (int i = 0; i < IOProg2.Length; i++)
            {
                IOProg2[i] = (UInt16)((ModObvirex.IOProg[(i * 2)] << 8) | ModObvirex.IOProg[(i * 2) + 1]);
            }

            // A4x01[0xd2] is the same model code that GridCFSAO_CellValueChanged compares with
            // 0x1010 and 0x1012.
            using (var f = new Form_LogicGateFlowChar(IOProg2, EasyLogic_Edit, sFileName, (int)ModObvirex.Y_Model.A4x01[0xd2]))
            {
                f.Activate();
                DialogResult result = f.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Unpacks the editor's words high byte first, so 0x1234 writes 0x12 then 0x34.
                    // This is the reverse of the packing above.
                    UInt16[] IOProg3 = f.LogicCode.Select((i) => (UInt16)i).ToArray();
                    for (int i = 0; i < IOProg3.Length; i++)
                    {
                        ModObvirex.IOProg[i * 2] = (byte)(IOProg3[i] >> 8);
                        ModObvirex.IOProg[i * 2 + 1] = (byte)(IOProg3[i] & 0xff);
                    }

                    // Clears every byte after the returned code up to 1024, so a shorter program
                    // leaves no old steps behind. Bytes past 1024 are left untouched.
                    for (int i = IOProg3.Length * 2; i < 1024; i++) ModObvirex.IOProg[i] = 0;

                    // Copies back the settings the editor may have changed in Elements.
                    for (int i = 0; i < 16; i++)
                    {
                        ModObvirex.Y_Model.A4x01[0x210 + i] = Elements.Counter_Setting[i];
                        ModObvirex.Y_Model.A4x01[0x220 + i] = Elements.Timer_Setting[i];
                    }

                    // Rebuilds 128 PList rows of eight bytes each from IOProg bytes 0..1023, since
                    // the grid shows PList rather than IOProg.
                    int k = 0;
                    for (int j = 0; j < 128; j++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            ModObvirex.PList[j].PCode[i] = ModObvirex.IOProg[k];
                            k++;
                        }
                    }

                    Tab_Flash("IOM");

                    tabMain.SelectedTab.Refresh();

                    // Selects row 127 and then row 0, so the grid ends with its first row current
                    // and selected.
                    GridIOPRG.CurrentCell = GridIOPRG.Rows[127].Cells[0];
                    GridIOPRG.Rows[127].Selected = true;
                    GridIOPRG.CurrentCell = GridIOPRG.Rows[0].Cells[0];
                    GridIOPRG.Rows[0].Cells[0].Selected = true;

                    // The editor reports its edit flag and file path through Common_Function. An
                    // empty path is shown as "NewFile", and a trailing "*" in the title marks
                    // unsaved edits.
                    EasyLogic_Edit = Common_Function.BeingEditFlag;
                    sFileName = Common_Function.BeingEditFilePath;
                    if (sFileName == "") sFileName = "NewFile";

                    Text = sTitle + sFileName;
                    if (EasyLogic_Edit) Text = Text + "*";
                }
            }

        }

        /// <summary>
        /// 上列儲存時存入Output模組IO線路和點位設定
        /// </summary>
        /// <returns></returns>
        public SaveClass Set_SaveBinIoData()
        {
            // When the edit flag is set, the block and line lists are emptied before they are
            // stored. Because they are cleared in place, the form's own lists are left empty too.
            if (EasyLogic_Edit) { FBlock.Clear(); Lines.Clear(); }
            // saveBlocks and saveLines hold the form's list objects themselves, not copies. IOProg
            // keeps at most the first 1152 bytes, with Take stopping early on a shorter buffer.
            // WDate records the moment of saving.
            SaveClass save = new SaveClass()
            {
                saveBlocks = FBlock,
                saveLines = Lines,
                Counter_Setting =ModObvirex.Y_Model.A4x01.Skip(0x210).Take(16).ToArray(),
                Timer_Setting = ModObvirex.Y_Model.A4x01.Skip(0x220).Take(16).ToArray(),
                IOProg = ModObvirex.IOProg.Skip(0).Take(1152).ToArray(),
                Ver= "V" + Class_Operation.g_strVersion,
                WDate= DateTime.Now
            };
            return save;
        }

        /// <summary>
        /// 上列開啟檔案後更新Output模組IO線路和點位設定
        /// </summary>
        public void Get_LoadBinIoData(SaveClass saveClass)
        {

            // The lists are replaced before any array is copied, so a failure further down still
            // leaves the loaded lists in place.
            FBlock = saveClass.saveBlocks;
            Lines = saveClass.saveLines;
            // Copies as many bytes as the live buffer holds. A saved IOProg that is shorter makes
            // Array.Copy throw, and LoadIOBin turns that into its "not loaded" result.
            Array.Copy(saveClass.IOProg, ModObvirex.IOProg, ModObvirex.IOProg.Length);
            for (int i = 0; i < 16; i++)
            {
                ModObvirex.Y_Model.A4x01[0x210 + i] = saveClass.Counter_Setting[i];
                ModObvirex.Y_Model.A4x01[0x220 + i] = saveClass.Timer_Setting[i];
            }

            // Same 128 × 8 byte rebuild of PList as after the editor closes, so the grid matches
            // the loaded bytes.
            int k = 0;
            for (int j = 0; j < 128; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    ModObvirex.PList[j].PCode[i] = ModObvirex.IOProg[k];
                    k++;
                }
            }

            // The version text and write time from the file are kept for display elsewhere.
            IOP_Var = saveClass.Ver;
            IOP_WDate = saveClass.WDate;

            Tab_Flash("IOM");

            tabMain.SelectedTab.Refresh();
        }

        /// <summary>
        /// RTC Dgv_Format Display Set
        /// </summary>
        private void Set_RTC_Dgv_Format()
        {
            // One label per row, in order from week to seconds. The grid therefore needs at most
            // seven rows, or RTC_Format[i] runs past its end.
            string[] RTC_Format = new string[] { "RTC_Week","RTC_Year","RTC_Month","RTC_Date","RTC_Hour","RTC_Min","RTC_Sec" };

            for (int i = 0; i < GridRTCSet.RowCount; i++)
            {
                GridRTCSet.Rows[i].Cells[1].ReadOnly = true;
                GridRTCSet.Rows[i].Cells[1].Value = Class_Language.Multi_Language(RTC_Format[i]);
            }
        }
        /// <summary>
        /// Ethernet Station 基本參數設定檢查
        /// </summary>
        private void Txt_Eth_Station_From_Leave(object sender, EventArgs e)
        {
            TextBox Txt = (TextBox)sender;

            // Clamps to 0..255 and falls back to 0 when the text is not a number. This leaves text
            // that Convert.ToByte below can parse.
            TextBox_Check_Text(Txt, 0, 0xff, 0);

            // Shows the value as two hex digits, for example 200 becomes "(Hex : C8)".
            lblHexE0.Text = "(Hex : " + System.Convert.ToByte(Txt_Eth_Station_From.Text).ToString("X2") + ")";

            // Both station fields are saved on leaving either box, so the settings always hold the
            // pair as last shown.
            Settings.Default.Txt_Eth_Station_From = System.Convert.ToByte(Txt_Eth_Station_From.Text);
            Settings.Default.Txt_Eth_Station_To = System.Convert.ToByte(Txt_Eth_Station_To.Text);
            Settings.Default.Save();
        }

        private void Txt_Eth_Station_To_Leave(object sender, EventArgs e)
        {
            TextBox Txt = (TextBox)sender;

            // Same check as the From box, but non-numeric text falls back to 10 instead of 0.
            TextBox_Check_Text(Txt, 0, 0xff, 10);

            lblHexE1.Text = "(Hex : " + System.Convert.ToByte(Txt_Eth_Station_To.Text).ToString("X2") + ")";

            Settings.Default.Txt_Eth_Station_From = System.Convert.ToByte(Txt_Eth_Station_From.Text);
            Settings.Default.Txt_Eth_Station_To = System.Convert.ToByte(Txt_Eth_Station_To.Text);
            Settings.Default.Save();
        }

        /// <summary>
        /// CFS 檢查輸出值是否超過限界值
        /// </summary>
        private void GridCFSAO_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells give a negative index here, so they are skipped.
            if (e.ColumnIndex < 0) return;  //由datagridview模擬CFS顯示之限制
            if (e.RowIndex < 0) return;     //由datagridview模擬CFS顯示之限制

            // Only the model codes 0x1010 and 0x1012 are range-checked, and any other model
            // accepts the value unchanged.
            if (ModObvirex.Y_Model.A4x01[0xd2] == 0x1010) //A80CAO
            {
                DataGridView Dgv = (DataGridView)sender;
                string Value = Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

                // An empty cell is rewritten to "0" and re-read, so the later conversion sees a
                // number.
                if ((Value == "") || (Value == null))
                {
                    Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    Value = Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                }

                // Writing the cell raises CellValueChanged again. That second call sees "1000",
                // which is within range, so the chain stops after one round.
                if (Convert.ToInt32(Value) > 1000)
                {
                    MessageBox.Show(" Input Value = \" " + Value + " \"  Out of range(0~1000)，set to maximum", "Remind you");
                    Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "1000";
                    return;
                }
            }

            if (ModObvirex.Y_Model.A4x01[0xd2] == 0x1012) //A25RAO
            {
                DataGridView Dgv = (DataGridView)sender;
                string Value = Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

                if ((Value == "") || (Value == null))
                {
                    Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    Value = Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                }

                // Same cap as above but at 4000; for example, 4500 becomes "4000" after the
                // message.
                if (Convert.ToInt32(Value) > 4000)
                {
                    MessageBox.Show(" Input Value = \" " + Value + " \"  Out of range(0~4000)，set to maximum", "Remind you");
                    Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "4000";
                    return;
                }
            }

        }
        /// <summary>
        /// Both CFS timeout boxes are kept equal: leaving either one clamps it to 0..32767 and
        /// copies the text to the other.
        /// </summary>
        private void Txt_CFSAO_Timeout_Leave(object sender, EventArgs e)
        {
            TextBox Txt = (TextBox)sender;
            TextBox_Check_Text(Txt, 0, 32767, 0);
            Txt_CFSDO_Timeout.Text = Txt.Text;
        }

        private void Txt_CFSDO_Timeout_Leave(object sender, EventArgs e)
        {
            TextBox Txt = (TextBox)sender;
            TextBox_Check_Text(Txt, 0, 32767, 0);
            Txt_CFSAO_Timeout.Text = Txt.Text;
        }

        /// <summary>
        /// Clamps to 0..32767 before the conversion, so the stored word always fits UInt16.
        /// Non-numeric text stores 0.
        /// </summary>
        private void Modbus_Timeout_Leave(object sender, EventArgs e)
        {
            TextBox Txt = (TextBox)sender;
            TextBox_Check_Text(Txt, 0, 32767, 0);
            ModObvirex.Y_Model.A4x01[(Int32)eModbus.Modbus_Timeout] = System.Convert.ToUInt16(Txt.Text);
        }

        /// <summary>
        /// Clamps the text in place: above Max gives Max, below Min gives Min, and text that is not
        /// an Int32 gives Def. For example, with 0..255, "300" becomes "255", "-4" becomes "0", and
        /// "abc" becomes Def. Def is not itself checked against the range.
        /// </summary>
        private void TextBox_Check_Text(TextBox Txt, int Min, int Max, int Def)
        {
            try
            {
                if (Convert.ToInt32(Txt.Text) > Max)
                {
                    MessageBox.Show("The input value is out of range(" + Min.ToString() + " ~ " + Max.ToString() + "), set to the maximum value", "Warn");
                    Txt.Text = Max.ToString();
                }
                else if (Convert.ToInt32(Txt.Text) < Min)
                {
                    MessageBox.Show("The input value is out of range(" + Min.ToString() + " ~ " + Max.ToString() + "), set to the minimum value", "Warn");
                    Txt.Text = Min.ToString();
                }
            }
            catch (Exception)
            {
                // Also reached when the number overflows Int32, such as "99999999999", and not
                // only for letters.
                MessageBox.Show("The input value is out of range(" + Min.ToString() + " ~ " + Max.ToString() + ")，or Input value is not numeric，Value set to default。", "Warn");
                Txt.Text = Def.ToString();
            }
        }
        private void cmdUpdateRTC_Correction_Click(object sender, EventArgs e)
        {
            tSSLabel3.Text = "";
            Set_Mouse_Show_Status_WaitCursor();
            // The PWC write happens only while the model's Init flag is false, and it runs before
            // the tab update.
            if (!ModObvirex.Y_Model.Init) CWrite16(PWC, 4);
            Tab_Update("RTCCorr");
            // flgUpdate is read as the update's result: zero means success, which then refreshes
            // the form's data.
            if (flgUpdate == 0)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("cmdUpdateRTC_Click0"); //RTC_Correction更新成功
                UpdateData();
            }
            else
            {
                tSSLabel3.Text = Class_Language.Multi_Language("cmdUpdateRTC_Click1"); //RTC_Correction更新失敗
            }
            Set_Mouse_Show_Status_Default();

        }
        private void GridMisc_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView Dgv = (DataGridView)sender;
            // Rows whose first cell is blank are deleted. All other rows have every cell checked,
            // so errors show as each cell's ErrorText.
            foreach (DataGridViewRow row in Dgv.Rows)
            {
                // The grid's new-row placeholder is neither deleted nor validated.
                if (row.IsNewRow) { }
                else if (row.Cells[0].Value == null || row.Cells[0].Value.ToString() == "")
                {
                    Dgv.Rows.Remove(row);
                }
                else
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // Without a Misc table there is nothing to check against, so the handler
                        // stops before the refresh.
                        if (ModObvirex.Y_Model.YDataSet.Tables["Misc"] == null) return;
                        ValidaCell(cell, "Misc");
                    }
                }
            }
            Dgv.Refresh();
        }

        private void GridAstronomical_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView Dgv = (DataGridView)sender;
            foreach (DataGridViewRow row in Dgv.Rows)
            {
                if (row.IsNewRow) { }
                else if (row.Cells[0].Value == null || row.Cells[0].Value.ToString() == "")
                {
                    Dgv.Rows.Remove(row);
                }
                else
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // Unlike the Misc grid, there is no check here for a missing Astronomical
                        // table. A missing table ends up in ValidaCell's catch as an out-of-range
                        // error on each cell.
                        ValidaCell(cell, "Astronomical");
                    }
                }
            }
            Dgv.Refresh();
        }

        /// <summary>
        /// Returns "" when the cell is accepted, or otherwise the error text it also puts on the
        /// cell. ErrorText is cleared first, so a corrected cell loses its old mark.
        /// </summary>
        private string ValidaCell(DataGridViewCell cell, string Tab_name)
        {
            // The prefix gives 1-based positions, so cell (0,2) reads "Row = 1 , Column = 3".
            string sMess = "Row = " + (cell.RowIndex + 1).ToString() + " , Column = " + (cell.ColumnIndex + 1).ToString() + "  :  ";

            try
            {
                cell.ErrorText = "";
                if (cell.Value == null || cell.Value.ToString() == "")
                {
                    cell.ErrorText = sMess + Class_Language.Multi_Language("DataGridView_ValidaCell_isblank");
                    return cell.ErrorText;
                }

                // Grid column c maps to table column c+2. Tabs are removed and the text is split
                // on commas. Field 0 splits on 'x': piece 2 is the kind and the optional piece 3
                // is a length limit. Field 1 "r" marks read-only, field 2 is "w" or "uw", and
                // fields 3 and 4 give min and max.
                string[] sAddr = ModObvirex.Y_Model.YDataSet.Tables[Tab_name].Rows[cell.RowIndex].ItemArray[cell.ColumnIndex + 2].ToString().Replace("\t", "").Split(',');

                // Read-only cells and descriptors without a second field are accepted without
                // checks.
                if (sAddr.Length < 2 || sAddr[1].ToLower() == "r") return "";

                if (sAddr[0].Split('x')[2].ToLower() == "num")
                {
                    Regex rx;
                    // "w" allows digits and minus signs. "uw" and any other sign tag allow digits
                    // only, so "-5" fails unless the tag is "w".
                    if (sAddr[2].ToLower() == "w") rx = new Regex("^[0-9-]+$");
                    else if (sAddr[2].ToLower() == "uw") rx = new Regex("^[0-9]+$");
                    else rx = new Regex("^[0-9]+$");

                    if (!rx.IsMatch(cell.Value.ToString()))
                    {
                        cell.ErrorText = sMess + Class_Language.Multi_Language("DataGridView_ValidaCell_Inputnumber");
                        return cell.ErrorText;
                    }

                    //範圍檢查
                    if (sAddr.Length >= 5) //有Range欄位
                    {
                        if (sAddr[2].ToLower() == "uw") //無負號
                        {
                            // Unsigned range check, for example min 0 and max 100 rejects "150". A
                            // value above 65535 makes Convert throw, and the catch reports it as
                            // out of range too.
                            if (Convert.ToUInt16(cell.Value) > Convert.ToUInt16(sAddr[4]) || Convert.ToUInt16(cell.Value) < Convert.ToUInt16(sAddr[3]))
                            {
                                cell.ErrorText = sMess + Class_Language.Multi_Language("DataGridView_ValidaCell_OutRange");
                                return cell.ErrorText;
                            }
                        }
                        else
                        {
                            // Signed 16-bit compare. Values outside -32768..32767 throw and land
                            // in the same out-of-range message.
                            if (Convert.ToInt16(cell.Value) > Convert.ToInt16(sAddr[4]) || Convert.ToInt16(cell.Value) < Convert.ToInt16(sAddr[3]))
                            {
                                cell.ErrorText = sMess + Class_Language.Multi_Language("DataGridView_ValidaCell_OutRange");
                                return cell.ErrorText;
                            }
                        }
                    }
                }
                else if (sAddr[0].Split('x')[2].ToLower() == "ip")
                {
                    Regex rx = new Regex("^([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}$");

                    if (!rx.IsMatch(cell.Value.ToString()))
                    {
                        cell.ErrorText = sMess + Class_Language.Multi_Language("DataGridView_ValidaCell_CharType");
                        return cell.ErrorText;
                    }
                }
                else if (sAddr[0].Split('x')[2].ToLower() == "password")
                {
                    // The length limit defaults to 8 characters and is replaced by piece 3 of
                    // field 0 when present. For example, a piece 3 of "16" allows 16 characters.
                    int Len = 8;
                    if (sAddr[0].Split('x').Length >= 4) Len = Convert.ToInt16(sAddr[0].Split('x')[3]);
                    if (cell.Value.ToString().Length > Len)
                    {
                        cell.ErrorText = sMess + Class_Language.Multi_Language("DataGridView_ValidaCell_Entries");
                        return cell.ErrorText;
                    }

                    // Letters, digits and the listed symbols only. Spaces are rejected.
                    Regex rx = new Regex("^[A-Za-z0-9!@#$%^&*()_+=\\[{\\]};:<>|./?,-]+$");

                    if (!rx.IsMatch(cell.Value.ToString()))
                    {
                        cell.ErrorText = sMess + Class_Language.Multi_Language("DataGridView_ValidaCell_PassWordType");
                        return cell.ErrorText;
                    }
                }
                else if (sAddr[0].Split('x')[2].ToLower() == "string")
                {
                    int Len = 8;
                    if (sAddr[0].Split('x').Length >= 4) Len = Convert.ToInt16(sAddr[0].Split('x')[3]);
                    if (cell.Value.ToString().Length > Len)
                    {
                        cell.ErrorText = sMess + Class_Language.Multi_Language("DataGridView_ValidaCell_Entries");
                        return cell.ErrorText;
                    }

                    // Same length and character rules as a password. Only the error message
                    // differs.
                    Regex rx = new Regex("^[A-Za-z0-9!@#$%^&*()_+=\\[{\\]};:<>|./?,-]+$");

                    if (!rx.IsMatch(cell.Value.ToString()))
                    {
                        cell.ErrorText = sMess + Class_Language.Multi_Language("DataGridView_ValidaCell_CharType");
                        return cell.ErrorText;
                    }
                }

                else if (sAddr[0].Split('x')[2].ToLower() == "alias")
                {
                    int Len = 8;
                    if (sAddr[0].Split('x').Length >= 4) Len = Convert.ToInt16(sAddr[0].Split('x')[3]);
                    if (cell.Value.ToString().Length > Len)
                    {
                        cell.ErrorText = sMess + Class_Language.Multi_Language("DataGridView_ValidaCell_Entries");
                        return cell.ErrorText;
                    }

                    // Inside the brackets ",-~" is a range from comma to tilde. This class
                    // therefore admits every printable ASCII character, plus space.
                    Regex rx = new Regex("^[A-Za-z0-9!@#$%^&*()_+=\\[{\\]};:<>|./?,-~ ]+$");

                    if (!rx.IsMatch(cell.Value.ToString()))
                    {
                        cell.ErrorText = sMess + Class_Language.Multi_Language("DataGridView_ValidaCell_CharType");
                        return cell.ErrorText;
                    }
                }
            }
            catch (Exception)
            {
                // Any parse or lookup failure ends here, including a missing table or row or too
                // few descriptor fields, and is shown as an out-of-range error.
                cell.ErrorText = sMess + Class_Language.Multi_Language("DataGridView_ValidaCell_OutRange");
                return cell.ErrorText;
            }

            return "";
        }
        /// <summary>
        /// Loads the model named str from StartupPath\str.bin. If that fails, it rebuilds the model
        /// from the APPDefault\str folder and writes the .bin so later calls find it. id, when
        /// non-zero, is stored into the model and passed to LoadMenory.
        /// </summary>
        private void read_ModObvirex_Y_Model(string str, ushort id)
        {
            try
            {
                using (FileStream ModFile = new FileStream(Application.StartupPath + @"\" + str + ".bin", FileMode.Open))
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter b = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    ModObvirex.Y_Model = (ModObvirex.Obvirex_Moduled)b.Deserialize(ModFile);
                    ModFile.Close();
                }

                tSSLabel3.Text = tSSLabel3.Text + Class_Language.Multi_Language("SCOM2") + str + Class_Language.Multi_Language("SCOM3");
                // A non-zero id is written into A4x01[0x12b] and clears Init. An id of 0 keeps the
                // values read from the file.
                if (id != 0)
                {
                    ModObvirex.Y_Model.A4x01[0x12b] = id;
                    ModObvirex.Y_Model.Init = false;
                }

                ModObvirex.LoadMenory((Byte)id);   //Reload from LoadBin, because IOProg is default after LoadBin and Load excel
                ModObvirex.Y_Model.Yip = "";
                ModObvirex.Y_Model.sParity = _Parity;
                ModObvirex.Y_Model.iStopBit = _StopBit;
                ModObvirex.Y_Model.iBaudrate = _Baudrate;

                // 0xffff in word 0xb3 is replaced by _FirstLink and written with CWrite16.
                if (ModObvirex.Y_Model.A4x01[0xb3] == 0xffff)
                {
                    ModObvirex.Y_Model.A4x01[0xb3] = _FirstLink;//單機設定自動與雲端設定自動
                    CWrite16(0xb3, 1);
                }
            }
            catch (Exception)
            {
                // The catch covers a missing or unreadable .bin and also any failure after
                // deserialization in the block above.
                tSSLabel3.Text = tSSLabel3.Text + Class_Language.Multi_Language("SCOM4") + str + Class_Language.Multi_Language("SCOM5");
                if (id == 0)
                {
                    ModObvirex.Y_Model.Init = true;//ETH的IP不能被預設值蓋掉
                }
                else
                {
                    ModObvirex.Y_Model.Init = false;
                }
                // Init is set from id before the defaults are read, since the flag decides whether
                // the IP keeps its value.
                ModObvirex.LoadMen2SET(APPDefault + str + "\\");

                // The status text is replaced by LoadMenory's result, so the failure message
                // appended just above is overwritten.
                tSSLabel3.Text = ModObvirex.LoadMenory((Byte)id);

                // The "(*) " prefix on the model name marks a model built from defaults rather
                // than read from its .bin.
                ModObvirex.Y_Model.Init = true;
                ModObvirex.Y_Model.SModel = "(*) " + str;
                ModObvirex.Y_Model.Yip = "";
                ModObvirex.Y_Model.sParity = _Parity;
                ModObvirex.Y_Model.iStopBit = _StopBit;
                ModObvirex.Y_Model.iBaudrate = _Baudrate;

                // Writes the rebuilt model to the same path the try block reads, so the next call
                // takes the deserialize path.
                Class_File.SaveBin(Application.StartupPath + @"\" + str + ".bin");

                //說明 : 在App根目錄，若沒有指定名稱的資料夾，會自動創建建該資料夾
                if (!System.IO.Directory.Exists(APPDefault + str))
                {
                    System.IO.Directory.CreateDirectory(APPDefault + str);
                }
            }
        }

        /// <summary>
        /// Dgv
        /// </summary>
        /// 
        private void Set_Dgv_Column_ReadOnly(System.Data.DataTable YDataSet_Tables, DataGridView Dgv)
        {
            // Table rows map one-to-one to grid rows, and table column y maps to grid column y-2,
            // the same offset ValidaCell uses. The grid must have at least as many rows as the
            // table.
            for (int x = 0; x < YDataSet_Tables.Rows.Count; x++)
            {
                for (int y = 2; y < YDataSet_Tables.Columns.Count; y++)
                {
                    string[] sAddr = YDataSet_Tables.Rows[x].ItemArray[y].ToString().Split(',');
                    if (sAddr.Length >= 2)
                    {
                        // Field 1 equal to "r" in any case makes the cell read-only. Any other
                        // value, or a descriptor with no comma, leaves it editable. Tabs are not
                        // stripped here, unlike in ValidaCell.
                        if (sAddr[1].ToLower() == "r") Dgv.Rows[x].Cells[y - 2].ReadOnly = true;
                        else Dgv.Rows[x].Cells[y - 2].ReadOnly = false;
                    }
                    else
                        Dgv.Rows[x].Cells[y - 2].ReadOnly = false;
                }
            }
        }
    }
}
