/*
 * Drives the flowchart simulator and single function blocks through the static Elements arrays.
 * One test opens a program built from codes and starts the simulator with its button handler. It
 * then clicks DI buttons and polls with WaitFor until the DO value and the line colours follow.
 * The other tests build a lone block with Block, set the Elements inputs and settings, call Method
 * repeatedly and check its outputs. Elements is static state shared by every block, so each test
 * resets the arrays and edge buffers it relies on, and the xUnit collection keeps these tests from
 * running in parallel.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using A80Series_LogicFlowChar.FunctionBlock.ElseFunction;
using A80Series_LogicFlowChar.FunctionBlock.MathAndData;
using A80Series_LogicFlowChar.Simulator;
using Xunit;
using static SmartUtility.Tests.LinkKit;
using static SmartUtility.Tests.LogicFlowCharKit;

namespace SmartUtility.Tests
{
    /// <summary>
    /// The editor's simulator: a run from the Simulator button, PinInOut's rules and the block
    /// families that count, time, compare and shift.
    /// </summary>
    [Collection("LogicFlowChar")]
    public class LogicFlowCharSimulatorTests
    {
        /// <summary>
        /// Polls done every 20 ms for up to about 3 s, then evaluates it once more so a condition
        /// met during the last sleep still counts; a timeout returns false instead of throwing,
        /// leaving the failure to the caller's Assert.True.
        /// </summary>
        static bool WaitFor(Func<bool> done)
        {
            var w = Stopwatch.StartNew();
            while (!done() && w.ElapsedMilliseconds < 3000) Thread.Sleep(20);
            return done();
        }

        [Fact]
        public void DiButtonsDriveAndIntoDo()
        {
            using (var f = Open(Code(0x8081, 0xA000, 0xA001, 0, 0x9200, 0xA200, 0, 0, 0x80FF)))
            {
                // The simulator is started before any DI click, so the clicks reach a running
                // simulation instead of the editor.
                Call(f, "TSButton_Simulator_Click", null, EventArgs.Empty);
                try
                {
                    foreach (string b in new[] { "BTN_DI0", "BTN_DI1" }) Call(f, "BTN_DIO_Click", Field<Button>(f, b), EventArgs.Empty);
                    Assert.True(WaitFor(() => Elements.Do[0] == 1));
                    // Once the simulation has run, every line must have been redrawn in a colour
                    // other than black.
                    Assert.True(WaitFor(() => f.Lines.All(l => l.LineColor != System.Drawing.Color.Black)));
                    // A second click on DI1 turns it back off, so with only DI0 on the output must
                    // fall back to 0.
                    Call(f, "BTN_DIO_Click", Field<Button>(f, "BTN_DI1"), EventArgs.Empty);
                    Assert.True(WaitFor(() => Elements.Do[0] == 0));
                }
                finally { Key(f, Keys.Escape); }
                // The Escape in the finally block ends the run even after a failed assertion;
                // afterwards the end flag must read false and every DI must be back at 0.
                Assert.False(LogicSimulator._SimulatorEnd);
                Assert.All(Elements.Di, d => Assert.Equal(0, d));
            }
        }

        [Fact]
        public void TypedAiValuesAreScaledForBothModulePairs()
        {
            // Both module codes must give the same scaling for a typed value.
            foreach (int module in new[] { 0x8812, 0x8019 })
                using (var f = Open(Code(0x80FF), "NewFile", module))
                {
                    var tb = Field<TextBox>(f, "TXT_AI_0");
                    tb.Text = "12";
                    Call(f, "Set_AI", tb);
                    Assert.Equal(10000, Elements.Ai[0]);       // 4~20 mA: (12 - 4) * 20000 / 16
                    tb.Text = "-";
                    Call(f, "Set_AI", tb);
                    Assert.Equal(0, Elements.Ai[0]);           // no number: the range minimum
                }
        }

        /// <summary>
        /// Builds a block without the editor. SetupOutputCode receives only the low byte of the
        /// function code (0x8184 &amp; 0xFF = 0x84, 0x9000 &amp; 0xFF = 0x00), and the operand
        /// codes are copied into OpCode in order, so OpCode must already hold at least
        /// opcodes.Length entries.
        /// </summary>
        static T Block<T>(int funCode, params int[] opcodes) where T : A80Series_LogicFlowChar.Interface.IBlockShape, new()
        {
            var b = new T();
            b.SetupOutputCode(funCode & 0xFF);
            for (int i = 0; i < opcodes.Length; i++) b.OpCode[i] = opcodes[i];
            return b;
        }

        [Fact]
        public void CounterCountsRisingEdgesAndClears()
        {
            // Fresh DI inputs, a setting of 2 and cleared Counter_Enable edge memory keep values
            // from earlier tests out of the count.
            Elements.Di = new int[16];
            Elements.Counter_Setting[0] = 2;
            Elements.Counter_Current[0] = 0;
            Elements.Counter_Output[0] = 0;
            Array.Clear(Edges("Counter_Enable"), 0, 16);
            var c = Block<FB_COUNTER>(0x9000, 0xA000, 0xA001, 0xA002);
            // With inputs 1, 1, 0, 1, only the first and fourth calls are rising edges, so the
            // held 1 is not counted twice; the count reaches 2, the setting, and the output turns
            // on.
            foreach (int di in new[] { 1, 1, 0, 1 }) { Elements.Di[0] = di; c.Method(); }
            Assert.Equal(2, Elements.Counter_Current[0]);
            Assert.True(c.Output_Status);
            // Raising DI1 must clear both the count and the output.
            Elements.Di[1] = 1;
            c.Method();
            Assert.Equal(0, Elements.Counter_Current[0]);
            Assert.False(c.Output_Status);
            // Di is replaced again so later tests do not start with DI1 on.
            Elements.Di = new int[16];
        }

        [Fact]
        public void TimerCountsTheTimeBaseWhileEnabled()
        {
            Elements.Timer_Setting[0] = 3;
            Elements.Timer_Current[0] = 0;
            Elements.Timer_Output[0] = 0;
            var t = Block<FB_TIMER>(0x9100, 0xA800, 0xA900);
            // The private time base is set to 1 by reflection, so each call adds one. Two calls
            // give 2, below the setting of 3, and the output stays off; the third call reaches 3
            // and turns it on.
            typeof(Elements).GetField("Cumulative_Time_Base100ms", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 1);
            t.Method(); t.Method();
            Assert.False(t.Output_Status);
            t.Method();
            Assert.True(t.Output_Status);
            Assert.Equal(3, Elements.Timer_Current[0]);
        }

        [Fact]
        public void CompareShiftAndModbusTxWorkOnEdgesAndWords()
        {
            // A fresh M_Flag makes bits 0 to 2 start at zero, so the compare result is the only
            // thing that sets them.
            Elements.M_Flag = new int[256];
            Block<FB_CMP>(0x8184, 0xB205, 0xB203, 0xA500).Method();      // 5 > 3: bits 1, 0, 0
            Assert.Equal(new[] { 1, 0, 0 }, Elements.M_Flag.Take(3));
            Block<FB_CMP>(0x8184, 0xB203, 0xB203, 0xB000).Method();      // equal: word 2
            Assert.Equal(2, Elements.AM_Value[0]);

            // Cleared edge memory makes the first call a rising edge.
            Array.Clear(Edges("LSHIFT_Enable"), 0, 8);
            // 0x8001 has 0001 in its low four bits; rotated left they become 0010, and the high
            // bit is untouched, giving 0x8002.
            Elements.AM_Value[1] = 0x8001;
            var sh = Block<FB_LSHIFT>(0x9500, 0xA800, 0xB001, 0xB204);  // rotate the low 4 bits left
            sh.Method(); sh.Method();                                   // the held trigger shifts once
            Assert.Equal(0x8002, Elements.AM_Value[1]);

            // The transmit block's trigger memory is cleared so the first call sees DI0 as still
            // off.
            Array.Clear(Edges("AmModbusTx_TriggerTemp"), 0, 16);
            Elements.Di = new int[16];
            var tx = Block<FB_AMMODBUSTX>(0x9A00, 0xA000, 0xB000, 0xB203);
            // The output must be a one-call pulse: off while DI0 is 0, on for the call that sees
            // it rise, and off again while it is held.
            tx.Method();
            Assert.False(tx.Output_Status);
            Elements.Di[0] = 1;
            tx.Method();
            Assert.True(tx.Output_Status);
            tx.Method();
            Assert.False(tx.Output_Status);
            Elements.Di = new int[16];

            using (var f = Open(Code(0x9C00, 0xB000, 0xB001, 0xB002, 0x80FF)))   // AO conversion
            {
                Elements.AM_Value[0] = 150; Elements.AM_Value[1] = 100; Elements.AM_Value[2] = 200;
                // FBlock[0] is the block Open built from the code list, so this runs the block as
                // loaded rather than one made by Block.
                f.FBlock[0].Method();
                Assert.Equal(2000, Elements.AO_Conversion_Value[0]);   // halfway from the lower limit
            }
        }

        /// <summary>
        /// Returns the live private static array from Elements, so the Array.Clear calls above
        /// reset the blocks' edge memory in place.
        /// </summary>
        static int[] Edges(string name)
        {
            return (int[])typeof(Elements).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }
    }
}
