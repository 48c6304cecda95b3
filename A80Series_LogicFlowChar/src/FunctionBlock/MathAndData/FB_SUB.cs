/*
 * Simulates a subtraction block whose operands and destination are set through opcodes rather than
 * wired links. Method reads two word pins, subtracts them, and stores the difference in a third
 * word pin. It writes 1 to the next logic-gate bit slot when it computed a result, or 0 when the
 * destination opcode is 0x8000. DrawString shows the formula under the block and, in the
 * simulator, the current destination value. OpenSetupDialog edits the three opcodes, and
 * SetupOutputCode claims a LogicBlockUseArray entry.
 */
using A80Series_LogicFlowChar.Common;
using A80Series_LogicFlowChar.Model;
using A80Series_LogicFlowChar.Simulator;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A80Series_LogicFlowChar.FunctionBlock.MathAndData
{
    [Serializable]
    public class FB_SUB : In3_Out0_Block
    {
        public FB_SUB()
        {
            // None of the three pins accepts a link, so the block's data comes only from the
            // opcodes chosen in OpenSetupDialog.
            P_in[0].CanLink = false;
            P_in[1].CanLink = false;
            P_in[2].CanLink = false;

            Symbol = "SUB";
            FunCode = 0x8181;

            P_in[0].ShowTooltip = "minuend";
            P_in[1].ShowTooltip = "subtrahend";
            P_in[2].ShowTooltip = "difference";
        }
        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (Font drawFont = new Font("Times New Roman", 9, FontStyle.Bold, GraphicsUnit.Pixel))
            using (SolidBrush drawBrush = new SolidBrush(Color.Black))
            {
                var drawPoint = new Point(X + 2, Y + 12);
                args.Graphics.DrawString(Symbol, drawFont, drawBrush, drawPoint);
            }
            Common_Function.DrawBlockUpperString(args, X - 2, Y - 15, "B" + BlockIndex.ToString("D3"));
            using (Font drawFont = new Font("Times New Roman", 11, FontStyle.Regular, GraphicsUnit.Pixel))
            using (SolidBrush drawBrush = new SolidBrush(Color.DarkCyan))
            {
                var drawPoint = new Point(X - 25, Y + this.Height + 2 + 15);
                // An opcode whose high byte is 0xB100 is used whole as the lookup key. Any other
                // opcode is masked to its high byte, so 0x0C05 looks up 0x0C00. Only the text
                // before the first space is kept.
                string[] txt0 = Common_Function.Opcode_Word_Float[(OpCode[0] & 0xFF00) == 0xB100 ? OpCode[0] : OpCode[0] & 0xFF00].Split(' ');
                string[] txt1 = Common_Function.Opcode_Word_Float[(OpCode[1] & 0xFF00) == 0xB100 ? OpCode[1] : OpCode[1] & 0xFF00].Split(' ');
                string[] txt2 = Common_Function.OpcodeWord23[(OpCode[2] & 0xFF00) == 0xB100 ? OpCode[2] : OpCode[2] & 0xFF00].Split(' ');
                // The label is empty for opcode 0. For a 0xB100 opcode it is just the looked-up
                // word; otherwise the low byte is appended in decimal, so 0x0C05 becomes that word
                // followed by "5".
                string stropcode0 = (OpCode[0] == 0) ? string.Empty : txt0[0] + (((OpCode[0] & 0xFF00) == 0xB100) ? "" : ((OpCode[0] & 0xFF) >> 0).ToString());
                string stropcode1 = (OpCode[1] == 0) ? string.Empty : txt1[0] + (((OpCode[1] & 0xFF00) == 0xB100) ? "" : ((OpCode[1] & 0xFF) >> 0).ToString());
                string stropcode2 = (OpCode[2] == 0) ? string.Empty : txt2[0] + (((OpCode[2] & 0xFF00) == 0xB100) ? "" : ((OpCode[2] & 0xFF) >> 0).ToString());
                // The result reads like "a - b = c", built from the three labels.
                args.Graphics.DrawString(stropcode0 + " - " + stropcode1 + " = " + stropcode2, drawFont, drawBrush, drawPoint);
            }
            if (_onSimulator)
            {
                // In the simulator, a Cornsilk strip is filled under the block first, so the value
                // drawn next is laid over a cleared background.
                args.Graphics.FillRectangle(new SolidBrush(Color.Cornsilk), new Rectangle(X, Y + this.Height + 2, Width + 10, 15));
                using (Font drawFont = new Font("Times New Roman", 12, FontStyle.Regular, GraphicsUnit.Pixel))
                using (StringFormat drawFormat = new StringFormat { Alignment = StringAlignment.Far })
                using (SolidBrush drawBrush = new SolidBrush(Color.Black))
                {
                    // The Far alignment right-aligns the text to X + Width + 10, the right edge of
                    // the strip.
                    var drawPoint = new Point(X + Width + 10, Y + this.Height + 2);
                    args.Graphics.DrawString(PinInOut.Get_WordPin(OpCode[2] >> 8, OpCode[2] & 0xFF).ToString(), drawFont, drawBrush, drawPoint, drawFormat);
                }
            }
        }
        /// <summary>
        /// MethodResult flags whether a subtraction took place: 1 after writing the difference, 0
        /// when it was skipped.
        /// </summary>
        public override void Method()
        {
            int MethodResult = 0;
            float value_in1 = 0;
            float value_in2 = 0;

            // When the destination opcode is 0x8000, nothing is read or written and the gate bit
            // is 0.
            if (OpCode[2] != 0x8000)
            {
                // The operands are read as words and held as floats; the difference is converted
                // back below.
                value_in1 = PinInOut.Get_WordPin(OpCode[0] >> 8, OpCode[0] & 0xFF);
                value_in2 = PinInOut.Get_WordPin(OpCode[1] >> 8, OpCode[1] & 0xFF);
                // The difference is cast to int and then to ushort; 3 - 5 gives -2, which wraps to
                // 65534 outside a checked context.
                PinInOut.Set_WordPin(OpCode[2] >> 8, OpCode[2] & 0xFF, (ushort)(int)(value_in1 - value_in2));
                MethodResult = 1;
            }

            // The post-increment writes the shared gate index and then advances it, as every gate
            // block in this group does.
            PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, MethodResult);
            Output_Status = MethodResult == 1;
        }
        public override int OpenSetupDialog()
        {
            var opmodelvm = new OpcodeViewModel();
            // Both inputs draw from the Opcode_Word_Float list, and the output draws from
            // OpcodeWord23, the same tables DrawString uses to build its labels.
            opmodelvm.OpcodeGroup1 = Common_Function.Opcode_Word_Float;
            opmodelvm.OpcodeGroup2 = Common_Function.Opcode_Word_Float;
            opmodelvm.OpcodeGroup3 = Common_Function.OpcodeWord23;

            opmodelvm.OpcodeSelect1 = true;
            opmodelvm.OpcodeSelect2 = true;
            opmodelvm.OpcodeSelect3 = true;

            opmodelvm.OpcodeTitle1 = "Input";
            opmodelvm.OpcodeTitle2 = "Input";
            opmodelvm.OpcodeTitle3 = "Output";

            opmodelvm.Opcode1 = OpCode[0];
            opmodelvm.Opcode2 = OpCode[1];
            opmodelvm.Opcode3 = OpCode[2];

            // 0xFFFF is passed as the index, so this block is given no numbered slot, unlike the
            // flag block.
            opmodelvm = Common_Function.GetBlockOpcode(opmodelvm, "SUB", 0xFFFF);

            OpCode[0] = opmodelvm.Opcode1;
            OpCode[1] = opmodelvm.Opcode2;
            OpCode[2] = opmodelvm.Opcode3;

            // The return value is always 0, even when the opcodes change.
            return 0;
        }
        public override void SetupOutputCode(int checkindex)
        {
            OutputCode = 0xA200 + BlockIndex;
            // IndexOf gives -1 when every entry is in use, and the next line then throws.
            FuncIndex = Array.IndexOf(Common_Function.LogicBlockUseArray, false);
            Common_Function.LogicBlockUseArray[FuncIndex] = true;
        }
    }
}
