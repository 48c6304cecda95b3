/*
 * Holds the simulator's state as static arrays: digital and analog inputs and outputs, counter and
 * timer settings with their current values and outputs, logic-gate outputs, flags, and converted
 * analog values. Because every field is static, one copy is shared by all code in the process, and
 * nothing in this class resets it. Array lengths set the valid index range, for example 0–15 for
 * counters and timers and 0–255 for M_Flag.
 */
namespace A80Series_LogicFlowChar.Simulator
{
    public static class Elements
    {
        public static int[] Di = new int[16];
        public static int[] Do = new int[16];
        public static ushort[] Ai = new ushort[16];
        public static ushort[] Ao = new ushort[16];
        public static ushort[] Counter_Setting = new ushort[16];
        /// <summary>
        /// Counter_Setting, Counter_Current and Counter_Output are parallel arrays, so the same
        /// index refers to the same counter; the Timer_ arrays follow the same pattern.
        /// </summary>
        public static ushort[] Counter_Current = new ushort[16];
        public static int[] Counter_Output = new int[16];
        public static ushort[] Timer_Setting = new ushort[16];
        public static ushort[] Timer_Current = new ushort[16];
        public static int[] Timer_Output = new int[16];
        public static int[] LogicGate_Output = new int[128];
        public static int[] M_Flag = new int[256];
        public static int[] SM_Flag = new int[128];
        public static ushort[] AM_Value = new ushort[16];
        public static int[] PLS_Output = new int[8];
        public static int[] PLF_Output = new int[8];
        public static int[] WeeklyTimer_Output = new int[8];
        public static float[] FAM_Value = new float[128];
        public static int[] AI_CMP_Output = new int[16];
        public static float[] AI_AD_Float_Value = new float[16];
        public static float[] AI_DegC_Float_Value = new float[16];
        public static float[] AI_DegF_Float_Value = new float[16];
        public static float[] AI_Conversion_Value = new float[ 16];
        public static ushort[] AO_Conversion_Value = new ushort[16];
        public static int[] AI_Type = new int[16];
        public static int[] AO_Type = new int[16];


        /// <summary>
        /// These fields are internal, so they can be used only within this assembly. They hold
        /// working values such as enable flags and the previous trigger values.
        /// </summary>
        internal static int[] Counter_Enable = new int[16];
        internal static int[] LSHIFT_Enable = new int[8];
        internal static int[] RSHIFT_Enable = new int[8];
        internal static int[] PLS_TriggerTemp = new int[8];
        internal static int[] PLF_TriggerTemp = new int[8];
        internal static int[] AmModbusTx_TriggerTemp = new int[16];
        internal static int Cumulative_Time_Base100ms = 0;
        internal static int Cumulative_Time_Temp = 0;
        internal static int[] Timer_Caculator = new int[16];

        /// <summary>
        /// Logic_Run starts as true.
        /// </summary>
        public static bool Logic_Run = true;
        public static int Module_Name = 0x8019;
    }
}
