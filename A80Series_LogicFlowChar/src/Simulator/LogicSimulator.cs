using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using A80Series_LogicFlowChar.Interface;
using A80Series_LogicFlowChar.Model;

namespace A80Series_LogicFlowChar.Simulator
{
    /// <summary>
    /// Runs the drawn logic on a worker thread until Elements.Logic_Run turns false: each scan of
    /// about 100 ms runs the sources (DI, High, Low), then the numbered blocks in BlockIndex
    /// order, colours each line by its source's output and asks the picture box to repaint.
    /// </summary>
    public static class LogicSimulator
    {
        /// <summary>
        /// True while a run is in progress; the UI thread waits for it to turn false.
        /// </summary>
        public static volatile bool _SimulatorEnd = false;

        /// <summary>
        /// The blocks' edge and time memories start empty, and the time base from now.
        /// </summary>
        public static void StartRun()
        {
            foreach (int[] state in new[] { Elements.Counter_Enable, Elements.LSHIFT_Enable, Elements.RSHIFT_Enable,
                Elements.PLS_TriggerTemp, Elements.PLF_TriggerTemp, Elements.AmModbusTx_TriggerTemp, Elements.Timer_Caculator })
                Array.Clear(state, 0, state.Length);
            Elements.Cumulative_Time_Temp = Environment.TickCount / 100;
        }

        /// <summary>
        /// Whole 100 ms ticks since the last scan, for the timers.
        /// </summary>
        public static void NextScan()
        {
            int now = Environment.TickCount / 100;
            Elements.Cumulative_Time_Base100ms = now - Elements.Cumulative_Time_Temp;
            Elements.Cumulative_Time_Temp = now;
        }

        public static void RunLogicGate(List<IBlockShape> blocks, List<Line> lines, PictureBox pictureBox)
        {
            _SimulatorEnd = true;
            Elements.Logic_Run = true;
            try
            {
                StartRun();

                while (Elements.Logic_Run)
                {
                    PinInOut.Logic_Gate_Index = 0;
                    NextScan();

                    blocks.Where(s => s.BlockIndex == ushort.MaxValue).ToList().ForEach(s => s.Method());
                    blocks.Where(s => s.BlockIndex != ushort.MaxValue).OrderBy(s => s.BlockIndex).ToList().ForEach(s => s.Method());

                    foreach (Line line in lines.ToList())
                    {
                        IBlockShape source = blocks.FirstOrDefault(s => s.P_out != null && s.P_out.Center == line.Start);
                        line.LineColor = source != null && source.Output_Status ? Color.LimeGreen : Color.Black;
                    }

                    if (pictureBox != null && pictureBox.IsHandleCreated)
                        pictureBox.BeginInvoke(new Action(pictureBox.Invalidate));
                    Thread.Sleep(100);
                }
            }
            finally
            {
                _SimulatorEnd = false;
            }
        }
    }
}
