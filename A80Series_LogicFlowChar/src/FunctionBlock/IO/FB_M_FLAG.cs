/*
 * Models a flag block whose bit lives in Elements.M_Flag at its FuncIndex. With a trigger operand
 * set it copies that bit, and with operand 0 it keeps the stored bit, so the flag holds its value
 * between evaluations. Each evaluation stores the bit as 0 or 1 and publishes it in the next slot
 * of group 162. The dialog picks the trigger and can move the flag to another free number,
 * releasing the old one in Common_Function.MflagUseArray.
 */
using A80Series_LogicFlowChar.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A80Series_LogicFlowChar.FunctionBlock.IO
{
    [Serializable]
    public class FB_M_FLAG : Model.In1_Out1_Block
    {
        public FB_M_FLAG()
        {
            Symbol = "M";
            P_in[0].ShowTooltip = "Input";
            P_out.ShowTooltip = "Output";
        }

        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (Font font = new Font("Times New Roman", 14f, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                SolidBrush brush = new SolidBrush(Color.Black);
                Point point = new Point(X + 4, Y + 10);
                args.Graphics.DrawString(Symbol, font, brush, point);
            }

            Common_Function.DrawBlockUpperString(args, X - 2, Y - 15, "B" + BlockIndex.ToString("D3"));

            using (Font font = new Font("Times New Roman", 10f, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                SolidBrush brush = new SolidBrush(Color.DarkCyan);
                Point point = new Point(X, Y + Height + 2);
                // Flag numbers use three digits, for example M012, where Q and AM use two.
                args.Graphics.DrawString("M" + FuncIndex.ToString("D3"), font, brush, point);
            }
        }

        public override void Method()
        {
            bool value;
            // An operand of 0 means no trigger source, so the stored flag is kept, and any nonzero
            // entry counts as on.
            if (OpCode[0] == 0)
                value = (Simulator.Elements.M_Flag[FuncIndex] != 0);
            else
                value = Simulator.PinInOut.Get_BitPin(OpCode[0] >> 8, OpCode[0] & 0xff);

            // Writing back 0 or 1 turns a kept nonzero value into 1 before it is published.
            Simulator.Elements.M_Flag[FuncIndex] = value ? 1 : 0;
            Simulator.PinInOut.Set_BitPin(162, Simulator.PinInOut.Logic_Gate_Index++, Simulator.Elements.M_Flag[FuncIndex]);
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

            opv = Common_Function.GetBlockOpcode(opv, "M", FuncIndex);
            // The flag moves only to a different, unused number: the old slot is freed and its bit
            // cleared, and the new OutputCode is returned; otherwise 0 is returned and the number
            // is kept.
            if ((opv.FuncIndex != FuncIndex) && !Common_Function.MflagUseArray[opv.FuncIndex])
            {
                Common_Function.MflagUseArray[FuncIndex] = false;
                Simulator.Elements.M_Flag[FuncIndex] = 0;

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
                FuncIndex = Array.IndexOf<bool>(Common_Function.MflagUseArray, false);
            else
                FuncIndex = checkindex;

            Common_Function.MflagUseArray[FuncIndex] = true;
            // FuncIndex 12 gives FunCode 0x930C and OutputCode 0xA50C.
            FunCode = 0x9300 + FuncIndex;
            OutputCode = 0xA500 + FuncIndex;
        }
    }
}
