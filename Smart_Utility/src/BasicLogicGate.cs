/*
 * Evaluates one encoded logic gate per call and writes its result to the next output slot. Element
 * 0 holds the gate code, and each later element holds an input whose high bits choose a bit array
 * and whose low 8 bits choose the pin. Inputs are read with PinInOut.Get_BitPin. Each result is
 * written with PinInOut.Set_BitPin to array 0xA2 at the shared PinInOut.Logic_Gate_Index, which is
 * then incremented. Gates called in sequence therefore fill consecutive slots, until END resets
 * the index to 0.
 */
using A80Series_LogicFlowChar.Simulator;

namespace Smart_Utility
{
    public static class BasicLogicGate
    {
        public const int NOP_CODE = 0x00; // No operation (Dummy logic gate)
        public const int NOT_CODE = 0x80; // NOT logic gate
        public const int AND_CODE = 0x81; // AND logic gate
        public const int NAND_CODE = 0x82; // NAND logic gate
        public const int OR_CODE = 0x83; // OR logic gate
        public const int NOR_CODE = 0x84; // NOR logic gate
        public const int XOR_CODE = 0x85; // XOR logic gate
        public const int NXOR_CODE = 0x86; // NXOR logic gate
        public const int END_CODE = 0xFF; // END logic gate index count reset 

        /// <summary>
        /// Only the low 8 bits of logicCode[0] pick the gate, so 0x1281 runs AND. Returns false for
        /// END or any unknown code, so a caller can stop there; an unknown code writes nothing and
        /// leaves the index unchanged. An empty array throws on logicCode[0].
        /// </summary>
        public static bool BasicLogic(int[] logicCode)
        {
            bool keepRun = true;

            switch (logicCode[0] & END_CODE)
            {
                case NOP_CODE: NoOperation(logicCode); break;

                case NOT_CODE: NOT_Gate(logicCode); break;
                case AND_CODE: AND_Gate(logicCode); break;
                case NAND_CODE: NAND_Gate(logicCode); break;
                case OR_CODE: OR_Gate(logicCode); break;
                case NOR_CODE: NOR_Gate(logicCode); break;
                case XOR_CODE: XOR_Gate(logicCode); break;
                case NXOR_CODE: NXOR_Gate(logicCode); break;

                case END_CODE: END_Function(); keepRun = false; break;
                default: keepRun = false; break;
            }

            return keepRun;
        }

        private static void NOT_Gate(int[] logicCode)
        {
            int Result = 0, Bit_Array, Bit_Pin;

            // Only logicCode[1] is read; any further elements are ignored.
            for (int i = 1; i <= 1; i++)   // i <= 1 : for NOT gate
            {
                // Operand 0x0A03 decodes to array 0x0A and pin 3.
                Bit_Array = logicCode[i] >> 8;
                Bit_Pin = logicCode[i] & 0xFF;
                Result = PinInOut.Get_BitPin(Bit_Array, Bit_Pin) ? 0 : 1;
                PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, Result);
            }
        }
        private static void AND_Gate(int[] logicCode)
        {
            int Result = 0, Bit_Array, Bit_Pin;

            int Result_AND = 1;
            for (int i = 1; i < logicCode.Length; i++)
            {
                Bit_Array = logicCode[i] >> 8;
                Bit_Pin = logicCode[i] & 0xFF;
                Result = PinInOut.Get_BitPin(Bit_Array, Bit_Pin) ? 1 : 0;

                // The values 0xFFFF, 0x0000 and 0x8000 are read but cannot force a 0. If no other
                // inputs are given, AND writes 1.
                if ((logicCode[i] != 0xFFFF) && (logicCode[i] != 0x0000) && (logicCode[i] != 0x8000))
                {
                    // Stops at the first low input, because the result can no longer change.
                    if (Result == 0)
                    {
                        Result_AND = 0;
                        break;
                    }
                }
            }
            PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, Result_AND);
        }

        private static void NAND_Gate(int[] logicCode)
        {
            int Result = 0, Bit_Array, Bit_Pin;

            // The output starts at 0 and turns to 1 at the first low input, skipping the same
            // three values as AND. With all inputs high, or none counted, it writes 0.
            int Result_AND = 0;
            for (int i = 1; i < logicCode.Length; i++)
            {
                Bit_Array = logicCode[i] >> 8;
                Bit_Pin = logicCode[i] & 0xFF;
                Result = PinInOut.Get_BitPin(Bit_Array, Bit_Pin) ? 1 : 0;

                if ((logicCode[i] != 0xFFFF) && (logicCode[i] != 0x0000) && (logicCode[i] != 0x8000))
                {
                    if (Result == 0)
                    {
                        Result_AND = 1;
                        break;
                    }
                }
            }

            PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, Result_AND);
        }

        private static void OR_Gate(int[] logicCode)
        {
            int Result = 0, Bit_Array, Bit_Pin;

            int Result_OR = 0;
            // Unlike AND and NAND, OR skips no operand values. With no inputs it writes 0.
            for (int i = 1; i < logicCode.Length; i++)
            {
                Bit_Array = logicCode[i] >> 8;
                Bit_Pin = logicCode[i] & 0xFF;
                Result = PinInOut.Get_BitPin(Bit_Array, Bit_Pin) ? 1 : 0;
                if (Result == 1)
                {
                    Result_OR = 1;
                    break;
                }
            }
            PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, Result_OR);
        }

        private static void NOR_Gate(int[] logicCode)
        {
            int Result = 0, Bit_Array, Bit_Pin;

            // The output starts at 1 and drops to 0 at the first high input. All inputs low gives
            // 1.
            int Result_AND = 1;
            for (int i = 1; i < logicCode.Length; i++)
            {
                Bit_Array = logicCode[i] >> 8;
                Bit_Pin = logicCode[i] & 0xFF;
                Result = PinInOut.Get_BitPin(Bit_Array, Bit_Pin) ? 1 : 0;
                if (Result == 1)
                {
                    Result_AND = 0;
                    break;
                }
            }
            PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, Result_AND);
        }

        private static void XOR_Gate(int[] logicCode)
        {
            int Bit_Array, Bit_Pin;

            int Total = 0, Result_XOR = 0;
            // There is no early exit: every input is counted, because parity depends on all of
            // them.
            for (int i = 1; i < logicCode.Length; i++)
            {
                Bit_Array = logicCode[i] >> 8;
                Bit_Pin = logicCode[i] & 0xFF;
                Total += PinInOut.Get_BitPin(Bit_Array, Bit_Pin) ? 1 : 0;
            }
            // Odd parity: 3 high inputs gives 3 % 2 = 1, and 2 high inputs gives 0.
            Result_XOR = Total % 2;
            PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, Result_XOR);
        }

        private static void NXOR_Gate(int[] logicCode)
        {
            int Bit_Array, Bit_Pin;

            int Total = 0, Result_XOR = 0;
            for (int i = 1; i < logicCode.Length; i++)
            {
                Bit_Array = logicCode[i] >> 8;
                Bit_Pin = logicCode[i] & 0xFF;
                Total += PinInOut.Get_BitPin(Bit_Array, Bit_Pin) ? 1 : 0;
            }
            // Adding 1 inverts the parity: 2 high inputs gives 3 % 2 = 1, and 1 high input gives
            // 0.
            Result_XOR = ((Total + 1) % 2);
            PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, Result_XOR);
        }

        private static void NoOperation(int[] logicCode)
        {
            int Result_Nop = 0;
            // Writes 0 and still uses up a slot, so the outputs of later gates keep their
            // positions.
            PinInOut.Set_BitPin(0xA2, PinInOut.Logic_Gate_Index++, Result_Nop);
        }
        private static void END_Function()
        {
            // Only the index is reset; values already written to the output slots are left as they
            // are.
            PinInOut.Logic_Gate_Index = 0;
        }
    }
}
