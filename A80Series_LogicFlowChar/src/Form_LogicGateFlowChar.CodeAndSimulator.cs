/*
 * Rebuilds the block diagram from an array of logic code, drives the simulator, and feeds it
 * simulated digital and analog inputs. CodeToBlock clears the shared FBlock and Lines lists and
 * creates blocks through GetBlockShape_AndSetData. It places each block with GetBlockPoint, adds
 * input and register blocks for the codes that operands refer to, then draws a line wherever an
 * operand equals another block's output code. Double-clicking a block edits it and carries its new
 * output code into other blocks' operands. The simulator button runs LogicSimulator on a
 * background task over the same FBlock and Lines, while the DI buttons and AI text boxes write
 * into the static Elements arrays.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using A80Series_LogicFlowChar.FunctionBlock.BasicLogic;
using A80Series_LogicFlowChar.FunctionBlock.MathAndData;
using A80Series_LogicFlowChar.FunctionBlock.Analog;
using A80Series_LogicFlowChar.FunctionBlock.ElseFunction;
using A80Series_LogicFlowChar.FunctionBlock.IO;

using A80Series_LogicFlowChar.Model;
using A80Series_LogicFlowChar.Simulator;
using A80Series_LogicFlowChar.Interface;
using System.Runtime.Remoting.Messaging;

namespace A80Series_LogicFlowChar
{
    public partial class Form_LogicGateFlowChar : Form
    {
        #region Private Function
        /// <summary>
        /// 編碼轉換積木圖
        /// </summary>
        /// <param name="LogicCode"></param>
        private void CodeToBlock(int[] LogicCode)
        {
            // A null array shows a message and leaves the diagram as it is; an empty array instead
            // clears the diagram and draws nothing.
            if (LogicCode == null)
            {
                System.Windows.Forms.MessageBox.Show("無編碼可轉換!");
                return;
            }
            // A point of (0,0) tells GetBlockPoint that nothing has been placed yet, so the first
            // block lands at (15,25) and each later call moves pt on through the grid.
            Point pt = new Point(0 , 0);
            // b_index is the block's group number: it rises for every skipped 0 group and for
            // every block created, and the register blocks added later continue counting from
            // where it stopped.
            int b_index = 0;
            this.FBlock.Clear();
            ClearElementFlag();
            #region 依編碼轉換
            // The code is read in groups of four, an opcode followed by three operands. A 0x8000
            // slot becomes a NOP block, a 0 slot is skipped but keeps its number, since both own
            // a gate bit, and 0x80FF ends the list. If the length is not a multiple of four, the
            // last group can read past the end of the array. The 0x8000 slots after the last other
            // block are the empty rest of a Smart Utility program and get no block.
            int last = -1;
            // First pass: it finds the start of the last group that is neither 0 nor 0x8000 before
            // 0x80FF, so the second pass knows where trailing NOP groups begin.
            for (int i = 0; i < LogicCode.Length - 1 && LogicCode[i] != 0x80FF; i += 4)
                if (LogicCode[i] != 0 && LogicCode[i] != 0x8000) last = i;
            for (int i = 0; i < LogicCode.Length - 1; i += 4)
            {
                if (LogicCode[i] == 0) { b_index++; continue; }
                // Example: groups 0x8081, 0x8000, 0x8083, 0x8000, 0x8000 give last = 8, so the NOP
                // in group 1 gets a block and groups 3 and 4 do not.
                if (LogicCode[i] == 0x80FF || i > last) break;

                IBlockShape FB = GetBlockShape_AndSetData(LogicCode[i], b_index++, this.GetBlockPoint(ref pt));
                // The three operand words are copied into OpCode, where the link pass below
                // compares them with other blocks' OutputCode.
                FB.OpCode[0] = LogicCode[i + 1];
                FB.OpCode[1] = LogicCode[i + 2];
                FB.OpCode[2] = LogicCode[i + 3];
                this.FBlock.Add(FB);
            }
            #region DI,HiGH,LOW

            // Every distinct value with high byte 0xA0 anywhere in the array, in opcode and
            // operand positions alike, gets one DI block coded 0xD000 plus its low byte. For
            // example, 0xA003 becomes 0xD003. The index passed is ushort.MaxValue, so these blocks
            // do not use up a group number.
            LogicCode.Where(s => (s & 0xFF00) == 0xA000).Distinct().ToList().ForEach
            (k =>
                this.FBlock.Add(GetBlockShape_AndSetData(0xD000 + (k & 0x00FF), ushort.MaxValue, this.GetBlockPoint(ref pt)))
            );

            // The same for high byte 0xA8, which becomes a HIGH block coded 0xD100 plus its low
            // byte.
            LogicCode.Where(s => (s & 0xFF00) == 0xA800).Distinct().ToList().ForEach
            (k =>
                this.FBlock.Add(GetBlockShape_AndSetData(0xD100 + (k & 0x00FF), ushort.MaxValue, this.GetBlockPoint(ref pt)))
            );

            // The same for high byte 0xA9, which becomes a LOW block coded 0xD200 plus its low
            // byte.
            LogicCode.Where(s => (s & 0xFF00) == 0xA900).Distinct().ToList().ForEach
            (k =>
                this.FBlock.Add(GetBlockShape_AndSetData(0xD200 + (k & 0x00FF), ushort.MaxValue, this.GetBlockPoint(ref pt)))
            );

            #endregion

            #region 移除空編碼 DI,HIGH,LOW
            // ToArray produces a new array, so the operand zeroing below changes OCode only and
            // leaves the caller's LogicCode as it was.
            int[] OCode = LogicCode.Take(LogicCode.Length - 0).Skip(0).ToArray();
            for (int i = 0; i < OCode.Length - 1; i+=4)
            {

                // Only opcode positions are tested, since i steps by four. Math blocks 0x8180 to
                // 0x8184 and the 0x99xx blocks have all three operand words zeroed, so values held
                // there are not picked up as register codes by the 0xA5 and 0xA1 scans that
                // follow.
                if (OCode[i] == 0x8180 || OCode[i] == 0x8181 || OCode[i] == 0x8182 || OCode[i] == 0x8183 || OCode[i] == 0x8184 ||
                                  (OCode[i] & 0xFF00) == 0x9900)
                {
                    OCode[i + 3] = OCode[i + 2] = OCode[i + 1]= 0;
                }
                else if (OCode[i] == 0x8185 || (OCode[i] & 0xFF00) == 0x9500 || (OCode[i] & 0xFF00) == 0x9600)
                {
                    // MOV (0x8185) and the 0x95xx and 0x96xx shift blocks keep their first operand
                    // and lose only the second and third.
                    OCode[i + 3] = OCode[i + 2 ] = 0;
                }
            }
            #endregion

            #region 暫存器編碼

            // Each distinct 0xA5xx value left in OCode that equals no existing block's OutputCode
            // gets an M flag block coded 0x9300 plus its low byte, numbered from b_index on. For
            // example, an unmatched 0xA507 becomes 0x9307.
            OCode.Where(s => (s & 0xFF00) == 0xA500).Distinct().ToList()
                    .Where(k =>
                               !FBlock.Any(t => t.OutputCode == k)
                        ).ToList()
                    .ForEach
                    (m =>
                        this.FBlock.Add(GetBlockShape_AndSetData(0x9300 + (m & 0x00FF), b_index++, this.GetBlockPoint(ref pt)))
                    );

            // Likewise each unmatched 0xA1xx value gets a DO block coded 0x9200 plus its low byte.
            // These are checked after the M blocks, so an M block just added also counts as a
            // match.
            OCode.Where(s => (s & 0xFF00) == 0xA100).Distinct().ToList()
                    .Where(k =>
                    !FBlock.Any(t => t.OutputCode == k)
                    ).ToList()
                .ForEach
                (m =>
                    this.FBlock.Add(GetBlockShape_AndSetData(0x9200 + (m & 0x00FF), b_index++, this.GetBlockPoint(ref pt)))
                );

            #endregion


            // Lines are rebuilt only from the codes, so any earlier line is discarded.
            this.Lines.Clear();

            // Every ordered pair of blocks is checked, including a block with itself. A line is
            // drawn for each input pin of k whose operand equals s's OutputCode, provided that pin
            // can link and s has an output pin.
            this.FBlock.ForEach(s =>
            {
                this.FBlock.ForEach(k =>
                {
                    for (int i = 0; i < k.P_in.Count; i++)
                    {
                        if (k.OpCode[i] == s.OutputCode && k.P_in[i].CanLink && s.P_out != null)
                        {
                            // The new line's index is Lines.Count before the add, and the same
                            // number is stored on both pins and in the Line, so pin LineIndex
                            // entries stay aligned with positions in Lines.
                            k.P_in[i].LineIndex.Add(this.Lines.Count());
                            s.P_out.LineIndex.Add(this.Lines.Count());
                            this.Lines.Add(new Line(Color.Black, 1F, s.P_out.Center, k.P_in[i].Center, this.Lines.Count()));
                        }
                    }
                });
            });
            #endregion
            // The repaint shows the rebuilt diagram.
            this.Picturebox_Block.Invalidate();
        }

        /// <summary>
        /// Codes from 0x9000 up are matched on their high byte only, leaving the low byte as a
        /// number that goes to SetupOutputCode. Codes below 0x9000 must match exactly, and an
        /// unmatched code returns null.
        /// </summary>
        private IBlockShape GetBlockShape_AndSetData(int funCode, int index, Point pt)
        {
            
            IBlockShape Block = null;
            // Example: 0xD003 is at least 0x9000, so it is masked to 0xD000 and gives FB_DI;
            // 0x8081 is below 0x9000 and matches its own case, giving FB_AND.
            switch (funCode >= 0x9000 ? funCode & 0xFF00 : funCode)
            {
                case 0x8000:
                    Block = new FB_NOP() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
                case 0x8080:
                    Block = new FB_NOT() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
                case 0x8081:
                    Block = new FB_AND() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
                case 0x8082:
                    Block = new FB_NAND() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
                case 0x8083:
                    Block = new FB_OR() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
                case 0x8084:
                    Block = new FB_NOR() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
                case 0x8085:
                    Block = new FB_XOR() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
                case 0x8086:
                    Block = new FB_NXOR() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;

                case 0x8180:
                    Block = new FB_ADD() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
                case 0x8181:
                    Block = new FB_SUB() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
                case 0x8182:
                    Block = new FB_MUL() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
                case 0x8183:
                    Block = new FB_DIV() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
                case 0x8184:
                    Block = new FB_CMP() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
                case 0x8185:
                    Block = new FB_MOV() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
                    
                case 0x9000:
                    Block = new FB_COUNTER() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;

                case 0x9100:
                    Block = new FB_TIMER() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;

                case 0x9500:
                    Block = new FB_LSHIFT() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;

                case 0x9600:
                    Block = new FB_RSHIFT() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;

                case 0x9700:
                    Block = new FB_PLS() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;

                case 0x9800:
                    Block = new FB_PLF() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;

                case 0x9900:
                    Block = new FB_WEEKLY_TIMER() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;

                case 0xD000:     //DI
                    // DI, HIGH and LOW blocks ignore the index argument and always get
                    // ushort.MaxValue.
                    Block = new FB_DI() { X = pt.X, Y = pt.Y, BlockIndex = ushort.MaxValue };
                    break;
                case 0x9200:     //DO
                    Block = new FB_DO() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
                case 0xD100:     //HIGH
                    Block = new FB_HIGH() { X = pt.X, Y = pt.Y, BlockIndex = ushort.MaxValue };
                    break;
                case 0xD200:     //LOW
                    Block = new FB_LOW() { X = pt.X, Y = pt.Y, BlockIndex = ushort.MaxValue };
                    break;
                case 0x9300:     //M
                    Block = new FB_M_FLAG() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
                case 0x9F00:     //SM
                    Block = new FB_SM_FLAG() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;

                case 0x9400:
                    Block = new FB_AM_VALUE() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;

                case 0x9A00:
                    Block = new FB_AMMODBUSTX() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
                case 0x9B00:
                    Block = new FB_AO() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
                case 0x9C00:
                    Block = new FB_AOConversion() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
                case 0x9D00:
                    Block = new FB_AIConversion() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
                case 0x9E00:
                    Block = new FB_AICMP() { X = pt.X, Y = pt.Y, BlockIndex = index };
                    break;
            }
            if (Block != null)
            {
                // Pins are rechecked before the output code is set from the low byte. For example,
                // 0x9307 passes 0x07 and 0x8081 passes 0x81.
                Block.ReCheckPinout();
                Block.SetupOutputCode(funCode & 0x00FF);
            }

            return Block;
        }

        private void Picturebox_Block_DoubleClick(object sender, EventArgs e)
        {
            MouseEventArgs se = e as MouseEventArgs;
            // The hit box is 25 by 36 pixels from each block's top-left corner. Where blocks
            // overlap, the first one in FBlock wins.
            List<IBlockShape> blockshape = this.FBlock.Where<IBlockShape>(
                k => k.X <= se.X &&
                     se.X <= (k.X + 25) &&
                     k.Y <= se.Y &&
                     se.Y <= (k.Y + 36)
                ).ToList<IBlockShape>();

            selectblock = blockshape.Count==0?null:blockshape[0];

            if(selectblock!=null)
            {
                int  old_Code = selectblock.OutputCode;
                // Only a non-zero return from the dialog causes other blocks' operands to be
                // rewritten.
                int  new_Code = selectblock.OpenSetupDialog();
                if (new_Code != 0)
                {
                    // After a block's output code changes, every block that used the old code as
                    // an operand is pointed at the new one, which keeps the links rebuilt from
                    // codes intact. Compare blocks (0x8184) are skipped, and every matching
                    // operand of each block is replaced.
                    this.FBlock.ToList().Where(t=>t.FunCode != 0x8184).Where(s => s.OpCode[0] == old_Code || s.OpCode[1] == old_Code || s.OpCode[2] == old_Code)
                        .ToList().ForEach(k => ReplaceOperand(k, old_Code, new_Code));
                }

                // The repaint happens only when a block was hit.
                this.Picturebox_Block.Invalidate();
            }
        
        }

        private void TSButton_Simulator_Click(object sender, EventArgs e)
        {
            // Each click flips the mode. Both directions leave add and connect modes and reset the
            // cursor.
            _onSimulator = !_onSimulator;
            _AddBlockFlag = false;
            _ConnectBlockFlag = false;
            Picturebox_Block.Cursor = Cursors.Default;
            if (_onSimulator)
            {
                // Entering simulation enables the input panel and disables editing, file and
                // conversion controls, so the lists the background task reads are not rebuilt
                // while it runs.
                this.splitContainer1.Panel2.Enabled = true;
                TSButton_Simulator.Image = Properties.Resources.SimuOn;
                TSButton_CodeToBlock.Enabled = false;
                TSButton_DrawLine.Enabled = false;
                TSButton_GetCode.Enabled = false;
                TSButton_NewFile.Enabled = false;
                TSButton_OpenFile.Enabled = false;
                TSButton_SaveFile.Enabled = false;
                this.TreeView_Gate.Enabled = false;
                // Pending UI messages are handled before the simulator task starts.
                Application.DoEvents();
                // The task gets the same FBlock and Lines instances the form draws, plus the
                // picture box to refresh.
                Task.Factory.StartNew(() => { LogicSimulator.RunLogicGate(this.FBlock, this.Lines, this.Picturebox_Block); });
            }
            else
            {
                splitContainer1.Panel2.Enabled = false;
                TreeView_Gate.Enabled = true;
                TSButton_Simulator.Image = Properties.Resources.SimuOff;
                // Clearing Logic_Run ends the simulator run. The UI thread then spins as long as
                // LogicSimulator._SimulatorEnd is true before it resets any state.
                Elements.Logic_Run = false;
                while (LogicSimulator._SimulatorEnd){ }
                // After the run, every block output is reset to false, every line to black, all 16
                // DI values to 0 and every panel button to image 0.
                this.FBlock.ForEach(s => s.Output_Status = false);
                this.Lines.ForEach(s => s.LineColor = Color.Black);
                Elements.Di = new int[16];
                splitContainer1.Panel2.Controls.OfType<Button>().ToList().ForEach(s => s.ImageIndex = 0);
                TSButton_CodeToBlock.Enabled = true;
                TSButton_DrawLine.Enabled = true;
                TSButton_GetCode.Enabled = true;
                TSButton_NewFile.Enabled = true;
                TSButton_OpenFile.Enabled = true;
                TSButton_SaveFile.Enabled = true;
                Application.DoEvents();
            }
            this.Picturebox_Block.Invalidate();

        }

        /// <summary>
        /// Blocks fill columns from top to bottom, stepping one eighth of the picture box height
        /// down and one sixteenth of its width across. Example with a 800x400 box: steps are 50;
        /// (0,0) gives (15,25), then (15,75) up to (15,375), and the next Y of 425 exceeds 400, so
        /// it wraps to (65,25).
        /// </summary>
        public Point GetBlockPoint(ref Point pt)
        {
            int Fth = this.Picturebox_Block.Height/8;
            int Inc = this.Picturebox_Block.Width / 16;
            if (pt.X == 0 && pt.Y == 0)
            {
                pt.X = 15;
                pt.Y = 25;
            }
            else
            {
                pt.Y += Fth;
                if (pt.Y > this.Picturebox_Block.Height)
                {
                    pt.Y = 25;
                    pt.X += Inc;
                }
            }
            // pt is updated through ref so the caller's next call continues the grid; the returned
            // point is a separate copy.
            return new Point(pt.X, pt.Y);
        }

        private void Form_LogicGateFlowChar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close encodes the current diagram back into LogicCode and reports
            // DialogResult.OK.
            this.LogicCode = Get_Block_Code();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;

        }

        private void BTN_DIO_Click(object sender, EventArgs e)
        {

            Button btmp = sender as Button;
            // Each click toggles the button between image 0 and 1, and that index is the DI value
            // written.
            btmp.ImageIndex = btmp.ImageIndex == 0 ? 1 : 0;
            btmp.Refresh();
            // The channel is the button text after its first character. For example, a text of
            // "I5" writes Di[5].
            int b = int.Parse(btmp.Text.Substring(1));
            Elements.Di[b] = (ushort)btmp.ImageIndex;
        }

        private void TXT_DoubleClick(object sender, EventArgs e)
        {
            tmpTXT = sender as TextBox;
            tmpTXT.ReadOnly = false;
            // The AI channel is the last '_'-separated part of the control name. For example, a
            // name ending "_2" gives index 2, whose stored type is shown in the open drop-down.
            int index = int.Parse(tmpTXT.Name.Split(new char[]{'_' }).Last());
            this.Cbo_AiTypeSelect.SelectedIndex = Elements.AI_Type[index];
            this.Cbo_AiTypeSelect.DroppedDown = true;



            tmpTXT.Focus();
            tmpTXT.SelectAll();
            Application.DoEvents();
        }

        private void TXT_KeyDown(object sender, KeyPressEventArgs e)
        {
            // Enter applies the typed value through Set_AI and closes the type drop-down.
            if (e.KeyChar == '\r')
            {
                tmpTXT = sender as TextBox;
                Set_AI(tmpTXT);
                tmpTXT.Update();
                this.Cbo_AiTypeSelect.DroppedDown = false;
            }


            // Only backspace, digits, '-' and '.' reach the box. Every other key, Enter included,
            // is replaced by '\0'.
            if (e.KeyChar != '\b' && (e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '-' && e.KeyChar != '.')
                e.KeyChar = '\0';
        }

        /// <summary>
        /// Converts a typed engineering value into a raw count. The bounds are chosen by module and
        /// AI type, the value is clamped to them, and it is then scaled linearly. Module names
        /// other than the four listed return without any change and leave the box editable.
        /// </summary>
        private void Set_AI(TextBox tb)
        {
            int index = int.Parse(tb.Name.Split(new char[] { '_' }).Last());
            // Text that is no number, such as "", "-" or "." alone, which the key filter lets
            // through, reads as 0.
            float.TryParse(tb.Text, out float temp);
            float DigitValue_Min = 0, DigitValue_Max = 20000, Degree_Min = 4, Degree_Max = 20;
            if (Elements.Module_Name == 0x8012 || Elements.Module_Name == 0x8812)
            {
                switch (Elements.AI_Type[index])
                {
                    case 0:          //4~20mA
                        DigitValue_Min = 0; DigitValue_Max = 20000; Degree_Min = 4; Degree_Max = 20;
                        break;
                    case 1:          //0~20mA
                        DigitValue_Min = 0; DigitValue_Max = 20000; Degree_Min = 0; Degree_Max = 20;
                        break;
                    case 2:          //-200~600C
                    case 3:          //-200~850C
                    case 4:          //-200~400C
                    case 5:          //-200~400C
                        DigitValue_Min = 0; DigitValue_Max = 8000; Degree_Min = -200; Degree_Max = 600;
                        break;
                    default:
                        DigitValue_Min = 0; DigitValue_Max = 20000; Degree_Min = 4; Degree_Max = 20;
                        break;
                }
            }
            else if (Elements.Module_Name == 0x8019 || Elements.Module_Name == 0x8819)
            {
                switch (Elements.AI_Type[index])
                {
                    case 0:          //4~20mA
                        DigitValue_Min = 0; DigitValue_Max = 20000; Degree_Min = 4; Degree_Max = 20;
                        break;
                    case 1:          //0~20mA
                        DigitValue_Min = 0; DigitValue_Max = 20000; Degree_Min = 0; Degree_Max = 20;
                        break;
                    case 2:		//JPt1
                        DigitValue_Min = 0; DigitValue_Max = 9700; Degree_Min = -210; Degree_Max = 500 + 260;
                        break;
                    case 3:		//JPt2
                        DigitValue_Min = 0; DigitValue_Max = 16400; Degree_Min = -270; Degree_Max = 1000 + 370;
                        break;
                    case 4:		//Pt100-3
                        DigitValue_Min = 0; DigitValue_Max = 6700; Degree_Min = -270; Degree_Max = 400;
                        break;
                    case 5:		//Pt100-4
                        DigitValue_Min = 0; DigitValue_Max = 12700; Degree_Min = -270; Degree_Max = 600 + 400;
                        break;
                    case 6:		//K
                        DigitValue_Min = 0; DigitValue_Max = 17500; Degree_Min = 0; Degree_Max = 1000 + 750;
                        break;
                    case 7:		//K
                        DigitValue_Min = 0; DigitValue_Max = 17500; Degree_Min = 0; Degree_Max = 1000 + 750;
                        break;
                    case 8:		//T
                        DigitValue_Min = 0; DigitValue_Max = 18000; Degree_Min = 0; Degree_Max = 1800;
                        break;
                    case 9:      //	R	-50	~	1768	℃
                        DigitValue_Min = 0; DigitValue_Max = 1000; Degree_Min = 0; Degree_Max = 100;
                        break;
                    case 10:     //	R	-58	~	3214	℉
                        DigitValue_Min = 0; DigitValue_Max = 1000; Degree_Min = 0; Degree_Max = 100;
                        break;
                    case 11:    //	S	-50	~	1768	℃
                        DigitValue_Min = 0; DigitValue_Max = 1100; Degree_Min = -10; Degree_Max = 100;
                        break;
                    case 12:    //	S	-58	~	3214	℉
                        DigitValue_Min = 0; DigitValue_Max = 1100; Degree_Min = -10; Degree_Max = 100;
                        break;
                    case 13:   //	B	0	~	1820	℃
                        DigitValue_Min = 0; DigitValue_Max = 1200; Degree_Min = -20; Degree_Max = 100;
                        break;
                    case 14:   //	B	32	~	3308	℉
                        DigitValue_Min = 0; DigitValue_Max = 1200; Degree_Min = -20; Degree_Max = 100;
                        break;
                    case 15:   //	E	-200	~	900	℃
                        DigitValue_Min = 0; DigitValue_Max = 1200; Degree_Min = -20; Degree_Max = 100;
                        break;
                    case 16:   //	E	-328	~	1652	℉
                        DigitValue_Min = 0; DigitValue_Max = 1200; Degree_Min = -20; Degree_Max = 100;
                        break;
                    case 17:   //	J	-100	~	1200	℃
                        DigitValue_Min = 0; DigitValue_Max = 1300; Degree_Min = -30; Degree_Max = 100;
                        break;
                    case 18:   //	J	-148	~	2192	℉
                        DigitValue_Min = 0; DigitValue_Max = 1300; Degree_Min = -30; Degree_Max = 100;
                        break;
                    case 19:   //	N	0	~	1300	℃
                        DigitValue_Min = 0; DigitValue_Max = 1400; Degree_Min = -40; Degree_Max = 100;
                        break;
                    case 20:   //N	32	~	2372	℉
                        DigitValue_Min = 0; DigitValue_Max = 1400; Degree_Min = -40; Degree_Max = 100;
                        break;
                    case 21:   //dV1	-10.00	~	10.00	V
                        DigitValue_Min = 0; DigitValue_Max = 20000; Degree_Min = 0; Degree_Max = 2000;
                        break;
                    case 22:   //dV2	-5.00	~	5.00	V
                        DigitValue_Min = 0; DigitValue_Max = 20000; Degree_Min = 0; Degree_Max = 1000;
                        break;
                    case 23:   //dV3	-2.50	~	2.50	V
                        DigitValue_Min = 0; DigitValue_Max = 20000; Degree_Min = 0; Degree_Max = 500;
                        break;
                    case 24:   //dV4	-1.25	~	1.25	V
                        DigitValue_Min = 0; DigitValue_Max = 20000; Degree_Min = 0; Degree_Max = 250;
                        break;
                    case 25:   //dV3	-0.625	~	0.625	V
                        DigitValue_Min = 0; DigitValue_Max = 20000; Degree_Min = 0; Degree_Max = 125;
                        break;
                    case 26:   //dV4 -0.3125 ~  0.3125	V
                        DigitValue_Min = 0; DigitValue_Max = 20000; Degree_Min = 0; Degree_Max = 62.5F;
                        break;
                    case 27:   // dV3	-0.15625	~	0.15625V
                        DigitValue_Min = 0; DigitValue_Max = 20000; Degree_Min = 0; Degree_Max = 31.25F;
                        break;
                    case 28:   // dV3	-0.078125	~	0.078125V
                        DigitValue_Min = 0; DigitValue_Max = 20000; Degree_Min = 0; Degree_Max = 15.625F;
                        break;
                    default:
                        DigitValue_Min = 0; DigitValue_Max = 20000; Degree_Min = 0; Degree_Max = 20;
                        break;

                }
            }
            else
            {
                return;
            }

            // Clamping keeps the scaled value between 0 and DigitValue_Max. For example, -300 with
            // a -200 to 600 range is stored as -200 and gives 0.
            temp = temp < Degree_Min ? Degree_Min : temp > Degree_Max ? Degree_Max : temp;
            Elements.AI_DegC_Float_Value[index] = temp;
            // Worked example, type 0: 12 gives (12 - 4) * 20000 / (20 - 4) = 10000. The cast to
            // ushort drops any fraction.
            Elements.Ai[index] = (ushort)(((temp - Degree_Min) * (DigitValue_Max - DigitValue_Min) / (Degree_Max - Degree_Min)));
          
            // Types 2 to 20 get a Fahrenheit value converted from the stored Celsius value, so 100
            // becomes 212. Other types copy the same number.
            if (Elements.AI_Type[index] >= 2 && Elements.AI_Type[index] <= 20)
                Elements.AI_DegF_Float_Value[index] = (Elements.AI_DegC_Float_Value[index] * 9.0f / 5.0f) + 32;
            else
                Elements.AI_DegF_Float_Value[index] = Elements.AI_DegC_Float_Value[index];


            // The box is locked again, and clearing ActiveControl takes focus away from the form's
            // controls.
            tb.ReadOnly = true;
            tb = null;
            ActiveControl = null;

        }

        private void TXT_Leave(object sender, EventArgs e)
        {

            TextBox tmpText = sender as TextBox;
            // Leaving a box locks it and applies its value again, so a value typed without
            // pressing Enter still reaches Elements.
            tmpText.ReadOnly = true;

            Set_AI(tmpText);
            // tmpTXT is set by a double-click or an Enter key; until then it is null and no
            // refresh is done.
            if (tmpTXT != null)
                tmpTXT.Update();
        }


        #endregion
    }

}
