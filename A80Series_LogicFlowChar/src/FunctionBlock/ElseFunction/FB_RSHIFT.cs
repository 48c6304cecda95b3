/*
 * Simulates a shift block that, on each rising edge of its trigger bit, rotates the low N bits of
 * a source word one place toward bit 0 and writes the word back. N comes from a second word
 * operand. Method keeps the previous trigger level in Elements.RSHIFT_Enable under FuncIndex, so
 * SetupOutputCode must assign that slot before Method runs. DrawString shows the symbol, the block
 * number and the source operand with its bit count, and in the simulator it also shows the current
 * source value. OpenSetupDialog edits the source and count operands.
 */
using A80Series_LogicFlowChar.Common;
using A80Series_LogicFlowChar.Model;
using A80Series_LogicFlowChar.Simulator;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A80Series_LogicFlowChar.FunctionBlock.ElseFunction
{
    [Serializable]
    public class FB_RSHIFT : In3_Out0_Block
    {
        /// <summary>
        /// Bit count shown under the block. It is only written by DrawString, from the raw count
        /// operand on each paint.
        /// </summary>
        private int ShiftBits = 0;

        public FB_RSHIFT()
            : base()
        {
            P_in[0].CanLink = true;
            P_in[1].CanLink = false;
            P_in[2].CanLink = false;

            Symbol = "SHR";

            P_in[0].ShowTooltip = "Trigger";
            P_in[1].ShowTooltip = "";
            P_in[2].ShowTooltip = "";
        }

        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (System.Drawing.Font fnt = new Font("Times New Roman", 9, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                SolidBrush brush = new SolidBrush(Color.Black);
                System.Drawing.Point position = new System.Drawing.Point(X + 2, Y + 12);
                args.Graphics.DrawString(Symbol, fnt, brush, position);
            }

            Common_Function.DrawBlockUpperString(args, this.X - 2, this.Y - 15, "B" + BlockIndex.ToString("D3"));

            using (System.Drawing.Font fnt = new Font("Times New Roman", 11, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                SolidBrush brush = new SolidBrush(Color.DarkCyan);
                System.Drawing.Point position = new System.Drawing.Point(X - 25, Y + Height + 2 + 15);
                // When the operand's high byte is 45312 the label table is looked up by the whole
                // opcode, otherwise by the high byte alone. Only the first space-separated word of
                // the entry is kept.
                String[] temp = Common_Function.OpcodeWord_Output_No_Float[(OpCode[1] & 65280) == 45312 ? OpCode[1] : OpCode[1] & 65280].Split(' ');
                // An opcode of 0 means no source is set, so nothing is shown. Outside the 45312
                // group, the low byte is appended as the address number.
                String TempString = (OpCode[1] == 0) ? string.Empty : temp[0] + (((OpCode[1] & 65280) == 45312) ? "" : (OpCode[1] & 255).ToString());
                ShiftBits = (ushort)PinInOut.Get_WordPin((OpCode[2] >> 8), (OpCode[2] & 255));
                args.Graphics.DrawString(TempString + " (" + ShiftBits.ToString() + " bits)", fnt, brush, position);

                position = new System.Drawing.Point(X, Y + Height + 2 + 15 + 15);
                args.Graphics.DrawString("Shr " + FuncIndex.ToString("D1"), fnt, brush, position);
            }

            if (_onSimulator == true)
            {
                args.Graphics.FillRectangle(new SolidBrush(Color.Cornsilk), new Rectangle(X, Y + Height + 2, Width + 10, 15));
                using (System.Drawing.Font fnt = new Font("Times New Roman", 12, FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    StringFormat aligFormat = new StringFormat();
                    aligFormat.Alignment = StringAlignment.Far;

                    SolidBrush brush = new SolidBrush(Color.Black);
                    System.Drawing.Point position = new System.Drawing.Point(X + Width + 10, Y + Height + 2);
                    // Operands pack the area in the high byte and the address in the low byte, the
                    // same split Method uses for each pin access.
                    ushort temp = (ushort)PinInOut.Get_WordPin((OpCode[1] >> 8), (OpCode[1] & 255));
                    args.Graphics.DrawString(temp.ToString(), fnt, brush, position, aligFormat);
                }
            }
        }

        public override void Method()
        {
            int i = 0;

            bool _trig = PinInOut.Get_BitPin(OpCode[0] >> 8, OpCode[0] & 255);
            // A true trigger with a stored level of 0 is a rising edge, so a trigger held on
            // shifts only once.
            if (_trig == true && Elements.RSHIFT_Enable[FuncIndex] == 0)
            {
                ushort _source = (ushort)PinInOut.Get_WordPin(OpCode[1] >> 8, OpCode[1] & 255);
                ushort _shiftBits = (ushort)PinInOut.Get_WordPin(OpCode[2] >> 8, OpCode[2] & 255);

                // A count of 0 or a count above 16 is treated as the full 16-bit word.
                if (_shiftBits > 16 || _shiftBits == 0)
                {
                    _shiftBits = 16;
                }

                // Mask of the N low bits that take part. For example, N = 8 gives 255, so bits
                // 8-15 of the source are left alone. N = 16 gives 65535.
                int mask = (1 << _shiftBits) - 1;
                int tempValue = _source & mask;

                // If bit 0 of the field is set, it comes back in at the field's top position,
                // through the BitIndex entry for N-1, after the shift. Otherwise that top position
                // is cleared, so nothing from above the field leaks in.
                if ((tempValue & PinInOut.BitIndex[0]) == 0)
                {
                    tempValue >>= 1;
                    tempValue &= ~PinInOut.BitIndex[_shiftBits - 1];
                }
                else
                {
                    tempValue >>= 1;
                    tempValue |= PinInOut.BitIndex[_shiftBits - 1];
                }

                // Untouched high bits are joined with the rotated field. For example, with source
                // 0x1234 and N = 8, 0x1200 is kept and the new low byte is added to it.
                _source = (ushort)((_source & ~mask) + (tempValue & mask));

                PinInOut.Set_WordPin(OpCode[1] >> 8, OpCode[1] & 255, _source);
                i = 1;
            }

            // The level is stored on every scan, whether true or false, so the next rising edge
            // can be detected.
            Elements.RSHIFT_Enable[FuncIndex] = _trig == true ? (byte)1 : (byte)0;

            // The post-increment gives each block evaluated in this scan the next index in bit
            // area 162, so the order of Method calls decides which bit holds this block's result.
            int logicIndex = PinInOut.Logic_Gate_Index++;
            PinInOut.Set_BitPin(162, logicIndex, i);

            // True only on the scan where a shift was performed.
            Output_Status = i == 1;
        }

        public override int OpenSetupDialog()
        {
            OpcodeViewModel parameter = new OpcodeViewModel();

            parameter.OpcodeGroup1 = Common_Function.OpcodeBit;
            parameter.OpcodeGroup2 = Common_Function.OpcodeWord_Output_No_Float;
            parameter.OpcodeGroup3 = Common_Function.OpcodeWordAll;
            parameter.OpcodeSelect1 = false;
            parameter.OpcodeSelect2 = true;
            parameter.OpcodeSelect3 = true;

            parameter.OpcodeTitle1 = "Trigger";
            parameter.OpcodeTitle2 = "Source";
            parameter.OpcodeTitle3 = "NumberOfDigits";

            parameter.Opcode1 = OpCode[0];
            parameter.Opcode2 = OpCode[1];
            parameter.Opcode3 = OpCode[2];
            // Only the source and count opcodes are copied back from the dialog result; OpCode[0]
            // keeps its value.
            parameter = Common_Function.GetBlockOpcode(parameter, "RShift", FuncIndex);
            OpCode[1] = parameter.Opcode2;
            OpCode[2] = parameter.Opcode3;

            return 0;
        }

        public override void SetupOutputCode(int checkindex = 65535)
        {
            if (checkindex == 65535)
            {
                // 65535 asks for the first free RSHIFT slot. Array.IndexOf returns -1 when every
                // slot is taken, and the indexing that follows then throws
                // IndexOutOfRangeException.
                FuncIndex = Array.IndexOf(Common_Function.RshiftUseArray, false);
            }
            else
            {
                FuncIndex = checkindex;
            }

            Common_Function.RshiftUseArray[FuncIndex] = true;
            // The function code is a fixed base plus the slot, so slot 2 gives 38402. This block
            // has no output code.
            FunCode = 38400 + FuncIndex;
            OutputCode = 0x0000;
        }
    }
}
