/*
 * Simulates a flag block tied to one entry of Elements.SM_Flag, chosen by FuncIndex.
 * SetupOutputCode claims that entry in SMFlagUseArray and derives FunCode and OutputCode from it.
 * OpenSetupDialog edits the trigger opcode and can move the block to another free entry. For
 * indices above 63, Method updates the flag from the trigger and writes a gate bit; for lower
 * indices it only reports the stored flag.
 */
using A80Series_LogicFlowChar.Common;
using A80Series_LogicFlowChar.Model;
using A80Series_LogicFlowChar.Simulator;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A80Series_LogicFlowChar.FunctionBlock.IO
{
    [Serializable]
    public class FB_SM_FLAG : In1_Out1_Block
    {
        public FB_SM_FLAG()
        {
            Symbol = "SM";
            P_in[0].ShowTooltip = "Trigger";
            P_out.ShowTooltip = "Output";
        }
        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (Font drawFont = new Font("Times New Roman", 12, FontStyle.Bold, GraphicsUnit.Pixel))
            using (SolidBrush drawBrush = new SolidBrush(Color.Black))
            {
                var drawPoint = new Point(X + 2, Y + 10);
                args.Graphics.DrawString(Symbol, drawFont, drawBrush, drawPoint);
            }
            Common_Function.DrawBlockUpperString(args, X - 2, Y - 15, "B" + BlockIndex.ToString("D3"));
            // A second label in a smaller DarkCyan font is drawn under the block. It shows the
            // flag index padded to two digits, e.g. 7 gives "SM07".
            using (Font drawFont = new Font("Times New Roman", 10, FontStyle.Regular, GraphicsUnit.Pixel))
            using (SolidBrush drawBrush = new SolidBrush(Color.DarkCyan))
            {
                var drawPoint = new Point(X, Y + this.Height + 2);
                args.Graphics.DrawString("SM" + FuncIndex.ToString("D2"), drawFont, drawBrush, drawPoint);
            }
        }
        public override void Method()
        {
            if (FuncIndex > 63)
            {
                bool _result;
                // When OpCode[0] is 0, the stored flag value is kept rather than read from a pin.
                if (OpCode[0] == 0)
                    _result = Elements.SM_Flag[FuncIndex] != 0;
                else
                    _result = PinInOut.Get_BitPin(OpCode[0] >> 8, OpCode[0] & 0xFF);
                Elements.SM_Flag[FuncIndex] = _result ? 1 : 0;
                // The flag value is written back first, and that same 0 or 1 becomes this block's
                // gate bit.
                PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, Elements.SM_Flag[FuncIndex]);
                Output_Status = Elements.SM_Flag[FuncIndex] != 0;
            }
            else
            {
                // For indices 0 to 63, no gate bit is written and Logic_Gate_Index is not
                // advanced, so such a block does not take up a gate slot.
                Output_Status = Elements.SM_Flag[FuncIndex] != 0;
            }
        }
        public override int OpenSetupDialog()
        {
            int result = 0;
            var opmodelvm = new OpcodeViewModel();
            opmodelvm.OpcodeGroup1 = Common_Function.OpcodeBit;
            opmodelvm.OpcodeGroup2 = Common_Function.OpcodeUnUse;
            opmodelvm.OpcodeGroup3 = Common_Function.OpcodeUnUse;

            opmodelvm.OpcodeSelect1 = false;
            opmodelvm.OpcodeSelect2 = false;
            opmodelvm.OpcodeSelect3 = false;

            opmodelvm.OpcodeTitle1 = "Trigger";
            opmodelvm.OpcodeTitle2 = "Un Use";
            opmodelvm.OpcodeTitle3 = "Un Use";

            opmodelvm.Opcode1 = OpCode[0];
            opmodelvm.Opcode2 = OpCode[1];
            opmodelvm.Opcode3 = OpCode[2];

            // GetBlockOpcode receives the current FuncIndex and may return a different one in the
            // view model.
            opmodelvm = Common_Function.GetBlockOpcode(opmodelvm, "SM", FuncIndex);
            // The block moves only when the returned index differs and is still free. The old
            // entry is released and its flag zeroed before the new one is claimed.
            if (opmodelvm.FuncIndex != FuncIndex && !Common_Function.SMFlagUseArray[opmodelvm.FuncIndex])
            {
                Common_Function.SMFlagUseArray[FuncIndex] = false;
                Elements.SM_Flag[FuncIndex] = 0;
                SetupOutputCode(opmodelvm.FuncIndex);
                result = OutputCode;
            }
            // The edited opcodes are copied back whether or not the index changed.
            OpCode[0] = opmodelvm.Opcode1;
            OpCode[1] = opmodelvm.Opcode2;
            OpCode[2] = opmodelvm.Opcode3;
            // This returns the new OutputCode after a move, or 0 when the index stayed the same.
            return result;
        }
        public override void SetupOutputCode(int checkindex)
        {
            // 65535 means "take the first free entry". Any other value is used as given, without
            // checking whether it is free.
            if (checkindex == 65535)
            {
                FuncIndex = Array.IndexOf(Common_Function.SMFlagUseArray, false);
            }
            else
            {
                FuncIndex = checkindex;
            }
            Common_Function.SMFlagUseArray[FuncIndex] = true;
            // Both codes follow the index: FuncIndex 64 gives FunCode 0x9F40 and OutputCode
            // 0xAC40.
            FunCode = 0x9F00 + FuncIndex;
            OutputCode = 0xAC00 + FuncIndex;
        }
    }
}
