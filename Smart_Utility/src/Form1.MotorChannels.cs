/*
 * Event handlers on the main form for the motor-channel tabs, IO-type combos, password and remark
 * fields, the refresh timer, RTC settings, mode radios, Ethernet and WiFi defaults, menu and
 * control translation, serial settings, module ID and tab selection. Most handlers go through the
 * register array ModObvirex.Y_Model.A4x01: UI values are packed into it, or grids are filled from
 * it. Write and read sequences reset the shared flgUpdate flag to 0 before they start. They treat
 * a nonzero flgUpdate afterwards as failure, which picks the UpdateFail or Failed status text
 * instead of the OK one. Motor tabs go grid → table → Tab_Update → CWrite16 to send, and Restore →
 * Tab_Flash → FlashMotorComBox to reload.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Text;
using Dapper;
using System.Windows.Forms.VisualStyles;

namespace Smart_Utility
{
    public partial class Form1 : Form
    {
        #region Motor

        /// <summary>
        /// Sends the first stepper tab. Each row's Dir combo text is turned into a Direction value
        /// by GetMotorDir before Tab_Update("MotorS1"), so the table holds the converted codes. The
        /// CWrite16 calls run only when E_C equals 5. Each later CWrite16 runs only while flgUpdate
        /// is still 0, so the first write that leaves it nonzero skips the rest and shows
        /// UpdateFail. The motor state h is read before any write and passed back with channel 1
        /// only on success.
        /// </summary>
        private void cmdUpdateCh1_Click(object sender, EventArgs e)
        {
            short h = Get_Motor_state();
            for (int i = 0; i < GridMotorS1.Rows.Count; i++)
            {
                string sUIVal = GridMotorS1.Rows[i].Cells["Dir"].FormattedValue.ToString();
                GridMotorS1.Rows[i].Cells["Direction"].Value = GetMotorDir(sUIVal);
            }
            Tab_Update("MotorS1");

            // With any other E_C, only the table update runs and the status still reads UpdateOK.
            if (E_C == 5)
            {
                // Reset here so that only the writes below decide success.
                flgUpdate = 0;
                CWrite16(1, 1);
                if (flgUpdate == 0) CWrite16(7, 1);
                if (flgUpdate == 0) CWrite16(StepMotor1_Repeat, 1);
                if (flgUpdate == 0)
                {
                    tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                    UpdateData();
                    Set_Motor_state(h, 1);
                }
                else
                {
                    tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
                }
            }
            else
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
            }
            Set_Mouse_Show_Status_Default();
        }

        /// <summary>
        /// Reloads the second stepper tab. Restore runs first, then Tab_Flash("MotorS2") fills the
        /// grid. FlashMotorComBox then copies each Direction cell into the Dir combo, the reverse
        /// of the conversion done on update. The saved motor state is reapplied with channel 2.
        /// </summary>
        private void cmdRestoreCh2_Click(object sender, EventArgs e)
        {
            short h = Get_Motor_state();
            Restore();
            Tab_Flash("MotorS2");
            FlashMotorComBox(ref AIO_Set, "MotorS2");
            Set_Motor_state(h, 2);
        }

        /// <summary>
        /// Same send sequence as channel 1 for the MotorS2 grid, with writes 2, 8 and 16 and motor
        /// state channel 2 on success.
        /// </summary>
        private void cmdUpdateCh2_Click(object sender, EventArgs e)
        {
            short h = Get_Motor_state();

            for (int i = 0; i < GridMotorS2.Rows.Count; i++)
            {
                string sUIVal = GridMotorS2.Rows[i].Cells["Dir"].FormattedValue.ToString();
                GridMotorS2.Rows[i].Cells["Direction"].Value = GetMotorDir(sUIVal);
            }
            Tab_Update("MotorS2");

            if (E_C == 5)
            {
                flgUpdate = 0;
                CWrite16(2, 1);
                if (flgUpdate == 0) CWrite16(8, 1);
                if (flgUpdate == 0) CWrite16(16, 1);
                if (flgUpdate == 0)
                {
                    tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                    UpdateData();
                    Set_Motor_state(h, 2);
                }
                else
                {
                    tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
                }
                Set_Mouse_Show_Status_Default();
            }
        }

        /// <summary>
        /// Reloads the first DC tab (MotorD1) the same way and reapplies the motor state as channel
        /// 1.
        /// </summary>
        private void cmdRestoreCh3_Click(object sender, EventArgs e)
        {
            short h = Get_Motor_state();
            Restore();
            Tab_Flash("MotorD1");
            FlashMotorComBox(ref AIO_Set, "MotorD1");
            Set_Motor_state(h, 1);
        }

        /// <summary>
        /// Sends MotorD1 with four chained writes: 3, 9, the shared DCMotor12_PWM value and
        /// DCMotor1_Repeat. Any write that leaves flgUpdate nonzero stops the chain.
        /// </summary>
        private void cmdUpdateCh3_Click(object sender, EventArgs e)
        {
            short h = Get_Motor_state();
            for (int i = 0; i < GridMotorD1.Rows.Count; i++)
            {
                string sUIVal = GridMotorD1.Rows[i].Cells["Dir"].FormattedValue.ToString();
                GridMotorD1.Rows[i].Cells["Direction"].Value = GetMotorDir(sUIVal);
            }
            Tab_Update("MotorD1");

            if (E_C == 5)
            {
                flgUpdate = 0;
                CWrite16(3, 1);
                if (flgUpdate == 0) CWrite16(9, 1);
                if (flgUpdate == 0) CWrite16(DCMotor12_PWM, 1);
                if (flgUpdate == 0) CWrite16(DCMotor1_Repeat, 1);
                if (flgUpdate == 0)
                {
                    tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                    UpdateData();
                    Set_Motor_state(h, 1);
                }
                else
                {
                    tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
                }
            }
            else
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
            }
            Set_Mouse_Show_Status_Default();
        }

        /// <summary>
        /// Reloads MotorD2 and reapplies the motor state as channel 2.
        /// </summary>
        private void cmdRestoreCh4_Click(object sender, EventArgs e)
        {
            short h = Get_Motor_state();
            Restore();
            Tab_Flash("MotorD2");
            FlashMotorComBox(ref AIO_Set, "MotorD2");
            Set_Motor_state(h, 2);
        }

        /// <summary>
        /// Sends MotorD2 with writes 4, DCMotor2_Pulse and DCMotor2_Repeat, then sets motor state
        /// channel 2 on success.
        /// </summary>
        private void cmdUpdateCh4_Click(object sender, EventArgs e)
        {
            short h = Get_Motor_state();
            for (int i = 0; i < GridMotorD2.Rows.Count; i++)
            {
                string sUIVal = GridMotorD2.Rows[i].Cells["Dir"].FormattedValue.ToString();
                GridMotorD2.Rows[i].Cells["Direction"].Value = GetMotorDir(sUIVal);
            }
            Tab_Update("MotorD2");

            if (E_C == 5)
            {
                flgUpdate = 0;
                CWrite16(4, 1);
                if (flgUpdate == 0) CWrite16(DCMotor2_Pulse, 1);
                if (flgUpdate == 0) CWrite16(DCMotor2_Repeat, 1);
                if (flgUpdate == 0)
                {
                    tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                    UpdateData();
                    Set_Motor_state(h, 2);
                }
                else
                {
                    tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
                }
            }
            else
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
            }
            Set_Mouse_Show_Status_Default();
        }

        /// <summary>
        /// Reloads MotorD3. The channel passed back depends on the saved state: when h is 3 the tab
        /// is applied as channel 2, otherwise as channel 3.
        /// </summary>
        private void cmdRestoreCh5_Click(object sender, EventArgs e)
        {
            short h = Get_Motor_state();
            Restore();
            Tab_Flash("MotorD3");
            FlashMotorComBox(ref AIO_Set, "MotorD3");
            if (h == 3)
                Set_Motor_state(h, 2);
            else
                Set_Motor_state(h, 3);
        }

        /// <summary>
        /// Sends MotorD3 with writes 5, DCMotor3_Pulse, the shared DCMotor34_PWM and
        /// DCMotor3_Repeat. On success the same h-dependent channel is used as on restore: h == 3
        /// gives channel 2, any other h gives channel 3.
        /// </summary>
        private void cmdUpdateCh5_Click(object sender, EventArgs e)
        {
            short h = Get_Motor_state();

            for (int i = 0; i < GridMotorD3.Rows.Count; i++)
            {
                string sUIVal = GridMotorD3.Rows[i].Cells["Dir"].FormattedValue.ToString();
                GridMotorD3.Rows[i].Cells["Direction"].Value = GetMotorDir(sUIVal);
            }
            Tab_Update("MotorD3");

            if (E_C == 5)
            {
                flgUpdate = 0;
                CWrite16(5, 1);
                if (flgUpdate == 0) CWrite16(DCMotor3_Pulse, 1);
                if (flgUpdate == 0) CWrite16(DCMotor34_PWM, 1);
                if (flgUpdate == 0) CWrite16(DCMotor3_Repeat, 1);
                if (flgUpdate == 0)
                {
                    tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                    UpdateData();
                    if (h == 3)
                        Set_Motor_state(h, 2);
                    else
                        Set_Motor_state(h, 3);
                }
                else
                {
                    tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
                }
            }
            else
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
            }
            Set_Mouse_Show_Status_Default();
        }

        /// <summary>
        /// Reloads MotorD4. When h is 3 it is applied as channel 3, otherwise as channel 4, so with
        /// h == 3 the D3 and D4 tabs use channels 2 and 3.
        /// </summary>
        private void cmdRestoreCh6_Click(object sender, EventArgs e)
        {
            short h = Get_Motor_state();
            Restore();
            Tab_Flash("MotorD4");
            FlashMotorComBox(ref AIO_Set, "MotorD4");
            if (h == 3)
                Set_Motor_state(h, 3);
            else
                Set_Motor_state(h, 4);
        }

        /// <summary>
        /// Sends MotorD4 with writes 6, DCMotor4_Pulse and DCMotor4_Repeat. On success channel 3 is
        /// used when h is 3, and channel 4 otherwise.
        /// </summary>
        private void cmdUpdateCh6_Click(object sender, EventArgs e)
        {
            short h = Get_Motor_state();
            for (int i = 0; i < GridMotorD4.Rows.Count; i++)
            {
                string sUIVal = GridMotorD4.Rows[i].Cells["Dir"].FormattedValue.ToString();
                GridMotorD4.Rows[i].Cells["Direction"].Value = GetMotorDir(sUIVal);
            }
            Tab_Update("MotorD4");

            if (E_C == 5)
            {
                flgUpdate = 0;
                CWrite16(6, 1);
                if (flgUpdate == 0) CWrite16(DCMotor4_Pulse, 1);
                if (flgUpdate == 0) CWrite16(DCMotor4_Repeat, 1);
                if (flgUpdate == 0)
                {
                    tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                    UpdateData();
                    if (h == 3)
                        Set_Motor_state(h, 3);
                    else
                        Set_Motor_state(h, 4);
                }
                else
                {
                    tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
                }
            }
            else
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
            }
            Set_Mouse_Show_Status_Default();
        }

        /// <summary>
        /// Finds the grid by the name "Grid" + name and takes the first match, so a missing control
        /// throws IndexOutOfRangeException. The loop bound comes from the DataSet table's row
        /// count, so the grid needs at least that many rows. The DataSet is only read even though
        /// it is passed by ref.
        /// </summary>
        private void FlashMotorComBox(ref DataSet DT, string name)
        {
            // The grid of the named table ("Grid" + name) shows its direction codes in its combo.
            DataGridView grid = (DataGridView)Controls.Find("Grid" + name, true)[0];
            for (int i = 0; i < DT.Tables[name].Rows.Count; i++)
            {
                // Copies the displayed Direction text into the Dir combo, so the combo shows the
                // value just loaded.
                grid.Rows[i].Cells["Dir"].Value = grid.Rows[i].Cells["Direction"].FormattedValue;
            }
            return;
        }

        #endregion

        #region IO Mapping
        /// <summary>
        /// Copies displayed numeric type columns into the IO type combos of GridAIOType, with the
        /// column layout chosen by the model code in register 210. The four listed codes use the
        /// single InputType_1019 column, 0x1038 uses only the output column, and any other code
        /// fills the two input-pair columns plus the output column. Rows are bounded by the named
        /// table's row count.
        /// </summary>
        private void FlashAIOTypeComBox(ref DataSet DT, string name)
        {
            if ((ModObvirex.Y_Model.A4x01[210] == 0x1019 || ModObvirex.Y_Model.A4x01[210] == 0x1819) || ModObvirex.Y_Model.A4x01[210] == 0x8019 || ModObvirex.Y_Model.A4x01[210] == 0x8819)
            {
                for (int i = 0; i < DT.Tables[name].Rows.Count; i++)
                {
                    GridAIOType.Rows[i].Cells[InputType_1019].Value = GridAIOType.Rows[i].Cells["Input Num"].FormattedValue;
                }
            }
            else if (ModObvirex.Y_Model.A4x01[210] == 0x1038)
            {
                for (int i = 0; i < DT.Tables[name].Rows.Count; i++)
                    GridAIOType.Rows[i].Cells["Output Type"].Value = GridAIOType.Rows[i].Cells["mA Output Num"].FormattedValue;
            }
            else
            {
                for (int i = 0; i < DT.Tables[name].Rows.Count; i++)
                {
                    GridAIOType.Rows[i].Cells["CH0~1 Input Type"].Value = GridAIOType.Rows[i].Cells["CH0~1 Input Num"].FormattedValue;
                    GridAIOType.Rows[i].Cells["CH2~3 Input Type"].Value = GridAIOType.Rows[i].Cells["CH2~3 Input Num"].FormattedValue;
                    GridAIOType.Rows[i].Cells["Output Type"].Value = GridAIOType.Rows[i].Cells["mA Output Num"].FormattedValue;
                }
            }
            return;
        }
        #endregion

        /// <summary>
        /// Packs the password text into four 16-bit registers. GetBytes replaces the preallocated
        /// array. Resize to 8 cuts longer text and pads shorter text with zero bytes, so an empty
        /// box gives eight zeros.
        /// </summary>
        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            byte[] psw = new byte[8];
            psw = System.Text.Encoding.ASCII.GetBytes(Txt_Password.Text);
            Array.Resize(ref psw, 8);
            int i = 0;
            // When the model is in its Init state, the text goes to the PWS registers and
            // PasswordOn runs without a check.
            if (ModObvirex.Y_Model.Init)
            {
                // Two bytes go into each register, low byte first. For example "ab" gives 0x61 in
                // the low byte and 0x62 in the high byte, so register PWS holds 0x6261, and the
                // padding makes the next three registers 0.
                for (i = 0; i < psw.Length; i += 2)
                {
                    ModObvirex.Y_Model.A4x01[PWS + i / 2] = psw[i];
                    ModObvirex.Y_Model.A4x01[PWS + i / 2] += (ushort)(psw[i + 1] << 8);
                }
                PasswordOn();
            }
            else
            {
                for (i = 0; i < psw.Length; i += 2)
                {
                    ModObvirex.Y_Model.A4x01[PWC + i / 2] = psw[i];
                    ModObvirex.Y_Model.A4x01[PWC + i / 2] += (ushort)(psw[i + 1] << 8);
                }
                // The check runs only if the first register is nonzero, so a cleared box or one
                // starting with two zero bytes skips CHKPassword and leaves the password state as
                // it was.
                if (ModObvirex.Y_Model.A4x01[PWC] != 0)
                {
                    CHKPassword();
                    // CHKPassword's result is read from flgUpdate: 0 unlocks with PasswordOn, and
                    // anything else calls PasswordOff.
                    if (flgUpdate == 0)
                        PasswordOn();
                    else
                        PasswordOff();
                }
            }
        }

        /// <summary>
        /// Converts the remark text to 16-bit values. Resizing to 32 cuts longer results and
        /// zero-fills shorter ones, so all 32 registers from ReMark onward are overwritten on every
        /// keystroke.
        /// </summary>
        private void textRemark_TextChanged(object sender, EventArgs e)
        {
            ushort[] Rmk = new UInt16[32];
            Rmk = modSub.StringToUnicode_Int16Array(Txt_Remark.Text);
            Array.Resize(ref Rmk, 32);
            for (int i = 0; i < Rmk.Length; i++)
            {
                ModObvirex.Y_Model.A4x01[ReMark + i] = Rmk[i];
            }
        }

        /// <summary>
        /// Periodic refresh. The IOM and M tables are reflashed on every tick. The AM, AO16 and FAM
        /// pages are skipped while their edit flag is set, so values being typed there are not
        /// reloaded under the user.
        /// </summary>
        private void timer2_Tick(object sender, System.EventArgs e)
        {
            // Current Value & IO Mapping

            Tab_Flash("IOM");
            Tab_Flash("M");

            // The bound is the TabControl's child count, which is used as the number of tab pages
            // indexed below.
            for (int i = 0; i < tabValue.Controls.Count; i++)
            {
                switch (tabValue.TabPages[i].Name)
                {
                    case "AM":
                        if (!AM_Edit)
                            Tab_Flash("AM");
                        break;

                    case "AO16":
                        if (!AO16_Edit)
                            Tab_Flash("AO16");
                        break;

                    case "FAM":
                        if (!FAM_Edit)
                            Tab_Flash("FAM");
                        break;

                    default:

                        break;
                }
            }

            // Motor Position

            ModObvirex.Flash_Pist();

            GridIOPRG.Refresh();
        }

        /// <summary>
        /// Pulls time values through ModObvirex.SyncRTC and shows registers 182 to 188 as text in
        /// rows 0 to 6 of the RTC grid. It then sends the grid with Tab_Update. EndEdit commits any
        /// pending cell edit before the grid is overwritten.
        /// </summary>
        private void Btn_RTCSetings_Sync_Click(object sender, EventArgs e)
        {
            GridRTCSet.EndEdit();
            Clear_DataGridView_Cell_ErrorText(GridRTCSet);

            // RTC_Button names the action in progress while Tab_Update runs and is cleared to ""
            // at the end.
            RTC_Button = "SyncRTC";
            tSSLabel3.Text = "";

            ModObvirex.SyncRTC();

            GridRTCSet.Rows[0].Cells[0].Value = ModObvirex.Y_Model.A4x01[182].ToString();
            GridRTCSet.Rows[1].Cells[0].Value = ModObvirex.Y_Model.A4x01[183].ToString();
            GridRTCSet.Rows[2].Cells[0].Value = ModObvirex.Y_Model.A4x01[184].ToString();
            GridRTCSet.Rows[3].Cells[0].Value = ModObvirex.Y_Model.A4x01[185].ToString();
            GridRTCSet.Rows[4].Cells[0].Value = ModObvirex.Y_Model.A4x01[186].ToString();
            GridRTCSet.Rows[5].Cells[0].Value = ModObvirex.Y_Model.A4x01[187].ToString();
            GridRTCSet.Rows[6].Cells[0].Value = ModObvirex.Y_Model.A4x01[188].ToString();

            Set_Mouse_Show_Status_WaitCursor();
            Tab_Update("RTCSet");

            // This branch reads whatever flgUpdate the calls above left, because nothing resets it
            // at the start of this handler.
            if (flgUpdate == 0)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("Btn_RTCSetings_Sync_Completed");
                UpdateData();
            }
            else
            {
                tSSLabel3.Text = Class_Language.Multi_Language("Btn_RTCSetings_Sync_Failed");
            }
            RTC_Button = "";
            Set_Mouse_Show_Status_Default();
        }

        /// <summary>
        /// Reads seven holding registers starting at 182 with Modbus function 03 and moves them
        /// into A4x01 at 182. The grid is refilled only when the read succeeds.
        /// </summary>
        private void Btn_RTCSetings_Restore_Click(object sender, EventArgs e)
        {
            GridRTCSet.EndEdit();
            Clear_DataGridView_Cell_ErrorText(GridRTCSet);

            flgUpdate = 0;   Restore();

            byte[] rspPayload = null;

            // For the "IP" connection the unit ID is 0 in the Init state, otherwise register 511.
            // The socket reconnects to Yip on the port held in register 512, and the MBAP header
            // is stripped so the payload matches the RTU layout.
            if (ModObvirex.Y_Model.sParity == "IP")
            {
                byte id = ModObvirex.Y_Model.Init ? (byte)0 : (byte)ModObvirex.Y_Model.A4x01[511];
                client.ReConnect(ModObvirex.Y_Model.Yip, ModObvirex.Y_Model.A4x01[512]);
                rspPayload = EthernetTools.RemoveModbusTcpHeader(client.SendMsgWithRxDataPayLoad(Class_Modbus.TCP_03_Func(id, 182, 7)));
            }
            else
            {
                byte mID = Get_Module_ID();
                rspPayload = port.SendTxWithRx(Class_Modbus.RTU_03_Func(mID, 182, 7));
            }

            // A null reply or a function code with bit 7 set is a failed read; a Modbus exception
            // response sets that bit. Byte 1 is the function code after the unit ID.
            if (rspPayload == null || ((rspPayload[1] & 128) == 128))
            {
                flgUpdate = 1;
            }
            else
            {
                ModObvirex.Move_A4x01(rspPayload, 182);
                Tab_Flash("RTCSet");
            }

            if (flgUpdate == 0)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("Btn_RTCSetings_Restore_Completed");
                UpdateData();
            }
            else
            {
                tSSLabel3.Text = Class_Language.Multi_Language("Btn_RTCSetings_Restore_Failed");
            }
        }

        /// <summary>
        /// Refuses to send while any RTC grid cell carries an error text. It shows a message, sets
        /// the failure status and returns before anything is written.
        /// </summary>
        private void Btn_RTCSetings_Update_Click(object sender, EventArgs e)
        {
            GridRTCSet.EndEdit();

            for (int i = 0; i < GridRTCSet.Rows.Count; i++)
            {
                for (int j = 0; j < GridRTCSet.Columns.Count; j++)
                {
                    if (GridRTCSet.Rows[i].Cells[j].ErrorText != "")
                    {
                        MessageBox.Show(Class_Language.Multi_Language("GridMisc_Valueincorrect"), Class_Language.Multi_Language("GridMisc_Valueincorrect_Remind"));
                        tSSLabel3.Text = Class_Language.Multi_Language("Btn_RTCSetings_Update_Failed");
                        return;
                    }
                }
            }

            // Rows 1, 2 and 3 are taken as year, month and day to compute the weekday, so the
            // weekday row is always derived and never taken from the user. An impossible date
            // makes the DateTime constructor throw.
            DayOfWeek wd = new DateTime(Convert.ToUInt16(GridRTCSet.Rows[1].Cells[0].Value),
                                        Convert.ToUInt16(GridRTCSet.Rows[2].Cells[0].Value),
                                        Convert.ToUInt16(GridRTCSet.Rows[3].Cells[0].Value)).DayOfWeek;
            // DayOfWeek is stored as its number: Sunday is 0 and Saturday is 6.
            GridRTCSet.Rows[0].Cells[0].Value = (ushort)wd;

            RTC_Button = "UpdateRTC";
            Set_Mouse_Show_Status_WaitCursor();
            Tab_Update("RTCSet");

            if (flgUpdate == 0)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("Btn_RTCSetings_Update_Completed");
                UpdateData();
            }
            else
            {
                tSSLabel3.Text = Class_Language.Multi_Language("Btn_RTCSetings_Update_Failed");
            }
            RTC_Button = "";
            Set_Mouse_Show_Status_Default();
        }

        /// <summary>
        /// The mode radios write 0 (button) or 1 (table) into registers 1 to 6, one register per
        /// channel number. Each handler writes its value whenever CheckedChanged fires, whether the
        /// button was checked or unchecked.
        /// </summary>
        private void optButtonMode1_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[1] = 0;
        }

        private void optTableMode1_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[1] = 1;
        }

        private void optButtonMode2_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[2] = 0;
        }

        private void optTableMode2_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[2] = 1;
        }

        private void optButtonMode3_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[3] = 0;
        }

        private void optTableMode3_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[3] = 1;
        }

        private void optButtonMode4_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[4] = 0;
        }

        private void optTableMode4_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[4] = 1;
        }

        private void optButtonMode5_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[5] = 0;
        }

        private void optTableMode5_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[5] = 1;
        }

        private void optButtonMode6_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[6] = 0;
        }

        private void optTableMode6_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[6] = 1;
        }

        /// <summary>
        /// Resets the Ethernet table to fixed defaults in the DataSet only; nothing is sent here.
        /// The series name is the first two hex digits of register 210, so 0x1234 gives
        /// "12x-Series". A register value below 0x10 yields a single digit, and Substring(0, 2)
        /// then throws.
        /// </summary>
        private void Btn_Ethernet_Default_Click(object sender, EventArgs e)
        {
            GridEthernet.ClearSelection();
            GridEthernet.EndEdit();
            string s = ModObvirex.Y_Model.A4x01[210].ToString("x").Substring(0, 2);
            AIO_Set.Tables["Ethernet"].Rows[0][0] = s + "x-Series";
            AIO_Set.Tables["Ethernet"].Rows[1][0] = "1";// id
            AIO_Set.Tables["Ethernet"].Rows[2][0] = "502";// port
            AIO_Set.Tables["Ethernet"].Rows[3][0] = "2000"; // timeout
            AIO_Set.Tables["Ethernet"].Rows[4][0] = "0"; // IP type
            AIO_Set.Tables["Ethernet"].Rows[5][0] = "192.168.1.1"; // IP address
            AIO_Set.Tables["Ethernet"].Rows[6][0] = "255.255.255.0";   //subnet mask
            AIO_Set.Tables["Ethernet"].Rows[7][0] = "0.0.0.0"; // default gateway
            AIO_Set.Tables["Ethernet"].Rows[8][0] = "0"; // multicast
            // Six registers from ModObvirex.SN are formatted with at least two hex digits each and
            // joined by '-'. A register above 0xFF would print more than two digits.
            AIO_Set.Tables["Ethernet"].Rows[9][0] = ModObvirex.Y_Model.A4x01[ModObvirex.SN].ToString("x2") + "-" + ModObvirex.Y_Model.A4x01[ModObvirex.SN + 1].ToString("x2") + "-" + ModObvirex.Y_Model.A4x01[ModObvirex.SN + 2].ToString("x2") + "-" + ModObvirex.Y_Model.A4x01[ModObvirex.SN + 3].ToString("x2") + "-" + ModObvirex.Y_Model.A4x01[ModObvirex.SN + 4].ToString("x2") + "-" + ModObvirex.Y_Model.A4x01[ModObvirex.SN + 5].ToString("x2");//mac address
            AIO_Set.Tables["Ethernet"].Rows[10][0] = "88888888";
            AIO_Set.Tables["Ethernet"].Rows[11][0] = ModObvirex.Y_Model.A4x01[523].ToString();
        }

        /// <summary>
        /// Overwrites rows 0 to 13 of the WiFi table's "WiFi Setting" column with fixed defaults.
        /// As with the Ethernet defaults, only the DataSet is changed.
        /// </summary>
        private void btnD08_Click(object sender, EventArgs e)
        {
            GridWifi.EndEdit();
            AIO_Set.Tables["WiFi"].Rows[0]["WiFi Setting"] = "12WIFI";
            AIO_Set.Tables["WiFi"].Rows[1]["WiFi Setting"] = "88888888";
            AIO_Set.Tables["WiFi"].Rows[2]["WiFi Setting"] = "0"; // IP type;
            AIO_Set.Tables["WiFi"].Rows[3]["WiFi Setting"] = "0";
            AIO_Set.Tables["WiFi"].Rows[4]["WiFi Setting"] = "0";
            AIO_Set.Tables["WiFi"].Rows[5]["WiFi Setting"] = "0";
            AIO_Set.Tables["WiFi"].Rows[6]["WiFi Setting"] = "502";// port
            AIO_Set.Tables["WiFi"].Rows[7]["WiFi Setting"] = "2000"; // timeout
            AIO_Set.Tables["WiFi"].Rows[8]["WiFi Setting"] = "0";
            AIO_Set.Tables["WiFi"].Rows[9]["WiFi Setting"] = "192.168.1.1"; // IP address
            AIO_Set.Tables["WiFi"].Rows[10]["WiFi Setting"] = "255.255.255.0";    //subnet mask
            AIO_Set.Tables["WiFi"].Rows[11]["WiFi Setting"] = "0.0.0.0"; // default gateway
            AIO_Set.Tables["WiFi"].Rows[12]["WiFi Setting"] = "0"; // multicast
            AIO_Set.Tables["WiFi"].Rows[13]["WiFi Setting"] = "0";
        }

        /// <summary>
        /// Applies menu text from the language's .MNU file, using the second comma-separated field
        /// of each line. The file is opened before the try, so a missing file throws out of the
        /// method. Any error while reading, including a null line at end of file, ends the loop
        /// silently, and the reader is still closed.
        /// </summary>
        private void SetToolStripItems(ToolStripItemCollection dropDownItems)
        {
            StreamReader MNUFile = new StreamReader(Application.StartupPath + "\\Language\\" + Class_Operation.f_sLanguage + ".MNU", Encoding.Default);
            try
            {
                String[] line;
                foreach (var item in dropDownItems)
                {
                    // Only ToolStripMenuItem entries consume lines, so separators and other item
                    // types do not shift the file position.
                    if (item.GetType().Equals(typeof(ToolStripMenuItem)))
                    {
                        ToolStripMenuItem tool = (ToolStripMenuItem)item;
                        line = MNUFile.ReadLine().Split(',');

                        if (tool.HasDropDownItems)
                        {
                            tool.Text = line[1];

                            for (int i = 0; i < tool.DropDownItems.Count; i++)
                            {
                                line = MNUFile.ReadLine().Split(',');

                                // A child's text is set only when its line has more than two
                                // fields; shorter lines are read and skipped.
                                if (line.Length > 2)
                                {
                                    tool.DropDownItems[i].Text = line[1];
                                }
                            }
                        }
                        // After each top-level item one line is always skipped, and a second is
                        // skipped only if the stream is not yet at its end. The file layout must
                        // match this count for later items to line up.
                        line = MNUFile.ReadLine().Split(',');
                        if (!MNUFile.EndOfStream) line = MNUFile.ReadLine().Split(',');
                    }
                }
            }
            catch { }
            MNUFile.Close();
        }

        /// <summary>
        /// The six settings radios cover the three parities (None, Even, Odd) with one stop bit (0
        /// to 2) and then with two stop bits (3 to 5). Each radio sets the field and applies it to
        /// the port at once.
        /// </summary>
        private void radSettings0_Click(object sender, EventArgs e)
        {
            _Parity = "None"; port.SetParity(_Parity);
            _StopBit = 1; port.SetStopBits(_StopBit);
        }

        private void radSettings1_Click(object sender, EventArgs e)
        {
            _Parity = "Even"; port.SetParity(_Parity);
            _StopBit = 1; port.SetStopBits(_StopBit);
        }

        private void radSettings2_Click(object sender, EventArgs e)
        {
            _Parity = "Odd"; port.SetParity(_Parity);
            _StopBit = 1; port.SetStopBits(_StopBit);
        }

        private void radSettings3_Click(object sender, EventArgs e)
        {
            _Parity = "None"; port.SetParity(_Parity);
            _StopBit = 2; port.SetStopBits(_StopBit);
        }

        private void radSettings4_Click(object sender, EventArgs e)
        {
            _Parity = "Even"; port.SetParity(_Parity);
            _StopBit = 2; port.SetStopBits(_StopBit);
        }

        private void radSettings5_Click(object sender, EventArgs e)
        {
            _Parity = "Odd"; port.SetParity(_Parity);
            _StopBit = 2; port.SetStopBits(_StopBit);
        }

        /// <summary>
        /// Translates control text using each control's Name as the lookup key. One empty catch
        /// wraps every step, so the first exception silently leaves all later steps undone.
        /// </summary>
        private void SetTabPageItems()
        {
            try
            {
                string str_name;

                // Set Button Text
                List<Control> btns = new List<Control>();
                Class_Language.findControlsOfType(typeof(Button), this.Controls, ref btns);
                for (int i = 0; i < btns.Count; i++)
                {
                    str_name = btns[i].Name;
                    btns[i].Text = Class_Language.Multi_Language(str_name);
                }

                // Set Label Text
                List<Control> labels = new List<Control>();
                Class_Language.findControlsOfType(typeof(Label), this.Controls, ref labels);
                for (int i = 0; i < labels.Count; i++)
                {
                    str_name = labels[i].Name;
                    labels[i].Text = Class_Language.Multi_Language(str_name);
                }

                // Set TabPage Text
                List<Control> tabPages = new List<Control>();
                Class_Language.findControlsOfType(typeof(TabPage), this.Controls, ref tabPages);
                for (int i = 0; i < tabPages.Count; i++)
                {
                    str_name = tabPages[i].Name;
                    tabPages[i].Text = Class_Language.Multi_Language(str_name);
                }

                // Set Model Infor Text
                List<Control> GrpBoxes = new List<Control>();
                Class_Language.findControlsOfType(typeof(GroupBox), this.Controls, ref GrpBoxes);
                for (int i = 0; i < GrpBoxes.Count; i++)
                {
                    str_name = GrpBoxes[i].Name;
                    // The model-name group box gets the model string prefixed to its translated
                    // caption.
                    if (str_name == "grpMName")
                        GrpBoxes[i].Text = ModObvirex.Y_Model.SModel + Class_Language.Multi_Language(str_name);
                    else
                        GrpBoxes[i].Text = Class_Language.Multi_Language(str_name);
                }

                // Tool Strip
                foreach (var item in this.Controls)
                {
                    if (item.GetType() == typeof(ToolStrip))
                    {
                        foreach (ToolStripItem lk in ((ToolStrip)item).Items)
                        {
                            lk.ToolTipText = Class_Language.Multi_Language1(lk.Name)[1];
                        }
                    }
                }

                // Set Grid Rows Count
                if (GridRTCSet != null && GridRTCSet.RowCount == 9)
                    Set_RTC_Dgv_Format();

                // Set GridFormat ErrorText
                List<Control> DGVs = new List<Control>();
                // Existing cell error texts are used as lookup keys and replaced by their
                // translation. A text that is already translated is looked up again.
                Class_Language.findControlsOfType(typeof(DataGridView), this.Controls, ref DGVs);
                for (int s = 0; s < DGVs.Count; s++)
                {
                    for (int i = 0; i < ((DataGridView)DGVs[s]).Rows.Count; i++)
                    {
                        for (int j = 0; j < ((DataGridView)DGVs[s]).Columns.Count; j++)
                        {
                            string etext = ((DataGridView)DGVs[s]).Rows[i].Cells[j].ErrorText;
                            if (etext != "")
                                ((DataGridView)DGVs[s]).Rows[i].Cells[j].ErrorText = Class_Language.Multi_Language(etext);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Stores the splitter position in the settings object's memory. This handler does not call
        /// Save.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            Properties.Settings.Default.splitDistence = this.splitContainer1.SplitterDistance;
        }

        /// <summary>
        /// Increments the module ID, wrapping from 255 back to 1. The new value goes into register
        /// 299 and is shown as two uppercase hex digits, so 26 shows as "1A". Non-numeric text
        /// makes int.Parse throw.
        /// </summary>
        private void cmdUp_Click(object sender, EventArgs e)
        {
            if (int.Parse(Txt_ID_Dec.Text) == 255)
                Txt_ID_Dec.Text = "1";
            else
                Txt_ID_Dec.Text = (int.Parse(Txt_ID_Dec.Text) + 1).ToString();

            ModObvirex.Y_Model.A4x01[299] = Convert.ToUInt16(Txt_ID_Dec.Text);
            Txt_ID_Hex.Text = ModObvirex.Y_Model.A4x01[299].ToString("x2").ToUpper();
        }

        /// <summary>
        /// Decrements the module ID, wrapping from 1 to 255, then updates register 299 and the hex
        /// box as cmdUp does.
        /// </summary>
        private void cmdDown_Click(object sender, EventArgs e)
        {
            if (int.Parse(Txt_ID_Dec.Text) == 1)
                Txt_ID_Dec.Text = "255";
            else
                Txt_ID_Dec.Text = (int.Parse(Txt_ID_Dec.Text) - 1).ToString();

            ModObvirex.Y_Model.A4x01[299] = Convert.ToUInt16(Txt_ID_Dec.Text);
            Txt_ID_Hex.Text = ModObvirex.Y_Model.A4x01[299].ToString("x2").ToUpper();
        }

        /// <summary>
        /// Normalises the timeout text: 0 becomes "1", a number such as "007" is rewritten as "7",
        /// and unparsable text becomes "250". Setting Text here fires this handler again, but that
        /// stops once the text no longer changes.
        /// </summary>
        private void Txt_ResponseTimeout_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (int.Parse(Txt_ResponseTimeout.Text) == 0)
                    Txt_ResponseTimeout.Text = "1";
                else
                    Txt_ResponseTimeout.Text = int.Parse(Txt_ResponseTimeout.Text).ToString();
            }
            catch (Exception) { Txt_ResponseTimeout.Text = "250"; }
            // The conversion is outside the try, so a negative value or one above 65535 throws
            // OverflowException here.
            port.SetReadTimeout(Convert.ToUInt16(Txt_ResponseTimeout.Text));
            port.SetWriteTimeout(Convert.ToUInt16(Txt_ResponseTimeout.Text));
        }

        /// <summary>
        /// Both tab handlers return on SelectedIndex -1, which a TabControl reports when no page is
        /// selected.
        /// </summary>
        private void tabValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            var changedTab = (TabControl)sender;
            if (changedTab.SelectedIndex == -1) return;
            var page = changedTab.TabPages[changedTab.SelectedIndex];
            Tab_Selec(page.Name);
        }

        private void tabSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            var changedTab = (TabControl)sender;
            if (changedTab.SelectedIndex == -1) return;
            var page = changedTab.TabPages[changedTab.SelectedIndex];
            // Page 0 never triggers Tab_Selec.
            if (changedTab.SelectedIndex == 0) return; // don't update main screen
            if (page.Name != "Motor")
            {
                Tab_Selec(page.Name);
            }
            else
            {
                // The Motor page rebuilds SSTabMain from scratch using the layout radios.
                // radioButton1 shows the two stepper tabs, radioButton2 shows the four DC tabs,
                // and radioButton3 shows stepper 1 with DC tabs 3 and 4. If none is checked the
                // control is left empty, and Motor_UI_Using("Motor_Select") runs in every case.
                SSTabMain.Controls.Clear();

                if (radioButton1.Checked)
                {
                    SSTabMain.Controls.Add(Motor_Select);
                    SSTabMain.Controls.Add(MotorS1);
                    SSTabMain.Controls.Add(MotorS2);
                }
                else if (radioButton2.Checked)
                {
                    SSTabMain.Controls.Add(Motor_Select);
                    SSTabMain.Controls.Add(MotorD1);
                    SSTabMain.Controls.Add(MotorD2);
                    SSTabMain.Controls.Add(MotorD3);
                    SSTabMain.Controls.Add(MotorD4);
                }
                else if (radioButton3.Checked)
                {
                    SSTabMain.Controls.Add(Motor_Select);
                    SSTabMain.Controls.Add(MotorS1);
                    SSTabMain.Controls.Add(MotorD3);
                    SSTabMain.Controls.Add(MotorD4);
                }
                Motor_UI_Using("Motor_Select");
            }
        }
    }
}
