using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using A80Series_LogicFlowChar;
using Smart_Utility;
using Xunit;
using static SmartUtility.Tests.LinkKit;

namespace SmartUtility.Tests.IOProgJobs
{
    /// <summary>
    /// The I/O program page as a user reaches it: the window, a model picked in the tree, the
    /// program page, and the dialogs its jobs open, answered by a timer as a user would.
    /// </summary>
    internal static class IOProgKit
    {
        /// <summary>
        /// The window with the first model of the given tree node (a simulation model, or a module
        /// found by the search of stations 0..id at ip:port, and of station id on pty at 9600 baud when
        /// given) selected and the I/O program page shown.
        /// </summary>
        public static Form1 Open(string group, string ip = null, int port = 0, byte id = 0, string pty = null)
        {
            // The model and text folders are pointed at the copies next to the test assembly, and
            // the model dictionary is emptied so the window rebuilds its tree from them.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            Form1.APPDefault = Path.Combine(root, "Model") + "\\";
            Form1.APPFile = Path.Combine(root, "txt") + "\\";
            ModObvirex.Dic.Clear();
            // The language files are read under Application.StartupPath, the test host's folder:
            // the language name leads from there to this folder's Language\ while the window lives.
            lang = lang ?? (string)Saved("Lang");
            Setting("Lang", string.Concat(Enumerable.Repeat("..\\", 20)) + Path.Combine(root, "Language", lang).TrimStart('/').Replace('/', '\\'));
            var f = new Form1();
            // The saved language name is put back when the window is disposed; lang keeps the
            // first value read, so repeated opens never store the built path as the original.
            f.Disposed += (s, e) => Setting("Lang", lang);
            try
            {
                f.Show();
                Application.DoEvents();
                if (ip != null)
                {
                    // With every baud rate at zero, the serial search has no rate to try unless a
                    // pty is given below.
                    f.BaudRate = new int[13];                          // no serial port is searched
                    if (pty != null)
                    {
                        // Only the first rate is set, so the serial search tries 9600 baud alone,
                        // on the single port written into the private ComPorts field.
                        f.BaudRate[0] = 9600;
                        typeof(Form1).GetField("ComPorts", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f, new[] { pty });
                        // The serial station range is the one station id, while the Ethernet range
                        // below runs from 0 to id.
                        Setting("Txt_Station_From", id);
                        Setting("Txt_Station_To", id);
                    }
                    // Only the last octet of ip goes into both address boxes, so the search covers
                    // that one address.
                    Field<TextBox>(f, "Txt_Eth_ServerIP").Text = ip.Split('.')[3];
                    Field<TextBox>(f, "Txt_Eth_ServerIP_To").Text = ip.Split('.')[3];
                    Field<TextBox>(f, "Txt_Eth_LocalPort").Text = port.ToString();
                    Setting("Txt_Eth_Station_From", (byte)0);
                    Setting("Txt_Eth_Station_To", id);
                    Click(f, "Toolbar_Search_Click");
                }
                TreeView tree = Field<TreeView>(f, "treeView1");
                // Single throws unless exactly one top-level node has the group's text; the
                // group's first child is the model that gets selected.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == group).Nodes[0];
                TabControl tabs = Field<TabControl>(f, "tabMain");
                tabs.SelectedTab = Field<TabPage>(f, "TabIOProg");
                Application.DoEvents();
                Assert.True(Field<ToolStripItem>(f, "Toolbar_LogicFlowChar").Enabled);   // the page's toolbar
            }
            catch { f.Dispose(); throw; }
            return f;
        }

        static string lang;

        /// <summary>
        /// Runs a handler; the first dialog it opens is handed to answer (which closes it).
        /// </summary>
        public static void WithDialog(Form1 f, string handler, Action<Form> answer)
        {
            WithDialog(f, () => Click(f, handler), answer);
        }

        /// <summary>
        /// Every dialog is counted, but only the first is answered; the assertion fails if the
        /// handler opened none or more than one.
        /// </summary>
        public static void WithDialog(Form f, Action run, Action<Form> answer)
        {
            int seen = 0;
            // The timer is disposed as soon as run returns, so it cannot answer dialogs opened by
            // later steps.
            using (Answering(f, d => { if (seen++ == 0) answer(d); }))
                run();
            Assert.True(seen == 1, seen + " dialogs opened");
        }

        /// <summary>
        /// Until disposed, each dialog that opens over the window is handed to answer once.
        /// </summary>
        public static Timer Answering(Form f, Action<Form> answer)
        {
            // Each dialog is remembered once handed over, so a dialog still open on the next tick
            // is not answered twice.
            var handled = new System.Collections.Generic.HashSet<Form>();
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // The dialog is the first visible open form other than the window itself; with
                // none open, the tick does nothing.
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o != f && o.Visible && !handled.Contains(o));
                if (d != null && handled.Add(d)) answer(d);
            };
            t.Start();
            return t;
        }

        /// <summary>
        /// Types a path into a file dialog and accepts it.
        /// </summary>
        public static void Choose(Form d, string path)
        {
            Control[] all = All(d);
            // The editable combo box is the file dialog's name field; the list-only combos have
            // the DropDownList style.
            all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            // Button texts are compared with their access-key ampersands removed, so both a save
            // and an open dialog are accepted.
            all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save").PerformClick();
        }

        public static void Press(Form d, string button)
        {
            All(d).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
        }

        static Control[] All(Control c)
        {
            // Collects the controls depth first, each parent before its children, so controls
            // nested in panels are found too.
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k))).ToArray();
        }

        /// <summary>
        /// The user setting name, or, with a value, sets and saves it.
        /// </summary>
        public static object Saved(string name, object value = null)
        {
            // The application's Settings.Default is reached by reflection, through the
            // ApplicationSettingsBase indexer.
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(Form1).Assembly.GetType("Smart_Utility.Properties.Settings").GetProperty("Default").GetValue(null);
            // A null value always means a read, so a setting cannot be set to null this way.
            if (value == null) return settings[name];
            settings[name] = value;
            settings.Save();
            return value;
        }

        public static void Steps(params byte[][] steps)
        {
            // The program is reset first, so records past the given steps keep IOProgNew's
            // contents.
            ModObvirex.IOProgNew();
            // Each step's 8 bytes go into the matching record, step i into record i.
            for (int i = 0; i < steps.Length; i++) Array.Copy(steps[i], ModObvirex.PList[i].PCode, 8);
            // The list is written into the IOProg byte image, which download, save and the checks
            // read.
            ModObvirex.PList2IOProg();
        }

        public static readonly byte[] And = { 0x80, 0x81, 0xA0, 0, 0xA0, 1, 0, 0 }, Out = { 0x92, 1, 0xA2, 0, 0, 0, 0, 0 };
    }

    [Collection("SmartUtility")]
    public class IOProgJobsTests
    {
        [Fact]
        public void DownloadThenUploadGivesTheSameProgramOverEthernet()
        {
            // The module file in the startup folder is deleted before and after, so no file left
            // by an earlier run is read.
            string bin = Path.Combine(Application.StartupPath, "8812.bin");
            File.Delete(bin);
            string pty = Path.Combine(Path.GetTempPath(), "IOProgJobsPty");
            using (Process m = StandIn("--tcp 127.0.0.88:15088 --id 3 --model 0x8812"))
            using (Process serial = StandIn("--pty " + pty + " --id 3 --model 0x8812"))
            {
                Form1 f = null;
                try
                {
                    // The pty group's first node is the serial module, so the first download goes
                    // over the serial line.
                    f = IOProgKit.Open(pty, "127.0.0.88", 15088, 3, pty);              // (3) 8812 on the serial line
                    IOProgKit.Steps(IOProgKit.And, IOProgKit.Out);
                    // The first 1024 bytes are the 128 eight-byte records that the upload must
                    // give back.
                    byte[] sent = ModObvirex.IOProg.Take(1024).ToArray();
                    Click(f, "ToolbarDownload_Click");
                    TreeView tree = Field<TreeView>(f, "treeView1");
                    // The Ethernet group's first node is its init node, where the password is
                    // entered and written.
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "127.0.0.88").Nodes[0];   // (*) 8812
                    TextBox password = Field<TextBox>(f, "Txt_Password");
                    password.Text = "1234";                           // stored through the init node
                    Click(f, "Btn_Modbus_Update_Click");
                    // The group's second child is the station 3 module found over Ethernet.
                    tree.SelectedNode = tree.SelectedNode.Parent.Nodes[1];          // (3) 8812
                    Click(f, "Toolbar_RefreshData_Click");
                    Assert.True(password.Enabled);                     // a user can type there
                    // Clearing before typing again makes the text really change, so its change
                    // handlers run even though the box already held 1234.
                    password.Text = "";
                    password.Text = "1234";
                    Assert.True(Field<ToolStripItem>(f, "Toolbar_Upload").Enabled);
                    Click(f, "ToolbarDownload_Click");
                    // The program is cleared, so the comparison below only passes if the upload
                    // refills it.
                    IOProgKit.Steps();
                    IOProgKit.WithDialog(f, "ToolbarUpload_Click", d =>
                    {
                        d.Controls.OfType<TextBox>().Single().Text = "1234";
                        IOProgKit.Press(d, "OK");
                    });
                    Assert.Equal(sent, ModObvirex.IOProg.Take(1024));
                    Assert.Equal(IOProgKit.Out, ModObvirex.PList[1].PCode);
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == pty).Nodes[0];
                    IOProgKit.Steps();
                    Click(f, "ToolbarUpload_Click");                   // the password was given above
                    Assert.Equal(sent, ModObvirex.IOProg.Take(1024));  // the Ethernet download left it
                }
                finally
                {
                    f?.Dispose();
                    m.Kill();
                    serial.Kill();
                    Form1.port.ClosePort();
                    File.Delete(bin);
                }
            }
        }

        [Fact]
        public void SaveThenOpenAnIopGivesTheSameProgram()
        {
            // A new GUID folder keeps this run's file apart from any other.
            string dir = Path.Combine(Path.GetTempPath(), "iojobs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "p.iop");
            // The remembered .iop folder is read first and put back in the finally block, because
            // saving changes it.
            object remembered = IOProgKit.Saved("IOPFilePath");
            try
            {
                using (Form1 f = IOProgKit.Open("Simulation"))
                {
                    IOProgKit.Steps(IOProgKit.And, IOProgKit.Out);
                    IOProgKit.WithDialog(f, "toolStripSaveNewIO_Click", d => IOProgKit.Choose(d, file));
                    Assert.True(File.Exists(file));
                    // After saving, the window title ends with the file's path.
                    Assert.EndsWith(file, f.Text);
                    Assert.Equal(dir, IOProgKit.Saved("IOPFilePath"));
                    Click(f, "ToolbarNew_Click");
                    // After New, record 0 no longer holds the AND code.
                    Assert.Equal(0x00, ModObvirex.PList[0].PCode[1]);
                    IOProgKit.WithDialog(f, "toolStripOpenIO_Click", d => IOProgKit.Choose(d, file));
                    Assert.Equal(IOProgKit.And, ModObvirex.PList[0].PCode);
                    Assert.Equal(IOProgKit.Out, ModObvirex.PList[1].PCode);
                    Assert.EndsWith(file, f.Text);
                }
            }
            finally
            {
                IOProgKit.Saved("IOPFilePath", remembered);
                // Deleting recursively removes the saved file together with its folder.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void StepEditorOkMarksTheProgramAndCancelLeavesIt()
        {
            using (Form1 f = IOProgKit.Open("Simulation"))
            {
                IOProgKit.Steps();
                DataGridView grid = Field<DataGridView>(f, "GridIOPRG");
                // A double-click on column 1, row 2 opens the editor for step 2; the answer sets
                // NOT with a DI operand of 300 and presses OK or Cancel.
                Action<bool> edit = ok => IOProgKit.WithDialog(f, () => Call(f, "GridIOPRG_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, 2)), d =>
                {
                    Field<ComboBox>(d, "cboFunc").SelectedItem = "NOT";
                    Field<ComboBox[]>(d, "cboType")[0].SelectedItem = "DI";
                    Field<NumericUpDown[]>(d, "numOperand")[0].Text = "300";   // typed, past the box's 255
                    IOProgKit.Press(d, ok ? "OK" : "Cancel");
                });
                edit(false);
                Assert.False(Form1.flgCancel);                       // the grid took the cancel
                // After the cancel, step 2 is still empty and the title has no unsaved mark.
                Assert.Equal(0x00, ModObvirex.PList[2].PCode[1]);
                Assert.DoesNotContain("*", f.Text);
                edit(true);
                // The typed 300 is stored as 255, so the operand is held to the box's maximum.
                Assert.Equal(new byte[] { 0x80, 0x80, 0xA0, 255 }, ModObvirex.IOProg.Skip(2 * 8).Take(4));
                Assert.EndsWith("NewFile*", f.Text);
                ModObvirex.Obvirex_Prog step = ModObvirex.PList[2];         // a copy sharing the step's bytes
                step.FuncCode = "AND";
                step.OpCode2 = "DI 1";
                // Setting the copy's function and second operand rewrites the step's bytes in
                // place: AND code, DI 1 in bytes 4 and 5.
                Assert.Equal(new byte[] { 0x80, 0x81, 0xA0, 255, 0xA0, 1 }, ModObvirex.PList[2].PCode.Take(6));
                step.FuncCode = "NOT";                                       // one operand: the others clear
                Assert.Equal(new byte[] { 0x80, 0x80, 0xA0, 255, 0, 0, 0, 0 }, ModObvirex.PList[2].PCode);
            }
        }

        [Fact]
        public void UpAndDownSwapTwoStepsAndTheReferencesToThem()
        {
            using (Form1 f = IOProgKit.Open("Simulation"))
            {
                byte[] or = { 0x80, 0x83, 0xA0, 0, 0xA0, 3, 0, 0 };                    // B6 OR I0 I3
                Func<byte, byte[]> not = b => new byte[] { 0x80, 0x80, 0xA2, b, 0, 0, 0, 0 };
                Func<byte, byte[]> m1 = b => new byte[] { 0x93, 1, 0xA2, b, 0, 0, 0, 0 };
                IOProgKit.Steps();
                // Writes three steps starting at the given row.
                Action<int, byte[][]> at = (row, steps) => { for (int i = 0; i < 3; i++) Array.Copy(steps[i], ModObvirex.PList[row + i].PCode, 8); };
                at(6, new[] { or, not(6), m1(7) });                                    // B7 NOT B6, B8 M1 B7
                // rowIndex picks the row the move acts on: Up on row 7 swaps rows 6 and 7.
                f.rowIndex = 7;
                Click(f, "tSMItemIOUp_Click");
                // After the swap, NOT sits at row 6 and now names B7, where OR went, and M1 names
                // B6, where NOT went, so each reference follows the step it pointed at.
                Assert.Equal(new[] { not(7), or, m1(6) }, ModObvirex.PList.Skip(6).Take(3).Select(p => p.PCode));
                f.rowIndex = 6;
                // Down on row 6 swaps the same two rows back, and the references return to their
                // first values.
                Click(f, "tSMItemIODown_Click");
                Assert.Equal(new[] { or, not(6), m1(7) }, ModObvirex.PList.Skip(6).Take(3).Select(p => p.PCode));
            }
        }

        [Fact]
        public void UploadPasswordIsCheckedAgainstTheStoredOne()
        {
            using (Form1 f = IOProgKit.Open("Simulation"))
            {
                ushort[] A = ModObvirex.Y_Model.A4x01;
                // Registers 240 to 243 are cleared, so no password is stored.
                Array.Clear(A, 240, 4);
                Assert.True((bool)Call(f, "Upload_Check_Password"));   // none stored: no prompt
                A[240] = 0x6261; A[241] = 0x3231;                      // "ab12"
                foreach (var c in new[] { Tuple.Create("zz", false), Tuple.Create("", false), Tuple.Create("ab12", true) })
                {
                    bool result;
                    using (IOProgKit.Answering(f, d =>
                    {
                        // A form that is not the password prompt is closed unanswered, so each
                        // case gets past the refusal.
                        if (!(d is Upload_Enter_Password)) { d.Close(); return; }   // the refusal's message
                        d.Controls.OfType<TextBox>().Single().Text = c.Item1;
                        IOProgKit.Press(d, "OK");
                    }))
                        result = (bool)Call(f, "Upload_Check_Password");
                    // A wrong or empty password gives false and the stored one gives true.
                    Assert.True(c.Item2 == result, "password '" + c.Item1 + "'");
                }
            }
        }

        [Fact]
        public void FirmwareCheckRefusesWhatOlderModulesLack()
        {
            using (Form1 f = IOProgKit.Open("Simulation"))
            {
                Func<ushort, byte, byte, bool> refused = (fw, area, n) =>
                {
                    // Register 212 takes the module's firmware value before each check.
                    ModObvirex.Y_Model.A4x01[212] = fw;
                    // The single step puts the operand area in byte 4 and the number in byte 5.
                    IOProgKit.Steps(new byte[] { 0x80, 0x81, 0xA0, 0, area, n, 0, 0 });
                    int told = 0;
                    bool r;
                    using (IOProgKit.Answering(f, d => { told++; d.Close(); }))
                        r = (bool)Call(f, "Check_Module_Firmware");
                    // A refusal opens exactly one message and a pass opens none.
                    Assert.Equal(r ? 1 : 0, told);                    // a refusal says why
                    return r;
                };
                Assert.False(refused(0x10, 0xAC, 0));                  // full feature set: SM allowed
                Assert.True(refused(0x0F, 0xAC, 0));
                Assert.False(refused(0x0F, 0xB0, 0x0F));               // AM 0..15 only
                Assert.True(refused(0x0F, 0xB0, 0x10));
            }
        }

        [Fact]
        public void ProgramListAndBytesRoundTripWithEndInTheLastRecord()
        {
            // The model structures are reset so the program starts from a known state.
            ModObvirex.RenewStruct();
            IOProgKit.Steps(IOProgKit.And, IOProgKit.Out);
            // Record 127 still reads as empty in the list, while its bytes in IOProg hold END, so
            // the list-to-bytes step writes END there anyway.
            Assert.Equal(0x00, ModObvirex.PList[127].PCode[1]);
            Assert.Equal(new byte[] { 0x80, 0xFF }, ModObvirex.IOProg.Skip(127 * 8).Take(2));   // END all the same
            byte[] bytes = ModObvirex.IOProg.Take(1024).ToArray();
            // The last record is overwritten before the reset to show that the round trip below
            // does not depend on it.
            ModObvirex.IOProg[127 * 8 + 1] = 0x01;                 // whatever the module holds there
            ModObvirex.IOProgNew();
            // The copy stops before record 127, so the last record comes from IOProgNew and the
            // conversion, not from the saved bytes, and it must still match them.
            Array.Copy(bytes, ModObvirex.IOProg, 127 * 8);
            ModObvirex.IOProg2PList();
            Assert.Equal(bytes, ModObvirex.PList.SelectMany(p => p.PCode));
        }
    }

    /// <summary>
    /// This class uses its own collection, separate from the SmartUtility tests.
    /// </summary>
    [Collection("LogicFlowChar")]
    public class IOProgFlowChartTests
    {
        [Fact]
        public void FlowChartCodeComesBackIntoTheProgram()
        {
            using (Form1 f = IOProgKit.Open("Simulation"))
            {
                IOProgKit.Steps(IOProgKit.And, IOProgKit.Out);
                int opened = 0;
                IOProgKit.WithDialog(f, "ToolbarLogicFlowChar_Click", d =>
                {
                    var lf = (Form_LogicGateFlowChar)d;
                    // The block count is read when the editor opens, before anything is placed.
                    opened = lf.FBlock.Count;
                    LogicFlowCharKit.Place(lf, "OR", 200, 300);
                    // The AND block's output is wired to the first input of the OR block just
                    // placed, the last in the list.
                    LogicFlowCharKit.Wire(lf, lf.FBlock.First(b => b.FunCode == 0x8081).P_out, lf.FBlock.Last().P_in[0]);
                    lf.Close();
                });
                Assert.Equal(4, opened);                                  // AND, Q1, I0, I1: none for the empty steps
                // On closing, the new OR step goes into record 2, after the two existing steps,
                // and record 3 becomes END.
                Assert.Equal(new byte[] { 0x80, 0x83, 0xA2, 0, 0, 0, 0, 0 }, ModObvirex.PList[2].PCode);
                Assert.Equal(new byte[] { 0x80, 0xFF }, ModObvirex.PList[3].PCode.Take(2));
                Assert.EndsWith("*", f.Text);
            }
        }
    }
}
