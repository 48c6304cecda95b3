using System;
using System.Windows.Forms;

namespace Smart_Utility
{
    public partial class Form1 : Form
    {
        #region Simulation
        // Register image of the AI channels (0-based A4x01 index + channel), as the model tables
        // and LogicFlowChar.LogicProgram read it:
        //   words  RAM000 value in the channel's unit (mA, °C or mV), RAM096 AD count,
        //          RAM112 °C, RAM128 °F, RAM144 mA, RAM160 status;
        //   floats (two registers each) AD at 608, °C at 640, °F at 672, repeated in the byte
        //          orders CDAB (608), ABCD (704), BADC (800) and DCBA (896).

        /// <summary>
        /// Starts the online simulation of the logic program on the model's own image, or stops
        /// it; the button shows Image32's SimuOn or SimuOff.
        /// </summary>
        private void ToolBarSimulation_Click(object sender, EventArgs e)
        {
            if (!_OnlineSimulation)
            {
                _OnlineSimulation = true;
                ToolBar_Simulation.Image = Image32.Images[1];
                if (AI_Sim_Channels(ModObvirex.Y_Model.A4x01[210]) > 0)
                {
                    Change_AIType_Update_for_A4x01(ModObvirex.Y_Model.A4x01[210].ToString("X"));
                    if (!tabValue.Controls.Contains(AI_SimulationValue)) tabValue.Controls.Add(AI_SimulationValue);
                }
                ModObvirex.PList2IOProg();
                A80Series_LogicFlowChar.Simulator.LogicSimulator.StartRun();
                ModObvirex.OnlineSimulation_Start();
                timer2.Enabled = true;
            }
            else
            {
                ModObvirex.OnlineSimulation_pause();
                _OnlineSimulation = false;
                tabValue.Controls.Remove(AI_SimulationValue);
                ToolBar_Simulation.Image = Image32.Images[0];
            }
        }

        /// <summary>
        /// A value typed for an AI channel is checked, kept inside its type's range and written
        /// into the channel's registers, the way SetData_to_AI_SimulationValue writes defaults.
        /// </summary>
        private void GridAI_SimValue_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex % 2 != 0) return;
            DataGridViewCell cell = GridAI_SimValue.Rows[e.RowIndex].Cells[e.ColumnIndex];
            int ch = e.RowIndex * 8 + e.ColumnIndex / 2;
            ushort model = ModObvirex.Y_Model.A4x01[210];
            ushort type = ModObvirex.Y_Model.A4x01[64 + ch];
            string text = Convert.ToString(cell.Value);
            if (Checking_Value_Float(text))
            {
                cell.ErrorText = Class_Language.Multi_Language("DataGridView_ValidaCell_InputFloat");
                return;
            }
            cell.ErrorText = "";
            float v = float.Parse(text);
            int MODE = 0, AH = 0, AL = 0;
            float AO = 0;
            if (AI_Sim_Channels(model) == 4)
            {
                // CH0~1 are current (voltage on 0x1013) inputs, CH2~3 temperature inputs.
                if (ch < 2) { AL = type == 1 ? 0 : (model == 0x1013 ? 2 : 4); AO = model == 0x1013 ? 10 : 20; }
                else { AL = -200; AO = 850; MODE = 1; }
            }
            else
                Module_xx19_Get_AIAD_AIValue(type, ref MODE, ref AH, ref AL, ref AO);
            v = v < AL ? AL : v > AO ? AO : v;
            cell.Value = v.ToString("0.0##");
            if (MODE == 0)
                Write_AI_mA_Value_word_to_RAM000_RAM096_RAM112_RAM128_RAM144_RAM160(ch, 0, (short)v, 0);
            else
                Write_AI_Deg_Value_word_to_RAM000_RAM096_RAM112_RAM128_RAM144_RAM160(ch, 0, (short)v, 0);
            Write_AIAD_Value_float_to_RAM608_RAM704_RAM800_RAM896(ch, 0);
            Write_AI_DegC_float_to_RAM640_RAM736_RAM832_RAM928(ch, v);
            Write_AI_DegF_float_to_RAM672_RAM768_RAM864_RAM960(ch, MODE == 1 ? v * 9 / 5 + 32 : v);
            if (ModObvirex.CheckTable("AI16")) Tab_Flash("AI16");
            if (ModObvirex.CheckTable("AI_Floating")) Tab_Flash("AI_Floating");
        }

        /// <summary>
        /// AI channels the simulation page offers for a model code: 4 on the 1012/1013 family,
        /// 8 on the xx19 family, none on the others.
        /// </summary>
        private static int AI_Sim_Channels(ushort model)
        {
            switch (model)
            {
                case 0x1012: case 0x8012: case 0x1812: case 0x8812: case 0x1013: return 4;
                case 0x1019: case 0x1819: case 0x8019: case 0x8819: return 8;
            }
            return 0;
        }

        /// <summary>
        /// Only the value cells of the model's channels can be edited; units and other channels
        /// are read-only.
        /// </summary>
        private void Set_GridAI_SimValue_ReadOnly(ushort model, DataGridView dgv)
        {
            int n = AI_Sim_Channels(model);
            for (int r = 0; r < dgv.Rows.Count; r++)
                for (int c = 0; c < dgv.Columns.Count; c++)
                    dgv.Rows[r].Cells[c].ReadOnly = c % 2 != 0 || r * 8 + c / 2 >= n;
        }

        /// <summary>
        /// Range of an xx19 input type: MODE 0 current (mA), 1 temperature (°C), 2 voltage (mV);
        /// AL..AO the value range, AH the AD full scale.
        /// </summary>
        private void Module_xx19_Get_AIAD_AIValue(ushort type, ref int MODE, ref int AH, ref int AL, ref float AO)
        {
            // Types 0..20 follow GetIOType's labels; 21 and above are mV inputs.
            int[] low = { 4, 0, -210, -270, -270, -270, 0, 0, 0, 0, 0, -10, -10, -20, -20, -20, -20, -30, -30, -40, -40 };
            int[] high = { 20, 20, 760, 1370, 400, 1000, 1750, 1750, 1800, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100 };
            AH = 0xFFFF;
            MODE = type >= 21 ? 2 : type >= 2 ? 1 : 0;
            AL = type >= 21 ? 0 : low[type];
            AO = type >= 21 ? 100 : high[type];
        }

        private void Write_AI_mA_Value_word_to_RAM000_RAM096_RAM112_RAM128_RAM144_RAM160(int ch, short dat, short value, short DOOR)
        {
            Write_AI_Words(ch, dat, value, 0, 0, value, DOOR);
        }

        private void Write_AI_Deg_Value_word_to_RAM000_RAM096_RAM112_RAM128_RAM144_RAM160(int ch, short dat, short value, short DOOR)
        {
            Write_AI_Words(ch, dat, value, value, (short)(value * 9 / 5 + 32), 0, DOOR);
        }

        private static void Write_AI_Words(int ch, short dat, short value, short degC, short degF, short mA, short DOOR)
        {
            ushort[] ram = ModObvirex.Y_Model.A4x01;
            ram[ch] = (ushort)value;
            ram[96 + ch] = (ushort)dat;
            ram[112 + ch] = (ushort)degC;
            ram[128 + ch] = (ushort)degF;
            ram[144 + ch] = (ushort)mA;
            ram[160 + ch] = (ushort)DOOR;
        }

        private void Write_AIAD_Value_float_to_RAM608_RAM704_RAM800_RAM896(int ch, short dat)
        {
            Write_AI_Float(608 + ch * 2, dat);
        }

        private void Write_AI_DegC_float_to_RAM640_RAM736_RAM832_RAM928(int ch, float value)
        {
            Write_AI_Float(640 + ch * 2, value);
        }

        private void Write_AI_DegF_float_to_RAM672_RAM768_RAM864_RAM960(int ch, float value)
        {
            Write_AI_Float(672 + ch * 2, value);
        }

        /// <summary>
        /// One float into the four copies 96 registers apart: CDAB, ABCD, BADC, DCBA (the orders
        /// ModObvirex's f_cdab, f_abcd, f_badc and f_dcba cells read back).
        /// </summary>
        private static void Write_AI_Float(int addr, float value)
        {
            byte[] b = BitConverter.GetBytes(value);
            ushort lo = (ushort)(b[0] | b[1] << 8), hi = (ushort)(b[2] | b[3] << 8);
            ushort slo = (ushort)(b[1] | b[0] << 8), shi = (ushort)(b[3] | b[2] << 8);
            ushort[] ram = ModObvirex.Y_Model.A4x01;
            ram[addr] = lo; ram[addr + 1] = hi;
            ram[addr + 96] = hi; ram[addr + 97] = lo;
            ram[addr + 192] = shi; ram[addr + 193] = slo;
            ram[addr + 288] = slo; ram[addr + 289] = shi;
        }
        #endregion
    }
}
