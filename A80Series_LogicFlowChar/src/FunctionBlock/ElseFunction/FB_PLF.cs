/*
 * Simulates a falling-edge pulse block: its output bit is 1 for one scan after the input goes from
 * 1 to 0, and 0 the rest of the time. Method compares the input with the previous level kept in
 * Elements.PLF_TriggerTemp under FuncIndex, then writes the result to bit area 162 and to
 * Output_Status. SetupOutputCode must assign the slot before Method runs. The block has no
 * settings, so OpenSetupDialog does nothing.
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
    public class FB_PLF : In1_Out1_Block
    {
        public FB_PLF()
            : base()
        {
            Symbol = "PLF";

            P_in[0].ShowTooltip = "Input";
            P_out.ShowTooltip = "Output";
        }

        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (System.Drawing.Font fnt = new Font("Times New Roman", 9, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                SolidBrush brush = new SolidBrush(Color.Black);
                System.Drawing.Point position = new System.Drawing.Point(X + 3, Y + 12);
                args.Graphics.DrawString(Symbol, fnt, brush, position);
            }

            Common_Function.DrawBlockUpperString(args, this.X - 2, this.Y - 15, "B" + BlockIndex.ToString("D3"));

            using (System.Drawing.Font fnt = new Font("Times New Roman", 10, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                SolidBrush brush = new SolidBrush(Color.DarkCyan);
                System.Drawing.Point position = new System.Drawing.Point(X, Y + Height + 2);
                args.Graphics.DrawString("Plf " + FuncIndex.ToString("D1"), fnt, brush, position);
            }
        }

        public override void Method()
        {
            bool check = PinInOut.Get_BitPin((OpCode[0] >> 8), (OpCode[0] & 255));
            // An input that is low now but was high on the previous scan is a falling edge. An
            // input that stays low or stays high gives 0.
            if (check == false && Elements.PLF_TriggerTemp[FuncIndex] == 1)
            {
                Elements.PLF_Output[FuncIndex] = 1;
            }
            else
            {
                Elements.PLF_Output[FuncIndex] = 0;
            }

            // The level is saved after the output is decided, so the next scan compares against
            // this one.
            Elements.PLF_TriggerTemp[FuncIndex] = check == true ? (byte)1 : (byte)0;

            // The post-increment gives each block run in this scan the next bit in area 162, in
            // call order.
            int logicIndex = PinInOut.Logic_Gate_Index++;
            PinInOut.Set_BitPin(162, logicIndex, Elements.PLF_Output[FuncIndex]);

            Output_Status = Elements.PLF_Output[FuncIndex] == 1;
        }

        public override int OpenSetupDialog()
        {
            return 0;
        }

        public override void SetupOutputCode(int checkindex = 65535)
        {
            if (checkindex == 65535)
            {
                // 65535 means take the first free PLF slot. IndexOf returns -1 when all slots are
                // used, and that makes the next line throw.
                FuncIndex = Array.IndexOf(Common_Function.PlfUseArray, false);
            }
            else
            {
                FuncIndex = checkindex;
            }

            Common_Function.PlfUseArray[FuncIndex] = true;
            // Function and output codes are fixed bases plus the slot, so slot 1 gives 38913 and
            // 42753.
            FunCode = 38912 + FuncIndex;
            OutputCode = 42752 + FuncIndex;
        }
    }
}
