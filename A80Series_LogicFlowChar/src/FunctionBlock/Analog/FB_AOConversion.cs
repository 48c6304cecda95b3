/*
 * Scales a word value onto an analog-output count of 0–4000 across a configured lower and upper
 * limit. All three inputs are unwired; their sources are opcodes picked in OpenSetupDialog from
 * the word/float table, holding the value, the lower limit and the upper limit. SetupOutputCode
 * claims a slot in the shared AO conversion usage table, which sets FuncIndex and both codes.
 * Method writes the scaled result to Elements.AO_Conversion_Value at that slot, which DrawString
 * shows in the simulator.
 */
using A80Series_LogicFlowChar.Common;
using A80Series_LogicFlowChar.Model;
using A80Series_LogicFlowChar.Simulator;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A80Series_LogicFlowChar.FunctionBlock.Analog
{
    [Serializable]
    class FB_AOConversion : In3_Out0_Block
    {
        public FB_AOConversion()
        {
            P_in[0].CanLink = false;
            P_in[1].CanLink = false;
            P_in[2].CanLink = false;
            Symbol = "AO CON";
            P_in[0].ShowTooltip = "Output Value";
            P_in[1].ShowTooltip = "Lower Limits Value";
            P_in[2].ShowTooltip = "Upper Limits Value";
        }

        public override void DrawString(PaintEventArgs args, Boolean _onSimulator)
        {
            using (Font title_Font = new Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                // Symbol is split on its space to draw "AO" large with "CON" smaller beneath it,
                // so Symbol must contain at least two words.
                String[] _symbol = Symbol.Split(' ');
                SolidBrush textBrush = new SolidBrush(Color.Black);
                Point textPoint = new Point(X + 4, Y + 6);
                Font title_Font2 = new Font("Times New Roman", 8, FontStyle.Bold, GraphicsUnit.Pixel);
                Point textPoint2 = new Point(X + 4, Y + 20);
                args.Graphics.DrawString(_symbol[0], title_Font, textBrush, textPoint);
                args.Graphics.DrawString(_symbol[1], title_Font2, textBrush, textPoint2);
            }
            Common_Function.DrawBlockUpperString(args, X - 2, Y - 15, "B" + BlockIndex.ToString("D3"));
            using (Font font3 = new Font("Times New Roman", 10, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                SolidBrush textBrush3 = new SolidBrush(Color.DarkCyan);
                Point textPoint3 = new Point(X - 5, Y + Height + 2 + 15 + 10 + 10);
                args.Graphics.DrawString("AO CON " + FuncIndex.ToString("D1"), font3, textBrush3, textPoint3);
                // The captions read the live words behind all three opcodes on every repaint,
                // using the high byte as group and the low byte as index.
                String dataValue = PinInOut.Get_WordPin(OpCode[0] >> 8, OpCode[0] & 0xff).ToString();
                String dataLowLimit = PinInOut.Get_WordPin(OpCode[1] >> 8, OpCode[1] & 0xff).ToString();
                String dataUpperLimit = PinInOut.Get_WordPin(OpCode[2] >> 8, OpCode[2] & 0xff).ToString();
                textPoint3 = new Point(X - 10, Y + Height + 2 + 15);
                args.Graphics.DrawString("Data Range：" + dataLowLimit + " ~ " + dataUpperLimit, font3, textBrush3, textPoint3);
                textPoint3 = new Point(X - 10, Y + Height + 2 + 15 + 10);
                args.Graphics.DrawString(@"Conversion Data Value " + dataValue + " To AD Value", font3, textBrush3, textPoint3);
            }


            if (_onSimulator)
            {
                args.Graphics.FillRectangle(new SolidBrush(Color.Cornsilk), new Rectangle(X, Y + Height + 2, Width + 10, 15));
                using (Font _font = new Font("Times New Roman", 12, FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    StringFormat _formatr = new StringFormat();
                    _formatr.Alignment = StringAlignment.Far;
                    SolidBrush text_brush = new SolidBrush(Color.Black);
                    Point text_Location = new Point(X + Width + 10, Y + Height + 2);
                    // In the simulator the stored conversion result is shown, not the raw input
                    // value.
                    args.Graphics.DrawString(Elements.AO_Conversion_Value[FuncIndex].ToString(), _font, text_brush, text_Location, _formatr);
                }
            }
        }

        public override void Method()
        {
            float dataValue = PinInOut.Get_WordPin(OpCode[0] >> 8, OpCode[0] & 0xff);
            float dataLowLimit = PinInOut.Get_WordPin(OpCode[1] >> 8, OpCode[1] & 0xff);
            float dataUpperLimit = PinInOut.Get_WordPin(OpCode[2] >> 8, OpCode[2] & 0xff);
            // Maps the range linearly onto 0–4000. With limits 0 and 100 and a value of 50, the
            // factor is 4000/100 = 40, giving 40 × 50 = 2000. The fractional part of the float
            // result is dropped by the ushort cast.
            ushort ad_value = (ushort)((float)(4000 / (dataUpperLimit - dataLowLimit)) * (dataValue - dataLowLimit));
            Elements.AO_Conversion_Value[FuncIndex] = ad_value;
            // Sets the next bit in pin group 162 and advances the shared Logic_Gate_Index, so each
            // executed block takes its own bit.
            PinInOut.Set_BitPin(162, PinInOut.Logic_Gate_Index++, 1);
            Output_Status = true;
        }

        public override int OpenSetupDialog()
        {
            OpcodeViewModel vm = new OpcodeViewModel();
            vm.OpcodeGroup1 = Common_Function.Opcode_Word_Float;
            vm.OpcodeGroup2 = Common_Function.Opcode_Word_Float;
            vm.OpcodeGroup3 = Common_Function.Opcode_Word_Float;
            vm.OpcodeSelect1 = true;
            vm.OpcodeSelect2 = true;
            vm.OpcodeSelect3 = true;
            vm.OpcodeTitle1 = "Output Value:";
            vm.OpcodeTitle2 = "Lower Limits Value:";
            vm.OpcodeTitle3 = "Upper Limits Value:";
            vm.Opcode1 = OpCode[0];
            vm.Opcode2 = OpCode[1];
            vm.Opcode3 = OpCode[2];
            // The dialog returns an updated model whose three opcodes are copied back. The method
            // always returns 0.
            vm = Common_Function.GetBlockOpcode(vm, "AO Conversion", FuncIndex);
            OpCode[0] = vm.Opcode1;
            OpCode[1] = vm.Opcode2;
            OpCode[2] = vm.Opcode3;
            return 0;
        }

        public override void SetupOutputCode(int checkindex)
        {
            // 65535 requests the first free slot in AoConversionUseArray; any other value is taken
            // as the slot.
            if (checkindex == 65535)
                FuncIndex = Array.IndexOf<Boolean>(Common_Function.AoConversionUseArray, false);
            else
                FuncIndex = checkindex;
            Common_Function.AoConversionUseArray[FuncIndex] = true;
            // The slot goes in the low byte: slot 1 gives FunCode 0x9C01 and OutputCode 0xB701.
            FunCode = (ushort)(0x9C00 + FuncIndex);
            OutputCode = (ushort)(0xB700 + FuncIndex);
        }



    }
}
