/*
 * Simulates a three-input OR block. Method writes 1 to the next logic-gate bit slot as soon as any
 * input bit named by OpCode reads high, and writes 0 otherwise. Output_Status mirrors that bit.
 * DrawString paints "≧1" in a 12-pixel font without a bar, and SetupOutputCode claims the first
 * free LogicBlockUseArray entry.
 */
using A80Series_LogicFlowChar.Common;
using A80Series_LogicFlowChar.Model;
using A80Series_LogicFlowChar.Simulator;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace A80Series_LogicFlowChar.FunctionBlock.BasicLogic
{
    [Serializable]
    public class FB_OR : In3_Out1_Block
    {
        public FB_OR()
        {
            Symbol = "≧1";
            FunCode = 0x8083;

            P_in[0].ShowTooltip = "Input 1";
            P_in[1].ShowTooltip = "Input 2";
            P_in[2].ShowTooltip = "Input 3";
            P_out.ShowTooltip = "Output";
        }
        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (Font drawFont = new Font("Times New Roman", 12, FontStyle.Bold, GraphicsUnit.Pixel))
            using (SolidBrush drawBrush = new SolidBrush(Color.Black))
            {
                var drawPoint = new Point(X + 1, Y + 14);
                args.Graphics.DrawString(Symbol, drawFont, drawBrush, drawPoint);
            }
            Common_Function.DrawBlockUpperString(args, X - 2, Y - 15, "B" + BlockIndex.ToString("D3"));
        }
        /// <summary>
        /// The output starts at 0 and becomes 1 at the first input that reads high. Every OpCode
        /// entry is looked up, including zero.
        /// </summary>
        public override void Method()
        {
            int input_value = 0;
            int output_value = 0;
            for (int n = 0; n < OpCode.Count(); n++)
            {
                var _word = OpCode[n] >> 8;
                var _bit = OpCode[n] & 0xFF;
                input_value = PinInOut.Get_BitPin(_word, _bit) ? 1 : 0;

                if (input_value == 1)
                {
                    output_value = 1;
                    break;
                }
            }
            // Post-increment: this block writes the current gate index, and the next block to run
            // gets the following one.
            PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, output_value);
            Output_Status = output_value == 1;
        }
        public override int OpenSetupDialog()
        {
            return 0;
        }
        public override void SetupOutputCode(int checkindex)
        {
            // The output code is 0xA200 plus BlockIndex, e.g. BlockIndex 3 gives 0xA203.
            OutputCode = 0xA200 + BlockIndex;
            FuncIndex = Array.IndexOf(Common_Function.LogicBlockUseArray, false);
            Common_Function.LogicBlockUseArray[FuncIndex] = true;
        }
    }
}
