/*
 * Copies a bit or word source to a bit run or word destination in the simulator, but only while a
 * trigger bit is on. The trigger is the one wired input and is not changed by OpenSetupDialog;
 * source and destination codes are, each packing an area in its high byte and an index in its low
 * byte. Method records the trigger state as a bit in the 0xA2 gate area. DrawString's overlay
 * rebuilds the destination value from PinInOut.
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
    public class FB_MOV : In3_Out0_Block
    {
        public FB_MOV()
        {
            // Only the trigger pin accepts a link; source and destination come from the dialog.
            P_in[0].CanLink = true;
            P_in[1].CanLink = false;
            P_in[2].CanLink = false;
            Symbol = "MOV";
            FunCode = 0x8185;
            P_in[0].ShowTooltip = "Trigger";
            P_in[1].ShowTooltip = "Source Data";
            P_in[2].ShowTooltip = "destination";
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
                // Source labels come from OpcodeMix and destination labels from OpcodeMOV, keyed
                // by the full code for 0xB1 and by the high byte otherwise.
                string[] str_1 = Common_Function.OpcodeMix[((OpCode[1] & 0xFF00) == 0xB100 ? OpCode[1] : OpCode[1] & 0xFF00)].Split(new char[] { ' ' });
                string[] str_2 = Common_Function.OpcodeMOV[((OpCode[2] & 0xFF00) == 0xB100 ? OpCode[2] : OpCode[2] & 0xFF00)].Split(new char[] { ' ' });
                string text1 = OpCode[1] == 0 ? string.Empty : str_1[0] + (((OpCode[1] & 0xFF00) == 0xB100) ? "" : (OpCode[1] & 0xFF).ToString());
                string text2 = OpCode[2] == 0 ? string.Empty : str_2[0] + (((OpCode[2] & 0xFF00) == 0xB100) ? "" : (OpCode[2] & 0xFF).ToString());
                args.Graphics.DrawString(text1 + " to: " + text2, font1, sb, p);
            }
            if (_onSimulator)
            {
                args.Graphics.FillRectangle(new SolidBrush(Color.Cornsilk), new Rectangle(X, Y + Height + 2, Width + 10, 15));
                using (Font font2 = new Font("Times New Roman", 12, FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    StringFormat sf2 = new StringFormat() { Alignment = StringAlignment.Far };
                    SolidBrush sb = new SolidBrush(Color.Black);
                    Point p = new Point(X + Width + 10, Y + Height + 2);
                    // A destination below 0xB000 is shown as a bit. It appears as a single True or
                    // False when the source is also below 0xB000; otherwise it is a number rebuilt
                    // from 16 bits.
                    if (OpCode[2] < 0xB000)
                    {
                        if (OpCode[1] < 0xB000)
                            args.Graphics.DrawString(PinInOut.Get_BitPin(OpCode[2] >> 8, OpCode[2] & 0xFF).ToString(), font2, sb, p, sf2);
                        else
                        {
                            int resValue = 0;
                            for (int i = 0; i < 16; i++)
                            {
                                // Bit i adds 2^i, least significant first, so bits on at offsets 0
                                // and 2 give 5.
                                resValue += (PinInOut.Get_BitPin(OpCode[2] >> 8, (OpCode[2] & 0xFF) + i) ? 1 : 0) * (int)Math.Pow(2, i);
                            }
                            args.Graphics.DrawString(resValue.ToString(), font2, sb, p, sf2);
                        }
                    }
                    else
                        args.Graphics.DrawString(PinInOut.Get_WordPin(OpCode[2] >> 8, OpCode[2] & 0xFF).ToString(), font2, sb, p, sf2);
                }
            }
        }
        public override void Method()
        {
            float reala = 0;
            int codeTemp1;//暫時存位元
            int codeTemp2;//暫時存元件號碼
            int maxcont = 0;//最大接腳數
            bool tigger = false;
            int bitlen = 0;
            // The trigger is read from OpCode[0] on every call.
            tigger = PinInOut.Get_BitPin(OpCode[0] >> 8, OpCode[0] & 0xFF);
            if (tigger)
            {
                codeTemp1 = OpCode[1] >> 8;
                codeTemp2 = OpCode[1] & 0xFF;
                // High bytes up to 0xA5 are bit sources carrying one bit (0 or 1); others are
                // words carrying 16 bits. This count sets how many destination bits follow.
                if (codeTemp1 <= 0xA5)
                {
                    bitlen = 1;
                    reala = PinInOut.Get_BitPin(codeTemp1, codeTemp2) ? 1 : 0;
                }
                else
                {
                    bitlen = 16;
                    reala = PinInOut.Get_WordPin(codeTemp1, codeTemp2);
                }
                codeTemp1 = OpCode[2] >> 8;
                codeTemp2 = OpCode[2] & 0xFF;
                switch (codeTemp1)
                {
                    // With no destination, the gate bit is cleared and the method returns, so
                    // Output_Status keeps its old value and the final gate write is skipped.
                    case 0x00:
                        PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, 0);
                        return;
                    default:
                        if (codeTemp1 <= 0xA5)
                        {
                            maxcont = PinInOut.BitInputElementMaxIndex[codeTemp1 - 0xA0];
                            // Bit b of the value goes to index low byte + b. For example, word 5
                            // into a bit area at index 10 writes 1, 0, 1 to bits 10 to 12 and 0 to
                            // bits 13 to 25. Indices at or past the area's limit are skipped.
                            for (byte b = 0; b < bitlen; b++)
                            {
                                int tmp1 = (((int)reala >> b) & 0x00000001) == 0x01 ? 1 : 0;
                                if (codeTemp2 + b < maxcont)
                                    PinInOut.Set_BitPin(codeTemp1, codeTemp2 + b, tmp1);
                            }
                        }
                        else
                            PinInOut.Set_WordPin(codeTemp1, codeTemp2, (ushort)reala);
                        break;
                }
            }
            // This is reached when untriggered or after a write. The gate bit and Output_Status
            // follow the trigger, and Logic_Gate_Index advances, so run order sets each block's
            // slot.
            PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, tigger ? 1 : 0);
            Output_Status = tigger;
        }
        public override int OpenSetupDialog()
        {
            OpcodeViewModel ovm = new OpcodeViewModel();
            ovm.OpcodeGroup1 = Common_Function.OpcodeBit;
            ovm.OpcodeGroup2 = Common_Function.OpcodeMix;
            ovm.OpcodeGroup3 = Common_Function.OpcodeMOV;
            ovm.OpcodeSelect1 = false;
            ovm.OpcodeSelect2 = true;
            ovm.OpcodeSelect3 = true;
            ovm.OpcodeTitle1 = "Trigger:";
            ovm.OpcodeTitle2 = "Source:";
            ovm.OpcodeTitle3 = "Destination:";
            ovm.Opcode1 = OpCode[0];
            ovm.Opcode2 = OpCode[1];
            ovm.Opcode3 = OpCode[2];
            ovm = Common_Function.GetBlockOpcode(ovm, "MOV", 0xFFFF);
            // Only source and destination are taken back; OpCode[0] keeps its value.
            OpCode[1] = ovm.Opcode2; OpCode[2] = ovm.Opcode3;
            return 0;
        }

        public override void SetupOutputCode(int checkindex)
        {
            // Claims the first free LogicBlockUseArray slot, as the other blocks do.
            OutputCode = 0xA200 + BlockIndex;
            FuncIndex = Array.IndexOf(Common_Function.LogicBlockUseArray, false);
            Common_Function.LogicBlockUseArray[FuncIndex] = true;
        }
    }
}
