/*
 * Compares two word values in the simulator and stores a one-hot code (1 greater, 2 equal, 4 less)
 * in a destination bit run or word. Each opcode packs an area in its high byte and an index in its
 * low byte. OpenSetupDialog edits the three codes, DrawString turns them into a caption, and
 * Method resolves them through PinInOut. Method also records a pass bit in the 0xA2 gate area, and
 * resValue carries its result to the simulator overlay.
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
    public class FB_CMP : In3_Out0_Block
    {
        /// <summary>
        /// Last code from Method (1, 2 or 4), shown by the simulator overlay; it is 0 before any
        /// run.
        /// </summary>
        int resValue = 0;
        public FB_CMP()
        {
            P_in[0].CanLink = false;
            P_in[1].CanLink = false;
            P_in[2].CanLink = false;
            Symbol = "CMP";
            FunCode = 0x8184;
            P_in[0].ShowTooltip = "Value 1";
            P_in[1].ShowTooltip = "Value 2";
            P_in[2].ShowTooltip = "Result";
        }

        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (Font font1 = new Font("Times New Roman", 9, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                SolidBrush sb = new SolidBrush(Color.Black);
                Point p = new Point(X + 1, Y + 12);
                args.Graphics.DrawString(Symbol, font1, sb, p);
            }
            Common_Function.DrawBlockUpperString(args, X - 2, Y - 15, "B" + BlockIndex.ToString("D3"));
            using (Font font1 = new Font("Times New Roman", 11, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                SolidBrush sb = new SolidBrush(Color.DarkCyan);
                Point p = new Point(X - 25, Y + Height + 2 + 15);
                // A 0xB1 high byte looks up the full code, and any other code looks up its high
                // byte alone, so 0xA305 uses key 0xA300. Only the first space-separated word of
                // the table entry is kept.
                string[] str_1 = Common_Function.Opcode_Word_Float[((OpCode[0] & 0xFF00) == 0xB100 ? OpCode[0] : OpCode[0] & 0xFF00)].Split(new char[] { ' ' });
                string[] str_2 = Common_Function.Opcode_Word_Float[((OpCode[1] & 0xFF00) == 0xB100 ? OpCode[1] : OpCode[1] & 0xFF00)].Split(new char[] { ' ' });
                string[] str_3 = Common_Function.OpcodeCMP[((OpCode[2] & 0xFF00) == 0xB100 ? OpCode[2] : OpCode[2] & 0xFF00)].Split(new char[] { ' ' });

                // A zero opcode shows as empty; otherwise the low byte follows in decimal, except
                // for 0xB1 codes.
                string text1 = OpCode[0] == 0 ? string.Empty : str_1[0] + (((OpCode[0] & 0xFF00) == 0xB100) ? "" : (OpCode[0] & 0xFF).ToString());
                string text2 = OpCode[1] == 0 ? string.Empty : str_2[0] + (((OpCode[1] & 0xFF00) == 0xB100) ? "" : (OpCode[1] & 0xFF).ToString());
                string text3 = OpCode[2] == 0 ? string.Empty : str_3[0] + (((OpCode[2] & 0xFF00) == 0xB100) ? "" : (OpCode[2] & 0xFF).ToString());
                args.Graphics.DrawString(text1 + " compare " + text2 + " → " + text3, font1, sb, p);
            }
            if (_onSimulator)
            {
                args.Graphics.FillRectangle(new SolidBrush(Color.Cornsilk), new Rectangle(X, Y + Height + 2, Width + 10, 15));
                using (Font font2 = new Font("Times New Roman", 12, FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    StringFormat sf2 = new StringFormat() { Alignment = StringAlignment.Far };
                    SolidBrush sb = new SolidBrush(Color.Black);
                    Point p = new Point(X + Width + 10, Y + Height + 2);
                    // A destination below 0xB000 shows the code as three binary digits, one per
                    // bit Method writes: greater 001, equal 010, less 100.
                    if (OpCode[2] < 0xB000)
                        args.Graphics.DrawString(Convert.ToString(resValue, 2).PadLeft(3, '0').ToString(), font2, sb, p, sf2);
                    else
                        args.Graphics.DrawString(resValue.ToString(), font2, sb, p, sf2);
                }
            }
        }

        public override void Method()
        {
            int bitres = 0;
            float reala = 0;
            float realb = 0;
            reala = PinInOut.Get_WordPin(OpCode[0] >> 8, OpCode[0] & 0xFF);
            realb = PinInOut.Get_WordPin(OpCode[1] >> 8, OpCode[1] & 0xFF);
            // The compare is done on floats: 5 vs 3 gives 1, 3 vs 3 gives 2, and 2 vs 3 gives 4.
            if (reala > realb)
                resValue = 1;
            else if (reala == realb)
                resValue = 2;
            else
                resValue = 4;
            int codeTemp1 = OpCode[2] >> 8;
            int codeTemp2 = OpCode[2] & 0xFF;
            switch (codeTemp1)
            {
                case 0x00:
                    // Each path writes one gate bit at Logic_Gate_Index and then advances it, so
                    // block run order decides each block's slot. Here the bit is cleared and
                    // Output_Status is left as it was.
                    PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, 0);
                    break;
                default:
                    // High bytes up to 0xA5 are bit areas: bit b of the code goes to index low
                    // byte + b, so a greater result at index 10 sets bits 10, 11 and 12 to 1, 0
                    // and 0.
                    if (codeTemp1 <= 0xA5)
                    {
                        int maxcont = PinInOut.BitInputElementMaxIndex[codeTemp1 - 0xA0];
                        for (byte b = 0; b < 3; b++)
                        {
                            if (((resValue >> b) & 0x00000001) == 0x01)
                                bitres = 1;
                            else
                                bitres = 0;
                            // Indices at or past the area's limit from BitInputElementMaxIndex are
                            // skipped.
                            if (codeTemp2 + b < maxcont)
                                PinInOut.Set_BitPin(codeTemp1, codeTemp2 + b, bitres);
                        }
                    }
                    else
                        PinInOut.Set_WordPin((codeTemp1), codeTemp2, (ushort)resValue);
                    // Any chosen destination sets the gate bit and Output_Status.
                    PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, 1);
                    Output_Status = true;
                    break;
            }
        }
        public override int OpenSetupDialog()
        {
            OpcodeViewModel ovm = new OpcodeViewModel();
            ovm.OpcodeGroup1 = Common_Function.Opcode_Word_Float;
            ovm.OpcodeGroup2 = Common_Function.Opcode_Word_Float;
            ovm.OpcodeGroup3 = Common_Function.OpcodeCMP;
            ovm.OpcodeSelect1 = true;
            ovm.OpcodeSelect2 = true;
            ovm.OpcodeSelect3 = true;
            ovm.OpcodeTitle1 = "Compare value 1:";
            ovm.OpcodeTitle2 = "Compare value 2:";
            ovm.OpcodeTitle3 = "Output";
            ovm.Opcode1 = OpCode[0];
            ovm.Opcode2 = OpCode[1];
            ovm.Opcode3 = OpCode[2];
            // All three codes are replaced by what GetBlockOpcode returns.
            ovm = Common_Function.GetBlockOpcode(ovm, "CMP", 0xFFFF);
            OpCode[0] = ovm.Opcode1; OpCode[1] = ovm.Opcode2; OpCode[2] = ovm.Opcode3;
            return 0;
        }

        public override void SetupOutputCode(int checkindex)
        {
            // OutputCode pairs the 0xA2 gate high byte with BlockIndex. FuncIndex takes the first
            // unused slot of the shared LogicBlockUseArray, which is then marked used.
            OutputCode = 0xA200 + BlockIndex;
            FuncIndex = Array.IndexOf(Common_Function.LogicBlockUseArray, false);
            Common_Function.LogicBlockUseArray[FuncIndex] = true;
        }
    }
}
