/*
 * Implements a function block that compares a configured number with the temperature reading of
 * one analog-input channel and publishes a 0 or 1 result. All three inputs are configuration words
 * held in OpCode rather than linked pins; each word is split into its high and low byte, and both
 * are passed to Get_WordPin to fetch the actual value. SetupOutputCode must run first to claim
 * FuncIndex, because Method, DrawString and OpenSetupDialog all index per-slot arrays with it.
 * Method stores the result in Elements.AI_CMP_Output, which DrawString reads to show True or False
 * in the simulator, and also writes it to the bit slot chosen by the shared Logic_Gate_Index
 * counter.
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
    class FB_AICMP : In3_Out1_Block
    {
        /// <summary>
        /// Inputs cannot be wired because their values come from the OpCode words; the tooltips
        /// name what each word holds.
        /// </summary>
        public FB_AICMP()
        {
            P_in[0].CanLink = false;
            P_in[1].CanLink = false;
            P_in[2].CanLink = false;
            Symbol = "AI CMP";

            P_in[0].ShowTooltip = "Channel";
            P_in[1].ShowTooltip = "CMP Type";
            P_in[2].ShowTooltip = "CMP Value";
        }

        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (Font fFormularFontArial9B = new Font("Times New Roman", 9.0F, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                // Symbol is split on its space so "AI" is drawn above "CMP" in a smaller font;
                // sSymbol[1] relies on Symbol containing a space.
                string[] sSymbol = Symbol.Split(' ');
                SolidBrush BlackFont = new SolidBrush(Color.Black);
                Point pSymbol = new Point(X + 6, Y + 6);

                Font fFormularFontArial8 = new Font("Times New Roman", 8.0F, FontStyle.Bold, GraphicsUnit.Pixel);
                Point pSymbol2 = new Point(X + 3, Y + 20);

                args.Graphics.DrawString(sSymbol[0], fFormularFontArial9B, BlackFont, pSymbol);
                args.Graphics.DrawString(sSymbol[1], fFormularFontArial8, BlackFont, pSymbol2);
            }

            // The label above the block is BlockIndex padded to three digits, so index 7 becomes
            // "B007".
            Common_Function.DrawBlockUpperString(args, X - 2, Y - 15, ("B" + BlockIndex.ToString("D3")));

            using (Font fFormularFontArial10 = new Font("Times New Roman", 10.0F, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                string _Symbol = "???";
                string _unit = "???";
                // The type word picks both the operator and the unit text, in the same order as
                // the cases in Method; any value outside 0 to 7 leaves both as "???".
                switch (Simulator.PinInOut.Get_WordPin(OpCode[1] >> 8, OpCode[1] & 0xFF))
                {
                    case 0:
                        _Symbol = ">=";
                        _unit = "(deg.C)";
                        break;

                    case 1:
                        _Symbol = "=";
                        _unit = "(deg.C)";
                        break;

                    case 2:
                        _Symbol = "<=";
                        _unit = "(deg.C)";
                        break;

                    case 3:
                        _Symbol = "≠";
                        _unit = "(deg.C)";
                        break;

                    case 4:
                        _Symbol = ">=";
                        _unit = "(deg.F)";
                        break;

                    case 5:
                        _Symbol = "=";
                        _unit = "(deg.F)";
                        break;

                    case 6:
                        _Symbol = "<=";
                        _unit = "(deg.F)";
                        break;

                    case 7:
                        _Symbol = "≠";
                        _unit = "(deg.F)";
                        break;
                }

                SolidBrush CyanFont = new SolidBrush(Color.DarkCyan);
                Point pData1 = new Point((X - 10), (Y + Height + 2 + 15));

                // Example: channel 2, value 30 and type 0 draw "30 >= AI 2 (deg.C)", which reads
                // in the same order as the test in Method, value first and reading second.
                string AI_Number = Simulator.PinInOut.Get_WordPin(OpCode[0] >> 8, OpCode[0] & 0xFF).ToString();
                string _Value = Simulator.PinInOut.Get_WordPin(OpCode[2] >> 8, OpCode[2] & 0xFF).ToString();
                args.Graphics.DrawString(_Value + " " + _Symbol + " AI " + AI_Number + " " + _unit,
                                    fFormularFontArial10, CyanFont, pData1);

                pData1 = new Point(X, (Y + Height + 2 + 15 + 15));
                args.Graphics.DrawString("AI CMP " + FuncIndex.ToString("D1"),
                                    fFormularFontArial10, CyanFont, pData1);
            }

            if (_onSimulator)
            {
                // In simulation a Cornsilk strip just under the block forms the background for the
                // live result.
                args.Graphics.FillRectangle(
                    new SolidBrush(Color.Cornsilk),
                    new Rectangle(X, Y + Height + 2, Width + 10, 15));

                using (Font fFormularFontArial12 = new Font("Times New Roman", 12.0F, FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    StringFormat drawFormat = new StringFormat();
                    // Far alignment makes the text end at X + Width + 10, the right edge of the
                    // strip.
                    drawFormat.Alignment = StringAlignment.Far;

                    SolidBrush BlackFont = new SolidBrush(Color.Black);
                    Point pData1 = new Point((X + Width + 10), (Y + Height + 2));
                    // Any positive stored result prints "True"; zero or below prints "False".
                    args.Graphics.DrawString((Simulator.Elements.AI_CMP_Output[FuncIndex] > 0 ? true : false).ToString(), fFormularFontArial12, BlackFont, pData1, drawFormat);
                }
            }
        }

        /// <summary>
        /// The configured value sits on the left of every comparison, so type 0 is true when the
        /// value is at least the reading: value 30 against a reading of 25.5 gives 30 &gt;= 25.5,
        /// so the output is 1.
        /// </summary>
        public override void Method()
        {
            /*
             * .0 = Normal Temp (°C) GTE ( >= )
             * .1 = Normal Temp (°C) EQ ( = )
             * .2 = Normal Temp (°C) LTE ( <= )
             * .3 = Normal Temp (°C) NEQ ( Not )
             * .4 = Normal Temp (°F) GTE ( >= )
             * .5 = Normal Temp (°F) EQ ( = )
             * .6 = Normal Temp (°F) LTE ( <= )
             * .7 = Normal Temp (°F) NEQ ( Not )
             */

            ushort _AI_channel = (ushort)Simulator.PinInOut.Get_WordPin(OpCode[0] >> 8, OpCode[0] & 0xFF);
            short _AI_CMP_Type = (short)Simulator.PinInOut.Get_WordPin(OpCode[1] >> 8, OpCode[1] & 0xFF);
            // Cast to float so it can be compared with the float temperature readings.
            float _AI_CMP_Value = (float)Simulator.PinInOut.Get_WordPin(OpCode[2] >> 8, OpCode[2] & 0xFF);
            int _triggerOn = 0;

            // The channel word is used directly as the index into the reading array that the type
            // selects.
            switch (_AI_CMP_Type)
            {
                // Types 0 to 3 test against the Celsius array and 4 to 7 against the Fahrenheit
                // array, using the same four operators in the same order.
                case 0:
                    _triggerOn = (_AI_CMP_Value >= Simulator.Elements.AI_DegC_Float_Value[_AI_channel]) ? 1 : 0;
                    break;

                case 1:
                    // Float equality is exact, so the reading must match the configured value
                    // precisely.
                    _triggerOn = (_AI_CMP_Value == Simulator.Elements.AI_DegC_Float_Value[_AI_channel]) ? 1 : 0;
                    break;

                case 2:
                    _triggerOn = (_AI_CMP_Value <= Simulator.Elements.AI_DegC_Float_Value[_AI_channel]) ? 1 : 0;
                    break;

                case 3:
                    _triggerOn = (_AI_CMP_Value != Simulator.Elements.AI_DegC_Float_Value[_AI_channel]) ? 1 : 0;
                    break;

                case 4:
                    _triggerOn = (_AI_CMP_Value >= Simulator.Elements.AI_DegF_Float_Value[_AI_channel]) ? 1 : 0;
                    break;

                case 5:
                    _triggerOn = (_AI_CMP_Value == Simulator.Elements.AI_DegF_Float_Value[_AI_channel]) ? 1 : 0;
                    break;

                case 6:
                    _triggerOn = (_AI_CMP_Value <= Simulator.Elements.AI_DegF_Float_Value[_AI_channel]) ? 1 : 0;
                    break;

                case 7:
                    _triggerOn = (_AI_CMP_Value != Simulator.Elements.AI_DegF_Float_Value[_AI_channel]) ? 1 : 0;
                    break;

                // An unknown type turns the output off rather than keeping an earlier result.
                default:
                    _triggerOn = 0;
                    break;
            }

            // Stored per slot so DrawString can show it and Output_Status can be derived from it
            // below.
            Simulator.Elements.AI_CMP_Output[FuncIndex] = _triggerOn;

            // Writes the result at the current Logic_Gate_Index and then advances that shared
            // counter, so each block evaluated in a pass takes the next slot in evaluation order.
            Simulator.PinInOut.Set_BitPin(162,
                            Simulator.PinInOut.Logic_Gate_Index++,
                            _triggerOn);

            Output_Status = (Simulator.Elements.AI_CMP_Output[FuncIndex] == 0 ? false : true);
        }

        /// <summary>
        /// Loads the three OpCode words into the dialog model, lets GetBlockOpcode edit them under
        /// the title "AI CMP", and copies the returned words back. The first two fields offer the
        /// OpcodeWordAll choices, the third the Opcode_Word_Float choices. Always returns 0.
        /// </summary>
        public override int OpenSetupDialog()
        {
            OpcodeViewModel OpcodeModel = new OpcodeViewModel();

            OpcodeModel.OpcodeGroup1 = Common_Function.OpcodeWordAll;
            OpcodeModel.OpcodeGroup2 = Common_Function.OpcodeWordAll;
            OpcodeModel.OpcodeGroup3 = Common_Function.Opcode_Word_Float;
            OpcodeModel.OpcodeSelect1 = true;
            OpcodeModel.OpcodeSelect2 = true;
            OpcodeModel.OpcodeSelect3 = true;
            OpcodeModel.OpcodeTitle1 = "Channel:";
            OpcodeModel.OpcodeTitle2 = "CMP Type";
            OpcodeModel.OpcodeTitle3 = "CMP Value";
            OpcodeModel.Opcode1 = OpCode[0];
            OpcodeModel.Opcode2 = OpCode[1];
            OpcodeModel.Opcode3 = OpCode[2];
            OpcodeModel = Common_Function.GetBlockOpcode(OpcodeModel, "AI CMP", FuncIndex);
            OpCode[0] = OpcodeModel.Opcode1;
            OpCode[1] = OpcodeModel.Opcode2;
            OpCode[2] = OpcodeModel.Opcode3;

            return 0;
        }

        /// <summary>
        /// The 0xFFFF value marks a new placement, which claims the first unused slot in
        /// AiCmpUseArray; any other value keeps the given index.
        /// </summary>
        public override void SetupOutputCode(int checkindex)
        {
            //If placement, can not modify index!
            if (checkindex == 0xFFFF)
                FuncIndex = Array.IndexOf(Common_Function.AiCmpUseArray, false);
            else
                FuncIndex = checkindex;

            // If every slot is in use, IndexOf returned -1 and this indexing throws
            // IndexOutOfRangeException.
            Common_Function.AiCmpUseArray[FuncIndex] = true;

            // Both codes are their enum base plus the slot, so slot 3 gives AI_CMP + 3 in each
            // enum.
            FunCode = (int)(FuncCodeENum.AI_CMP + FuncIndex);

            //Calculate Output Code
            OutputCode = (int)(OutputCodeENum.AI_CMP + FuncIndex);
        }
    }
}
