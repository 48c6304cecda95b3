/*
 * Simulates a three-input NAND block. Method reads each input bit named by OpCode and skips the
 * entries equal to 65535, 0 or 0x8000. It writes the inverted AND into the next logic-gate bit
 * slot and into Output_Status. DrawString paints the "&" symbol with a bar above it, and
 * SetupOutputCode claims a free LogicBlockUseArray entry.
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
    public class FB_NAND : In3_OutNot1_Block
    {
        public FB_NAND()
        {
            Symbol = "&";
            FunCode = 0x8082;

            P_in[0].ShowTooltip = "Input 1";
            P_in[1].ShowTooltip = "Input 2";
            P_in[2].ShowTooltip = "Input 3";
            P_out.ShowTooltip = "Output";
        }
        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (Font drawFont = new Font("Times New Roman", 14, FontStyle.Bold, GraphicsUnit.Pixel))
            using (SolidBrush drawBrush = new SolidBrush(Color.Black))
            {
                var drawPoint = new Point(X + 6, Y + 10);
                args.Graphics.DrawString(Symbol, drawFont, drawBrush, drawPoint);
            }
            Common_Function.DrawBlockUpperString(args, X - 2, Y - 15, "B" + BlockIndex.ToString("D3"));
            // This 2-pixel line sits at the top edge of the symbol. Among the blocks in this
            // group, only the inverting ones (NAND, NOR, NOT, NXOR) draw it.
            args.Graphics.DrawLine(new Pen(Color.Black, 2), new Point(X + 6, Y + 10), new Point(X + 19, Y + 10));
        }
        /// <summary>
        /// The output starts at 0 and becomes 1 at the first non-skipped input that reads low. If
        /// all inputs are high, or all entries are skipped, it stays 0.
        /// </summary>
        public override void Method()
        {
            int input_value = 0;
            int output_value = 0;

            for (int n = 0; n < OpCode.Count(); n++)
            {
                int _word = OpCode[n] >> 8;
                int _bit = OpCode[n] & 0xFF;
                input_value = PinInOut.Get_BitPin(_word, _bit) ? 1 : 0;

                if (OpCode[n] == 65535) continue;
                if (OpCode[n] == 0) continue;
                if (OpCode[n] == 0x8000) continue;

                if (input_value == 0)
                {
                    output_value = 1;
                    break;
                }
            }
            // Logic_Gate_Index is shared and advanced by every gate, so this block's bit depends
            // on when Method runs.
            PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, output_value);
            Output_Status = output_value == 1;
        }
        public override int OpenSetupDialog()
        {
            return 0;
        }
        public override void SetupOutputCode(int checkindex)
        {
            // The output code is 0xA200 plus BlockIndex, so BlockIndex 12 gives 0xA20C.
            OutputCode = 0xA200 + BlockIndex;
            FuncIndex = Array.IndexOf(Common_Function.LogicBlockUseArray, false);
            Common_Function.LogicBlockUseArray[FuncIndex] = true;
        }
    }
}
