/*
 * Models an up/down counter with Trigger, Clear and Up/Down bit inputs and one bit output. Each
 * instance keeps its count, preset, previous trigger and output in the Elements arrays at
 * FuncIndex. Method counts one step per rising edge of the trigger, holds the count within
 * 0..65535, and sets or clears the output as the count crosses the preset. The preset is edited
 * through OpenSetupDialog and kept in both Common_Function.Counter_Setting and
 * Elements.Counter_Setting; DrawString shows it and, in the simulator, the live count.
 */
using A80Series_LogicFlowChar.Common;
using A80Series_LogicFlowChar.Simulator;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A80Series_LogicFlowChar.FunctionBlock.ElseFunction
{
    [Serializable]
    public class FB_COUNTER : Model.In3_Out1_Block
    {
        public FB_COUNTER()
        {
            Symbol = "C";
            P_in[0].ShowTooltip = "Trigger";
            P_in[1].ShowTooltip = "Clear";
            P_in[2].ShowTooltip = "Up/Down";
            P_out.ShowTooltip = "Output";
        }

        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (Font font = new Font("Times New Roman", 13f, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                SolidBrush brush = new SolidBrush(Color.Black);
                Point point = new Point(X + 6, Y + 20);
                args.Graphics.DrawString(Symbol, font, brush, point);
            }
            using (Font font = new Font("Times New Roman", 10f, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                SolidBrush brush = new SolidBrush(Color.Black);
                Point point = new Point(X + 2, Y + 2);
                args.Graphics.DrawString("↑", font, brush, point);
            }

            Common_Function.DrawBlockUpperString(args, X - 2, Y - 15, "B" + BlockIndex.ToString("D3"));

            using (Font font = new Font("Times New Roman", 10f, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                SolidBrush brush = new SolidBrush(Color.DarkCyan);
                Point point = new Point(X - 10, Y + Height + 2 + 15);
                args.Graphics.DrawString("C" + FuncIndex.ToString("D2") + " On=" + Elements.Counter_Setting[FuncIndex].ToString(), font, brush, point);
            }

            if (_onSimulator)
            {
                // The rectangle is painted first so the previous count is covered before the new
                // one is drawn; Far alignment right-aligns the number at the rectangle's right
                // edge, X + Width + 10.
                args.Graphics.FillRectangle(new SolidBrush(Color.Cornsilk), new Rectangle(X, Y + Height + 2, Width + 10, 15));
                using (Font font = new Font("Times New Roman", 12f, FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    StringFormat format = new StringFormat() { Alignment = StringAlignment.Far };
                    SolidBrush brush = new SolidBrush(Color.Black);
                    Point point = new Point(X + Width + 10, Y + Height + 2);
                    args.Graphics.DrawString(Elements.Counter_Current[FuncIndex].ToString(), font, brush, point, format);
                }
            }
        }

        public override void Method()
        {
            bool trigger = PinInOut.Get_BitPin(OpCode[0] >> 8, OpCode[0] & 0xff);
            bool clear = PinInOut.Get_BitPin(OpCode[1] >> 8, OpCode[1] & 0xff);
            bool up_down = PinInOut.Get_BitPin(OpCode[2] >> 8, OpCode[2] & 0xff);

            ushort up_max = 65535;
            ushort down_max = 0;

            // Clear takes priority over the trigger: while it is on, the count and output are held
            // at 0 and no edges are counted, though the previous trigger state is still recorded
            // below.
            if (clear)
            {
                Elements.Counter_Current[FuncIndex] = 0;
                Elements.Counter_Output[FuncIndex] = 0;
            }
            else
            {
                // Counter_Enable holds the trigger from the previous evaluation, so a step happens
                // only on an off-to-on change, and a trigger held on counts once.
                if (trigger && Elements.Counter_Enable[FuncIndex] == 0)
                {
                    // Up/Down off counts up; on counts down.
                    if (!up_down)      //up
                    {
                        // At 65535 the count stops instead of wrapping, and the output is not
                        // re-evaluated.
                        if (Elements.Counter_Current[FuncIndex] < up_max)
                        {
                            Elements.Counter_Current[FuncIndex]++;
                            // The output switches on when counting up reaches the preset: with a
                            // preset of 3, the third rising edge makes the count 3 and sets the
                            // output to 1, and a preset of 0 sets it on the first up step.
                            if (Elements.Counter_Current[FuncIndex] >= Elements.Counter_Setting[FuncIndex])
                            {
                                Elements.Counter_Output[FuncIndex] = 1;
                            }
                        }
                    }
                    else               // down
                    {
                        if (Elements.Counter_Current[FuncIndex] > down_max)
                        {
                            Elements.Counter_Current[FuncIndex]--;
                            // Counting down clears the output once the count falls below the
                            // preset, so with preset 3 a step from 3 to 2 clears it; between these
                            // points the output keeps its last value.
                            if (Elements.Counter_Current[FuncIndex] < Elements.Counter_Setting[FuncIndex])
                            {
                                Elements.Counter_Output[FuncIndex] = 0;
                            }
                        }
                    }
                }
            }

            // Recorded even while Clear is on, so releasing Clear with the trigger still held does
            // not count an edge.
            Elements.Counter_Enable[FuncIndex] = trigger ? 1 : 0;

            // The stored output is published, not just a change made in this call, using the next
            // slot in group 162.
            PinInOut.Set_BitPin(162, PinInOut.Logic_Gate_Index++, Elements.Counter_Output[FuncIndex]);

            Output_Status = Elements.Counter_Output[FuncIndex] == 1;
        }

        public override int OpenSetupDialog()
        {
            Model.OpcodeViewModel opv = new Model.OpcodeViewModel();
            opv.OpcodeGroup1 = Common_Function.OpcodeBit;
            opv.OpcodeGroup2 = Common_Function.OpcodeBit;
            opv.OpcodeGroup3 = Common_Function.OpcodeBit;
            opv.OpcodeSelect1 = false;
            opv.OpcodeSelect2 = false;
            opv.OpcodeSelect3 = false;
            opv.OpcodeTitle1 = "Trigger";
            opv.OpcodeTitle2 = "Clear";
            opv.OpcodeTitle3 = "Up/Down";
            opv.Opcode1 = OpCode[0];
            opv.Opcode2 = OpCode[1];
            opv.Opcode3 = OpCode[2];
            // The dialog starts from the preset currently stored for this instance.
            opv.FuncBlockSetingValue = Elements.Counter_Setting[FuncIndex];

            opv = Common_Function.GetBlockOpcode(opv, "Counter", FuncIndex);
            // The preset is written to both stores, and the Elements copy is cast to ushort.
            Common_Function.Counter_Setting[FuncIndex] = opv.FuncBlockSetingValue;
            Elements.Counter_Setting[FuncIndex] = (ushort)opv.FuncBlockSetingValue;

            return 0;
        }

        public override void SetupOutputCode(int checkindex)
        {
            if (checkindex == 65535)
                FuncIndex = Array.IndexOf<bool>(Common_Function.CntUseArray, false);
            else
                FuncIndex = checkindex;

            // Marking the slot used makes a later 65535 request pick a different counter;
            // FuncIndex 5 gives FunCode 0x9005 and OutputCode 0xA305.
            Common_Function.CntUseArray[FuncIndex] = true;
            FunCode = 0x9000 + FuncIndex;
            OutputCode = 0xA300 + FuncIndex;
        }
    }
}
