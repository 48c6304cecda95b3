/*
 * Models a block with one word input and one output that, on each evaluation, copies the word
 * selected by OpCode[0] into Elements.AM_Value at its FuncIndex. It has no settings dialog and
 * always reports its output as on; SetupOutputCode claims its slot from
 * Common_Function.AmUseArray.
 */
using A80Series_LogicFlowChar.Common;
using A80Series_LogicFlowChar.Simulator;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A80Series_LogicFlowChar.FunctionBlock.IO
{
    [Serializable]
    public class FB_AM_VALUE : Model.In1_Out1_Block
    {
        public FB_AM_VALUE()
        {
            Symbol = "AM";
            P_in[0].ShowTooltip = "Input";
            P_out.ShowTooltip = "Output";
        }

        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (Font font = new Font("Times New Roman", 12f, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                SolidBrush brush = new SolidBrush(Color.Black);
                Point point = new Point(X + 1, Y + 10);
                args.Graphics.DrawString(Symbol, font, brush, point);
            }

            Common_Function.DrawBlockUpperString(args, X - 2, Y - 15, "B" + BlockIndex.ToString("D3"));

            using (Font font = new Font("Times New Roman", 10f, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                SolidBrush brush = new SolidBrush(Color.DarkCyan);
                Point point = new Point(X, Y + Height + 2);
                args.Graphics.DrawString("AM" + FuncIndex.ToString("D2"), font, brush, point);
            }
        }

        public override void Method()
        {
            // The high byte of OpCode[0] selects the source group and the low byte the index
            // within it.
            ushort value = (ushort)PinInOut.Get_WordPin(OpCode[0] >> 8, OpCode[0] & 0xff);

            Elements.AM_Value[FuncIndex] = value;

            // The published bit is always 1, and the post-increment still advances the shared slot
            // counter for the blocks evaluated after this one.
            PinInOut.Set_BitPin(162, PinInOut.Logic_Gate_Index++, 1);

            Output_Status = true;
        }

        public override int OpenSetupDialog()
        {
            return 0;
        }

        public override void SetupOutputCode(int checkindex)
        {
            if (checkindex == 65535)
                FuncIndex = Array.IndexOf<bool>(Common_Function.AmUseArray, false);
            else
                FuncIndex = checkindex;

            Common_Function.AmUseArray[FuncIndex] = true;
            // FuncIndex 2 gives FunCode 0x9402 and OutputCode 0xB002.
            FunCode = 0x9400 + FuncIndex;
            OutputCode = 0xB000 + FuncIndex;
        }
    }
}
