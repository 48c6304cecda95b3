/*
 * Checks rules the editing jobs rely on. It covers a kind's slot cap and how slots are freed, and
 * that code turns into blocks and lines and back into the same code. It also covers which wiring
 * clicks make no line, and how a delete clears the operands that read the deleted block. Each test
 * opens a form from a code array built by Code and acts through LogicFlowCharKit. It then reads
 * FBlock, Lines and the static Common_Function use arrays.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using A80Series_LogicFlowChar;
using A80Series_LogicFlowChar.Common;
using A80Series_LogicFlowChar.Interface;
using Xunit;
using static SmartUtility.Tests.LinkKit;
using static SmartUtility.Tests.LogicFlowCharKit;

namespace SmartUtility.Tests
{
    /// <summary>
    /// Rules the editing jobs rest on: slot caps and freeing, code to block and back, wiring
    /// edge cases, the opcode tables.
    /// </summary>
    [Collection("LogicFlowChar")]
    public class LogicFlowCharRuleTests
    {
        [Fact]
        public void KindCapStopsPlacingUntilASlotIsFreed()
        {
            using (var f = Open(Code(0x80FF)))
            {
                // Seventeen DO placements in rows of eight; for example, i = 9 lands at 160,130.
                // The seventeenth finds no free DO slot, so sixteen blocks stay.
                for (int i = 0; i < 17; i++) Place(f, "DO", 100 + (i % 8) * 60, 50 + (i / 8) * 80);
                Assert.Equal(16, f.FBlock.Count);
                Assert.All(Common_Function.DoUseArray, Assert.True);
                IBlockShape third = f.FBlock[3];
                Select(f, new Point(third.X + 5, third.Y + 5));
                Key(f, Keys.Delete);
                // Deleting FBlock[3] frees DO slot 3, and the next DO placed takes it.
                Assert.False(Common_Function.DoUseArray[3]);
                Place(f, "DO", 100, 400);
                Assert.Equal(3, f.FBlock.Last().FuncIndex);
                // Block numbers stay contiguous after the delete.
                Assert.Equal(Enumerable.Range(0, 16), f.FBlock.Select(b => b.BlockIndex).OrderBy(b => b));
            }
        }

        [Fact]
        public void EveryBlockKindSurvivesCodeToBlockAndBack()
        {
            // One slot of each kind, NOP (0x8000) first so later gates keep their bit numbers.
            int[] kinds = { 0x8000, 0x8080, 0x8081, 0x8082, 0x8083, 0x8084, 0x8085, 0x8086, 0x8180, 0x8181, 0x8182, 0x8183, 0x8184, 0x8185,
                0x9001, 0x9102, 0x9203, 0x9304, 0x9405, 0x9501, 0x9602, 0x9703, 0x9804, 0x9905, 0x9A01, 0x9B02, 0x9C03, 0x9D04, 0x9E05, 0x9F06 };
            // Each kind gets a four-int slot with empty operands.
            var code = new List<int>();
            foreach (int k in kinds) code.AddRange(new[] { k, 0, 0, 0 });
            // Index 4*2+1 = 9 is the first operand of the third slot, the 0x8081 AND.
            code[4 * 2 + 1] = 0xA201;   // AND reads the NOT (block 1)
            code.Add(0x80FF);
            using (var f = Open(Code(code.ToArray())))
            {
                // Every kind becomes a block type of its own, thirty in all.
                Assert.Equal(kinds.Length, f.FBlock.Select(b => b.GetType()).Distinct().Count());
                Assert.Equal(Code(code.ToArray()), GetCode(f));
                // The only line is the AND reading the NOT, because no other operand is set.
                Assert.Single(f.Lines);
                Assert.Equal(0xA201, f.FBlock.First(b => b.FunCode == 0x8080).OutputCode);
                Assert.Equal(0xAB05, f.FBlock.First(b => b.FunCode == 0x9E05).OutputCode);
                // Every kind paints, in the editor and in the simulator, with unused operands.
                using (var bmp = new Bitmap(400, 400))
                using (var g = Graphics.FromImage(bmp))
                    foreach (bool sim in new[] { false, true })
                        f.FBlock.ForEach(b => { b.Draw(new PaintEventArgs(g, Rectangle.Empty), sim); b.DrawString(new PaintEventArgs(g, Rectangle.Empty), sim); });
            }
        }

        [Fact]
        public void ZeroSlotKeepsItsGateNumber()
        {
            // Slot 0 is all zeros, yet the AND in slot 1 gets output 0xA201 and the DO reads it.
            // The empty slot counts in gate numbers and is written back.
            using (var f = Open(Code(0, 0, 0, 0, 0x8081, 0xA000, 0, 0, 0x9200, 0xA201, 0, 0, 0x80FF)))
            {
                Assert.Equal(0xA201, f.FBlock.First(b => b.FunCode == 0x8081).OutputCode);
                // Two lines: DI 0 into the AND, and the AND into the DO.
                Assert.Equal(2, f.Lines.Count);
                Assert.Equal(Code(0, 0, 0, 0, 0x8081, 0xA000, 0, 0, 0x9200, 0xA201, 0, 0, 0x80FF), GetCode(f));
            }
        }

        [Fact]
        public void WiringIgnoresSamePinAndSameKindClicks()
        {
            using (var f = Open(Code(0x80FF)))
            {
                Place(f, "DI", 20, 100);
                Place(f, "AND", 100, 100);
                Place(f, "OR", 100, 200);
                IBlockShape di = f.FBlock[0], and = f.FBlock[1], or = f.FBlock[2];
                Wire(f, di.P_out, di.P_out);                 // same pin twice
                Assert.Empty(di.P_out.LineIndex);
                Wire(f, and.P_in[0], or.P_in[0]);            // input to input: stays pending
                Assert.Empty(f.Lines);
                Click(f, new Point(0, 0), MouseButtons.Right);   // cancel it
                Wire(f, and.P_out, or.P_out);                // output to output
                Assert.Empty(f.Lines);
                Key(f, Keys.Escape);                         // cancel it
                // After both cancels, no pin holds a line index.
                Assert.All(f.FBlock.SelectMany(b => b.P_in.Concat(new[] { b.P_out })), p => Assert.Empty(p.LineIndex));
                Wire(f, or.P_in[1], di.P_out);               // input first, then output
                // Wiring that starts at an input still works: the OR's second operand becomes
                // 0xA000, the output of DI 0.
                Assert.Equal(0xA000, or.OpCode[1]);
            }
        }

        [Fact]
        public void DeletingHighClearsItsConsumers()
        {
            using (var f = Open(Code(0x8081, 0xA800, 0xA000, 0, 0x80FF)))
            {
                // The AND in slot 0 reads 0xA800 and 0xA000. The block it reads first is found by
                // its output code.
                IBlockShape hi = f.FBlock.First(b => b.OutputCode == 0xA800), and = f.FBlock[0];
                Select(f, new Point(hi.X + 5, hi.Y + 5));
                Key(f, Keys.Delete);
                // Only the first operand is zeroed; the second keeps 0xA000. The cleared input's
                // code becomes ushort.MaxValue (65535).
                Assert.Equal(new List<int> { 0, 0xA000, 0 }, and.OpCode);
                Assert.Equal(ushort.MaxValue, and.InputCode[0]);
            }
            // A NOT read by both inputs of an AND: both are cleared, so neither reads the AND
            // that takes its number.
            using (var f = Open(Code(0x8080, 0xA000, 0, 0, 0x8081, 0xA200, 0xA200, 0, 0x80FF)))
            {
                IBlockShape not = f.FBlock[0], and = f.FBlock[1];
                Select(f, new Point(not.X + 5, not.Y + 5));
                Key(f, Keys.Delete);
                Assert.Equal(new List<int> { 0, 0, 0 }, and.OpCode);
            }
        }
    }
}
