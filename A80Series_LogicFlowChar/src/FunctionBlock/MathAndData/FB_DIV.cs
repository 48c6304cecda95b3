/*
 * Divides one word value by another in the simulator and stores the truncated quotient in a
 * destination word, recording success or failure as a bit in the 0xA2 gate area. Setup, caption
 * and slot handling follow the same opcode scheme as the other math blocks: the area is in the
 * high byte and the index in the low byte.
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
    public class FB_DIV : In3_Out0_Block
    {
        public FB_DIV()
        {
            // All three operands are chosen in the setup dialog; none is wired.
            P_in[0].CanLink = false;
            P_in[1].CanLink = false;
            P_in[2].CanLink = false;
            Symbol = "DIV";
            FunCode = 0x8183;
            P_in[0].ShowTooltip = "dividend";
            P_in[1].ShowTooltip = "divisor";
            P_in[2].ShowTooltip = "quotient";
        }

        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (Font font1 = new Font("Times New Roman", 9, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                SolidBrush sb = new SolidBrush(Color.Black);
                Point p = new Point(X + 2, Y + 12);
                args.Graphics.DrawString(Symbol, font1, sb, p);
            }
            Common_Function.DrawBlockUpperString(args, X - 2, Y - 15, "B" + BlockIndex.ToString("D3"));
            using (Font font1 = new Font("Times New Roman", 11, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                SolidBrush sb = new SolidBrush(Color.DarkCyan);
                Point p = new Point(X - 25, Y + Height + 2 + 15);
                string[] str_1 = Common_Function.Opcode_Word_Float[((OpCode[0] & 0xFF00) == 0xB100 ? OpCode[0] : OpCode[0] & 0xFF00)].Split(new char[] { ' ' });
                string[] str_2 = Common_Function.Opcode_Word_Float[((OpCode[1] & 0xFF00) == 0xB100 ? OpCode[1] : OpCode[1] & 0xFF00)].Split(new char[] { ' ' });
                // The quotient's label comes from OpcodeWord23. Codes are keyed by the full code
                // for 0xB1 and by the high byte otherwise.
                string[] str_3 = Common_Function.OpcodeWord23[((OpCode[2] & 0xFF00) == 0xB100 ? OpCode[2] : OpCode[2] & 0xFF00)].Split(new char[] { ' ' });
                string text1 = OpCode[0] == 0 ? string.Empty : str_1[0] + (((OpCode[0] & 0xFF00) == 0xB100) ? "" : (OpCode[0] & 0xFF).ToString());
                string text2 = OpCode[1] == 0 ? string.Empty : str_2[0] + (((OpCode[1] & 0xFF00) == 0xB100) ? "" : (OpCode[1] & 0xFF).ToString());
                string text3 = OpCode[2] == 0 ? string.Empty : str_3[0] + (((OpCode[2] & 0xFF00) == 0xB100) ? "" : (OpCode[2] & 0xFF).ToString());
                args.Graphics.DrawString(text1 + " / " + text2 + " = " + text3, font1, sb, p);
            }
            if (_onSimulator)
            {
                args.Graphics.FillRectangle(new SolidBrush(Color.Cornsilk), new Rectangle(X, Y + Height + 2, Width + 10, 15));
                using (Font font2 = new Font("Times New Roman", 12, FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    StringFormat sf2 = new StringFormat() { Alignment = StringAlignment.Far };
                    SolidBrush sb = new SolidBrush(Color.Black);
                    Point p = new Point(X + Width + 10, Y + Height + 2);
                    // The overlay reads the destination word back from PinInOut instead of caching
                    // a result.
                    args.Graphics.DrawString(PinInOut.Get_WordPin(OpCode[2] >> 8, OpCode[2] & 0xFF).ToString(), font2, sb, p, sf2);
                }
            }
        }
        public override void Method()
        {
            int bitres = 0;
            float reala = 0;
            float realb = 0;
            // An output code of exactly 0x8000 skips the division; bitres stays 0, so the gate bit
            // is cleared and Output_Status becomes false.
            if (OpCode[2] != 0x8000)
            {

                reala = PinInOut.Get_WordPin(OpCode[0] >> 8, OpCode[0] & 0xFF);
                realb = PinInOut.Get_WordPin(OpCode[1] >> 8, OpCode[1] & 0xFF);
                // A zero divisor writes no quotient, clears the gate bit, sets Output_Status to
                // false and returns.
                if (realb == 0)
                {
                    PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, 0);
                    Output_Status = false;
                    return;
                }
                // The division runs on floats and the cast truncates, so 7 / 2 gives 3.5 and
                // stores 3.
                PinInOut.Set_WordPin(OpCode[2] >> 8, OpCode[2] & 0xFF, (ushort)(reala / realb));
                bitres = 1;
            }
            // One gate bit is written at Logic_Gate_Index per call and the index then advances, so
            // block run order sets each block's slot.
            PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, bitres);
            Output_Status = (bitres == 1);
        }
        public override int OpenSetupDialog()
        {
            OpcodeViewModel ovm = new OpcodeViewModel();
            ovm.OpcodeGroup1 = Common_Function.Opcode_Word_Float;
            ovm.OpcodeGroup2 = Common_Function.Opcode_Word_Float;
            ovm.OpcodeGroup3 = Common_Function.OpcodeWord23;
            ovm.OpcodeSelect1 = true;
            ovm.OpcodeSelect2 = true;
            ovm.OpcodeSelect3 = true;
            ovm.OpcodeTitle1 = "Input";
            ovm.OpcodeTitle2 = "Input";
            ovm.OpcodeTitle3 = "Output";
            ovm.Opcode1 = OpCode[0];
            ovm.Opcode2 = OpCode[1];
            ovm.Opcode3 = OpCode[2];
            // All three codes are replaced by the dialog's result.
            ovm = Common_Function.GetBlockOpcode(ovm, "DIV", 0xFFFF);
            OpCode[0] = ovm.Opcode1; OpCode[1] = ovm.Opcode2; OpCode[2] = ovm.Opcode3;
            return 0;
        }

        public override void SetupOutputCode(int checkindex)
        {
            // Same slot claim as the other blocks: the first free entry of LogicBlockUseArray is
            // taken and marked used, with OutputCode built from 0xA2 and BlockIndex.
            OutputCode = 0xA200 + BlockIndex;
            FuncIndex = Array.IndexOf(Common_Function.LogicBlockUseArray, false);
            Common_Function.LogicBlockUseArray[FuncIndex] = true;
        }
    }
}
