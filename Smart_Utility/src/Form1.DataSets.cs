/*
 * Moves device settings between the shared register image ModObvirex.Y_Model and the form's
 * controls, and writes the Modbus serial settings back to the device. Men2View, with SPMen2View,
 * fills controls from the A4x01 registers and sets which ones are enabled from the bits of
 * register 210, the Init flag and the password state. UpdateData and Restore reload Y_Model from
 * the ModObvirex.Dic entry picked by P_Node and S_Node, then repaint through Men2View. The Leave
 * and SelectedIndexChanged handlers write edits straight into A4x01, and most control names run
 * one above the register index they touch (txt307 edits 306). Btn_Modbus_Update_Click writes
 * registers, reads them back to check them, then stores the result through UpdateData.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Linq;
using Dapper;
using System.Data.SQLite;
using System.Data.OleDb;
using System.Net.Sockets;
using System.Data.Common;

namespace Smart_Utility
{
    public partial class Form1 : Form
    {
        #region 密碼
        /// <summary>
        /// Unlocks the editing controls after the password check passes. Bit 15 of register 210
        /// also unlocks the toolbar transfer buttons, the Modbus timeout and the password box. The
        /// closing branch runs last and decides the serial-setting controls, so it overrides the
        /// earlier enables. For example, 210 = 0x8850 has bit 15 set, so Txt_Modbus_Timeout is
        /// enabled at first. Its upper byte is 0x88, so the final branch then disables it along
        /// with cmdUp and cmdDown.
        /// </summary>
        public void PasswordOn()
        {

            this.cmdUp.Enabled = true;
            this.cmdDown.Enabled = true;
            //Download
            this.Txt_CFSDO_Timeout.Enabled = true;
            this.Txt_Remark.Enabled = true;
            if ((ModObvirex.Y_Model.A4x01[210] & 32768) != 0)
            {
                this.Toolbar_Upload.Enabled = true;
                this.Toolbar_Download.Enabled = true;
                this.Txt_Modbus_Timeout.Enabled = true;
                this.Txt_Password.Enabled = true;
                this.Txt_Remark.Enabled = true;
            }
            //Update
            this.Btn_Modbus_Update.Enabled = true;
            this.Btn_CFSDO_Update.Enabled = true;
            this.btnU03.Enabled = true;
            this.btnU05.Enabled = true;
            this.Btn_AIOType_Update.Enabled = true;
            this.btnU08.Enabled = true;

            this.Btn_Alias_Update.Enabled = true;
            this.Btn_Misc_Update.Enabled = true;
            this.Btn_Astronomical_Update.Enabled = true;
            this.btnU17.Enabled = true;
            this.btnU18.Enabled = true;
            this.btnU19.Enabled = true;
            this.Btn_RFSetings_Update.Enabled = true;
            this.Btn_RTCSetings_Update.Enabled = true;
            this.Btn_RTCSetings_Restore.Enabled = true;


            // Only the upper byte is compared: 0x8850 and 0x18A0 both lock the Modbus serial
            // controls and the Ethernet update button, and any other upper byte unlocks them.
            if ((ModObvirex.Y_Model.A4x01[210] & 0xFF00) == 0x8800 || (ModObvirex.Y_Model.A4x01[210] & 0xFF00) == 0x1800)
            {

                this.Txt_ID_Dec.Enabled = false;
                this.cmdUp.Enabled = false;
                this.cmdDown.Enabled = false;
                this.Cbo_BaudRate.Enabled = false;
                this.Cbo_Parity.Enabled = false;
                this.Cbo_StopBit.Enabled = false;
                this.Cbo_Protocol.Enabled = false;
                this.Txt_Modbus_Timeout.Enabled = false;
                this.Btn_Ethernet_Update.Enabled = false;
            }
            else
            {
                this.Txt_ID_Dec.Enabled = true;
                this.cmdUp.Enabled = true;
                this.cmdDown.Enabled = true;
                this.Cbo_BaudRate.Enabled = true;
                this.Cbo_Parity.Enabled = true;
                this.Cbo_StopBit.Enabled = true;
                this.Cbo_Protocol.Enabled = true;
                this.Btn_Ethernet_Update.Enabled = true;
            }

        }
        /// <summary>
        /// Locks the editing controls when the password check fails. Toolbar_Upload, Txt_Password
        /// and the RTC buttons are not touched here, so they keep whatever state they had before.
        /// </summary>
        public void PasswordOff()
        {
            this.Toolbar_Download.Enabled = false;
            this.cmdUp.Enabled = false;
            this.cmdDown.Enabled = false;
            //Download
            this.Txt_CFSDO_Timeout.Enabled = false;

            //Update
            this.Txt_ID_Dec.Enabled = false;
            this.cmdUp.Enabled = false;
            this.cmdDown.Enabled = false;
            this.Txt_Modbus_Timeout.Enabled = false;
            this.Txt_Remark.Enabled = false;
            this.Cbo_BaudRate.Enabled = false;
            this.Cbo_Parity.Enabled = false;
            this.Cbo_StopBit.Enabled = false;
            this.Cbo_Protocol.Enabled = false;
            this.Btn_Modbus_Update.Enabled = false;
            this.Btn_CFSDO_Update.Enabled = false;
            this.btnU03.Enabled = false;
            this.btnU05.Enabled = false;
            this.Btn_AIOType_Update.Enabled = false;
            this.btnU08.Enabled = false;
            this.Btn_Ethernet_Update.Enabled = false;
            this.Btn_Alias_Update.Enabled = false;
            this.Btn_Misc_Update.Enabled = false;
            this.Btn_Astronomical_Update.Enabled = false;
            this.btnU17.Enabled = false;
            this.btnU18.Enabled = false;
            this.btnU19.Enabled = false;
            this.Btn_RFSetings_Update.Enabled = false;
        }
        #endregion
        #region 顯示資料集
        /// <summary>
        /// Fills the form from ModObvirex.Y_Model and sets control enables; the password check at
        /// the end runs last so its enables override those set earlier.
        /// </summary>
        public void Men2View()
        {
            // Runs first so that the remark, password, timeout and motor controls are filled
            // before the enable logic and register reads below.
            string sname = ModObvirex.Check_Name();
            SPMen2View();
            // Tests bits 8 to 11 of register 210; for example 0x3850 & 0xF00 = 0x800 takes this
            // branch. Setting register 299 to 0 here happens before the try block, so the address
            // boxes then show 0 and 00.
            if ((ModObvirex.Y_Model.A4x01[210] & 0xF00) == 0x800 || (ModObvirex.Y_Model.A4x01[210] & 0xF00) == 0x900)
            {
                ModObvirex.Y_Model.A4x01[299] = 0;
                this.Btn_Modbus_Update.Enabled = false;
                this.Txt_ID_Dec.Enabled = false;
                this.Cbo_BaudRate.Enabled = false;
                this.Cbo_Parity.Enabled = false;
                this.Cbo_StopBit.Enabled = false;
                this.Cbo_Protocol.Enabled = false;
                this.cmdUp.Enabled = false;
                this.cmdDown.Enabled = false;

            }
            else//2018/10/27 修正使用者名稱離線時,Modbus Setings-->Update 還是會呈現開啟狀態
            {

                // Outside the masked models the Modbus controls follow Init and are not locked
                // outright.
                this.Btn_Modbus_Update.Enabled = ModObvirex.Y_Model.Init;
                this.Txt_ID_Dec.Enabled = ModObvirex.Y_Model.Init;
                this.Cbo_BaudRate.Enabled = ModObvirex.Y_Model.Init;
                this.Cbo_Parity.Enabled = ModObvirex.Y_Model.Init;
                this.Cbo_StopBit.Enabled = ModObvirex.Y_Model.Init;
                this.Cbo_Protocol.Enabled = ModObvirex.Y_Model.Init;
                this.cmdUp.Enabled = ModObvirex.Y_Model.Init;
                this.cmdDown.Enabled = ModObvirex.Y_Model.Init;
            }

            // Requires every bit of 0x3450 to be set, so 0x3450 and 0x7450 both match while 0x3410
            // does not. The Contains guard keeps repeated calls from adding the item twice. The
            // protocol box is locked whenever the item is present.
            if ((ModObvirex.Y_Model.A4x01[210] & 0x3450) == 0x3450)
            {
                if (!Cbo_Protocol.Items.Contains("Modbus-Free"))
                    Cbo_Protocol.Items.Add("Modbus-Free");
                this.Cbo_Protocol.Enabled = false;
            }
            else
            {
                Cbo_Protocol.Items.Remove("Modbus-Free");
                // Copies the StopBit state decided by the branch above, so the protocol box is
                // enabled exactly when the other serial controls are.
                this.Cbo_Protocol.Enabled = this.Cbo_StopBit.Enabled;
            }

            //Desc
            if ((ModObvirex.Y_Model.A4x01[210] & 0x8000) != 0)
            {

                this.Txt_Remark.Enabled = ModObvirex.Y_Model.Init;
            }
            else
            {
                this.Txt_Remark.Enabled = false;
            }


            // These update buttons depend only on Init here; PasswordOn or PasswordOff at the end
            // may still change them.
            this.Btn_CFSDO_Update.Enabled = ModObvirex.Y_Model.Init;
            this.btnU03.Enabled = ModObvirex.Y_Model.Init;
            this.btnU05.Enabled = ModObvirex.Y_Model.Init;
            this.Btn_AIOType_Update.Enabled = ModObvirex.Y_Model.Init;
            this.btnU08.Enabled = ModObvirex.Y_Model.Init;
            this.Btn_Ethernet_Update.Enabled = ModObvirex.Y_Model.Init;
            this.Btn_Alias_Update.Enabled = ModObvirex.Y_Model.Init;
            this.Btn_Misc_Update.Enabled = ModObvirex.Y_Model.Init;
            this.Btn_Astronomical_Update.Enabled = ModObvirex.Y_Model.Init;
            this.btnU17.Enabled = ModObvirex.Y_Model.Init;
            this.btnU18.Enabled = ModObvirex.Y_Model.Init;
            this.btnU19.Enabled = ModObvirex.Y_Model.Init;
            this.Btn_RFSetings_Update.Enabled = ModObvirex.Y_Model.Init;







            //---------------------------
            try
            {

                // "x2" gives at least two hex digits, so 10 shows as 0A and 300 shows as 12C. If
                // the cbo301 to cbo304 handlers are attached to these boxes, setting SelectedIndex
                // also writes the same index back to registers 300 to 303.
                Txt_ID_Dec.Text = ModObvirex.Y_Model.A4x01[299].ToString();
                Txt_ID_Hex.Text = ModObvirex.Y_Model.A4x01[299].ToString("x2").ToUpper();
                // A register value outside a box's item range throws, which sends control to the
                // catch block below.
                Cbo_Protocol.SelectedIndex = ModObvirex.Y_Model.A4x01[300];
                Cbo_BaudRate.SelectedIndex = ModObvirex.Y_Model.A4x01[301];
                Cbo_Parity.SelectedIndex = ModObvirex.Y_Model.A4x01[302];
                Cbo_StopBit.SelectedIndex = ModObvirex.Y_Model.A4x01[303];
                Txt_Modbus_Timeout.Text = ModObvirex.Y_Model.A4x01[(Int32)eModbus.Modbus_Timeout].ToString();

            }
            catch (Exception)
            {
                MessageBox.Show("讀取資料格式有誤，載入預設值", "Warn");
                // Loads the fallback indices 0, 3, 0 and 0 into registers 300 to 303 and shows the
                // controls again. This second attempt is not wrapped in a try, so any exception
                // here leaves Men2View.
                ModObvirex.Y_Model.A4x01[300] = 0;
                ModObvirex.Y_Model.A4x01[301] = 3;
                ModObvirex.Y_Model.A4x01[302] = 0;
                ModObvirex.Y_Model.A4x01[303] = 0;


                Txt_ID_Dec.Text = ModObvirex.Y_Model.A4x01[299].ToString();
                Txt_ID_Hex.Text = ModObvirex.Y_Model.A4x01[299].ToString("x2").ToUpper();
                Cbo_Protocol.SelectedIndex = ModObvirex.Y_Model.A4x01[300];
                Cbo_BaudRate.SelectedIndex = ModObvirex.Y_Model.A4x01[301];
                Cbo_Parity.SelectedIndex = ModObvirex.Y_Model.A4x01[302];
                Cbo_StopBit.SelectedIndex = ModObvirex.Y_Model.A4x01[303];
                Txt_Modbus_Timeout.Text = ModObvirex.Y_Model.A4x01[(Int32)eModbus.Modbus_Timeout].ToString();
            }


            // Shows register 212 in hex with a dot before the last two digits: 0x123 gives "123"
            // and then "1.23", and 0x1A05 gives "1A.05". Values below 0x100 give fewer than three
            // digits, so Txt_Firmware keeps its previous text.
            string st2 = ModObvirex.Y_Model.A4x01[212].ToString("x");
            if (st2.Length >= 3)
            {
                int fw = st2.Length;
                st2 = st2.ToUpper();
                this.Txt_Firmware.Text = st2.Substring(0, fw - 2) + "." + st2.Substring(fw - 2, 2);
            }


            // An SN index of zero is treated as "no serial number block". Otherwise six registers
            // from SN are each padded to four hex digits and joined with hyphens, for example
            // 0x00AB and 0x1234 give "00AB-1234-...".
            if (ModObvirex.SN != 0)
            {
                Lbl_SerialNumber.Text = ModObvirex.Y_Model.A4x01[ModObvirex.SN].ToString("x4") + "-"
                + ModObvirex.Y_Model.A4x01[ModObvirex.SN + 1].ToString("x4") + "-"
                + ModObvirex.Y_Model.A4x01[ModObvirex.SN + 2].ToString("x4") + "-"
                + ModObvirex.Y_Model.A4x01[ModObvirex.SN + 3].ToString("x4") + "-"
                + ModObvirex.Y_Model.A4x01[ModObvirex.SN + 4].ToString("x4") + "-"
                + ModObvirex.Y_Model.A4x01[ModObvirex.SN + 5].ToString("x4");
                Lbl_SerialNumber.Text = Lbl_SerialNumber.Text.ToUpper();



                // In this branch the safety-flag box is only cleared and disabled; for other
                // models it keeps its previous enabled state and text.
                if ((ModObvirex.Y_Model.A4x01[210] & 0xF00) == 0x800 || (ModObvirex.Y_Model.A4x01[210] & 0xF00) == 0x900)
                {
                    Txt_Comm_Safety_Flag.Enabled = false;
                    Txt_Comm_Safety_Flag.Text = "";
                }
                else
                {
                    // Register 212 modulo 32 equal to 16 marks the model noted as Obvirex M08,
                    // which has no communication safety flag.
                    if (ModObvirex.Y_Model.A4x01[212] % 32 == 16)//Obvirex M08
                    {
                        Txt_Comm_Safety_Flag.Enabled = false;
                        Txt_Comm_Safety_Flag.Text = "";
                    }
                }



            }
            else//2018/10/27 修正retry 時顯示和當時讀取的Firmware版本
            {
                if (ModObvirex.Y_Model.A4x01[212] % 32 == 16)//Obvirex M08
                {
                    Txt_Comm_Safety_Flag.Enabled = false;
                    Txt_Comm_Safety_Flag.Text = "";
                }
                else
                {
                    // Register 214 equal to zero shows "Disabled", and any other value shows
                    // "Enabled".
                    Txt_Comm_Safety_Flag.Enabled = true;
                    if (ModObvirex.Y_Model.A4x01[214] == 0)
                        Txt_Comm_Safety_Flag.Text = "Disabled";
                    else
                        Txt_Comm_Safety_Flag.Text = "Enabled";
                }


            }





            Txt_CFSAO_Timeout.Text = ModObvirex.Y_Model.A4x01[ModObvirex.TimeoutCFS].ToString();




            // Registers 64 to 66 are shown in hex without padding, for example 255 shows as "ff".
            // The txt65, txt66 and txt67 Leave handlers parse them back in hex.
            txt66.Text = ModObvirex.Y_Model.A4x01[65].ToString("x");
            txt65.Text = ModObvirex.Y_Model.A4x01[64].ToString("x");
            txt67.Text = ModObvirex.Y_Model.A4x01[66].ToString("x");






            // This is a substring test on the model string, so any SModel that contains "3450"
            // anywhere matches. An out-of-range register 233 makes SelectedIndex throw, and
            // nothing here catches it.
            if (ModObvirex.Y_Model.SModel.IndexOf("3450") > -1)//X-410 有此控制功能
            {
                cbo234.SelectedIndex = ModObvirex.Y_Model.A4x01[233];
                txt307.Text = ModObvirex.Y_Model.A4x01[306].ToString();
            }


            // A nonzero value at PWC means a password is stored. CHKPassword sets flgUpdate, where
            // 0 means the check passed. With no stored password, the enables set above stay as
            // they are.
            if (ModObvirex.Y_Model.A4x01[PWC] != 0)
            {
                CHKPassword();
                if (flgUpdate == 0)
                    PasswordOn();
                else
                    PasswordOff();
            }
        }
        /// <summary>
        /// Fills the remark (32 registers from ReMark), the password and both timeout boxes. It
        /// also fills the motor controls, but only when register 210 is exactly 0x3084. The
        /// password is read from PWS when Init is set and from PWC otherwise. In both cases
        /// GetTextBox keeps only plain ASCII letters, digits and spaces.
        /// </summary>
        public void SPMen2View()
        {
            Txt_Remark.Text = modSub.GetUnicodeToString(ref ModObvirex.Y_Model.A4x01, ReMark, 32);
            if (ModObvirex.Y_Model.Init)//Ethernet Type
            {
                if (GetTextBox(PWS, 4).Length == 0)
                    Txt_Password.Text = "";
                else
                    Txt_Password.Text = GetTextBox(PWS, 4);
            }
            else//Serial Type
            {
                Txt_Password.Text = GetTextBox(PWC, 4);
            }
            Txt_CFSDO_Timeout.Text = ModObvirex.Y_Model.A4x01[ModObvirex.TimeoutCFS].ToString();
            Txt_CFSAO_Timeout.Text = ModObvirex.Y_Model.A4x01[ModObvirex.TimeoutCFS].ToString();
            //DC Motor
            if (ModObvirex.Y_Model.A4x01[210] == 0x3084)
            {
                // All three boxes are cleared first so that exactly one ends up checked. Register
                // 0 equal to 1 selects radioButton2, equal to 2 selects radioButton3, and any
                // other value falls back to radioButton1.
                radioButton1.Checked = false;
                radioButton2.Checked = false;
                radioButton3.Checked = false;

                if (ModObvirex.Y_Model.A4x01[0] == 1)
                {
                    radioButton2.Checked = true;
                }
                else if (ModObvirex.Y_Model.A4x01[0] == 2)
                {
                    radioButton3.Checked = true;
                }
                else
                {
                    radioButton1.Checked = true;
                }


                // Registers 1 to 6 each choose a mode, where 0 selects the button-mode option and
                // any nonzero value selects the table-mode option.
                if (ModObvirex.Y_Model.A4x01[1] == 0)
                    optButtonMode1.Checked = true;
                else
                    optTableMode1.Checked = true;
                if (ModObvirex.Y_Model.A4x01[2] == 0)
                    optButtonMode2.Checked = true;
                else
                    optTableMode2.Checked = true;

                if (ModObvirex.Y_Model.A4x01[3] == 0)
                    optButtonMode3.Checked = true;
                else
                    optTableMode3.Checked = true;

                if (ModObvirex.Y_Model.A4x01[4] == 0)
                    optButtonMode4.Checked = true;
                else
                    optTableMode4.Checked = true;
                if (ModObvirex.Y_Model.A4x01[5] == 0)
                    optButtonMode5.Checked = true;
                else
                    optTableMode5.Checked = true;
                if (ModObvirex.Y_Model.A4x01[6] == 0)
                    optButtonMode6.Checked = true;
                else
                    optTableMode6.Checked = true;


                txtButtonMode1.Text = ModObvirex.Y_Model.A4x01[(Int32)Other.ButtonMode1].ToString();
                txtButtonMode2.Text = ModObvirex.Y_Model.A4x01[(Int32)Other.ButtonMode2].ToString();
                txtButtonMode3.Text = ModObvirex.Y_Model.A4x01[(Int32)Other.ButtonMode3].ToString();
                txtButtonMode4.Text = ModObvirex.Y_Model.A4x01[DCMotor2_Pulse].ToString();
                txtButtonMode5.Text = ModObvirex.Y_Model.A4x01[DCMotor3_Pulse].ToString();
                txtButtonMode6.Text = ModObvirex.Y_Model.A4x01[DCMotor4_Pulse].ToString();

                txtFrequency3.Text = ModObvirex.Y_Model.A4x01[DCMotor12_PWM].ToString();
                txtFrequency5.Text = ModObvirex.Y_Model.A4x01[DCMotor34_PWM].ToString();


                // Each repeat register works the same way, where 0 selects the single option and
                // any nonzero value selects the repeat option.
                if (ModObvirex.Y_Model.A4x01[StepMotor1_Repeat] == 0)
                    optSingle1.Checked = true;
                else
                    optRepeat1.Checked = true;

                if (ModObvirex.Y_Model.A4x01[(Int32)Other.StepMotor2_Repeat] == 0)
                    optSingle2.Checked = true;
                else
                    optRepeat2.Checked = true;

                if (ModObvirex.Y_Model.A4x01[DCMotor1_Repeat] == 0)
                    optSingle3.Checked = true;
                else
                    optRepeat3.Checked = true;

                if (ModObvirex.Y_Model.A4x01[DCMotor2_Repeat] == 0)
                    optSingle4.Checked = true;
                else
                    optRepeat4.Checked = true;

                if (ModObvirex.Y_Model.A4x01[DCMotor3_Repeat] == 0)
                    optSingle5.Checked = true;
                else
                    optRepeat5.Checked = true;

                if (ModObvirex.Y_Model.A4x01[DCMotor4_Repeat] == 0)
                    optSingle6.Checked = true;
                else
                    optRepeat6.Checked = true;



            }
        }


        /// <summary>
        /// Takes a snapshot of Y_Model into bb; PastyModel puts it back. The three arrays are
        /// copied element by element using Y_Model's lengths, so bb's arrays must be at least that
        /// long. YDataSet and CList are copied as references, so both models then share the same
        /// objects. Yip and YIOProg are not part of this snapshot.
        /// </summary>
        public void CpoyModel()
        {
            Array.Copy(ModObvirex.Y_Model.A0x00, bb.A0x00, ModObvirex.Y_Model.A0x00.Length);
            Array.Copy(ModObvirex.Y_Model.A4x01, bb.A4x01, ModObvirex.Y_Model.A4x01.Length);
            Array.Copy(ModObvirex.Y_Model.Tab, bb.Tab, ModObvirex.Y_Model.Tab.Length);
            bb.Init = ModObvirex.Y_Model.Init;
            bb.SModel = ModObvirex.Y_Model.SModel;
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
        }

        /// <summary>
        /// Puts the bb snapshot back into Y_Model. Because YDataSet and CList are shared
        /// references, changes made to those objects since CpoyModel are not undone.
        /// </summary>
        public void PastyModel()
        {
            Array.Copy(bb.A0x00, ModObvirex.Y_Model.A0x00, ModObvirex.Y_Model.A0x00.Length);
            Array.Copy(bb.A4x01, ModObvirex.Y_Model.A4x01, ModObvirex.Y_Model.A4x01.Length);
            Array.Copy(bb.Tab, ModObvirex.Y_Model.Tab, ModObvirex.Y_Model.Tab.Length);
            ModObvirex.Y_Model.Init = bb.Init;
            ModObvirex.Y_Model.SModel = bb.SModel;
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
        }

        /// <summary>
        /// Stores the current Y_Model into the Dic entry whose SModel equals S_Node, under key
        /// P_Node, then rebuilds Y_Model from that entry and repaints. Only the first match is used
        /// because of the break. When P_Node has no Dic key or no entry matches, Y_Model stays as
        /// it is and Men2View still runs.
        /// </summary>
        public void UpdateData()
        {
            if (P_Node == null) return; ;
            List<ModObvirex.Obvirex_Moduled> Obvirex_list = new List<ModObvirex.Obvirex_Moduled>();
            if (ModObvirex.Dic.ContainsKey(P_Node))
            {
                Obvirex_list = ModObvirex.Dic[P_Node];
                for (int x = 0; x <= Obvirex_list.Count - 1; x++)
                {
                    if (Obvirex_list[x].SModel == S_Node)
                    {
                        // This stores the Y_Model reference itself, so the entry and
                        // Obvirex_list[x] are the object copied from below once RenewStruct has
                        // replaced Y_Model.
                        ModObvirex.Dic[P_Node][x] = ModObvirex.Y_Model;


                        //=====================================
                        ModObvirex.RenewStruct();
                        // The copies go into the arrays Y_Model holds after RenewStruct, and they
                        // use those arrays' lengths.
                        Array.Copy(Obvirex_list[x].A0x00, ModObvirex.Y_Model.A0x00, ModObvirex.Y_Model.A0x00.Length);
                        Array.Copy(Obvirex_list[x].A4x01, ModObvirex.Y_Model.A4x01, ModObvirex.Y_Model.A4x01.Length);
                        Array.Copy(Obvirex_list[x].Tab, ModObvirex.Y_Model.Tab, ModObvirex.Y_Model.Tab.Length);
                        ModObvirex.Y_Model.Init = Obvirex_list[x].Init;
                        ModObvirex.Y_Model.SModel = Obvirex_list[x].SModel;
                        ModObvirex.Y_Model.Dinum = Obvirex_list[x].Dinum;
                        ModObvirex.Y_Model.Donum = Obvirex_list[x].Donum;
                        ModObvirex.Y_Model.Ainum = Obvirex_list[x].Ainum;
                        ModObvirex.Y_Model.Aonum = Obvirex_list[x].Aonum;
                        ModObvirex.Y_Model.YDataSet = Obvirex_list[x].YDataSet;
                        ModObvirex.Y_Model.CList = Obvirex_list[x].CList;
                        ModObvirex.Y_Model.sParity = Obvirex_list[x].sParity;
                        ModObvirex.Y_Model.iStopBit = Obvirex_list[x].iStopBit;
                        ModObvirex.Y_Model.iBaudrate = Obvirex_list[x].iBaudrate;
                        ModObvirex.Y_Model.Ytype = Obvirex_list[x].Ytype;
                        ModObvirex.Y_Model.Yip = Obvirex_list[x].Yip;
                        ModObvirex.Y_Model.YIOProg = Obvirex_list[x].YIOProg;
                        //=====================================
                        break;
                    }
                }
            }
            Men2View();
        }
        /// <summary>
        /// Throws away unsaved edits by copying the stored Dic entry for P_Node and S_Node back
        /// into Y_Model, then repaints. Arrays are copied element by element into Y_Model's own
        /// arrays. The other fields, including YDataSet and CList, are assigned directly from the
        /// entry.
        /// </summary>
        public void Restore()
        {
            if (P_Node == null) return; ;
            List<ModObvirex.Obvirex_Moduled> Obvirex_list = new List<ModObvirex.Obvirex_Moduled>();
            if (ModObvirex.Dic.ContainsKey(P_Node))
            {
                Obvirex_list = ModObvirex.Dic[P_Node];
                for (int x = 0; x <= Obvirex_list.Count - 1; x++)
                {
                    if (Obvirex_list[x].SModel == S_Node)
                    {
                        Array.Copy(Obvirex_list[x].A0x00, ModObvirex.Y_Model.A0x00, ModObvirex.Y_Model.A0x00.Length);
                        Array.Copy(Obvirex_list[x].A4x01, ModObvirex.Y_Model.A4x01, ModObvirex.Y_Model.A4x01.Length);
                        Array.Copy(Obvirex_list[x].Tab, ModObvirex.Y_Model.Tab, ModObvirex.Y_Model.Tab.Length);
                        ModObvirex.Y_Model.Init = Obvirex_list[x].Init;
                        ModObvirex.Y_Model.SModel = Obvirex_list[x].SModel;
                        ModObvirex.Y_Model.Dinum = Obvirex_list[x].Dinum;
                        ModObvirex.Y_Model.Donum = Obvirex_list[x].Donum;
                        ModObvirex.Y_Model.Ainum = Obvirex_list[x].Ainum;
                        ModObvirex.Y_Model.Aonum = Obvirex_list[x].Aonum;
                        ModObvirex.Y_Model.YDataSet = Obvirex_list[x].YDataSet;
                        ModObvirex.Y_Model.CList = Obvirex_list[x].CList;
                        ModObvirex.Y_Model.sParity = Obvirex_list[x].sParity;
                        ModObvirex.Y_Model.iStopBit = Obvirex_list[x].iStopBit;
                        ModObvirex.Y_Model.iBaudrate = Obvirex_list[x].iBaudrate;
                        ModObvirex.Y_Model.Ytype = Obvirex_list[x].Ytype;
                        ModObvirex.Y_Model.Yip = Obvirex_list[x].Yip;
                        ModObvirex.Y_Model.YIOProg = Obvirex_list[x].YIOProg;
                        break;
                    }
                }
            }

            Men2View();
        }


        /// <summary>
        /// Labels each row from column 1 of the same-numbered row in YDataSet table `name`, so that
        /// table must have at least DV.RowCount rows. Odd rows are shaded.
        /// </summary>
        private void SetGridH(DataGridView DV, string name)
        {
            Color Dcolor = ColorTranslator.FromHtml("#9EC1A3");
            for (int j = 0; j < DV.RowCount; j++)
            {
                DV.Rows[j].HeaderCell.Value = (string)ModObvirex.Y_Model.YDataSet.Tables[name].Rows[j][1];
                if (j % 2 != 0) DV.Rows[j].DefaultCellStyle.BackColor = Dcolor;
            }

            //2020 遇到ATP-M16 CO Type檢查 2列
            if (ModObvirex.Y_Model.A4x01[210] == 4134 || ModObvirex.Y_Model.A4x01[210] == 4150 || ModObvirex.Y_Model.A4x01[210] == 4152)
            {
                // This resizing always acts on GridM, whatever grid is passed in. It needs at
                // least six rows and makes rows 4 and 5 twice the height of row 0, for register
                // 210 values 4134, 4150 and 4152.
                int h = GridM.Rows[0].Height;
                GridM.Rows[4].Height = h * 2;
                GridM.Rows[5].Height = h * 2;
            }
        }

        /// <summary>
        /// Does the same as SetGridH with a different shade, but without the GridM row resizing.
        /// </summary>
        private void SetGridV(DataGridView DV, string name)
        {
            Color Dcolor = ColorTranslator.FromHtml("#EEEADF");
            for (int j = 0; j < DV.RowCount; j++)
            {
                DV.Rows[j].HeaderCell.Value = (string)ModObvirex.Y_Model.YDataSet.Tables[name].Rows[j][1];
                if (j % 2 != 0) DV.Rows[j].DefaultCellStyle.BackColor = Dcolor;
            }
        }

        /// <summary>
        /// Labels each row as the given prefix plus its index, so a prefix "S" gives S0, S1 and so
        /// on. Unlike the other two grids, even rows are shaded here.
        /// </summary>
        private void SetGridSerial(DataGridView DV, string name)
        {
            Color Dcolor = ColorTranslator.FromHtml("#EFB28C");
            for (int j = 0; j < DV.RowCount; j++)
            {
                DV.Rows[j].HeaderCell.Value = name + Convert.ToString(j);
                if (j % 2 == 0) DV.Rows[j].DefaultCellStyle.BackColor = Dcolor;
            }
            // Fill weights are relative: four columns at 45 and one at 20 share 200, so each wide
            // column gets about 22.5% and the last about 10%. The grid needs at least five
            // columns.
            DV.Columns[0].FillWeight = 45;
            DV.Columns[1].FillWeight = 45;
            DV.Columns[2].FillWeight = 45;
            DV.Columns[3].FillWeight = 45;
            DV.Columns[4].FillWeight = 20;
            DV.Update();
        }
        /// <summary>
        /// Reads iLoop registers from iAddr and keeps only space, 0-9, A-Z and a-z. Any other value
        /// is skipped rather than replaced, so registers 0x41, 0x00, 0x31, 0x62 give "A1b", and
        /// zero padding shortens the result.
        /// </summary>
        private string GetTextBox(int iAddr, int iLoop)
        {
            int t = 0;
            string ssname = "";
            for (int i = 0; i < iLoop; i++)
            {
                t = ModObvirex.Y_Model.A4x01[iAddr + i];
                if (t == 32)
                {
                    ssname = ssname + ((char)t).ToString();
                    continue;
                }
                else if (t >= 48 && t <= 57)
                {
                    ssname = ssname + ((char)t).ToString();
                    continue;
                }
                else if (t >= 65 && t <= 90)
                {
                    ssname = ssname + ((char)t).ToString();
                    continue;
                }
                else if (t >= 97 && t <= 122)
                {
                    ssname = ssname + ((char)t).ToString();
                    continue;
                }
            }
            return ssname;
        }
        /// <summary>
        /// Writes one register per character, starting at iAddr, with each register holding the
        /// character's ASCII byte. Characters outside ASCII come out as '?' (63). Registers past
        /// the text's length keep their previous values.
        /// </summary>
        private void SetTextBox(TextBox txtPass, int iAddr)
        {
            for (int i = 0; i < txtPass.Text.Length; i++)
            {
                string t = txtPass.Text.Substring(i, 1);
                byte[] Data = Encoding.ASCII.GetBytes(t);
                ModObvirex.Y_Model.A4x01[iAddr + i] = Data[0];
            }
        }
        #endregion
        #region Timer
        /// <summary>
        /// On each tick, shows the localized prefix followed by the current
        /// EthernetTools.runningThreadCount.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            tSSLabel3.Text = this.tSSLabel3.Text = Class_Language.Multi_Language("timer1Tick") +
                EthernetTools.runningThreadCount.ToString();
        }
        #endregion
        #region Modbus Setings
        /// <summary>
        /// Limits the node address to 1 through 255. For example, "300" is reset to 1, "0" becomes
        /// 1, and "17" is stored as 17 and shown in hex as 11. Empty, non-numeric or negative text
        /// makes the conversion throw, and the catch then falls back to address 1.
        /// </summary>
        private void txt300_Leave(object sender, EventArgs e)
        {
            try
            {
                TextBox txt = (TextBox)sender;
                if (Convert.ToInt32(txt.Text) > 255)
                {
                    MessageBox.Show("Input range exceeded, set to minimum value", "Warn");
                    txt.Text = "1";
                }
                if (Convert.ToUInt16(Txt_ID_Dec.Text) == 0)
                {
                    Txt_ID_Dec.Text = "1";
                }
                ModObvirex.Y_Model.A4x01[299] = Convert.ToUInt16(Txt_ID_Dec.Text);
                Txt_ID_Hex.Text = ModObvirex.Y_Model.A4x01[299].ToString("x2").ToUpper();
            }
            catch (Exception)
            {
                ModObvirex.Y_Model.A4x01[299] = 1;
                Txt_ID_Dec.Text = "1";
                Txt_ID_Hex.Text = "01";
            }


        }
        /// <summary>
        /// These four handlers copy a box's selected index straight into registers 300 to 303, so
        /// the register holds the list position and not the displayed value.
        /// </summary>
        private void cbo301_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[300] = Convert.ToUInt16(Cbo_Protocol.SelectedIndex);
        }
        private void cbo302_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[301] = Convert.ToUInt16(Cbo_BaudRate.SelectedIndex);
        }
        private void cbo303_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[302] = Convert.ToUInt16(Cbo_Parity.SelectedIndex);
        }
        private void cbo304_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[303] = Convert.ToUInt16(Cbo_StopBit.SelectedIndex);
        }
        /// <summary>
        /// Writes the settings, then reads registers 299 to 303 back and compares them. A mismatch
        /// restores the intended values and writes again, and the third mismatch in a row ends with
        /// a failure message and no UpdateData. If Down_Up_Model is false, or flgUpdate becomes
        /// nonzero, the loop ends after one pass without reading back. Serial devices (Init false)
        /// get the PWC password written at the start of every pass.
        /// </summary>
        private void Btn_Modbus_Update_Click(object sender, EventArgs e)
        {
            //    # Modbus 設定
            // 299( 0x012B) : 2 *N
            // Address, 2 Byte
            // Protocol, 2 Byte
            // Baud Rate, 2 Byte
            // Parity Bit, 2 Byte
            // Stop Bit, 2 Byte
            int dfg = 0;
            bool verified = false;
            tSSLabel3.Text = "";
            this.Cursor = Cursors.WaitCursor;

            while (true)
            {
                if (ModObvirex.Y_Model.Init == false) CWrite16(PWC, 4);
                if (E_C == 5)
                {

                    // An upper byte of 0x18 writes nothing, and 0x88 writes only the password and
                    // remark. Every other model writes protocol, baud rate, parity and stop bit
                    // first and the address (299) last. The other four therefore go out while the
                    // earlier address is still in use.
                    if ((ModObvirex.Y_Model.A4x01[210] & 0xFF00) == 0x1800)//Obvirex M08
                    {

                    }
                    else if ((ModObvirex.Y_Model.A4x01[210] & 0xFF00) == 0x8800)//Obvirex M08
                    {
                        CWrite16(PWS, 4);
                        CWrite16(ReMark, 32);
                    }
                    else
                    {
                        if ((ModObvirex.Y_Model.A4x01[210] & 0x8000) != 0)
                        {
                            CWrite06((ushort)eModbus.Modbus_Timeout);
                            CWrite16(PWS, 4);
                            CWrite16(ReMark, 32);
                        }
                        CWrite06(300);
                        CWrite06(301);
                        CWrite06(302);
                        CWrite06(303);
                        CWrite06(299);//A-4x:0X012B norelay

                        // The condition is never true, so the UI thread always blocks for the full
                        // 3000 ms after these writes before the read-back.
                        SpinWait.SpinUntil(() => false, 3000);
                    }

                }
                if (flgUpdate == 0)
                {

                    if (Down_Up_Model == true)
                    {
                        ushort[] MS = new ushort[5];
                        MS[0] = ModObvirex.Y_Model.A4x01[299];
                        MS[1] = ModObvirex.Y_Model.A4x01[300];
                        MS[2] = ModObvirex.Y_Model.A4x01[301];
                        MS[3] = ModObvirex.Y_Model.A4x01[302];
                        MS[4] = ModObvirex.Y_Model.A4x01[303];
                        // The read-back goes to the address just written: Get_Module_ID still gives
                        // the one in use before the update until UpdateData stores it.
                        byte node = ModObvirex.Y_Model.Init ? (byte)0 : (byte)MS[0];
                        byte[] ByR = port.SendTxWithRx(Class_Modbus.RTU_03_Func(node, 299, 5));
                        // The five registers are cleared before Move_A4x01 fills them, so a short
                        // or empty reply cannot pass the comparison on stale values.
                        ModObvirex.Y_Model.A4x01[299] = 0; ;
                        ModObvirex.Y_Model.A4x01[300] = 0;
                        ModObvirex.Y_Model.A4x01[301] = 0;
                        ModObvirex.Y_Model.A4x01[302] = 0;
                        ModObvirex.Y_Model.A4x01[303] = 0;

                        ModObvirex.Move_A4x01(ByR, 299);
                        if (MS[0] != ModObvirex.Y_Model.A4x01[299] || MS[1] != ModObvirex.Y_Model.A4x01[300] ||
                            MS[2] != ModObvirex.Y_Model.A4x01[301] || MS[3] != ModObvirex.Y_Model.A4x01[302] ||
                            MS[4] != ModObvirex.Y_Model.A4x01[303])
                        {
                            dfg = dfg + 1;
                            if (dfg >= 3)
                            {
                                tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
                                Set_Mouse_Show_Status_Default();
                                return;
                            }
                            ModObvirex.Y_Model.A4x01[299] = MS[0];
                            ModObvirex.Y_Model.A4x01[300] = MS[1];
                            ModObvirex.Y_Model.A4x01[301] = MS[2];
                            ModObvirex.Y_Model.A4x01[302] = MS[3];
                            ModObvirex.Y_Model.A4x01[303] = MS[4];
                        }
                        else
                        {
                            dfg = 0;
                            verified = true;
                            break;
                        }

                    }
                    else
                    {
                        break;
                    }


                }
                else
                    break;
            }



            if (flgUpdate == 0)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateOK");
                UpdateData();
                // For a serial device whose new settings were confirmed, a message is shown and
                // the device's tree node is removed after its parent is selected. The node then no
                // longer matches how the device answers.
                if (ModObvirex.Y_Model.Init == false && verified)
                {
                    string ScrnMsg2 = Class_Language.Multi_Language("Modbus_Update_Text");
                    string ScrnMsg3 = Class_Language.Multi_Language("Modbus_Update_Remind");
                    MessageBox.Show(ScrnMsg2, ScrnMsg3);
                    TreeNode treeNode1 = treeView1.SelectedNode;
                    treeView1.SelectedNode = treeView1.SelectedNode.Parent;
                    treeView1.Nodes.Remove(treeNode1);
                    treeView1.Focus();
                }
            }
            else
                tSSLabel3.Text = Class_Language.Multi_Language("UpdateFail");
            Set_Mouse_Show_Status_Default();
        }

        #endregion
        #region CFSAO Setings
        /// <summary>
        /// EndEdit commits any open cell edit first; otherwise that edit could be committed after
        /// Restore and land on top of the reloaded values. Tab_Flash then redraws the CFSDO tab
        /// from the restored model.
        /// </summary>
        private void Btn_CFSDO_Restore_Click(object sender, EventArgs e)
        {
            GridCFSDO.EndEdit();
            Restore();
            Tab_Flash("CFSDO");
            tSSLabel3.Text = Class_Language.Multi_Language("Btn_CFSDOSetings_Restore");
        }
        #endregion
        #region Ethernet Setings
        private void cbo66_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Register 65 is written both by this box and by txt66, so whichever changes it last
            // decides the stored value.
            ModObvirex.Y_Model.A4x01[65] = Convert.ToUInt16(cbo66_1.SelectedIndex);

        }

        private void txt66_Leave(object sender, EventArgs e)
        {
            // Txt fields here are parsed as hexadecimal; invalid text puts the stored value back
            // into the box.
            try
            {
                ModObvirex.Y_Model.A4x01[65] = Convert.ToUInt16(txt66.Text, 16);
            }
            catch (Exception)
            {
                txt66.Text = ModObvirex.Y_Model.A4x01[65].ToString("x");
            }
        }

        private void txt65_Leave(object sender, EventArgs e)
        {
            try
            {
                // Hex text such as "1F4" stores 500. Values above FFFF overflow and, like invalid
                // text, put the stored value back.
                ModObvirex.Y_Model.A4x01[64] = Convert.ToUInt16(txt65.Text, 16);
            }
            catch (Exception)
            {
                txt65.Text = ModObvirex.Y_Model.A4x01[64].ToString("x");
            }
        }

        private void cbo67_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shares register 66 with txt67 in the same way that cbo66_1 shares register 65 with
            // txt66.
            ModObvirex.Y_Model.A4x01[66] = Convert.ToUInt16(cbo67_1.SelectedIndex);
        }

        private void txt67_Leave(object sender, EventArgs e)
        {
            try
            {
                ModObvirex.Y_Model.A4x01[66] = Convert.ToUInt16(txt67.Text, 16);
            }
            catch (Exception)
            {
                txt67.Text = ModObvirex.Y_Model.A4x01[66].ToString("x");
            }
        }
        #endregion
        #region AIO Type Setings 
        private void cbo234_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the list position in register 233; Men2View reads it back only for models
            // whose SModel contains "3450".
            ModObvirex.Y_Model.A4x01[233] = Convert.ToUInt16(cbo234.SelectedIndex);
        }

        private void txt307_Leave(object sender, EventArgs e)
        {
            // Parsed as decimal; empty or non-numeric text puts the stored value back into the box.
            try
            {
                // Values above 65535 or below zero throw OverflowException and are restored the
                // same way as invalid text.
                ModObvirex.Y_Model.A4x01[306] = Convert.ToUInt16(txt307.Text);
            }
            catch (Exception)
            {
                txt307.Text = ModObvirex.Y_Model.A4x01[306].ToString();
            }
        }
        #endregion
    }
}
