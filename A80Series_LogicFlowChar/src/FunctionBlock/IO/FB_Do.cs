/*
 * Models an output block whose state lives in Elements.Do at its FuncIndex: when a trigger operand
 * is set it copies that bit, otherwise it keeps the stored state. Each evaluation writes the state
 * back as 0 or 1 and publishes it in the next slot of PinInOut group 162. The dialog sets the
 * trigger operand and can move the block to another free output number, releasing the old one in
 * Common_Function.DoUseArray.
 */
using A80Series_LogicFlowChar.Common;
using A80Series_LogicFlowChar.Simulator;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A80Series_LogicFlowChar.FunctionBlock.IO
{
    [Serializable]
    public class FB_DO : Model.In1_Out1_Block
    {
        public FB_DO()
        {
            Symbol = "Q";
            P_in[0].ShowTooltip = "Input";
            P_out.ShowTooltip = "Output";
        }

        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (Font font = new Font("Times New Roman", 14f, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                SolidBrush brush = new SolidBrush(Color.Black);
                Point point = new Point(X + 5, Y + 10);
                args.Graphics.DrawString(Symbol, font, brush, point);
            }

            Common_Function.DrawBlockUpperString(args, X - 2, Y - 15, "B" + BlockIndex.ToString("D3"));

            using (Font font = new Font("Times New Roman", 10f, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                SolidBrush brush = new SolidBrush(Color.DarkCyan);
                Point point = new Point(X, Y + Height + 2);
                args.Graphics.DrawString("Q" + FuncIndex.ToString("D2"), font, brush, point);
            }
        }

        public override void Method()
        {
            bool value;
            // An operand of 0 means no trigger source, so the stored value is kept, and any
            // nonzero entry counts as on.
            if (OpCode[0] == 0)
                value = (Elements.Do[FuncIndex] != 0);
            else
                value = PinInOut.Get_BitPin(OpCode[0] >> 8, OpCode[0] & 0xff);

            // Writing back 0 or 1 turns a kept nonzero value into 1.
            Elements.Do[FuncIndex] = value ? 1 : 0;
            PinInOut.Set_BitPin(162, PinInOut.Logic_Gate_Index++, Elements.Do[FuncIndex]);
            Output_Status = value;
        }

        public override int OpenSetupDialog()
        {
            int _change = 0;

            Model.OpcodeViewModel opv = new Model.OpcodeViewModel();
            opv.OpcodeGroup1 = Common_Function.OpcodeBit;
            opv.OpcodeGroup2 = Common_Function.OpcodeUnUse;
            opv.OpcodeGroup3 = Common_Function.OpcodeUnUse;
            opv.OpcodeSelect1 = false;
            opv.OpcodeSelect2 = false;
            opv.OpcodeSelect3 = false;
            opv.OpcodeTitle1 = "Trigger";
            opv.OpcodeTitle2 = "Un Use";
            opv.OpcodeTitle3 = "Un Use";
            opv.Opcode1 = OpCode[0];
            opv.Opcode2 = OpCode[1];
            opv.Opcode3 = OpCode[2];

            opv = Common_Function.GetBlockOpcode(opv, "Q", FuncIndex);
            // The block moves only to a different, unused number: the old slot is freed and its
            // state cleared, and the new OutputCode is returned, for example 0xA103 for output 3;
            // otherwise 0 is returned.
            if ((opv.FuncIndex != FuncIndex) && !Common_Function.DoUseArray[opv.FuncIndex])
            {
                Common_Function.DoUseArray[FuncIndex] = false;
                Elements.Do[FuncIndex] = 0;

                SetupOutputCode(opv.FuncIndex);
                _change = OutputCode;
            }

            // The operands are copied back whether or not the number changed.
            OpCode[0] = opv.Opcode1;
            OpCode[1] = opv.Opcode2;
            OpCode[2] = opv.Opcode3;

            return _change;
        }

        public override void SetupOutputCode(int checkindex)
        {
            if (checkindex == 65535)
                FuncIndex = Array.IndexOf<bool>(Common_Function.DoUseArray, false);
            else
                FuncIndex = checkindex;

            Common_Function.DoUseArray[FuncIndex] = true;
            // Output 3 gives FunCode 0x9203 and OutputCode 0xA103.
            FunCode = 0x9200 + FuncIndex;
            OutputCode = 0xA100 + FuncIndex;
        }
    }
}
