/*
 * Implements a function block that linearly rescales the raw reading of one analog-input channel
 * into a user range and stores it per slot in Elements.AI_Conversion_Value. Its three
 * configuration words, the channel and the lower and upper limits, are fetched through Get_WordPin
 * from the high and low bytes of each OpCode entry. SetupOutputCode must claim FuncIndex before
 * Method or DrawString run. The block has no output pin, yet Method still writes 1 to the shared
 * Logic_Gate_Index slot and sets Output_Status, and DrawString shows the stored value during
 * simulation.
 */
namespace A80Series_LogicFlowChar.FunctionBlock.Analog
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using A80Series_LogicFlowChar.Common;
    using A80Series_LogicFlowChar.Model;
    using A80Series_LogicFlowChar.Simulator;

    [Serializable]
    class FB_AIConversion : In3_Out0_Block
    {
        /// <summary>
        /// Inputs are not linkable; their values come from OpCode.
        /// </summary>
        public FB_AIConversion()
        {
            P_in[0].CanLink = false;
            P_in[1].CanLink = false;
            P_in[2].CanLink = false;
            Symbol = "AI CON";

            P_in[0].ShowTooltip = "AI Channel";
            P_in[1].ShowTooltip = "Lower Limits Value";
            P_in[2].ShowTooltip = "Upper Limits Value";
        }

        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (Font fFormularFontArial10B = new Font("Times New Roman", 10.0F, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                // Symbol splits into "AI" and "CON", drawn on two lines in different sizes.
                string[] sSymbol = Symbol.Split(' ');

                SolidBrush BlackFont = new SolidBrush(Color.Black);
                Point pSymbol = new Point(X + 4, Y + 6);

                Font fFormularFontArial8 = new Font("Times New Roman", 8.0F, FontStyle.Bold, GraphicsUnit.Pixel);
                Point pSymbol2 = new Point(X + 4, Y + 20);

                args.Graphics.DrawString(sSymbol[0], fFormularFontArial10B, BlackFont, pSymbol);
                args.Graphics.DrawString(sSymbol[1], fFormularFontArial8, BlackFont, pSymbol2);
            }

            Common_Function.DrawBlockUpperString(args, X - 2, Y - 15, ("B" + BlockIndex.ToString("D3")));

            using (Font fFormularFontArial10 = new Font("Times New Roman", 10.0F, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                SolidBrush CyanFont = new SolidBrush(Color.DarkCyan);

                // The slot label sits lowest, 35 pixels under the block, below the range line at
                // 15 and the channel line at 25.
                Point pData1 = new Point((X - 5), (Y + Height + 2 + 15 + 10 + 10));
                args.Graphics.DrawString("AI CON " + FuncIndex.ToString("D1"),
                                    fFormularFontArial10, CyanFont, pData1);

                string AI_Number = Simulator.PinInOut.Get_WordPin(OpCode[0] >> 8, OpCode[0] & 0xFF).ToString();
                string LowLimit = Simulator.PinInOut.Get_WordPin(OpCode[1] >> 8, OpCode[1] & 0xFF).ToString();
                string HighLimit = Simulator.PinInOut.Get_WordPin(OpCode[2] >> 8, OpCode[2] & 0xFF).ToString();

                pData1 = new Point((X - 10), (Y + Height + 2 + 15));
                // Shows the configured limits; lower 0 and upper 100 give "0 ~ 100".
                args.Graphics.DrawString("Data Range：" + LowLimit + " ~ " + HighLimit,
                                    fFormularFontArial10, CyanFont, pData1);

                pData1 = new Point((X - 10), (Y + Height + 2 + 15 + 10));
                args.Graphics.DrawString("Conversion AI Channel " + AI_Number + " To Effective Value",
                                    fFormularFontArial10, CyanFont, pData1);
            }

            if (_onSimulator)
            {
                args.Graphics.FillRectangle(
                    new SolidBrush(Color.Cornsilk),
                    new Rectangle(X, Y + Height + 2, Width + 10, 15));

                using (Font fFormularFontArial12 = new Font("Times New Roman", 12.0F, FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    StringFormat drawFormat = new StringFormat();
                    drawFormat.Alignment = StringAlignment.Far;

                    SolidBrush BlackFont = new SolidBrush(Color.Black);
                    Point pData1 = new Point((X + Width + 10), (Y + Height + 2));
                    // The scaled value is shown with two decimals, so 25 prints "25.00".
                    args.Graphics.DrawString(Simulator.Elements.AI_Conversion_Value[FuncIndex].ToString("0.00"),
                                        fFormularFontArial12, BlackFont, pData1, drawFormat);
                }
            }
        }

        public override void Method()
        {
            ushort _AI_channel = (ushort)Simulator.PinInOut.Get_WordPin(OpCode[0] >> 8, OpCode[0] & 0xFF);
            // The casts read the limits as signed 16-bit values, so a lower limit can be negative.
            short _Low_Value = (short)Simulator.PinInOut.Get_WordPin(OpCode[1] >> 8, OpCode[1] & 0xFF);
            short _High_Value = (short)Simulator.PinInOut.Get_WordPin(OpCode[2] >> 8, OpCode[2] & 0xFF);

            // Full-scale raw count used as the divisor unless a module rule below changes it.
            float max_value = 20000.0f;

            //For DI8AI8AO2-C and A80N-C00CA2DA
            if (Simulator.Elements.Module_Name == (int)ModuleENum.DI8AI8AO2_C || Simulator.Elements.Module_Name == (int)ModuleENum.A80N_C00CA2DA)
            {
                // On these modules channels 2 and 3 use a full scale of 8000 instead of 20000, and
                // only channels 0 to 3 are converted.
                if ((_AI_channel == 2) || (_AI_channel == 3)) max_value = 8000.0f;

                // Subtracting two shorts yields an int, and dividing by the float max keeps the
                // fraction. Example: low 0, high 100 and raw 5000 on channel 0 give 100 / 20000 *
                // 5000 + 0 = 25.0; the same raw count on channel 2 gives 100 / 8000 * 5000 = 62.5.
                if (_AI_channel < 4) Simulator.Elements.AI_Conversion_Value[FuncIndex] = ((_High_Value - _Low_Value) / max_value * Simulator.Elements.Ai[_AI_channel]) + _Low_Value;
                else Simulator.Elements.AI_Conversion_Value[FuncIndex] = 0.0f;
            }
            //For TL-8AI8PT8TC
            else if (Simulator.Elements.Module_Name == (int)ModuleENum.Plug8T8PT8TC ||
                Simulator.Elements.Module_Name == (int)ModuleENum.A80N_P00H8T8PT8TC)
            {
                // Channels whose AI_Type lies in 2 to 20 use a full scale of 20700, other types
                // keep 20000; only channels 0 to 7 are converted.
                if (Simulator.Elements.AI_Type[_AI_channel] >= 2 && Simulator.Elements.AI_Type[_AI_channel] <= 20)
                {
                    max_value = 20700.0f;
                }

                if (_AI_channel < 8) Simulator.Elements.AI_Conversion_Value[FuncIndex] = ((_High_Value - _Low_Value) / max_value * Simulator.Elements.Ai[_AI_channel]) + _Low_Value;
                else Simulator.Elements.AI_Conversion_Value[FuncIndex] = 0.0f;
            }
            else
            {
                // Any other module yields 0.
                Simulator.Elements.AI_Conversion_Value[FuncIndex] = 0.0f;
            }

            // Writes 1 at the current Logic_Gate_Index whatever the conversion produced, so this
            // block always reports active, and it advances the shared counter for the blocks
            // evaluated after it.
            Simulator.PinInOut.Set_BitPin(162,
                Simulator.PinInOut.Logic_Gate_Index++,
                1);

            Output_Status = true;
        }

        /// <summary>
        /// Same round trip as the other blocks: the three OpCode words go into the model,
        /// GetBlockOpcode edits them under "AI Conversion", and the results are copied back. Both
        /// limits offer the Opcode_Word_Float choices.
        /// </summary>
        public override int OpenSetupDialog()
        {
            OpcodeViewModel OpcodeModel = new OpcodeViewModel();

            OpcodeModel.OpcodeGroup1 = Common_Function.OpcodeWordAll;
            OpcodeModel.OpcodeGroup2 = Common_Function.Opcode_Word_Float;
            OpcodeModel.OpcodeGroup3 = Common_Function.Opcode_Word_Float;
            OpcodeModel.OpcodeSelect1 = true;
            OpcodeModel.OpcodeSelect2 = true;
            OpcodeModel.OpcodeSelect3 = true;
            OpcodeModel.OpcodeTitle1 = "AI Channel:";
            OpcodeModel.OpcodeTitle2 = "Lower Limits Value:";
            OpcodeModel.OpcodeTitle3 = "Upper Limits Value:";
            OpcodeModel.Opcode1 = OpCode[0];
            OpcodeModel.Opcode2 = OpCode[1];
            OpcodeModel.Opcode3 = OpCode[2];
            OpcodeModel = Common_Function.GetBlockOpcode(OpcodeModel, "AI Conversion", FuncIndex);
            OpCode[0] = OpcodeModel.Opcode1;
            OpCode[1] = OpcodeModel.Opcode2;
            OpCode[2] = OpcodeModel.Opcode3;

            return 0;
        }

        /// <summary>
        /// The 0xFFFF value marks a new placement, which claims the first free slot in
        /// AiConversionUseArray; other values keep the given index. With no free slot IndexOf gives
        /// -1 and the marking line throws.
        /// </summary>
        public override void SetupOutputCode(int checkindex)
        {
            //If placement, can not modify index!
            if (checkindex == 0xFFFF)
                FuncIndex = Array.IndexOf(Common_Function.AiConversionUseArray, false);
            else
                FuncIndex = checkindex;

            Common_Function.AiConversionUseArray[FuncIndex] = true;

            // Both codes are their enum base plus the slot, so slot 1 gives AI_CON + 1.
            FunCode = (int)(FuncCodeENum.AI_CON + FuncIndex);

            //Calculate Output Code
            OutputCode = (int)(OutputCodeENum.AI_CON + FuncIndex);
        }
    }
}
