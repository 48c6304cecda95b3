/*
 * Simulates an on-delay timer. While Enable stays on, elapsed time builds up in
 * Elements.Timer_Current until it reaches Elements.Timer_Setting, then the output bit turns on and
 * stays on. Dropping Enable or raising Clear resets the timer. The counting unit depends on the
 * slot: Elements.Cumulative_Time_Base100ms is divided by that slot's Time_Step_Array entry, and
 * the remainder is carried in Elements.Timer_Caculator so no partial unit is lost between scans.
 * SetupOutputCode must assign the slot first, and OpenSetupDialog writes the preset to both
 * Common_Function.Timer_Setting and Elements.Timer_Setting.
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
    public class FB_TIMER : In2_Out1_Block
    {
        /// <summary>
        /// Divisor for each slot, in the units of Cumulative_Time_Base100ms. Slots 0-3 use 1, slots
        /// 4-11 use 10 and slots 12-15 use 600, matching the 100ms, 1s and 1m labels that
        /// DrawString shows. With 16 entries, FuncIndex must be 0-15.
        /// </summary>
        private readonly int[] Time_Step_Array = new int[] { 1, 1, 1, 1, 10, 10, 10, 10, 10, 10, 10, 10, 600, 600, 600, 600 };

        public FB_TIMER()
            : base()
        {
            Symbol = "T";

            P_in[0].ShowTooltip = "Enable";
            P_in[1].ShowTooltip = "Clear";
            P_out.ShowTooltip = "Output";
        }

        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (Font fnt = new Font("Times New Roman", 13, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                SolidBrush brush = new SolidBrush(Color.Black);
                Point position = new Point(X + 7, Y + 22);
                args.Graphics.DrawString(Symbol, fnt, brush, position);
            }

            Common_Function.DrawBlockUpperString(args, X - 2, Y - 15, "B" + BlockIndex.ToString("D3"));

            using (Font fnt = new Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                SolidBrush brush = new SolidBrush(Color.Black);
                Point position = new Point(X + 2, Y + 2);
                // The arrow and the three lines below it draw a rising step as the timer icon.
                args.Graphics.DrawString("↑", fnt, brush, position);
            }

            args.Graphics.DrawLine(new System.Drawing.Pen(Color.Black, 1), new Point(this.X + 5, this.Y + 19), new Point(this.X + 13, this.Y + 19));
            args.Graphics.DrawLine(new System.Drawing.Pen(Color.Black, 1), new Point(this.X + 13, this.Y + 19), new Point(this.X + 13, this.Y + 10));
            args.Graphics.DrawLine(new System.Drawing.Pen(Color.Black, 1), new Point(this.X + 13, this.Y + 10), new Point(this.X + 23, this.Y + 10));

            using (System.Drawing.Font fnt = new Font("Times New Roman", 10, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                string temp = string.Empty;
                // The unit label uses the same slot ranges as Time_Step_Array.
                if (FuncIndex < 4)
                    temp = "(100ms)";
                else if (FuncIndex < 12)
                    temp = "(1s)";
                else
                    temp = "(1m)";
                SolidBrush brush = new SolidBrush(Color.DarkCyan);
                System.Drawing.Point position = new System.Drawing.Point(X - 10, Y + Height + 2 + 15);
                // For example, slot 5 with preset 30 reads "T05 On=30(1s)".
                args.Graphics.DrawString("T" + FuncIndex.ToString("D2") + " On=" + Elements.Timer_Setting[FuncIndex].ToString() + temp, fnt,
                        brush, position);
            }

            if (_onSimulator == true)
            {
                args.Graphics.FillRectangle(new SolidBrush(Color.Cornsilk), new Rectangle(X, Y + Height + 2, Width + 10, 15));
                using (Font fnt = new Font("Times New Roman", 12, FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    StringFormat aligFormat = new StringFormat();
                    aligFormat.Alignment = StringAlignment.Far;

                    SolidBrush brush = new SolidBrush(Color.Black);
                    System.Drawing.Point position = new System.Drawing.Point(X + Width + 10, Y + Height + 2);
                    // In the simulator the live count is drawn right-aligned at the block's right
                    // edge, over the cleared strip.
                    args.Graphics.DrawString(Elements.Timer_Current[FuncIndex].ToString(), fnt, brush, position, aligFormat);
                }
            }
        }

        public override void Method()
        {
            bool _trig = PinInOut.Get_BitPin(OpCode[0] >> 8, OpCode[0] & 255);
            bool _trig1 = PinInOut.Get_BitPin(OpCode[1] >> 8, OpCode[1] & 255);

            // Clear takes priority over Enable: while Clear is on, the count, the output and the
            // remainder stay 0.
            if (_trig1)
            {
                Elements.Timer_Current[FuncIndex] = 0;
                Elements.Timer_Output[FuncIndex] = 0;
                Elements.Timer_Caculator[FuncIndex] = 0;
            }
            else
            {
                if (_trig == true)
                {
                    // Once the output is on, counting stops, and the output holds for as long as
                    // Enable stays on.
                    if (Elements.Timer_Output[FuncIndex] == 0)
                    {
                        int Time_Step = Time_Step_Array[FuncIndex];
                        // Whole units are added from the carried remainder plus this scan's
                        // elapsed time. For example, with step 10, remainder 7 and elapsed 6, 13 /
                        // 10 adds 1 and 3 is carried.
                        Elements.Timer_Current[FuncIndex] += (ushort)((Elements.Timer_Caculator[FuncIndex] + Elements.Cumulative_Time_Base100ms) / Time_Step);
                        Elements.Timer_Caculator[FuncIndex] = (Elements.Timer_Caculator[FuncIndex] + Elements.Cumulative_Time_Base100ms) % Time_Step;

                        // The count is clamped to the preset when it reaches it. A preset of 0
                        // turns the output on at the first enabled scan.
                        if (Elements.Timer_Current[FuncIndex] >= Elements.Timer_Setting[FuncIndex])
                        {
                            Elements.Timer_Current[FuncIndex] = Elements.Timer_Setting[FuncIndex];
                            Elements.Timer_Output[FuncIndex] = 1;
                        }
                    }
                }
                else
                {
                    // Turning Enable off resets the timer, so elapsed time is not kept across
                    // interruptions.
                    Elements.Timer_Current[FuncIndex] = 0;
                    Elements.Timer_Output[FuncIndex] = 0;
                    Elements.Timer_Caculator[FuncIndex] = 0;
                }
            }

            // The post-increment gives each block run in this scan the next bit in area 162, in
            // call order.
            int logicIndex = PinInOut.Logic_Gate_Index++;
            PinInOut.Set_BitPin(162, logicIndex, Elements.Timer_Output[FuncIndex]);

            Output_Status = Elements.Timer_Output[FuncIndex] == 1;
        }

        public override int OpenSetupDialog()
        {
            OpcodeViewModel parameter = new OpcodeViewModel();

            parameter.OpcodeGroup1 = Common_Function.OpcodeBit;
            parameter.OpcodeGroup2 = Common_Function.OpcodeBit;
            parameter.OpcodeGroup3 = Common_Function.OpcodeUnUse;
            parameter.OpcodeSelect1 = false;
            parameter.OpcodeSelect2 = false;
            parameter.OpcodeSelect3 = false;

            parameter.OpcodeTitle1 = "Trigger";
            parameter.OpcodeTitle2 = "Clear";
            parameter.OpcodeTitle3 = "Un Use";

            parameter.Opcode1 = OpCode[0];
            parameter.Opcode2 = OpCode[1];
            parameter.Opcode3 = OpCode[2];

            // The preset goes into the dialog and is read back from it. No OpCode entry is copied
            // back here.
            parameter.FuncBlockSetingValue = Elements.Timer_Setting[FuncIndex];
            parameter = Common_Function.GetBlockOpcode(parameter, "Timer", FuncIndex);

            Common_Function.Timer_Setting[FuncIndex] = parameter.FuncBlockSetingValue;
            // The preset is cast to ushort to match the Elements store that Method compares the
            // count against.
            Elements.Timer_Setting[FuncIndex] = (ushort)parameter.FuncBlockSetingValue;

            return 0;
        }

        public override void SetupOutputCode(int checkindex = 65535)
        {
            if (checkindex == 65535)
            {
                // 65535 means take the first free timer slot. IndexOf returns -1 when all slots
                // are used, and that makes the next line throw.
                FuncIndex = Array.IndexOf(Common_Function.TmrUseArray, false);
            }
            else
            {
                FuncIndex = checkindex;
            }

            Common_Function.TmrUseArray[FuncIndex] = true;
            // Function and output codes are fixed bases plus the slot, so slot 3 gives 37123 and
            // 41987.
            FunCode = 37120 + FuncIndex;
            OutputCode = 41984 + FuncIndex;
        }
    }
}
