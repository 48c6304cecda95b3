/*
 * Models an input block with no input pins whose output follows Elements.Di at its FuncIndex. Its
 * dialog has three unused operand rows and serves only to move the block to another input number.
 * SetupOutputCode claims that number in Common_Function.DiUseArray.
 */
using A80Series_LogicFlowChar.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A80Series_LogicFlowChar.FunctionBlock.IO
{
    [Serializable]
    public class FB_DI : Model.In0_Out1_Block
    {
        public FB_DI()
        {
            Symbol = "I";
            P_out.ShowTooltip = "Output";
        }

        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (Font font = new Font("Times New Roman", 14f, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                SolidBrush brush = new SolidBrush(Color.Black);
                Point point = new Point(X + 8, Y + 10);
                args.Graphics.DrawString(Symbol, font, brush, point);
            }

            // Labelled by its input number rather than by BlockIndex as the other blocks are.
            Common_Function.DrawBlockUpperString(args, X + 1, Y - 15, "I" + FuncIndex.ToString("D3"));
        }

        public override void Method()
        {
            // Unlike the other blocks here, it writes nothing through PinInOut.Set_BitPin, so it
            // takes no slot in group 162.
            Output_Status = (Simulator.Elements.Di[FuncIndex] != 0);
        }

        public override int OpenSetupDialog()
        {
            int _change = 0;

            Model.OpcodeViewModel opv = new Model.OpcodeViewModel();
            opv.OpcodeGroup1 = Common_Function.OpcodeUnUse;
            opv.OpcodeGroup2 = Common_Function.OpcodeUnUse;
            opv.OpcodeGroup3 = Common_Function.OpcodeUnUse;
            opv.OpcodeSelect1 = false;
            opv.OpcodeSelect2 = false;
            opv.OpcodeSelect3 = false;
            opv.OpcodeTitle1 = "Un Use";
            opv.OpcodeTitle2 = "Un Use";
            opv.OpcodeTitle3 = "Un Use";
            opv.Opcode1 = OpCode[0];
            opv.Opcode2 = OpCode[1];
            opv.Opcode3 = OpCode[2];

            opv = Common_Function.GetBlockOpcode(opv, "I", FuncIndex);
            // The block moves only to a different, unused number: the old slot is released and its
            // value cleared before the new one is claimed. The new OutputCode is then returned,
            // for example 0xA007 when moving to input 7; otherwise 0 is returned and the number is
            // kept.
            if ((opv.FuncIndex != FuncIndex) && !Common_Function.DiUseArray[opv.FuncIndex])
            {
                Common_Function.DiUseArray[FuncIndex] = false;
                Simulator.Elements.Di[FuncIndex] = 0;

                SetupOutputCode(opv.FuncIndex);
                _change = OutputCode;
            }

            OpCode[0] = opv.Opcode1;
            OpCode[1] = opv.Opcode2;
            OpCode[2] = opv.Opcode3;

            return _change;
        }

        public override void SetupOutputCode(int checkindex)
        {
            if (checkindex == 65535)
                FuncIndex = Array.IndexOf<bool>(Common_Function.DiUseArray, false);
            else
                FuncIndex = checkindex;

            Common_Function.DiUseArray[FuncIndex] = true;
            // All inputs share FunCode 0xD000; only OutputCode carries the input number.
            FunCode = 0xD000;
            OutputCode = 0xA000 + FuncIndex;
        }
    }
}
