using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Smart_Utility;
using Xunit;
using static SmartUtility.Tests.LinkKit;

namespace SmartUtility.Tests.Simulation
{
    /// <summary>
    /// The online simulation as the program runs it: started on a simulation model of the tree
    /// with the toolbar button, an AI value typed into the AI_SimulationValue page.
    /// </summary>
    [Collection("SmartUtility")]
    public class SimulationTests
    {
        /// <summary>
        /// Form1 with the simulation models read from the shipped txt\ tables, as Form1_Load
        /// builds them, and the model's AI pages shown as Load2View shows them (Load2View itself
        /// reads the language files from the test host's folder).
        /// </summary>
        static Form1 Start(ushort model)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            Form1.APPFile = Path.Combine(root, "txt") + Path.DirectorySeparatorChar;
            ModObvirex.LoadModelType(Path.Combine(root, "Model", "ObvirexModel.txt"));
            ModObvirex.Dic.Remove("Simulation");
            Form1 f = new Form1();
            f.Simulation();
            ModObvirex.Y_Model = ModObvirex.Dic["Simulation"].Single(m => m.A4x01[210] == model);
            foreach (string page in new[] { "AI16", "AI_Floating" })
                f.AIO_Set.Tables.Add(ModObvirex.ReadFileTxt_to_DataTable_for_Hor(page));
            ModObvirex.IOProgNew();
            return f;
        }

        [Fact]
        public void AnAIValueTypedInTheSimulationReachesTheModelsAIPages()
        {
            Form1 f = Start(0x8019);
            Click(f, "ToolBarSimulation_Click");
            try
            {
                DataGridView g = Field<DataGridView>(f, "GridAI_SimValue");
                g.Rows[0].Cells[2].Value = "12.5";                                 // AI1, type 0: 4~20 mA
                Call(f, "GridAI_SimValue_CellEndEdit", g, new DataGridViewCellEventArgs(2, 0));
                Assert.Equal("12", f.AIO_Set.Tables["AI16"].Rows[0][1].ToString());
                foreach (int row in new[] { 1, 4, 7, 10 })                         // degC as CDAB, ABCD, BADC, DCBA
                    Assert.Equal("12.5", f.AIO_Set.Tables["AI_Floating"].Rows[row][1].ToString());
            }
            finally
            {
                Click(f, "ToolBarSimulation_Click");
                f.Dispose();
            }
        }

        [Fact]
        public void AHeldCounterInputCountsOnceThroughEditsOfOtherInputs()
        {
            Form1 f = Start(0x8019);
            f.AIO_Set.Tables.Add(ModObvirex.ReadFileTxt_to_DataTable_for_Hor("M"));
            Array.Copy(new byte[] { 0x90, 0, 0xA0, 3, 0, 0, 0, 0 }, ModObvirex.PList[0].PCode, 8);   // C0 counts DI3
            ModObvirex.Y_Model.A4x01[528] = 100;
            Click(f, "ToolBarSimulation_Click");
            try
            {
                DataTable m = f.AIO_Set.Tables["M"];
                foreach (int di in new[] { 3, 0, 1 })                              // DI3 held, then DI0, DI1
                {
                    m.Rows[0][di] = true;
                    Call(f, "GridM_CellValueChanged", null, new DataGridViewCellEventArgs(di, 0));
                    System.Threading.Thread.Sleep(300);
                }
                Assert.Equal(1, ModObvirex.Y_Model.A4x01[560]);
            }
            finally
            {
                Click(f, "ToolBarSimulation_Click");
                f.Dispose();
            }
        }

        [Fact]
        public void EachAIChannelKeepsTheRangeOfTheTypeItsAIOTypeRowGivesIt()
        {
            Form1 f = Start(0x8812);
            DataTable types = ModObvirex.ReadFileTxt_to_DataTable_for_Ver("AIOType");
            types.Rows[1][0] = (ushort)1;                                          // CH1: 0~20 mA, CH0 stays 4~20 mA
            ModObvirex.UpdateTable_for_Ver(types, "AIOType", 2);
            Click(f, "ToolBarSimulation_Click");
            try
            {
                DataGridView g = Field<DataGridView>(f, "GridAI_SimValue");
                foreach (int col in new[] { 0, 2 })
                {
                    g.Rows[0].Cells[col].Value = "2";
                    Call(f, "GridAI_SimValue_CellEndEdit", g, new DataGridViewCellEventArgs(col, 0));
                }
                Assert.Equal(new object[] { "4.0", "2.0" }, new[] { g.Rows[0].Cells[0].Value, g.Rows[0].Cells[2].Value });
                Assert.Equal(new ushort[] { 4, 2 }, ModObvirex.Y_Model.A4x01.Take(2));
            }
            finally
            {
                Click(f, "ToolBarSimulation_Click");
                f.Dispose();
            }
        }
    }
}
