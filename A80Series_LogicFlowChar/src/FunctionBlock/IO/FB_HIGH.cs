/*
 * Models a source block with no inputs and no instance number whose output is always on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A80Series_LogicFlowChar.FunctionBlock.IO
{
    [Serializable]
    public class FB_HIGH : Model.In0_Out1_Block
    {
        public FB_HIGH()
        {
            Symbol = "hi";
            P_out.ShowTooltip = "Output Hi";
        }

        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (Font font = new Font("Times New Roman", 14f, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                SolidBrush brush = new SolidBrush(Color.Black);
                Point point = new Point(X + 5, Y + 10);
                args.Graphics.DrawString(Symbol, font, brush, point);
            }

            Common.Common_Function.DrawBlockUpperString(args, X + 5, Y - 15, "Hi");
        }

        public override void Method()
        {
            // Set on every evaluation, and nothing is published through PinInOut.
            Output_Status = true;
        }

        public override int OpenSetupDialog()
        {
            return 0;
        }

        public override void SetupOutputCode(int checkindex)
        {
            // checkindex is ignored and no use array is touched, so every instance gets these same
            // fixed codes.
            FunCode = 0xD100;
            OutputCode = 0xA800;
        }
    }
}
