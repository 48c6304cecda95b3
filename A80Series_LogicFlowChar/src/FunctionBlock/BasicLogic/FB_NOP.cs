/*
 * Simulates an empty block with no pins and FunCode 0x8000. Its Method always writes 0 into the
 * next logic-gate bit slot and clears Output_Status. It draws only a blank symbol and its "Bnnn"
 * label, and it claims a LogicBlockUseArray entry like the gates do.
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
    public class FB_NOP : In0_Out0_Block
    {
        public FB_NOP()
        {
            Symbol = " ";
            FunCode = 0x8000;
        }
        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (Font drawFont = new Font("Times New Roman", 14, FontStyle.Bold, GraphicsUnit.Pixel))
            using (SolidBrush drawBrush = new SolidBrush(Color.Black))
            {
                var drawPoint = new Point(X + 6, Y + 10);
                args.Graphics.DrawString(Symbol, drawFont, drawBrush, drawPoint);
            }
            // The label zero-pads BlockIndex to three digits, so 7 becomes "B007".
            Common_Function.DrawBlockUpperString(args, X - 2, Y - 15, "B" + BlockIndex.ToString("D3"));
        }
        public override void Method()
        {
            int MethodResult = 0;
            // Even though the result is fixed at 0, this still advances Logic_Gate_Index, so the
            // block takes up one gate bit in the sequence.
            PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, MethodResult);
            Output_Status = MethodResult == 1;
        }
        public override int OpenSetupDialog()
        {
            return 0;
        }
        public override void SetupOutputCode(int checkindex)
        {
            OutputCode = 0xA200 + BlockIndex;
            FuncIndex = Array.IndexOf(Common_Function.LogicBlockUseArray, false);
            Common_Function.LogicBlockUseArray[FuncIndex] = true;
        }
    }
}
