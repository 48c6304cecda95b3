/*
 * Button and menu handlers for the settings pages and model tools of the main form. Restore
 * buttons commit grid edits, reload the model with Restore and redraw the page with Tab_Flash.
 * Most Update buttons commit edits and show a wait cursor. When the model's Init is false they
 * write the password block at PWC, then push the page with Tab_Update, and treat a zero flgUpdate
 * as success, which is the only case that calls UpdateData. All handlers share ModObvirex.Y_Model
 * (the A4x01 register array and its YDataSet), the AIO_Set grid dataset, flgUpdate and the
 * tSSLabel3 status text. The remaining handlers toggle saved settings, edit the favorites tree,
 * export model tables, and copy one model's settings through the bb buffer to apply them to a
 * model of the same name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Smart_Utility
{
    public partial class Form1 : Form
    {
        #region 
        /// <summary>
        /// Pushes the CFSDO page, then copies the timeout box into A4x01 at TimeoutCFS and sends
        /// that single register. Convert.ToUInt16 throws on text that is not a whole number from 0
        /// to 65535, such as "70000". In that case the rest of the handler does not run.
        /// </summary>
        private void Btn_CFSDO_Update_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell still being edited into the bound data, so the value typed
            // last is part of what Tab_Update sends.
            GridCFSDO.EndEdit();
            this.Cursor = Cursors.WaitCursor;
            // The password block is written before any page register, so it always comes first in
            // the sequence of writes.
            if (ModObvirex.Y_Model.Init == false) CWrite16(PWC, 0x0004); // 密碼
            Tab_Update("CFSDO");
            ModObvirex.Y_Model.A4x01[ModObvirex.TimeoutCFS] = Convert.ToUInt16(this.Txt_CFSDO_Timeout.Text); // 啟動超時
            CWrite06(ModObvirex.TimeoutCFS); // 狀態
            // Zero in flgUpdate is success; only then is UpdateData called to refresh from the
            // model.
            if (flgUpdate == 0)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                UpdateData();
            }
            else tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");

            // Restores the normal cursor on both the success and the failure paths.
            Set_Mouse_Show_Status_Default();
        }

        /// <summary>
        /// Reloads the CFSAO page from the model and discards any unsent edits.
        /// </summary>
        private void btR03_Click(object sender, EventArgs e)
        {
            GridCFSAO.EndEdit();
            Restore();
            Tab_Flash("CFSAO");
            tSSLabel3.Text = Class_Language.Multi_Language("Restore_OK");
        }

        /// <summary>
        /// Mirrors the CFSDO update, but for the CFSAO grid and Txt_CFSAO_Timeout. Both pages write
        /// the same TimeoutCFS register, so whichever page is updated last sets the timeout.
        /// </summary>
        private void btnU03_Click(object sender, EventArgs e)
        {
            GridCFSAO.EndEdit();
            this.Cursor = Cursors.WaitCursor;
            if (ModObvirex.Y_Model.Init == false) CWrite16(PWC, 0x0004); // 密碼
            Tab_Update("CFSAO");

            ModObvirex.Y_Model.A4x01[ModObvirex.TimeoutCFS] = Convert.ToUInt16(this.Txt_CFSAO_Timeout.Text); // 啟動超時
            CWrite06(ModObvirex.TimeoutCFS); // 狀態
            if (flgUpdate == 0)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                UpdateData();
            }
            else
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
            }

            Set_Mouse_Show_Status_Default();
        }

        /// <summary>
        /// Reloads the POAO page from the model.
        /// </summary>
        private void btnR05_Click(object sender, EventArgs e)
        {
            GridPOAO.EndEdit();
            Restore();
            Tab_Flash("POAO");
            tSSLabel3.Text = Class_Language.Multi_Language("Restore_OK");
        }

        /// <summary>
        /// Pushes the POAO page, with no timeout register involved.
        /// </summary>
        private void btnU05_Click(object sender, System.EventArgs e)
        {
            GridPOAO.EndEdit();
            this.Cursor = Cursors.WaitCursor;
            if (ModObvirex.Y_Model.Init == false) CWrite16(PWC, 0x0004); // 密碼
            Tab_Update("POAO");
            if (flgUpdate == 0)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                UpdateData();
            }
            else
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
            }

            Set_Mouse_Show_Status_Default();

        }
                

        /// <summary>
        /// Reloads the AIOType page. It then copies each row's displayed "Input Num" and "Output
        /// Num" text into the "Input Type" and "Output Type" cells, before the page and its combo
        /// boxes are redrawn.
        /// </summary>
        private void Btn_AIOType_Restore_Click(object sender, EventArgs e)
        {
            GridAIOType.EndEdit();
            // Moves focus to the button, so no grid cell keeps an active editor during the reload.
            Btn_AIOType_Restore.Focus();
            Restore(); //還原
            for (int i = 0; i < GridAIOType.Rows.Count; i++)
            {
                // The copy is skipped for either direction when the AIOType table has no such
                // column.
                if (AIO_Set.Tables["AIOType"].Columns["Input Num"] != null)
                {
                    GridAIOType.Rows[i].Cells["Input Type"].Value = GridAIOType.Rows[i].Cells["Input Num"].FormattedValue;
                }
                if (AIO_Set.Tables["AIOType"].Columns["Output Num"] != null)
                {
                    GridAIOType.Rows[i].Cells["Output Type"].Value = GridAIOType.Rows[i].Cells["Output Num"].FormattedValue;
                }
            }
            Tab_Flash("AIOType");
            // FlashAIOTypeComBox runs after Tab_Flash, so the combo boxes match the freshly drawn
            // page.
            FlashAIOTypeComBox(ref AIO_Set, "AIOType");
            tSSLabel3.Text = Class_Language.Multi_Language("Restore_OK");
        }

        /// <summary>
        /// Pushes the AIOType page and rebuilds every page that depends on the AI types. With
        /// online simulation on, it first snapshots the 16 simulated AI values and the 16 old type
        /// registers, so they can be reapplied after the type change.
        /// </summary>
        private void Btn_AIOType_Update_Click(object sender, EventArgs e)
        {
            GridAIOType.EndEdit();

            // Old AI type registers, A4x01[64] to A4x01[79], captured only when simulation is on.
            ushort[] temp4x = new ushort[16];       //AI 16type暫存

            // Simulated AI values: indexes 0 to 7 come from row 0 of the simulation grid, and 8 to
            // 15 from row 1.
            float[] temp_ai = new float[16];     //AI模擬值暫存

            int old_tabSetting, old_tabValue;



            if ( _OnlineSimulation)//紀錄AI存模擬類比
            {
                for (int i=0;i<8;i++)
                {
                    // Values sit in the even columns. For example, i = 3 reads column 6 of row 0
                    // into temp_ai[3] (AI4) and column 6 of row 1 into temp_ai[11] (AI12). A null
                    // cell converts to 0; non-numeric text throws.
                    temp_ai[i]= (float)Convert.ToDouble(GridAI_SimValue.Rows[0].Cells[i*2].Value);           //紀錄AI1~8模擬值
                    temp_ai[i+8]= (float)Convert.ToDouble(GridAI_SimValue.Rows[1].Cells[i*2].Value);        //紀錄AI9~16模擬值
                }
                for (int i = 0; i<16;i++)
                {
                    // Reads index 64 + i, so i = 0 to 15 covers A4x01[64] to A4x01[79].
                    temp4x[i] = ModObvirex.Y_Model.A4x01[64 + i];      //紀錄AI 16type暫存
                }
            }


            this.Cursor = Cursors.WaitCursor; // 鼠標為沙漏


            // Both indexes are written back after Load2Tab and the Tab_Flash calls have rebuilt
            // the pages.
            old_tabSetting = tabSetting.SelectedIndex;      //進設定模式33.35頁會清掉頁面跟設定 造成ai type 沒刪掉的頁面還在 且會遺失上限頁面 造成att讀錯地址 所以先紀錄起來
            old_tabValue = tabValue.SelectedIndex;

            if (ModObvirex.Y_Model.Init == false) CWrite16(PWC, 0x0004); // 密碼
            Tab_Update("AIOType");

            {
                if (flgUpdate == 0)
                {

        // Stays true through the type reset and the page reload. It is set back to false only on
        // the success path, after the tab selections are restored.
        AI_Type_ComboBox_SelectedIndex_En = true;
       
        // Both calls get A4x01[210] as unpadded upper-case hex: 0x8012 becomes "8012", but 0x12
        // becomes "12". E_C equal to 5 picks the Restore variant; any other value picks the Update
        // variant.
        if (E_C == 5) Change_AIType_Restore_for_A4x01(ModObvirex.Y_Model.A4x01[210].ToString("X")); //更動IO設定的時候順便重設AI type
        else Change_AIType_Update_for_A4x01(ModObvirex.Y_Model.A4x01[210].ToString("X")); //更動IO設定的時候順便重設AI type

        tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
        UpdateData();
        // Load2Tab rebuilds the tab pages, which is why the saved tab indexes are needed
        // afterwards.
        Load2Tab();

                    if (_OnlineSimulation)
                    {
                        // Only model codes 0x8012 and 0x8019 get the simulation page moved and its
                        // values reapplied here.
                        if (ModObvirex.Y_Model.A4x01[210] == 0x8012 || ModObvirex.Y_Model.A4x01[210] == 0x8019)       //無塵室模式 快速模式直接將模擬端子放在最後一頁
                        { 
                             //任何模式切換type模擬值都會在最後
                            tabValue.Controls.Remove(AI_SimulationValue);
                            // Removing and then adding the page places it last in tabValue's page
                            // collection.
                            tabValue.Controls.Add(AI_SimulationValue); // 模擬用AI
                          
                            // The new types are copied from A4x01[64..79] after the update.
                            // SetData_to_AI_SimulationValue then gets them together with the saved
                            // old types and values.
                            ushort[] new_aitype = new ushort[16];           //現在最新的模式
                         
                            //暫存AI type數據
                            Array.Copy(ModObvirex.Y_Model.A4x01, 64, new_aitype, 0, 16);
                            //極限值還原
                            SetData_to_AI_SimulationValue(ModObvirex.Y_Model.A4x01[210], new_aitype, temp_ai, temp4x,false);
                        }
                    }

                    // Redraws the AI pages with the new types before the saved tab selection is
                    // reapplied.
                    Tab_Flash("AI16");
                    Tab_Flash("AI_Floating");
                    tabSetting.SelectedIndex = old_tabSetting;
                    tabValue.SelectedIndex = old_tabValue;
                    AI_Type_ComboBox_SelectedIndex_En = false;

                    // The page is removed and the flag is cleared before the simulation toolbar
                    // handler runs. That handler is called with null sender and args, so it starts
                    // from the state where simulation is off.
                    if (_OnlineSimulation)          //切換IO模組模式的時候清除模擬頁重讀 
                    {          
                        tabValue.Controls.Remove(AI_SimulationValue);    //避免再ToolBarSimulation_Click中讀A4x似乎來不及更新造成bug
                        _OnlineSimulation = false;
                        ToolBarSimulation_Click(null, null);
                    }    
                }
                else
                {
                    // On failure no AI type reset or page rebuild happens, and the enable flag
                    // stays as it was.
                    tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
                }
            }

            Set_Mouse_Show_Status_Default();

        }

        /// <summary>
        /// Reloads the Wifi page from the model.
        /// </summary>
        private void btnR08_Click(object sender, EventArgs e)
        {
            GridWifi.EndEdit();
            Restore();
            Tab_Flash("Wifi");
            tSSLabel3.Text = Class_Language.Multi_Language("Restore_OK");
        }

        /// <summary>
        /// Pushes the Wifi page. Unlike the other pages, no password block is written first.
        /// </summary>
        private void btnU08_Click(object sender, EventArgs e)
        {
            GridWifi.EndEdit();
            this.Cursor = Cursors.WaitCursor;
            Tab_Update("Wifi");
            if (flgUpdate == 0)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                UpdateData();
            }
            else
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
            }

            Set_Mouse_Show_Status_Default();
        }

        /// <summary>
        /// Clears the selection before EndEdit, then reloads the Ethernet page from the model.
        /// </summary>
        private void Btn_Ethernet_Restore_Click(object sender, EventArgs e)
        {
            GridEthernet.ClearSelection();
            GridEthernet.EndEdit();
            Restore();
            Tab_Flash("Ethernet");
            tSSLabel3.Text = Class_Language.Multi_Language("Restore_OK");
        }

        /// <summary>
        /// Checks every Ethernet cell for a validation error before writing anything. The first
        /// cell found, scanning row by row, shows its ErrorText and aborts with UpdateFail. No
        /// password block is written on this page.
        /// </summary>
        private void Btn_Ethernet_Update_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            GridEthernet.ClearSelection();
            GridEthernet.EndEdit();

            // 開啟檔案中ip 跟著model跑
            tSSLabel3.Text = Class_Language.Multi_Language("ReadMenoryMAP1");
            // Repaints the form so the status text shows before the scan and the device writes
            // block the UI.
            this.Refresh();

            for (int i = 0; i < GridEthernet.Rows.Count; i++)
            {
                for (int s = 0; s < GridEthernet.Columns.Count; s++)
                {
                    if ((GridEthernet.Rows[i].Cells[s].ErrorText != ""))
                    {
                        System.Windows.Forms.MessageBox.Show(GridEthernet.Rows[i].Cells[s].ErrorText, Class_Language.Multi_Language("GridMisc_Valueincorrect_Remind"));
                        tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
                        Set_Mouse_Show_Status_Default();
                        return;
                    }
                }
            }

            Tab_Update("Ethernet");

            if (flgUpdate == 0)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                UpdateData();
            }
            else
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
            }

            Set_Mouse_Show_Status_Default();
        }

        /// <summary>
        /// Blanks column 0 of every Alias row in the dataset only; nothing reaches the device until
        /// Update.
        /// </summary>
        private void Btn_Alias_Clear_Click(object sender, EventArgs e)
        {
            GridAlias.EndEdit();
            for (int i = 0; i < AIO_Set.Tables["Alias"].Rows.Count; i++)
            {
                AIO_Set.Tables["Alias"].Rows[i][0] = "";
            }
        }

        /// <summary>
        /// Rebuilds default aliases from each grid row's header text. For example, "Digital Input
        /// 3" splits into "Digital", "Input", "3", giving "DI3". A header with fewer than two
        /// space-separated words throws. The loop counts table rows but reads grid rows, so both
        /// must match in order and count.
        /// </summary>
        private void Btn_Alias_Default_Click(object sender, EventArgs e)
        {
            GridAlias.EndEdit();
            for (int i = 0; i < AIO_Set.Tables["Alias"].Rows.Count; i++)
            {
                // Tabs are removed before splitting, so a header such as "Analog\tInput 2" still
                // has "Analog" as its first word.
                string[] temp = GridAlias.Rows[i].HeaderCell.Value.ToString().Replace("\t", "").Split(' ');
                string temp2;
                temp2 = temp[0] + " " + temp[1];
                if (temp2 == "Digital Input")
                {
                    AIO_Set.Tables["Alias"].Rows[i][0] = "DI" + temp[temp.Length - 1];
                }
                if (temp2 == "Digital Output")
                {
                    AIO_Set.Tables["Alias"].Rows[i][0] = "DO" + temp[temp.Length - 1];
                }
                if (temp2 == "Analog Input")
                {
                    AIO_Set.Tables["Alias"].Rows[i][0] = "AI" + temp[temp.Length - 1];
                }
                if (temp2 == "Analog Output")
                {
                    AIO_Set.Tables["Alias"].Rows[i][0] = "AO" + temp[temp.Length - 1];
                }

            }
        }

        /// <summary>
        /// Reloads the Alias page from the model.
        /// </summary>
        private void Btn_Alias_Restore_Click(object sender, EventArgs e)
        {
            GridAlias.EndEdit();
            Restore();
            Tab_Flash("Alias");
            tSSLabel3.Text = Class_Language.Multi_Language("Restore_OK");
        }

        /// <summary>
        /// Same validation scan as Ethernet, followed by the password write and the Alias update.
        /// </summary>
        private void Btn_Alias_Update_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            GridAlias.ClearSelection();
            GridAlias.EndEdit();


            for (int i = 0; i < GridAlias.Rows.Count; i++)
            {
                for (int s = 0; s < GridAlias.Columns.Count; s++)
                {
                    if ((GridAlias.Rows[i].Cells[s].ErrorText != ""))
                    {
                        System.Windows.Forms.MessageBox.Show(GridAlias.Rows[i].Cells[s].ErrorText, Class_Language.Multi_Language("GridMisc_Valueincorrect_Remind"));
                        tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
                        Set_Mouse_Show_Status_Default();
                        return;
                    }
                }
            }
            if (ModObvirex.Y_Model.Init == false) CWrite16(PWC, 0x0004); // 密碼
            // Clears flgUpdate so the check below reflects only this Tab_Update call.
            flgUpdate = 0;
            Tab_Update("Alias");
            if (flgUpdate == 0)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                UpdateData();
            }
            else
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
            }
            Set_Mouse_Show_Status_Default();
        }

        /// <summary>
        /// Reloads the Misc page but keeps the four registers starting at PWC across Restore. The
        /// password held in the model therefore survives the reload and is shown again in
        /// Txt_Password.
        /// </summary>
        private void Btn_Misc_Read_Click(object sender, EventArgs e)
        {
            GridMisc.EndEdit();
            // Clearing old ErrorText keeps stale marks from blocking the next Update scan.
            Clear_DataGridView_Cell_ErrorText(GridMisc);
            ushort[] temp = new ushort[4];
            for (int i = 0; i < 4; i++) temp[i] = ModObvirex.Y_Model.A4x01[PWC + i];
            Restore();
            Tab_Flash("Misc");
            tSSLabel3.Text = Class_Language.Multi_Language("Read");
            for (int i = 0; i < 4; i++) ModObvirex.Y_Model.A4x01[PWC + i] = temp[i];
            Txt_Password.Text = GetTextBox(PWC, 4);
        }

        /// <summary>
        /// Validation runs before the wait cursor is set, so its early returns leave the cursor
        /// unchanged. An exception during the scan is reported as a generic incorrect-value
        /// message.
        /// </summary>
        private void Btn_Misc_Update_Click(object sender, EventArgs e)
        {
            GridMisc.EndEdit();

            try
            {
                for (int i = 0; i < GridMisc.Rows.Count; i++)
                {
                    for (int s = 0; s < GridMisc.Columns.Count; s++)
                    {
                        if ((GridMisc.Rows[i].Cells[s].ErrorText != ""))
                        {
                            System.Windows.Forms.MessageBox.Show(GridMisc.Rows[i].Cells[s].ErrorText, Class_Language.Multi_Language("GridMisc_Valueincorrect_Remind"));
                            tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
                            return;
                        }
                    }
                }

            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show(Class_Language.Multi_Language("GridMisc_Valueincorrect"), Class_Language.Multi_Language("GridMisc_Valueincorrect_Remind"));
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
                return;
            }

            Set_Mouse_Show_Status_WaitCursor();

            if (ModObvirex.Y_Model.Init == false) CWrite16(PWC, 0x0004); // 密碼
            Tab_Update("Misc");

            if (flgUpdate == 0)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                UpdateData();
            }
            else
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
            }

            Set_Mouse_Show_Status_Default();


        }

        /// <summary>
        /// Same as the Misc read: the four PWC registers are saved before Restore and put back
        /// after the Astronomical page reload.
        /// </summary>
        private void Btn_Astronomical_Read_Click(object sender, EventArgs e)
        {
            GridAstronomical.EndEdit();
            Clear_DataGridView_Cell_ErrorText(GridAstronomical);
            ushort[] temp = new ushort[4];
            for (int i = 0; i < 4; i++) temp[i] = ModObvirex.Y_Model.A4x01[PWC + i];
            Restore();
            Tab_Flash("Astronomical");
            tSSLabel3.Text = Class_Language.Multi_Language("Read");
            for (int i = 0; i < 4; i++) ModObvirex.Y_Model.A4x01[PWC + i] = temp[i];
            Txt_Password.Text = GetTextBox(PWC, 4);
        }

        /// <summary>
        /// The password write comes inside the try and before validation, so it is still sent when
        /// validation then aborts.
        /// </summary>
        private void Btn_Astronomical_Update_Click(object sender, EventArgs e)
        {
            GridAstronomical.EndEdit();
            Set_Mouse_Show_Status_WaitCursor();
            try
            {
                if (ModObvirex.Y_Model.Init == false) CWrite16(PWC, 0x0004); // 密碼
                // Cells are checked only when column 1 of the model's Astronomical table is named
                // "Astronomical". A missing table or column throws and ends in the catch below.
                if (ModObvirex.Y_Model.YDataSet.Tables["Astronomical"].Columns[1].ColumnName == "Astronomical")
                {
                    for (int i = 0; i < GridAstronomical.Rows.Count; i++)
                    {
                        for (int s = 0; s < GridAstronomical.Columns.Count; s++)
                        {
                            if ((GridAstronomical.Rows[i].Cells[s].ErrorText != ""))
                            {
                                System.Windows.Forms.MessageBox.Show(Class_Language.Multi_Language("GridAstronomical_Valueincorrect"), Class_Language.Multi_Language("GridAstronomical_Valueincorrect_Remind"));
                                tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
                                Set_Mouse_Show_Status_Default();
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show(Class_Language.Multi_Language("GridAstronomical_Valueincorrect"), Class_Language.Multi_Language("GridAstronomical_Valueincorrect_Remind"));
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
                Set_Mouse_Show_Status_Default();
                return;
            }

            Tab_Update("Astronomical");
            if (flgUpdate == 0)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                UpdateData();
            }
            else tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");

            Set_Mouse_Show_Status_Default();
        }

        /// <summary>
        /// Reloads the IDCode page from the model.
        /// </summary>
        private void btnR17_Click(object sender, EventArgs e)
        {
            GridIDCode.EndEdit();
            Restore();
            Tab_Flash("IDCode");
            tSSLabel3.Text = Class_Language.Multi_Language("Restore_OK");
        }

        /// <summary>
        /// Pushes the IDCode page without a password write, after resetting flgUpdate.
        /// </summary>
        private void btnU17_Click(object sender, EventArgs e)
        {
            GridIDCode.EndEdit();
            Set_Mouse_Show_Status_WaitCursor();
            flgUpdate = 0;
            Tab_Update("IDCode");
            if (flgUpdate == 0)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                UpdateData();
            }
            else
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
            }
            Set_Mouse_Show_Status_Default();
        }

        /// <summary>
        /// Reloads the model only; no page is redrawn.
        /// </summary>
        private void btnR18_Click(object sender, EventArgs e)
        {
            Restore();
            tSSLabel3.Text = Class_Language.Multi_Language("Restore_OK");
        }

        /// <summary>
        /// Only writes when E_C is 5, using CWrite16 at register 64. There is no Tab_Update here,
        /// so for other E_C values the status comes from whatever flgUpdate already holds.
        /// </summary>
        private void btnU18_Click(object sender, EventArgs e)
        {
            Set_Mouse_Show_Status_WaitCursor();
            if (E_C == 5)
            {
                CWrite16(64, 0x0002);
            }
           
            if (flgUpdate == 0)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                UpdateData();
            }
            else
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
            }

            Set_Mouse_Show_Status_Default();
        }

        /// <summary>
        /// Reloads the model only; no page is redrawn.
        /// </summary>
        private void btnR19_Click(object sender, EventArgs e)
        {
            Restore();
            tSSLabel3.Text = Class_Language.Multi_Language("Restore_OK");
        }

        private void btnU19_Click(object sender, EventArgs e)
        {
            Set_Mouse_Show_Status_WaitCursor();
            // Register 66 is sent with a single-register write only when E_C is 5.
            if (E_C == 5)
            {
                CWrite06(66);
            }
            if (flgUpdate == 0)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                UpdateData();
            }
            else
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
            }
            Set_Mouse_Show_Status_Default();
        }


        /// <summary>
        /// Puts fixed default values into the first seven rows of the RF24G table. The table must
        /// have at least seven rows. Nothing is sent until Update is pressed.
        /// </summary>
        private void btnD20_Click(object sender, EventArgs e)
        {
            GridRF24G.EndEdit();

            AIO_Set.Tables["RF24G"].Rows[0]["2.4G RF Setting"] = "22128";
            AIO_Set.Tables["RF24G"].Rows[1]["2.4G RF Setting"] = "1";
            AIO_Set.Tables["RF24G"].Rows[2]["2.4G RF Setting"] = "0";
            AIO_Set.Tables["RF24G"].Rows[3]["2.4G RF Setting"] = "0";
            AIO_Set.Tables["RF24G"].Rows[4]["2.4G RF Setting"] = "60";
            AIO_Set.Tables["RF24G"].Rows[5]["2.4G RF Setting"] = "0";
            AIO_Set.Tables["RF24G"].Rows[6]["2.4G RF Setting"] = "2";
        }

        /// <summary>
        /// Reloads the RF24G page, reporting with the ToolbarUpload2 text instead of Restore_OK.
        /// </summary>
        private void btnR20_Click(object sender, EventArgs e)
        {
            GridRF24G.EndEdit();
            Restore();
            Tab_Flash("RF24G");
            tSSLabel3.Text = Class_Language.Multi_Language("ToolbarUpload2");
        }

        /// <summary>
        /// Blanks the status first, then pushes the RF24G page with no password write and no
        /// flgUpdate reset.
        /// </summary>
        private void btnU20_Click(object sender, EventArgs e)
        {
            tSSLabel3.Text = "";
            GridRF24G.EndEdit();
            Set_Mouse_Show_Status_WaitCursor();
            Tab_Update("RF24G");

            if (flgUpdate != 0)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
            }
            else
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                UpdateData();
            }
            Set_Mouse_Show_Status_Default();
        }

        #endregion

        /// <summary>
        /// Reads the saved Lang setting into Class_Operation.f_sLanguage and checks the one
        /// matching language menu item. A value matching none of the four leaves the checks
        /// unchanged. It then reloads the texts and redraws each station number as two-digit hex.
        /// </summary>
        private void LoadLang()
        {
            //按下切換語系鍵使其interface顯示選定語系
            Class_Operation.f_sLanguage = Smart_Utility.Properties.Settings.Default.Lang;
            if (Class_Operation.f_sLanguage == "YMOD_ENG")
            {
                MenuItemEng.Checked = true;
                MenuItemCHS.Checked = false;
                MenuItemCHT.Checked = false;
                MenuItemOTH.Checked = false;
            }
            else if (Class_Operation.f_sLanguage == "YMOD_CHS")
            {
                MenuItemEng.Checked = false;
                MenuItemCHS.Checked = true;
                MenuItemCHT.Checked = false;
                MenuItemOTH.Checked = false;
            }
            else if (Class_Operation.f_sLanguage == "YMOD_CHT")
            {
                MenuItemEng.Checked = false;
                MenuItemCHS.Checked = false;
                MenuItemCHT.Checked = true;
                MenuItemOTH.Checked = false;
            }
            else if (Class_Operation.f_sLanguage == "YMOD_OTH")
            {
                MenuItemEng.Checked = false;
                MenuItemCHS.Checked = false;
                MenuItemCHT.Checked = false;
                MenuItemOTH.Checked = true;
            }
            SetToolStripItems(MenuStrip1.Items);
            Class_Language.ReadLangTable();
            SetTabPageItems();
            // For example, "17" becomes "(Hex : 11)". Text that is non-numeric or outside 0 to 255
            // makes Convert.ToByte throw.
            lblHex0.Text = "(Hex : " + Convert.ToByte(Txt_Station_From.Text).ToString("X2") + ")";
            lblHex1.Text = "(Hex : " + Convert.ToByte(Txt_Station_To.Text).ToString("X2") + ")";
            lblHexE0.Text = "(Hex : " + Convert.ToByte(Txt_Eth_Station_From.Text).ToString("X2") + ")";
            lblHexE1.Text = "(Hex : " + Convert.ToByte(Txt_Eth_Station_To.Text).ToString("X2") + ")";

        }
        /// <summary>
        /// Flips the check mark and saves it to the user settings at once.
        /// </summary>
        private void ExpertMode_Click(object sender, EventArgs e)
        {
            if (ExpertMode.Checked == true)
            {
                ExpertMode.Checked = false;
            }
            else
            {
                ExpertMode.Checked = true;
            }
            Smart_Utility.Properties.Settings.Default.ExpertMode = ExpertMode.Checked;
            Smart_Utility.Properties.Settings.Default.Save();
        }


        /// <summary>
        /// Saves the current data to temp.bin first, then adds the selected model, saves the
        /// favorites and expands the tree.
        /// </summary>
        private void AddFavorite_Click(object sender, EventArgs e)
        {
            Class_File.SaveBin(System.Windows.Forms.Application.StartupPath + "\\temp.bin");   //001.  先進行備份
            OpenAddModel();
            SaveFavorite();
            treeView1.ExpandAll();
            tSSLabel3.Text = Class_Language.Multi_Language("AddFavorite");
        }

        /// <summary>
        /// Temp holds the same list stored in Dic, so RemoveAt at S_NodeNum changes the dictionary
        /// entry before SaveFavorite. The group node and key are then dropped and rebuilt by
        /// OpenFavorite.
        /// </summary>
        private void DecFavorite_Click(object sender, EventArgs e)
        {
            List<ModObvirex.Obvirex_Moduled> Temp = new List<ModObvirex.Obvirex_Moduled>();
            Temp = ModObvirex.Dic["Favorite Group"];
            Temp.RemoveAt(S_NodeNum);
            SaveFavorite();
            // First throws when no root node has the text "Favorite Group".
            TreeNode Temp2 = treeView1.Nodes.OfType<TreeNode>().First(s => s.Text == "Favorite Group");
            Temp2.Remove();
            ModObvirex.Dic.Remove("Favorite Group");
            OpenFavorite();
            treeView1.ExpandAll();
            tSSLabel3.Text = Class_Language.Multi_Language("DecFavorite");
        }

        /// <summary>
        /// Flips and saves the setting, then calls DumpMenory.
        /// </summary>
        private void EngineeringModee_Click(object sender, EventArgs e)
        {
            if (EngineeringMode.Checked == true)
            {
                EngineeringMode.Checked = false;
            }
            else
            {
                EngineeringMode.Checked = true;
            }
            Smart_Utility.Properties.Settings.Default.EngineeringMode = EngineeringMode.Checked;
            Smart_Utility.Properties.Settings.Default.Save();
            DumpMenory();
        }

        /// <summary>
        /// Reloads the selected model's definition from files under APPDefault. The tables and
        /// CList are cleared before LoadMen2SET so no old table remains, and the result is stored
        /// in BinDatabase before the views refresh.
        /// </summary>
        private void ReadMenoryMAP_Click(object sender, EventArgs e)
        {
            tSSLabel3.Text = Class_Language.Multi_Language("ReadMenoryMAP1");
            this.Refresh();
            string Elem_Name = ModObvirex.Check_Name();
            ModObvirex.Y_ModelType = modSub.GetVfile(APPDefault + "ObvirexModel.txt", "ObvirexModel");

            ModObvirex.Data_Module(Elem_Name);
            ModObvirex.Y_Model.YDataSet.Tables.Clear();
            ModObvirex.Y_Model.CList.Clear();
            ModObvirex.LoadMen2SET(APPDefault + Elem_Name + "\\");
            BinDatabase.ModuleDB.DB_UpdateSingleRecordByObject(Elem_Name, ModObvirex.Y_Model);
            UpdateData();
            Load2View();
            tSSLabel3.Text = Class_Language.Multi_Language("ReadMenoryMAP");
        }

        /// <summary>
        /// Exports every YDataSet table as text under Model\&lt;name&gt; in the startup folder.
        /// "txt" becomes &lt;name&gt;.txt, "Map" becomes &lt;name&gt;Map.txt, and any other table
        /// is written as &lt;TableName&gt;.txt, for example Alias.txt.
        /// </summary>
        private void Separate_Model_Click(object sender, EventArgs e)
        {
            string TempS = ModObvirex.Check_Name();
            Class_File.GetDirectory(Application.StartupPath + "\\Model\\" + TempS);
            modSub.DataTable_to_ExportTXT(ModObvirex.Y_Model.YDataSet.Tables["txt"], Application.StartupPath + "\\Model\\" + TempS + "\\" + TempS + ".txt");
            modSub.DataTable_to_ExportTXT(ModObvirex.Y_Model.YDataSet.Tables["Map"], Application.StartupPath + "\\Model\\" + TempS + "\\" + TempS + "Map.txt");
            foreach (System.Data.DataTable TempD in ModObvirex.Y_Model.YDataSet.Tables)
            {
                if (TempD.TableName != "txt" && TempD.TableName != "Map")
                {
                    modSub.DataTable_to_ExportTXT(ModObvirex.Y_Model.YDataSet.Tables[TempD.TableName], Application.StartupPath + "\\Model\\" + TempS + "\\" + TempD.TableName + ".txt");
                }
            }
            tSSLabel3.Text = Class_Language.Multi_Language("Separate_Model");
        }

        /// <summary>
        /// Copies the current model into bb so it can be applied later. A0x00, A4x01 and Tab are
        /// copied element by element into bb's own arrays. YDataSet and CList are assigned as
        /// references, so later changes to the model's dataset also show through bb.
        /// </summary>
        private void CopySetting_Click(object sender, EventArgs e)
        {
          
            tSSLabel3.Text = Class_Language.Multi_Language("CopySetting");
            Array.Copy(ModObvirex.Y_Model.A0x00, bb.A0x00, ModObvirex.Y_Model.A0x00.Length);
            Array.Copy(ModObvirex.Y_Model.A4x01, bb.A4x01, ModObvirex.Y_Model.A4x01.Length);
            Array.Copy(ModObvirex.Y_Model.Tab, bb.Tab, ModObvirex.Y_Model.Tab.Length);
            bb.Init = ModObvirex.Y_Model.Init;
            // SModel stores the model name, which ApplySetting compares before copying back.
            bb.SModel = ModObvirex.Check_Name();
            bb.Dinum = ModObvirex.Y_Model.Dinum;
            bb.Donum = ModObvirex.Y_Model.Donum;
            bb.Ainum = ModObvirex.Y_Model.Ainum;
            bb.Aonum = ModObvirex.Y_Model.Aonum;
            bb.YDataSet = ModObvirex.Y_Model.YDataSet;
            bb.CList = ModObvirex.Y_Model.CList;
            bb.sParity = ModObvirex.Y_Model.sParity;
            bb.iStopBit = ModObvirex.Y_Model.iStopBit;
            bb.iBaudrate = ModObvirex.Y_Model.iBaudrate;
            bb.Ytype = ModObvirex.Y_Model.Ytype;
            bb.Yip = ModObvirex.Y_Model.Yip;
            bb.YIOProg = ModObvirex.Y_Model.YIOProg;
        }

        /// <summary>
        /// Toggles Init and relabels the selected tree node. Load2View runs before the flag changes
        /// in both branches, and a missing selected node throws.
        /// </summary>
        private void SWMode_Click(object sender, EventArgs e)
        {
            if (ModObvirex.Y_Model.Init == true)
            {
                Load2View();
                ModObvirex.Y_Model.Init = false;
                if (ModObvirex.Y_Model.sParity == "IP")
                {
                    // Station register A4x01[511] is used for IP links and A4x01[299] for serial
                    // links. For example, 3 with A4x01[210] = 0x8012 gives "(3) 8012", plus "="
                    // and Yip for IP.
                    ModObvirex.Y_Model.SModel = "(" + ModObvirex.Y_Model.A4x01[511].ToString() + ") " + ModObvirex.Y_Model.A4x01[210].ToString("X4") + "=" + ModObvirex.Y_Model.Yip;
                }
                else
                {
                    ModObvirex.Y_Model.SModel = "(" + ModObvirex.Y_Model.A4x01[299].ToString() + ") " + ModObvirex.Y_Model.A4x01[210].ToString("X4");
                }
                treeView1.SelectedNode.Text = ModObvirex.Y_Model.SModel;
            }
            else
            {
                Load2View();
                ModObvirex.Y_Model.Init = true;
                // With Init on, the station part is shown as "*", for example "(*) 8012".
                ModObvirex.Y_Model.SModel = "(*) " + ModObvirex.Y_Model.A4x01[210].ToString("X4");
                treeView1.SelectedNode.Text = ModObvirex.Y_Model.SModel;
            }
        }

        /// <summary>
        /// Reads the device's registers into the model. An empty result from the load is success,
        /// and the status then shows the CList count; any other result is shown as the error text.
        /// </summary>
        private void TestReadMenory_Click(object sender, EventArgs e)
        {
            string TempS = "";
            tSSLabel3.Text = Class_Language.Multi_Language("TestReadMenory1");
            this.Refresh();
            Set_Mouse_Show_Status_WaitCursor();
            if (ModObvirex.Y_Model.sParity == "IP") 
            {
                 
                // Reconnects to Yip with A4x01[512] before reading. The station register is cast
                // to byte, so for example 300 becomes 44.
                client.ReConnect(ModObvirex.Y_Model.Yip, ModObvirex.Y_Model.A4x01[512]);
                TempS = ModObvirex.LoadMenoryIP((byte)ModObvirex.Y_Model.A4x01[511], client);
            }
            else
            {
                // A serial model with a non-empty Yip is read with station 0; otherwise A4x01[299]
                // gives the station.
                if (ModObvirex.Y_Model.Yip != "")
                {
                    TempS = ModObvirex.LoadMenory(0);
                }
                else
                {
                    TempS = ModObvirex.LoadMenory((byte)ModObvirex.Y_Model.A4x01[299]);
                }
            }
            Load2View();
            if (TempS == "")
            {
                tSSLabel3.Text = Convert.ToString(ModObvirex.Y_Model.CList.Count) + Class_Language.Multi_Language("TestReadMenory2");
            }
            else
            {
                tSSLabel3.Text = TempS + Class_Language.Multi_Language("TestReadMenory3");
            }

            Set_Mouse_Show_Status_Default();
        }

        /// <summary>
        /// Stores the current model under Y_ModelName in BinDatabase as its default record.
        /// </summary>
        private void Setdefual_Click(object sender, EventArgs e)
        {
            BinDatabase.ModuleDB.DB_UpdateSingleRecordByObject(ModObvirex.Y_ModelName, ModObvirex.Y_Model);
            tSSLabel3.Text = "初廠值設定存檔完成";
        }

        /// <summary>
        /// Flips the check mark and saves it to the user settings at once.
        /// </summary>
        private void DetectModule_Click(object sender, EventArgs e)           //取消自動辨識之
        {
            if (DetectModule.Checked == true)
            {
                DetectModule.Checked = false;
            }
            else
            {
                DetectModule.Checked = true;
            }
            Smart_Utility.Properties.Settings.Default.DetectModule = DetectModule.Checked;
            Smart_Utility.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Flips and saves the setting. Only when it becomes checked does it copy S_Node into
        /// L_Node and connect right away.
        /// </summary>
        private void AutoConnect_Click(object sender, EventArgs e)
        {
            if (AutoConnect.Checked == true) AutoConnect.Checked = false;
            else AutoConnect.Checked = true;
            Smart_Utility.Properties.Settings.Default.AutoConnect = AutoConnect.Checked;
            Smart_Utility.Properties.Settings.Default.Save();
            if (AutoConnect.Checked == true)
            {
                L_Node = S_Node; Connect_Model();
            }
        }

        private void ClearFirstLinkDate_Click(object sender, EventArgs e)
        {
            // The model value is set first so that the CWrite16 call that follows sends it for
            // register 179.
            ModObvirex.Y_Model.A4x01[179] = 0xffff;
            CWrite16(179, 1);
            tSSLabel3.Text = "清除完畢";
        }

        /// <summary>
        /// Only shows a status text.
        /// </summary>
        private void ModelRename_Click(object sender, EventArgs e)
        {
            tSSLabel3.Text = "暫停此功能";
        }

        /// <summary>
        /// Copies bb back only when it was taken from a model with the same name. The copy lengths
        /// come from the current model's arrays, so bb's arrays must be at least that long.
        /// YDataSet and CList become bb's objects, and then the view refreshes and favorites are
        /// saved.
        /// </summary>
        private void ApplySetting_Click(object sender, EventArgs e)
        {
            string TempS = ModObvirex.Check_Name();
            if (bb.SModel == TempS)
            {
                Array.Copy(bb.A0x00, ModObvirex.Y_Model.A0x00, ModObvirex.Y_Model.A0x00.Length);
                Array.Copy(bb.A4x01, ModObvirex.Y_Model.A4x01, ModObvirex.Y_Model.A4x01.Length);
                Array.Copy(bb.Tab, ModObvirex.Y_Model.Tab, ModObvirex.Y_Model.Tab.Length);
                ModObvirex.Y_Model.Init = bb.Init;
                ModObvirex.Y_Model.Dinum = bb.Dinum;
                ModObvirex.Y_Model.Donum = bb.Donum;
                ModObvirex.Y_Model.Ainum = bb.Ainum;
                ModObvirex.Y_Model.Aonum = bb.Aonum;
                ModObvirex.Y_Model.YDataSet = bb.YDataSet;
                ModObvirex.Y_Model.CList = bb.CList;
                ModObvirex.Y_Model.sParity = bb.sParity;
                ModObvirex.Y_Model.iStopBit = bb.iStopBit;
                ModObvirex.Y_Model.iBaudrate = bb.iBaudrate;
                ModObvirex.Y_Model.Ytype = bb.Ytype;
                ModObvirex.Y_Model.Yip = bb.Yip;
                ModObvirex.Y_Model.YIOProg = bb.YIOProg;
                Load2View_ApplySetting();
                SaveFavorite();
                tSSLabel3.Text = Class_Language.Multi_Language("ApplySetting1");
            }
            else
            {
                // Names differ, so nothing in the model is changed.
                tSSLabel3.Text = Class_Language.Multi_Language("ApplySetting2");
            }
        }
    }
}
