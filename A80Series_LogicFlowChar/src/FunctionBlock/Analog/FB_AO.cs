/*
 * Defines an analog-output block whose single input is not wired but taken from an opcode chosen
 * in OpenSetupDialog. SetupOutputCode claims a slot in the shared AO usage table, which fixes
 * FuncIndex, FunCode and OutputCode. Method then copies the word that opcode points to into
 * Elements.Ao at that slot. DrawString renders the labels and, in the simulator, the live source
 * value.
 */
using A80Series_LogicFlowChar.Common;
using A80Series_LogicFlowChar.Model;
using A80Series_LogicFlowChar.Simulator;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A80Series_LogicFlowChar.FunctionBlock.Analog
{
    [Serializable]
    public class FB_AO : In1_Out0_Block
    {
        public FB_AO()
        {
            Symbol = "AO";
            // The value comes from OpCode[0] instead of a link, so wiring is disabled and the
            // tooltip names the source.
            P_in[0].CanLink = false;
            P_in[0].ShowTooltip = "Data Source";
        }

        public override void DrawString(PaintEventArgs args, Boolean _onSimulator)
        {
            using (Font title_Font = new Font("Times New Roman", 12, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                SolidBrush textBrush = new SolidBrush(Color.Black);
                Point textPoint = new Point(X + 2, Y + 10);
                args.Graphics.DrawString(Symbol, title_Font, textBrush, textPoint);
            }
            Common_Function.DrawBlockUpperString(args, X - 2, Y - 15, "B" + BlockIndex.ToString("D3"));
            using (Font font2 = new Font("Times New Roman", 10, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                SolidBrush textBrush2 = new SolidBrush(Color.DarkCyan);
                Point textPoint2 = new Point(X - 10, Y + Height + 2 + 15);
                // OpCode[0] holds a group in its high byte and an index in its low byte. For group
                // 0xB1 the whole opcode keys the name table; otherwise the low byte is masked off,
                // so 0x0305 looks up 0x0300.
                String[] temp = Common_Function.OpcodeWordAll[(OpCode[0] & 0xff00) == 0xb100 ? OpCode[0] : (OpCode[0] & 0xff00)].Split(' ');
                // An unset opcode (0) shows no source name. Otherwise the first word of the name
                // is used, and the low-byte index is appended unless the group is 0xB1; for 0x0305
                // the suffix is 5.
                String tempstr = OpCode[0] == 0 ? string.Empty : temp[0] + (((OpCode[0] & 0xff00) == 0xb100) ? "" : (OpCode[0] & 0xff).ToString());
                args.Graphics.DrawString(tempstr + " ⭢ " + Symbol + FuncIndex.ToString("D2"), font2, textBrush2, textPoint2);
            }

            if (_onSimulator)
            {
                args.Graphics.FillRectangle(new SolidBrush(Color.Cornsilk), new Rectangle(X, Y + Height + 2, Width + 10, 15));
                using (Font _font = new Font("Times New Roman", 12, FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    StringFormat _formatr = new StringFormat();
                    _formatr.Alignment = StringAlignment.Far;
                    SolidBrush text_brush = new SolidBrush(Color.Black);
                    Point text_Location = new Point(X + Width + 10, Y + Height + 2);
                    args.Graphics.DrawString(PinInOut.Get_WordPin(OpCode[0] >> 8, OpCode[0] & 0xff).ToString(), _font, text_brush, text_Location, _formatr);
                }
            }
        }

        public override void Method()
        {
            ushort sourceValue = (ushort)PinInOut.Get_WordPin(OpCode[0] >> 8, OpCode[0] & 0xff);
            Elements.Ao[FuncIndex] = sourceValue;
            // Sets the next bit in pin group 162 and advances the shared Logic_Gate_Index, so each
            // executed block takes its own bit in turn.
            PinInOut.Set_BitPin(162, PinInOut.Logic_Gate_Index++, 1);
            Output_Status = true;
        }

        public override int OpenSetupDialog()
        {
            OpcodeViewModel vm = new OpcodeViewModel();
            vm.OpcodeGroup1 = Common_Function.OpcodeWordAll;
            vm.OpcodeGroup2 = Common_Function.OpcodeUnUse;
            vm.OpcodeGroup3 = Common_Function.OpcodeUnUse;
            vm.OpcodeSelect1 = true;
            vm.OpcodeSelect2 = false;
            vm.OpcodeSelect3 = false;
            vm.OpcodeTitle1 = "Data Source:";
            vm.OpcodeTitle2 = "Un Use";
            vm.OpcodeTitle3 = "Un Use";
            vm.Opcode1 = OpCode[0];
            vm.Opcode2 = OpCode[1];
            vm.Opcode3 = OpCode[2];
            vm = Common_Function.GetBlockOpcode(vm, "AO", FuncIndex);
            OpCode[0] = vm.Opcode1;
            OpCode[1] = vm.Opcode2;
            OpCode[2] = vm.Opcode3;
            return 0;
        }

        public override void SetupOutputCode(int checkindex)
        {
            // 65535 asks for the first free slot in AoUseArray; any other value is used as the
            // slot directly.
            if (checkindex == 65535)
                FuncIndex = Array.IndexOf<Boolean>(Common_Function.AoUseArray, false);
            else
                FuncIndex = checkindex;
            Common_Function.AoUseArray[FuncIndex] = true;
            // The slot goes in the low byte: slot 2 gives FunCode 0x9B02 and OutputCode 0xB602.
            FunCode = (ushort)(0x9b00 + FuncIndex);
            OutputCode = (ushort)(0xb600 + FuncIndex);
        }



    }
}
