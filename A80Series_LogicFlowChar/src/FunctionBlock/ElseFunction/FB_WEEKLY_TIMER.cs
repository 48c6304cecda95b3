/*
 * Implements a weekly timer block whose output latches on and off at set minutes of chosen
 * weekdays, using the local system clock. Its three OpCode words are not resolved through
 * Get_WordPin but read directly as packed bytes: on hour and minute, off hour and minute, and the
 * on-day and off-day bitmasks. Method keeps the latched state per slot in
 * Elements.WeeklyTimer_Output, so SetupOutputCode must have claimed FuncIndex first, and it also
 * writes that state to the shared Logic_Gate_Index slot. DrawString decodes the same packed words
 * for its labels and shows the current time during simulation.
 */
namespace A80Series_LogicFlowChar.FunctionBlock.ElseFunction
{
    using System;
    using System.Drawing;
    using A80Series_LogicFlowChar.Common;
    using A80Series_LogicFlowChar.Model;
    using A80Series_LogicFlowChar.Simulator;

    [Serializable]
    public class FB_WEEKLY_TIMER : In3_Out1_Block
    {
        /// <summary>
        /// No input is linkable and the input tooltips stay empty; only the output pin is named.
        /// </summary>
        public FB_WEEKLY_TIMER()
        {
            P_in[0].CanLink = false;
            P_in[1].CanLink = false;
            P_in[2].CanLink = false;
            Symbol = "W-T";

            P_in[0].ShowTooltip = "";
            P_in[1].ShowTooltip = "";
            P_in[2].ShowTooltip = "";
            P_out.ShowTooltip = "Output";
        }

        public override void DrawString(System.Windows.Forms.PaintEventArgs args, bool _onSimulator)
        {
            using (Font fFormularFontArial9B = new Font("Times New Roman", 9.0F, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                SolidBrush BlackFont = new SolidBrush(Color.Black);

                Point pSymbol = new Point(X + 2, Y + 23);
                args.Graphics.DrawString(Symbol, fFormularFontArial9B, BlackFont, pSymbol);
            }

            Common_Function.DrawBlockUpperString(args, X - 4, Y - 15, ("B" + BlockIndex.ToString("D3")));

            // Draws a small clock-face icon: an ellipse with two hands from near its centre.
            args.Graphics.DrawEllipse(new Pen(Color.Black, 1), new Rectangle(X + 5, Y + 3, 15, 19));
            args.Graphics.DrawLine(new Pen(Color.Black, 1), new Point(X + 13, Y + 13), new Point(X + 20, Y + 13));
            args.Graphics.DrawLine(new Pen(Color.Black, 1), new Point(X + 13, Y + 13), new Point(X + 13, Y + 3));

            using (Font fFormularFontArial10 = new Font("Times New Roman", 11F, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                SolidBrush CyanFont = new SolidBrush(Color.DarkCyan);

                Point pData1 = new Point((X - 25), (Y + Height + 2 + 15));
                // The high byte is the hour and the low byte the minute, each padded to two
                // digits, so OpCode[0] = 0x081E prints "On Time: 08:30".
                args.Graphics.DrawString("On Time: " + (OpCode[0] >> 8).ToString("D2") + ":" + (OpCode[0] & 0xFF).ToString("D2"),
                    fFormularFontArial10, CyanFont, pData1);

                pData1 = new Point((X - 25), (Y + Height + 2 + 15 + 12));
                args.Graphics.DrawString("Off Time: " + (OpCode[1] >> 8).ToString("D2") + ":" + (OpCode[1] & 0xFF).ToString("D2"),
                    fFormularFontArial10, CyanFont, pData1);

                string sDayOn = string.Empty;
                string sDayOff = string.Empty;
                // Bit i of each mask stands for weekday i, listed by number with a trailing comma;
                // an on-day mask of 0x3E prints "1,2,3,4,5,".
                string[] _StrDay = new string[7] { "0", "1", "2", "3", "4", "5", "6" };
                for (int i = 0; i < 7; i++)
                {
                    int _On = OpCode[2] >> 8;
                    int _Off = OpCode[2] & 0xFF;
                    sDayOn += ((_On >> i) & 0x01) != 0 ? (_StrDay[i] + ",") : "";
                    sDayOff += ((_Off >> i) & 0x01) != 0 ? (_StrDay[i] + ",") : "";
                }
                pData1 = new Point((X - 25), (Y + Height + 2 + 15 + 12 + 12));
                args.Graphics.DrawString("Day (on): " + sDayOn, fFormularFontArial10, CyanFont, pData1);

                pData1 = new Point((X - 25), (Y + Height + 2 + 15 + 12 + 12 + 12));
                args.Graphics.DrawString("Day (off): " + sDayOff, fFormularFontArial10, CyanFont, pData1);

                pData1 = new Point((X - 25), (Y + Height + 2 + 15 + 12 + 12 + 12 + 12));
                args.Graphics.DrawString("WT" + FuncIndex.ToString("D2"),
                    fFormularFontArial10, CyanFont, pData1);
            }

            if (_onSimulator)
            {
                args.Graphics.FillRectangle(
                    new SolidBrush(Color.Cornsilk),
                    new Rectangle(X, Y + Height + 2, Width + 10, 15));

                using (Font fFormularFontArial12 = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    StringFormat drawFormat = new StringFormat();
                    drawFormat.Alignment = StringAlignment.Far;

                    SolidBrush BlackFont = new SolidBrush(Color.Black);
                    Point pData1 = new Point((X + Width + 10), (Y + Height + 2));
                    // The live strip shows the current clock time, not the latched output.
                    args.Graphics.DrawString(DateTime.Now.ToString("HH:mm"), fFormularFontArial12, BlackFont, pData1, drawFormat);
                }
            }
        }

        /// <summary>
        /// The output is a latch: it becomes 1 only during the exact on minute of an enabled on-day
        /// and 0 only during the exact off minute of an enabled off-day, and at all other times the
        /// stored value carries over from the previous pass. If Method is not called during that
        /// minute, the change waits for the next matching day.
        /// </summary>
        public override void Method()
        {
            int _ON_HH = OpCode[0] >> 8;
            int _ON_MM = OpCode[0] & 0xFF;
            int _OFF_HH = OpCode[1] >> 8;
            int _OFF_MM = OpCode[1] & 0xFF;
            int _OnDay = OpCode[2] >> 8;
            int _OffDay = OpCode[2] & 0xFF;

            DateTime now = DateTime.Now;
            // DayOfWeek counts Sunday as 0 through Saturday as 6, matching bits 0 to 6 of the
            // masks, so 1 << 3 tests Wednesday.
            int _day_of_week = (int)now.DayOfWeek;
            int _current_hour = now.Hour;
            int _current_minute = now.Minute;

            //Judge and set timer on
            if (((1 << _day_of_week) & _OnDay) != 0)
            {
                if (_current_hour == _ON_HH && _current_minute == _ON_MM)
                {
                    Elements.WeeklyTimer_Output[FuncIndex] = 1;
                }
            }

            //Judge and set timer off
            if (((1 << _day_of_week) & _OffDay) != 0)
            {
                // The off check runs after the on check, so if both match in the same minute the
                // output ends at 0.
                if (_current_hour == _OFF_HH && _current_minute == _OFF_MM)
                {
                    Elements.WeeklyTimer_Output[FuncIndex] = 0;
                }
            }

            // Publishes the latched state at the current Logic_Gate_Index and advances the shared
            // counter.
            PinInOut.Set_BitPin(162,
                PinInOut.Logic_Gate_Index++,
                Elements.WeeklyTimer_Output[FuncIndex]);

            // Only a stored 1 counts as on.
            Output_Status = (Elements.WeeklyTimer_Output[FuncIndex] == 1 ? true : false);
        }

        /// <summary>
        /// The dialog enables only the first two fields, titled as open and close times with the
        /// OpcodeUnUse choices; the third is disabled, yet OpCode[2], which holds the day masks, is
        /// still replaced by whatever GetBlockOpcode returns for it.
        /// </summary>
        public override int OpenSetupDialog()
        {
            OpcodeViewModel OpcodeModel = new OpcodeViewModel();

            OpcodeModel.OpcodeGroup1 = Common_Function.OpcodeUnUse;
            OpcodeModel.OpcodeGroup2 = Common_Function.OpcodeUnUse;
            OpcodeModel.OpcodeGroup3 = Common_Function.OpcodeUnUse;
            OpcodeModel.OpcodeSelect1 = true;
            OpcodeModel.OpcodeSelect2 = true;
            OpcodeModel.OpcodeSelect3 = false;
            OpcodeModel.OpcodeTitle1 = "Open Hour:";
            OpcodeModel.OpcodeTitle2 = "Close Hour:";
            OpcodeModel.OpcodeTitle3 = "Un Use:";
            OpcodeModel.Opcode1 = OpCode[0];
            OpcodeModel.Opcode2 = OpCode[1];
            OpcodeModel.Opcode3 = OpCode[2];
            OpcodeModel = Common_Function.GetBlockOpcode(OpcodeModel, "WeeklyTimer", FuncIndex);
            OpCode[0] = OpcodeModel.Opcode1;
            OpCode[1] = OpcodeModel.Opcode2;
            OpCode[2] = OpcodeModel.Opcode3;
            return 0;
        }

        /// <summary>
        /// The 0xFFFF value marks a new placement, which claims the first free slot in WtUseArray,
        /// while other values keep the given index; both codes are then the WEEKLY_TIMER bases plus
        /// the slot, so slot 4 gives WEEKLY_TIMER + 4.
        /// </summary>
        public override void SetupOutputCode(int checkindex)
        {
            //If placement, can not modify index!
            if (checkindex == 0xFFFF)
                FuncIndex = Array.IndexOf(Common_Function.WtUseArray, false);
            else
                FuncIndex = checkindex;

            Common_Function.WtUseArray[FuncIndex] = true;

            FunCode = (int)(FuncCodeENum.WEEKLY_TIMER + (FuncIndex));

            //Calculate Output Code
            OutputCode = (int)(OutputCodeENum.WEEKLY_TIMER + (FuncIndex));
        }
    }
}
