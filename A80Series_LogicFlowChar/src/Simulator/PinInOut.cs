using System.Linq;

namespace A80Series_LogicFlowChar.Simulator
{
    /// <summary>
    /// Reads and writes the simulator's bit and word areas by operand code (area = high byte,
    /// index = low byte) over the Elements tables, which are looked up on every call because
    /// callers replace them. Unknown areas and indexes past the end read 0 and ignore writes.
    /// Bit areas read as words take 16 bits from index * 16; word areas read as bits take bit
    /// index % 16 of word index / 16.
    /// </summary>
    public static class PinInOut
    {
        /// <summary>
        /// The next gate bit in area 0xA2; each block's Method takes one, and every scan starts
        /// again from 0.
        /// </summary>
        public static int Logic_Gate_Index = 0;

        public static int[] BitIndex = Enumerable.Range(0, 16).Select(n => 1 << n).ToArray();

        /// <summary>
        /// Sizes of the bit areas 0xA0 to 0xA5, indexed by area - 0xA0.
        /// </summary>
        public static int[] BitInputElementMaxIndex = new int[] { 16, 16, 128, 16, 16, 256 };

        private static int[] BitArea(int area)
        {
            switch (area)
            {
                case 0xA0: return Elements.Di;
                case 0xA1: return Elements.Do;
                case 0xA2: return Elements.LogicGate_Output;
                case 0xA3: return Elements.Counter_Output;
                case 0xA4: return Elements.Timer_Output;
                case 0xA5: return Elements.M_Flag;
                case 0xA6: return Elements.PLS_Output;
                case 0xA7: return Elements.PLF_Output;
                case 0xAA: return Elements.WeeklyTimer_Output;
                case 0xAB: return Elements.AI_CMP_Output;
                case 0xAC: return Elements.SM_Flag;
            }
            return null;
        }

        private static ushort[] WordArea(int area)
        {
            switch (area)
            {
                case 0xB0: return Elements.AM_Value;
                case 0xB3: return Elements.Counter_Current;
                case 0xB4: return Elements.Timer_Current;
                case 0xB5: return Elements.Ai;
                case 0xB6: return Elements.Ao;
                case 0xB7: return Elements.AO_Conversion_Value;
            }
            return null;
        }

        private static float[] FloatArea(int area)
        {
            switch (area)
            {
                case 0xC0: return Elements.FAM_Value;
                case 0xC1: return Elements.AI_Conversion_Value;
            }
            return null;
        }

        private static bool IsBitArea(int area)
        {
            return BitArea(area) != null || area == 0xA8 || area == 0xA9;
        }

        public static bool Get_BitPin(int area, int index)
        {
            if (area == 0xA8) return true;
            if (area == 0xA9) return false;
            int[] bits = BitArea(area);
            if (bits != null) return index >= 0 && index < bits.Length && bits[index] != 0;
            return index >= 0 && ((int)Get_WordPin(area, index / 16) & BitIndex[index % 16]) != 0;
        }

        public static void Set_BitPin(int area, int index, int value)
        {
            int[] bits = BitArea(area);
            if (bits != null)
            {
                if (index >= 0 && index < bits.Length) bits[index] = value != 0 ? 1 : 0;
                return;
            }
            if (index < 0 || IsBitArea(area)) return;
            int word = (int)Get_WordPin(area, index / 16);
            word = value != 0 ? word | BitIndex[index % 16] : word & ~BitIndex[index % 16];
            Set_WordPin(area, index / 16, (ushort)word);
        }

        /// <summary>
        /// Area 0xB2 is the constant area: its index is the value.
        /// </summary>
        public static float Get_WordPin(int area, int index)
        {
            if (area == 0xB2) return index;
            ushort[] words = WordArea(area);
            if (words != null) return index >= 0 && index < words.Length ? words[index] : 0;
            float[] floats = FloatArea(area);
            if (floats != null) return index >= 0 && index < floats.Length ? floats[index] : 0;
            if (!IsBitArea(area)) return 0;
            int value = 0;
            for (int b = 0; b < 16; b++)
                if (Get_BitPin(area, index * 16 + b)) value |= BitIndex[b];
            return value;
        }

        public static void Set_WordPin(int area, int index, ushort value)
        {
            ushort[] words = WordArea(area);
            float[] floats = FloatArea(area);
            if (words != null && index >= 0 && index < words.Length) words[index] = value;
            else if (floats != null && index >= 0 && index < floats.Length) floats[index] = value;
            else if (BitArea(area) != null)
            {
                for (int b = 0; b < 16; b++)
                    Set_BitPin(area, index * 16 + b, value & BitIndex[b]);
            }
        }
    }
}
