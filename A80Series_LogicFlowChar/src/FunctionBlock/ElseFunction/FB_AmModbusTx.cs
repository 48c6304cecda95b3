/*
 * Models a three-input, no-output block whose only wired input is a trigger bit. Its second and
 * third operands, a start word and a word count, are chosen in the setup dialog. Method turns the
 * trigger into a pulse that lasts one evaluation by comparing it with the previous trigger, which
 * is kept per instance in Elements.AmModbusTx_TriggerTemp. It then writes that pulse into the next
 * PinInOut slot. SetupOutputCode claims the FuncIndex that Method, DrawString and OpenSetupDialog
 * use to index the shared arrays.
 */
using A80Series_LogicFlowChar.Common;
using A80Series_LogicFlowChar.Simulator;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A80Series_LogicFlowChar.FunctionBlock.ElseFunction
{
    [Serializable]
    public class FB_AMMODBUSTX : Model.In3_Out0_Block
    {
        public FB_AMMODBUSTX()
        {
            // Only the trigger pin accepts a wire; the other two operands come from OpCode[1] and
            // OpCode[2] as set in the dialog, so their tooltips are left blank.
            P_in[0].CanLink = true;
            P_in[1].CanLink = false;
            P_in[2].CanLink = false;

            Symbol = "MTX";
            P_in[0].ShowTooltip = "Trigger";
            P_in[1].ShowTooltip = "";
            P_in[2].ShowTooltip = "";
        }

        public override void DrawString(PaintEventArgs args, bool _onSimulator)
        {
            using (Font font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                SolidBrush brush = new SolidBrush(Color.Black);
                Point point = new Point(X + 1, Y + 12);
                args.Graphics.DrawString(Symbol, font, brush, point);
            }

            Common_Function.DrawBlockUpperString(args, X - 2, Y - 15, "B" + BlockIndex.ToString("D3"));

            using (Font font = new Font("Times New Roman", 11f, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                SolidBrush brush = new SolidBrush(Color.DarkCyan);
                Point point = new Point(X - 4, Y + Height + 2 + 2);
                args.Graphics.DrawString("MTX(" + FuncIndex.ToString("D1") + ")", font, brush, point);

                // The lookup key is the operand with its low byte cleared, except when the upper
                // part is 0xB100, where the whole operand is the key; for example 0xB005 uses key
                // 0xB000, while 0xB103 uses key 0xB103.
                string[] strings = Common_Function.OpcodeAmModbusTxWord1[(OpCode[1] & ~byte.MaxValue) == 0xB100 ? OpCode[1] : (OpCode[1] & ~byte.MaxValue)].Split(' ');
                // The label is the first word of the looked-up text plus the low byte in decimal,
                // so 0xB005 gives that word followed by "5"; 0xB100 entries get no number, and an
                // operand of 0 gives an empty label.
                string s= OpCode[1] == 0 ? string.Empty : strings[0] + (((OpCode[1] & ~byte.MaxValue) == 0xB100) ? ("") : ((OpCode[1] & 0xff).ToString()));
                // Operands pack a source group in the high byte and an index in the low byte, and
                // every Get_WordPin and Get_BitPin call here splits them that way.
                ushort length = (ushort)PinInOut.Get_WordPin(OpCode[2] >> 8, OpCode[2] & 0xff);
                point = new Point(X - 4, Y + Height + 2 + 15);
                args.Graphics.DrawString("Tx:" + s + " (" + length.ToString() + " Words)", font, brush, point);
             }
        }

        public override void Method()
        {
            // The trigger comes from the wired pin (OpCode[0]), the start word and length from
            // OpCode[1] and OpCode[2], as the dialog writes them.
            bool trigger = PinInOut.Get_BitPin(OpCode[0] >> 8, OpCode[0] & 0xff);

            ushort length = (ushort)PinInOut.Get_WordPin(OpCode[2] >> 8, OpCode[2] & 0xff);
            ushort[] values = new ushort[length];
            // Words are read from consecutive indexes starting at the low byte of OpCode[1]. The
            // copy stops once that index reaches the length of Elements.AM_Value, and the
            // remaining entries stay 0; for example, start 6, length 5 and 8 values fill only
            // values[0] and values[1].
            for (int i = 0; i < length; i++)
            {
                if ((OpCode[1] & 0xff) + i >= Elements.AM_Value.Length)
                    break; ;
                values[i] = (ushort)PinInOut.Get_WordPin(OpCode[1] >> 8, (OpCode[1] & 0xff) + i);
            }

            int triggerstate;
            // A pulse fires only when the trigger is on now and was off on this instance's
            // previous evaluation, so a held trigger gives one true evaluation followed by false
            // ones.
            if (trigger && Elements.AmModbusTx_TriggerTemp[FuncIndex] == 0)
            {
                Output_Status = true;
                triggerstate = 1;
            }
            else
            {
                Output_Status = false;
                triggerstate = 0;
            }

            // Stored after the comparison so the next call sees this call's trigger as the
            // previous one.
            Elements.AmModbusTx_TriggerTemp[FuncIndex] = trigger ? 1 : 0;
            // The post-increment gives each evaluated block its own consecutive slot in group 162,
            // so the evaluation order decides which slot this pulse lands in.
            PinInOut.Set_BitPin(162, PinInOut.Logic_Gate_Index++, triggerstate);
        }

        public override int OpenSetupDialog()
        {
            Model.OpcodeViewModel opv = new Model.OpcodeViewModel();
            opv.OpcodeGroup1 = Common_Function.OpcodeBit;
            opv.OpcodeGroup2 = Common_Function.OpcodeAmModbusTxWord1;
            opv.OpcodeGroup3 = Common_Function.OpcodeWordAll;
            opv.OpcodeSelect1 = false;
            opv.OpcodeSelect2 = true;
            opv.OpcodeSelect3 = true;
            opv.OpcodeTitle1 = "Trigger";
            opv.OpcodeTitle2 = "AM";
            opv.OpcodeTitle3 = "Length";
            opv.Opcode1 = OpCode[0];
            opv.Opcode2 = OpCode[1];
            opv.Opcode3 = OpCode[2];

            // Only the second and third operands are copied back from the dialog result.
            opv = Common_Function.GetBlockOpcode(opv, "AmModbusTx", FuncIndex);
            OpCode[1] = opv.Opcode2;
            OpCode[2] = opv.Opcode3;

            return 0;
        }

        public override void SetupOutputCode(int checkindex)
        {
            // 65535 asks for the first unused slot in AmModbusTxUseArray, and any other value
            // reuses the given slot; if no slot is free, IndexOf returns -1 and the array write
            // below throws.
            if (checkindex == 65535)
                FuncIndex = Array.IndexOf<bool>(Common_Function.AmModbusTxUseArray, false);
            else
                FuncIndex = checkindex;

            Common_Function.AmModbusTxUseArray[FuncIndex] = true;
            // The high byte 0x9A marks the block kind and the low byte the instance, so FuncIndex
            // 3 gives 0x9A03; OutputCode stays 0 because the block has no output pin.
            FunCode = 0x9A00 + FuncIndex;
            OutputCode = 0x0000;
        }
    }
}
