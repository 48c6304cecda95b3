using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LogicFlowChar;
using ModObvirexLibrary;
using Smart_Utility;
using Xunit;
using static SmartUtility.Tests.LinkKit;

namespace SmartUtility.Tests
{
    /// <summary>
    /// The logic program: a step written through the step editor, and the program run by the
    /// online simulation's interpreter against a coil and register image.
    /// </summary>
    [Collection("SmartUtility")]
    public class IOProgTests
    {
        const int DO0 = 16, Gate0 = 1312, Counter0 = 1440, Timer0 = 1456;

        /// <summary>
        /// 128 NOP records with the given ones first and END in record 127.
        /// </summary>
        static byte[] Prog(params byte[][] records)
        {
            byte[] p = new byte[1152];
            for (int i = 0; i < 128; i++) p[i * 8] = 0x80;
            for (int i = 0; i < records.Length; i++) Array.Copy(records[i], 0, p, i * 8, 8);
            p[127 * 8 + 1] = 0xFF;
            return p;
        }

        static bool Coil(byte[] coils, int n) { return (coils[n / 8] >> (n % 8) & 1) != 0; }

        static void Run(byte[] prog, byte[] coils, ushort[] regs, int ms)
        {
            A80Series_LogicFlowChar.Simulator.LogicSimulator.StartRun();     // as the simulation's start
            Task t = Task.Run(() => LogicProgram.RunLogicGate(prog, ref coils, ref regs));
            Thread.Sleep(ms);
            LogicProgram.Stop_OnlineSimulation = true;
            Assert.True(t.Wait(3000));
            Assert.False(LogicProgram.Stop_OnlineSimulation);   // the run clears the flag it stopped on
        }

        [Fact]
        public void AndOfTwoInputsDrivesTheOutput()
        {
            byte[] coils = new byte[1500];
            ushort[] regs = new ushort[2500];
            coils[0] = 0x03;                                    // DI0, DI1
            Run(Prog(new byte[] { 0x80, 0x81, 0xA0, 0, 0xA0, 1, 0, 0 },     // B0 = DI0 AND DI1
                     new byte[] { 0x92, 0, 0xA2, 0, 0, 0, 0, 0 }), coils, regs, 300);   // DO0 = B0
            Assert.True(Coil(coils, Gate0));
            Assert.True(Coil(coils, DO0));
        }

        [Fact]
        public void EndStopsTheScanAndUnknownCodesAreSkipped()
        {
            byte[] setDo0 = { 0x92, 0, 0xA8, 0, 0, 0, 0, 0 };   // DO0 = Hi
            byte[] coils = new byte[1500];
            Run(Prog(new byte[] { 0x80, 0xFF, 0, 0, 0, 0, 0, 0 }, setDo0), coils, new ushort[2500], 250);
            Assert.False(Coil(coils, DO0));
            Run(Prog(new byte[] { 0x77, 0x01, 0xA0, 0, 0, 0, 0, 0 }, setDo0), coils, new ushort[2500], 250);
            Assert.True(Coil(coils, DO0));
        }

        [Fact]
        public void TimerAndCounterRunOverScans()
        {
            byte[] coils = new byte[1500];
            ushort[] regs = new ushort[2500];
            coils[0] = 0x01;                                    // DI0
            regs[528] = 1;                                      // counter 0 setting
            regs[544] = 3;                                      // timer 0 setting, 0.1 s steps
            Run(Prog(new byte[] { 0x90, 0, 0xA0, 0, 0, 0, 0, 0 },
                     new byte[] { 0x91, 0, 0xA0, 0, 0, 0, 0, 0 }), coils, regs, 900);
            Assert.Equal(1, regs[560]);
            Assert.True(Coil(coils, Counter0));
            Assert.Equal(3, regs[576]);
            Assert.True(Coil(coils, Timer0));
        }
    }
}
