/*
 * Edits the three operands of one logic block, plus its index and set value, and packs the results
 * into integers for the caller. The constructor unpacks the OpcodeViewModel. For most blocks, the
 * high byte of each opcode picks a group key in an operand combo box and the low byte picks an
 * index. For "WeeklyTimer", the opcodes become hour/minute pairs and a pair of day bitmasks. The
 * SelectedIndexChanged handlers rebuild each index list from GetElementMaxIndex whenever a group
 * changes. OK clamps and repacks the values into the public properties and closes with
 * DialogResult.OK, while Cancel zeroes the opcode and value outputs.
 */
using A80Series_LogicFlowChar.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace A80Series_LogicFlowChar
{
    public partial class Form_OpcodeSelect : Form
    {       
        /// <summary>
        /// Packed result for operand 1. For a normal block it is group key plus index (0xA200 with
        /// index 5 gives 0xA205); for "WeeklyTimer" it is (hour &lt;&lt; 8) + minute.
        /// </summary>
        public int opcde1 { get; set; }        
        public int opcde2 { get; set; }        
        /// <summary>
        /// For "WeeklyTimer" this holds the on-day mask in the high byte and the off-day mask in
        /// the low byte.
        /// </summary>
        public int opcde3 { get; set; }        
        /// <summary>
        /// Written by OK only for "Counter" or "Timer" blocks; Cancel resets it to 0.
        /// </summary>
        public int setFuncValue { get; set; }        
        /// <summary>
        /// Written by OK only when the block name is a key of ChangedElement_MaxIndex and the index
        /// text parses; otherwise it keeps its prior value, which defaults to 0.
        /// </summary>
        public int Func_Index { get; set; }
        /// <summary>
        /// Upper bound for Func_Index per block name, applied in BtnOK_Click. Typing 20 for "I" is
        /// stored as 15. The keys match the names that enable Txt_FuncIndex in the constructor.
        /// </summary>
        Dictionary<string, int> ChangedElement_MaxIndex = new Dictionary<string, int>
        {
            {"M", 255 },
            {"I", 15 },
            {"Q", 15 },
            {"SM", 127 },
        };

        /// <summary>
        /// Only wires the key filters; every control keeps its designer defaults.
        /// </summary>
        public Form_OpcodeSelect()
        {
            InitializeComponent();

            // Index boxes accept digits and backspace only. Operand boxes 1 and 2 accept typing
            // only for "WeeklyTimer", where they hold hours.
            Cmb_OPCode_Index1.KeyPress += new KeyPressEventHandler(Index_KeyPress_Check);
            Cmb_OPCode_Index2.KeyPress += new KeyPressEventHandler(Index_KeyPress_Check);
            Cmb_OPCode_Index3.KeyPress += new KeyPressEventHandler(Index_KeyPress_Check);
            Cmb_OpCode1.KeyPress += new KeyPressEventHandler(WeeklyTimer_Index_KeyPress_Check);
            Cmb_OpCode2.KeyPress += new KeyPressEventHandler(WeeklyTimer_Index_KeyPress_Check);
        }
        /// <summary>
        /// FName selects the layout: index editing, set value, or the weekly timer view. Findex
        /// 0xFFFF means no index.
        /// </summary>
        public Form_OpcodeSelect(string FName, int Findex, OpcodeViewModel opvw)
        {
            InitializeComponent();

            Cmb_OPCode_Index1.KeyPress += new KeyPressEventHandler(Index_KeyPress_Check);
            Cmb_OPCode_Index2.KeyPress += new KeyPressEventHandler(Index_KeyPress_Check);
            Cmb_OPCode_Index3.KeyPress += new KeyPressEventHandler(Index_KeyPress_Check);
            Cmb_OpCode1.KeyPress += new KeyPressEventHandler(WeeklyTimer_Index_KeyPress_Check);
            Cmb_OpCode2.KeyPress += new KeyPressEventHandler(WeeklyTimer_Index_KeyPress_Check);

            Txt_FuncName.Text = FName;
            // "Un Use" cannot be parsed by BtnOK_Click, so Func_Index then stays unchanged.
            if (Findex != 0xffff) Txt_FuncIndex.Text = Findex + "";
            else Txt_FuncIndex.Text = "Un Use";

            // These are the same names that BtnOK_Click clamps through ChangedElement_MaxIndex.
            if (FName == "M" || FName == "I" || FName == "Q" || FName == "SM")
            {
                Txt_FuncIndex.Enabled = true;
            }
                
            // Disabling only blocks editing; the bound values are still read and repacked when OK
            // is pressed.
            if (!opvw.OpcodeSelect1) Cmb_OpCode1.Enabled = Cmb_OPCode_Index1.Enabled = false;
            if (!opvw.OpcodeSelect2) Cmb_OpCode2.Enabled = Cmb_OPCode_Index2.Enabled = false;
            if (!opvw.OpcodeSelect3) Cmb_OpCode3.Enabled = Cmb_OPCode_Index3.Enabled = false;
            
            LblCode1.Text = opvw.OpcodeTitle1;
            LblCode2.Text = opvw.OpcodeTitle2;
            LblCode3.Text = opvw.OpcodeTitle3;

            // Only "Counter" and "Timer" carry a set value; every other block shows "Un Use" and
            // hides the unit and range labels.
            if (FName != "Counter" && FName != "Timer")
            {
                Txt_SetFuncValue.Enabled = false;
                Txt_SetFuncValue.Text = "Un Use";
                lblUnit.Visible = lblRange.Visible = false;
            }
            else
            {
                lblUnit.Text = "Count";
                if(FName == "Timer") 
                {
                    // The unit depends on the timer index: 0 to 3 use 100 ms, 4 to 11 use 1 s, and
                    // 12 upward use 1 m. For example, Findex 7 shows "1 s".
                    if (Findex < 4) lblUnit.Text = "100 ms";
                    else if (Findex < 12) lblUnit.Text = "1 s";
                    else lblUnit.Text = "1 m";
                }

                Txt_SetFuncValue.Text = "" + opvw.FuncBlockSetingValue;
            }
            if (FName != "WeeklyTimer")
            {
                Grp_WDayOff.Enabled = false;
                Grp_WDayOn.Enabled = false;

                lblMode1.Visible = false;
                lblMode2.Visible = false;
                
                lblVal1.Visible = false;
                lblVal2.Visible = false;
                lblVal3.Visible = false;

                
                // Select OpCode
                Cmb_OpCode1.DataSource = new BindingSource(opvw.OpcodeGroup1, null);
                // Items are KeyValuePair<int, string>, which later code casts SelectedItem to. Key
                // is the group code and Value is the text shown.
                Cmb_OpCode1.DisplayMember = "Value";
                Cmb_OpCode1.ValueMember = "Key";

                Cmb_OpCode2.DataSource = new BindingSource(opvw.OpcodeGroup2, null);
                Cmb_OpCode2.DisplayMember = "Value";
                Cmb_OpCode2.ValueMember = "Key";

                Cmb_OpCode3.DataSource = new BindingSource(opvw.OpcodeGroup3, null);
                Cmb_OpCode3.DisplayMember = "Value";
                Cmb_OpCode3.ValueMember = "Key";

                // OpCode1
                Cmb_OpCode1.SelectedValue = opvw.Opcode1 == 0xB101 ? opvw.Opcode1 : opvw.Opcode1 & 0xFF00;
                // The line above reduces Opcode1 to its group: 0xA203 selects 0xA200, and the
                // index below becomes 3. 0xB101 is matched whole and gets index 0. The index list
                // runs from 0 to count − 1, where the count comes from GetElementMaxIndex.
                List<int> opcodeindex1 = Enumerable.Range(0, GetElementMaxIndex(((KeyValuePair<int, string>)Cmb_OpCode1.SelectedItem).Key)).ToList<int>();
                // Setting SelectedValue already fired Cmb_OpCode1_SelectedIndexChanged, which
                // bound the same list; this binding repeats it before the index is selected.
                Cmb_OPCode_Index1.DataSource = opcodeindex1;
                Cmb_OPCode_Index1.SelectedIndex = opvw.Opcode1 == 0xB101 ? 0 : opvw.Opcode1 & 0xFF;

                // OpCode2
                Cmb_OpCode2.SelectedValue = opvw.Opcode2 == 0xB101 ? opvw.Opcode2 : opvw.Opcode2 & 0xFF00;
                List<int> opcodeindex2 = Enumerable.Range(0, GetElementMaxIndex(((KeyValuePair<int, string>)Cmb_OpCode2.SelectedItem).Key)).ToList<int>();
                Cmb_OPCode_Index2.DataSource = opcodeindex2;
                Cmb_OPCode_Index2.SelectedIndex = opvw.Opcode2 == 0xB101 ? 0 : opvw.Opcode2 & 0xFF;

                // OpCode3
                Cmb_OpCode3.SelectedValue = opvw.Opcode3 == 0xB101 ? opvw.Opcode3 : opvw.Opcode3 & 0xFF00;
                List<int> opcodeindex3 = Enumerable.Range(0, GetElementMaxIndex(((KeyValuePair<int, string>)Cmb_OpCode3.SelectedItem).Key)).ToList<int>();
                Cmb_OPCode_Index3.DataSource = opcodeindex3;
                Cmb_OPCode_Index3.SelectedIndex = opvw.Opcode3 == 0xB101 ? 0 : opvw.Opcode3 & 0xFF;
            }
            else
            {
                //Set Min And Max 
                Grp_WDayOff.Enabled = true;
                Grp_WDayOn.Enabled = true;

                // The lists start at 0, so each SelectedIndex equals the hour or minute it shows.
                Cmb_OpCode1.DataSource = Enumerable.Range(0, 24).ToList<int>();
                Cmb_OPCode_Index1.DataSource = Enumerable.Range(0, 60).ToList<int>();

                Cmb_OpCode2.DataSource = Enumerable.Range(0, 24).ToList<int>();
                Cmb_OPCode_Index2.DataSource = Enumerable.Range(0, 60).ToList<int>();

                LblIndex1.Text = "Open Minute:";
                LblIndex2.Text = "Close Minute:";
                LblIndex3.Text = "Un Use:";

                lblVal1.Text = lblVal2.Text = "0 ~ 59";
                lblVal3.Text = "";

                // The high byte is the hour and the low byte is the minute, so 0x0A1E shows 10 and
                // 30.
                Cmb_OpCode1.SelectedIndex = opvw.Opcode1 >> 8;
                Cmb_OPCode_Index1.SelectedIndex = opvw.Opcode1 & 0xFF;

                Cmb_OpCode2.SelectedIndex = opvw.Opcode2 >> 8;
                Cmb_OPCode_Index2.SelectedIndex = opvw.Opcode2 & 0xFF;

                int on , off;
                // Bit 0 is Sunday through bit 6 for Saturday, following the checkbox columns. For
                // example, 0x4101 gives on = 0x41 (Sun and Sat) and off = 0x01 (Sun).
                on = opvw.Opcode3 >> 8;
                off = opvw.Opcode3 & 0xFF;

                chkNo1.Checked = ((on & 0x01) > 0);
                chkNo2.Checked = ((on & 0x02) > 0);
                chkNo3.Checked = ((on & 0x04) > 0);
                chkNo4.Checked = ((on & 0x08) > 0);
                chkNo5.Checked = ((on & 0x10) > 0);
                chkNo6.Checked = ((on & 0x20) > 0);
                chkNo7.Checked = ((on & 0x40) > 0);

                chkOff1.Checked = ((off & 0x01) > 0);
                chkOff2.Checked = ((off & 0x02) > 0);
                chkOff3.Checked = ((off & 0x04) > 0);
                chkOff4.Checked = ((off & 0x08) > 0);
                chkOff5.Checked = ((off & 0x10) > 0);
                chkOff6.Checked = ((off & 0x20) > 0);
                chkOff7.Checked = ((off & 0x40) > 0);
            }
        }

        /// <summary>
        /// Each early return below leaves the dialog open with no result set, so the user can
        /// correct the input.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            if(ChangedElement_MaxIndex.ContainsKey(Txt_FuncName.Text))
            {
                int funcIndex;
                // An unparsable index text, such as "Un Use", skips the assignment; the clamp then
                // applies to the previous Func_Index.
                if (int.TryParse(Txt_FuncIndex.Text, out funcIndex)) Func_Index = funcIndex;
                if ( Func_Index > ChangedElement_MaxIndex[Txt_FuncName.Text])
                {
                    Func_Index = ChangedElement_MaxIndex[Txt_FuncName.Text];
                }
            }
            // Determination logic timer set value
            if (Txt_FuncName.Text == "Counter" || Txt_FuncName.Text == "Timer")
            {
                int funcValue;
                // Txt_SetFuncValue is limited to 5 characters, so a parsed value ranges up to
                // 99999; the range label is not enforced here.
                if (!int.TryParse(Txt_SetFuncValue.Text, out funcValue)) return;
                setFuncValue = funcValue;
            }


            if (Txt_FuncName.Text != "WeeklyTimer")
            {
                // MaxIndex by Opcode
                List<int> opcodeindex1 = Enumerable.Range(0, GetElementMaxIndex(((KeyValuePair<int, string>)Cmb_OpCode1.SelectedItem).Key)).ToList<int>();
                List<int> opcodeindex2 = Enumerable.Range(0, GetElementMaxIndex(((KeyValuePair<int, string>)Cmb_OpCode2.SelectedItem).Key)).ToList<int>();
                List<int> opcodeindex3 = Enumerable.Range(0, GetElementMaxIndex(((KeyValuePair<int, string>)Cmb_OpCode3.SelectedItem).Key)).ToList<int>();

                // The index combos are editable, so their Text may hold typed values that are not
                // in the list; all three must parse before anything is packed.
                if (!int.TryParse(Cmb_OPCode_Index1.Text, out _) || !int.TryParse(Cmb_OPCode_Index2.Text, out _)
                    || !int.TryParse(Cmb_OPCode_Index3.Text, out _)) return;

                // Index is greater than Max Index, Max Index is assigned
                Cmb_OPCode_Index1.SelectedIndex = Convert.ToInt32(Cmb_OPCode_Index1.Text) <= opcodeindex1.Max() ? Convert.ToInt32(Cmb_OPCode_Index1.Text) : opcodeindex1.Max();
                Cmb_OPCode_Index2.SelectedIndex = Convert.ToInt32(Cmb_OPCode_Index2.Text) <= opcodeindex2.Max() ? Convert.ToInt32(Cmb_OPCode_Index2.Text) : opcodeindex2.Max();
                Cmb_OPCode_Index3.SelectedIndex = Convert.ToInt32(Cmb_OPCode_Index3.Text) <= opcodeindex3.Max() ? Convert.ToInt32(Cmb_OPCode_Index3.Text) : opcodeindex3.Max();

                // The group key's low byte is zero for most keys, so adding the index fills it:
                // 0xA100 + 15 = 0xA10F. Key 0xB101 allows only index 0 and therefore stays 0xB101.
                opcde1 = ((KeyValuePair<int, string>)Cmb_OpCode1.SelectedItem).Key + Cmb_OPCode_Index1.SelectedIndex;
                opcde2 = ((KeyValuePair<int, string>)Cmb_OpCode2.SelectedItem).Key + Cmb_OPCode_Index2.SelectedIndex;
                opcde3 = ((KeyValuePair<int, string>)Cmb_OpCode3.SelectedItem).Key + Cmb_OPCode_Index3.SelectedIndex;
            }
            else
            {
                // These mirror the constructor's lists, hours 0–23 and minutes 0–59, and are used
                // only to get their maxima, 23 and 59.
                List<int> opindex1 = Enumerable.Range(0, 24).ToList<int>();
                List<int> opindex2 = Enumerable.Range(0, 60).ToList<int>();
                List<int> opindex3 = Enumerable.Range(0, 24).ToList<int>();
                List<int> opindex4 = Enumerable.Range(0, 60).ToList<int>();

                if (!int.TryParse(Cmb_OpCode1.Text, out _) || !int.TryParse(Cmb_OPCode_Index1.Text, out _)
                    || !int.TryParse(Cmb_OpCode2.Text, out _) || !int.TryParse(Cmb_OPCode_Index2.Text, out _)) return;

                // A typed hour above 23 becomes 23, and a typed minute above 59 becomes 59.
                Cmb_OpCode1.SelectedIndex = Convert.ToInt32(Cmb_OpCode1.Text) <= opindex1.Max() ? Convert.ToInt32(Cmb_OpCode1.Text) : opindex1.Max();
                Cmb_OPCode_Index1.SelectedIndex = Convert.ToInt32(Cmb_OPCode_Index1.Text) <= opindex2.Max() ? Convert.ToInt32(Cmb_OPCode_Index1.Text) : opindex2.Max();

                Cmb_OpCode2.SelectedIndex = Convert.ToInt32(Cmb_OpCode2.Text) <= opindex3.Max() ? Convert.ToInt32(Cmb_OpCode2.Text) : opindex3.Max();
                Cmb_OPCode_Index2.SelectedIndex = Convert.ToInt32(Cmb_OPCode_Index2.Text) <= opindex4.Max() ? Convert.ToInt32(Cmb_OPCode_Index2.Text) : opindex4.Max();

                // This is the reverse of the constructor's unpacking: 10:30 packs to (10 << 8) +
                // 30 = 0x0A1E.
                opcde1 = Cmb_OpCode1.SelectedIndex << 8;
                opcde1 += Cmb_OPCode_Index1.SelectedIndex;

                opcde2 = Cmb_OpCode2.SelectedIndex << 8;
                opcde2 += Cmb_OPCode_Index2.SelectedIndex;
                
                int on, off;
                // Each checkbox sets one bit, from Sunday at bit 0 to Saturday at bit 6; Sunday
                // plus Saturday gives 0x41.
                on = (chkNo1.Checked ? 1 : 0) + ((chkNo2.Checked ? 1 : 0) << 1) + ((chkNo3.Checked ? 1 : 0) << 2) + ((chkNo4.Checked ? 1 : 0) << 3)
                    + ((chkNo5.Checked ? 1 : 0) << 4) + ((chkNo6.Checked ? 1 : 0) << 5) + ((chkNo7.Checked ? 1 : 0) << 6);
                off = (chkOff1.Checked ? 1 : 0) + ((chkOff2.Checked ? 1 : 0) << 1) + ((chkOff3.Checked ? 1 : 0) << 2) + ((chkOff4.Checked ? 1 : 0) << 3)
                    + ((chkOff5.Checked ? 1 : 0) << 4) + ((chkOff6.Checked ? 1 : 0) << 5) + ((chkOff7.Checked ? 1 : 0) << 6);


                // With on = 0x41 and off = 0x01 this gives 0x4101, which the constructor reads
                // back as the same checkboxes.
                opcde3 = ((on) << 8) + off;
            }

            // The caller reads the public properties only after this result; closing ends the
            // modal dialog.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Func_Index is not reset here, unlike the opcode and value outputs.
            opcde1 = 0;
            opcde2 = 0;
            opcde3 = 0;
            setFuncValue = 0;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Rebuilds the index list when the group changes, which resets its selection. For
        /// "WeeklyTimer", the items are plain hours rather than key/value pairs and the minute list
        /// is fixed, so nothing is rebuilt.
        /// </summary>
        private void Cmb_OpCode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Txt_FuncName.Text != "WeeklyTimer")
            {
                List<int> opcodeindex1 = Enumerable.Range(0, GetElementMaxIndex(((KeyValuePair<int, string>)Cmb_OpCode1.SelectedItem).Key)).ToList<int>();
                Cmb_OPCode_Index1.DataSource = opcodeindex1;
            }
        }

        private void Cmb_OpCode2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Txt_FuncName.Text != "WeeklyTimer")
            {
                List<int> opcodeindex2 = Enumerable.Range(0, GetElementMaxIndex(((KeyValuePair<int, string>)Cmb_OpCode2.SelectedItem).Key)).ToList<int>();
                Cmb_OPCode_Index2.DataSource = opcodeindex2;
            }
        }
        private void Cmb_OpCode3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Txt_FuncName.Text != "WeeklyTimer")
            {
                List<int> opcodeindex3 = Enumerable.Range(0, GetElementMaxIndex(((KeyValuePair<int, string>)Cmb_OpCode3.SelectedItem).Key)).ToList<int>();
                Cmb_OPCode_Index3.DataSource = opcodeindex3;
            }
        }

        /// <summary>
        /// Returns the number of selectable indices for a group key; callers build the list 0 …
        /// count − 1. Any key not listed returns 1, which allows only index 0.
        /// </summary>
        int GetElementMaxIndex(int key)
        {
            switch (key)
            {
                // RF
                case 0xA000:
                    return 16;

                // I
                case 0xA100:
                    return 16;

                // Q
                case 0xA200:
                    return 128;

                // LG Array
                case 0xA300:
                    return 16;

                // LG NOT.
                case 0xA400:
                    return 16;

                // Logic NOP
                case 0xA500:
                    return 256;

                case 0xAC00:
                    return 128;

                case 0xA600:
                    return 8;

                case 0xA700:
                    return 8;

                case 0xA800:
                    return 1;

                case 0xA900:
                    return 1;

                case 0xAA00:
                    return 8;

                case 0xAB00:
                    return 16;

                case 0xB000:
                    return 16;

                case 0xB100:
                    return 1;

                case 0xB101:
                    return 1;

                case 0xB200:
                    return 256;

                case 0xB300:
                    return 16;

                case 0xB400:
                    return 16;

                case 0xC000:
                    return 128;

                case 0xB500:
                    return 16;

                case 0xB600:
                    return 16;

                case 0xB700:
                    return 16;

                case 0xC100:
                    return 16;

                case 0xC200:
                    return 16;

                case 0xC300:
                    return 16;
            }

            return 1;
        }

        private void Index_KeyPress_Check(object sender, KeyPressEventArgs e)
        {
            // Any character other than a digit or backspace is replaced with '\0', so the combo
            // box ignores it.
            if (e.KeyChar != '\b' && (e.KeyChar < '0' || e.KeyChar > '9')) e.KeyChar = '\0';
        }

        private void WeeklyTimer_Index_KeyPress_Check(object sender, KeyPressEventArgs e)
        {
            // Outside "WeeklyTimer" every key press is swallowed, so operand groups can only be
            // picked from the list; the weekly timer allows digits and backspace only, for typing
            // hours.
            if (Txt_FuncName.Text != "WeeklyTimer")
            {
                e.Handled = true;
            }
            else if (e.KeyChar != '\b' && (e.KeyChar < '0' || e.KeyChar > '9'))
                e.KeyChar = '\0';
        }
    }
}
