/*
 * Drives Form_LogicGateFlowChar as Smart Utility opens it, through LogicFlowCharKit and the form's
 * private handlers. It checks the code array from Get_Block_Code, the blocks and lines, and the
 * static Common_Function state. The code is laid out in four-int slots, each a function code
 * followed by its operands, and ends with 0x80FF; Code pads any head with zeros to 512 entries.
 * Common_Function flags, use arrays and the simulator counter settings are static, so tests set
 * them before acting and the collection runs its tests one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using A80Series_LogicFlowChar;
using A80Series_LogicFlowChar.Common;
using A80Series_LogicFlowChar.FunctionBlock.BasicLogic;
using A80Series_LogicFlowChar.FunctionBlock.IO;
using A80Series_LogicFlowChar.Interface;
using SmartUtility.Tests.IOProgJobs;
using Xunit;
using static SmartUtility.Tests.LinkKit;
using static SmartUtility.Tests.LogicFlowCharKit;

namespace SmartUtility.Tests
{
    /// <summary>
    /// One test a job of the flow-chart editor, through the form as Smart Utility opens it.
    /// </summary>
    [Collection("LogicFlowChar")]
    public class LogicFlowCharJobTests
    {
        // DI0 and DI1 into AND (block 0), AND into DO0 (block 1).
        static readonly int[] AndToDo = { 0x8081, 0xA000, 0xA001, 0, 0x9200, 0xA200, 0, 0, 0x80FF };

        /// <summary>
        /// Starts from an empty chart.
        /// </summary>
        [Fact]
        public void PlaceWireSelectAndDeleteBlocks()
        {
            using (var f = Open(Code(0x80FF)))
            {
                Place(f, "DI", 20, 100);
                Place(f, "AND", 100, 100);
                Place(f, "DO", 200, 100);
                // Blocks are numbered in the order they were placed.
                IBlockShape di = f.FBlock[0], and = f.FBlock[1], q = f.FBlock[2];
                Wire(f, di.P_out, and.P_in[0]);
                Wire(f, and.P_out, q.P_in[0]);
                // The DI adds no slot of its own; it appears only as the AND's operand 0xA000. The
                // DO's operand 0xA200 is the AND's output.
                Assert.Equal(Code(0x8081, 0xA000, 0, 0, 0x9200, 0xA200, 0, 0, 0x80FF), GetCode(f));
                Assert.True(Common_Function.BeingEditFlag);
                Assert.EndsWith("***", f.Text);

                // Drag the AND: its lines follow.
                Select(f, new System.Drawing.Point(105, 105));
                // The press at 105,105 lands inside the AND placed at 100,100; the release at
                // 150,200 moves the block.
                Call(f, "Picturebox_Block_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 105, 105, 0));
                Call(f, "Picturebox_Block_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 1, 150, 200, 0));
                Call(f, "Picturebox_Block_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 150, 200, 0));
                Assert.Equal(and.P_in[0].Center, f.Lines[0].End);
                Assert.Equal(and.P_out.Center, f.Lines[1].Start);

                // Select the AND and press Delete: its lines go, DO loses its input, the slot frees.
                Select(f, new System.Drawing.Point(and.X + 5, and.Y + 5));
                // The flag is cleared so the next assert proves that Delete sets it.
                Common_Function.BeingEditFlag = false;
                Key(f, Keys.Delete);
                Assert.True(Common_Function.BeingEditFlag);
                Assert.Equal(2, f.FBlock.Count);
                Assert.Empty(f.Lines);
                // The DO's operand is now empty, and the AND's logic slot 0 is free for another
                // AND.
                Assert.Equal(Code(0x9200, 0, 0, 0, 0x80FF), GetCode(f));
                Assert.False(Common_Function.LogicBlockUseArray[0]);
            }
        }

        [Fact]
        public void SaveThenOpenIop()
        {
            // A unique name keeps runs from sharing a file; the finally block deletes it.
            string path = Path.Combine(Path.GetTempPath(), "lfc_" + Guid.NewGuid().ToString("N") + ".iop");
            try
            {
                // Counter setting 3 is saved with the chart.
                A80Series_LogicFlowChar.Simulator.Elements.Counter_Setting[3] = 7;
                using (var f = Open(Code(AndToDo)))
                {
                    Call(f, "SaveBin", path);
                    Assert.False(Common_Function.BeingEditFlag);
                }
                // Reset to zeros, so the 7 asserted below has to come from the file.
                A80Series_LogicFlowChar.Simulator.Elements.Counter_Setting = new ushort[16];
                using (var f = Open(Code(0x80FF)))
                {
                    // A set edit flag makes opening ask whether to save the edits first.
                    Common_Function.BeingEditFlag = true;
                    using (IOProgKit.Answering(f, d =>
                    {
                        // Answering also sees the editor itself, which is left alone.
                        if (d is Form_LogicGateFlowChar) return;
                        if (d.GetType().Name.Contains("MessageBox")) IOProgKit.Press(d, "No");   // save the edits first? no
                        else IOProgKit.Choose(d, path);
                    }))
                        Call(f, "TSButton_OpenFile_Click", null, EventArgs.Empty);
                    Assert.Equal(Code(AndToDo), GetCode(f));
                    // Three lines: DI0 and DI1 into the AND, and the AND into the DO.
                    Assert.Equal(3, f.Lines.Count);
                    Assert.Equal(7, A80Series_LogicFlowChar.Simulator.Elements.Counter_Setting[3]);
                    Assert.Equal(path, Common_Function.BeingEditFilePath);
                    Assert.False(Common_Function.BeingEditFlag);
                    // Opening marks the AND slot and DO 0 as used again.
                    Assert.True(Common_Function.LogicBlockUseArray[0] && Common_Function.DoUseArray[0]);
                }
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void NewFileClearsTheChart()
        {
            using (var f = Open(Code(AndToDo)))
            {
                // The edit flag is cleared first, so New File meets no unsaved edits.
                Common_Function.BeingEditFlag = false;
                Call(f, "TSButton_NewFile_Click", null, EventArgs.Empty);
                Assert.Empty(f.FBlock);
                Assert.Empty(f.Lines);
                Assert.False(Common_Function.DoUseArray[0]);
                // New File also empties the edited path.
                Assert.Equal("", Common_Function.BeingEditFilePath);
            }
        }

        [Fact]
        public void FirmwareGatesModbusTxAndFloatAm()
        {
            // The fifth argument is the module firmware. With 0x0023 the palette has no Modbus Tx,
            // and the float opcode table lacks 0xC000.
            using (var f = new Form_LogicGateFlowChar(Code(0x80FF), false, "NewFile", 0x8019, 0x0023))
            {
                Assert.DoesNotContain(Common_Function.FlattenTree(Field<TreeView>(f, "TreeView_Gate")), n => n.Text == "Modbus Tx");
                Assert.False(Common_Function.Opcode_Word_Float.ContainsKey(0xC000));
            }
            // With 0x0031 both are present, so the gate lies between the two values.
            using (var f = new Form_LogicGateFlowChar(Code(0x80FF), false, "NewFile", 0x8019, 0x0031))
            {
                Assert.Contains(Common_Function.FlattenTree(Field<TreeView>(f, "TreeView_Gate")), n => n.Text == "Modbus Tx");
                Assert.True(Common_Function.Opcode_Word_Float.ContainsKey(0xC000));
            }
        }

        [Fact]
        public void SetupDialogPacksTheChosenOperands()
        {
            // The dialog a DO's double-click opens, pointed at AI CMP 1 (area 0xAB).
            var vm = new A80Series_LogicFlowChar.Model.OpcodeViewModel
            {
                OpcodeGroup1 = Common_Function.OpcodeBit, OpcodeGroup2 = Common_Function.OpcodeUnUse, OpcodeGroup3 = Common_Function.OpcodeUnUse,
                Opcode1 = 0xAB01, OpcodeTitle1 = "Trigger"
            };
            // Func_Index 3 tells the dialog the DO's own index.
            using (var dlg = new Form_OpcodeSelect("Q", 3, vm) { Func_Index = 3 })
            {
                var index = Field<ComboBox>(dlg, "Cmb_OPCode_Index1");
                index.Text = "";                                   // emptied: OK keeps the dialog open
                Call(dlg, "BtnOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.None, dlg.DialogResult);
                index.Text = "1";
                Call(dlg, "BtnOK_Click", null, EventArgs.Empty);
                // opcde1 packs the area 0xAB from Opcode1 with the chosen index 1, giving 0xAB01.
                // opcde2 stays 0 because group 2 is unused.
                Assert.Equal(0xAB01, dlg.opcde1);
                Assert.Equal(0, dlg.opcde2);
            }
        }
    }
}
