using System;
using System.Windows.Forms;

namespace Smart_Utility
{
    public partial class Form1 : Form
    {
        #region AIOType
        /// <summary>
        /// Drop-down lists of the AIOType page; an entry's index is the type code the module
        /// stores (GetIOType numbers the same labels).
        /// </summary>
        public static string[] InType_Item_mA = new string[] { "4~20 mA", "0~20 mA" };
        public static string[] InType_Item_PT = new string[] { "PT100 (-200~850 °C)", "PT1000 (-200~850 °C)" };
        public static string[] InType_Item_V = new string[] { "2~10 V", "0~10 V" };
        public static string[] InType_Item_TH = new string[] { "4~20 mA", "0~20 mA", "J (-210~760 °C)", "K (-270~1370 °C)", "T (-270~400 °C)",
            "E (-270~1000 °C)", "R (0~1750 °C)", "S (0~1750 °C)", "B (0~1800 °C)", "10K-2 Thermistor (0~+100 °C)",
            "10K-3 Thermistor (0~+100 °C)", "6.8K Thermistor (-10~+100 °C)", "4.7K Thermistor (-10~+100 °C)",
            "3.3K Thermistor (-20~+100 °C)", "3K Thermistor (-20~+100 °C)", "2.7K Thermistor (-20~+100 °C)",
            "2.252K Thermistor (-20~+100 °C)", "2.1K Thermistor (-30~+100 °C)", "2K Thermistor (-30~+100 °C)",
            "1.5K Thermistor (-40~+100 °C)", "1K Thermistor (-40~+100 °C)", "0~100 mV" };
        public static string[] InType_Item_8019 = InType_Item_TH;
        public static string[] OutType_Item_mA = new string[] { "4~20 mA", "0~20 mA" };
        public static string[] OutType_Item_V = new string[] { "2~10 V", "0~10 V" };
        public static string[] OutType_Item_V_for1038 = new string[] { "0~10 V", "2~10 V" };

        /// <summary>
        /// After the AI types were written to a connected module: the module resets the channels
        /// of a changed type itself, so its registers are read back.
        /// </summary>
        private void Change_AIType_Restore_for_A4x01(string model)
        {
            if (ModObvirex.Y_Model.sParity == "IP")
            {
                client.ReConnect(ModObvirex.Y_Model.Yip, ModObvirex.Y_Model.A4x01[512]);
                ModObvirex.LoadMenoryIP((byte)ModObvirex.Y_Model.A4x01[511], client);
            }
            else
                ModObvirex.LoadMenory(Get_Module_ID());
        }

        /// <summary>
        /// After the AI types were changed with no module: does what the module does, every AI
        /// channel starts again from the low end of its type's range.
        /// </summary>
        private void Change_AIType_Update_for_A4x01(string model)
        {
            ushort code = Convert.ToUInt16(model, 16);
            if (AI_Sim_Channels(code) == 0) return;
            ushort[] types = new ushort[16];
            Array.Copy(ModObvirex.Y_Model.A4x01, 64, types, 0, 16);
            ushort[] before = new ushort[16];
            for (int i = 0; i < 16; i++) before[i] = (ushort)(types[i] + 1);
            SetData_to_AI_SimulationValue(code, types, new float[16], before, true);
        }
        #endregion
    }
}
