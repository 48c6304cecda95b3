/*
 * Simulates a one-input NOT block. Method reads the single bit named by OpCode[0], inverts it, and
 * writes the result to the next logic-gate bit slot and to Output_Status. DrawString paints the
 * "1" symbol with a bar above it. SetupOutputCode claims the first free LogicBlockUseArray entry.
 */
using A80Series_LogicFlowChar.Common;
using A80Series_LogicFlowChar.Model;
using A80Series_LogicFlowChar.Simulator;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A80Series_LogicFlowChar.FunctionBlock.BasicLogic
{
    [Serializable]
    public class FB_NOT : In1_OutNot1_Block
    {
        public FB_NOT()
        {
            Symbol = "1";
            FunCode = 0x8080;

            P_in[0].ShowTooltip = "Input";
            P_out.ShowTooltip = "Output";
        }
        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (Font drawFont = new Font("Times New Roman", 14, FontStyle.Bold, GraphicsUnit.Pixel))
            using (SolidBrush drawBrush = new SolidBrush(Color.Black))
            {
                var drawPoint = new Point(X + 8, Y + 10);
                args.Graphics.DrawString(Symbol, drawFont, drawBrush, drawPoint);
            }
            Common_Function.DrawBlockUpperString(args, X - 2, Y - 15, "B" + BlockIndex.ToString("D3"));
            args.Graphics.DrawLine(new Pen(Color.Black, 2), new Point(X + 6, Y + 10), new Point(X + 19, Y + 10));
        }
        /// <summary>
        /// Only OpCode[0] is read, and no sentinel values are skipped.
        /// </summary>
        public override void Method()
        {
            int input_value = 0;
            int output_value = 0;

            var _word = OpCode[0] >> 8;
            var _bit = OpCode[0] & 0xFF;
            // The ternary already inverts the pin, so input_value holds the negated bit: a high
            // pin gives 0 and a low pin gives 1.
            input_value = PinInOut.Get_BitPin(_word, _bit) ? 0 : 1;
            output_value = input_value;

            // This writes to the current shared gate index and then advances it.
            PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, output_value);
            Output_Status = output_value == 1;
        }
        public override int OpenSetupDialog()
        {
            return 0;
        }
        public override void SetupOutputCode(int checkindex)
        {
            OutputCode = 0xA200 + BlockIndex;
            // IndexOf returns -1 when every entry is already in use.
            FuncIndex = Array.IndexOf(Common_Function.LogicBlockUseArray, false);
            Common_Function.LogicBlockUseArray[FuncIndex] = true;
        }
    }
}
