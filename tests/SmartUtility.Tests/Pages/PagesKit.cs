using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Smart_Utility;
using Xunit;
using static SmartUtility.Tests.LinkKit;

namespace SmartUtility.Tests.Pages
{
    /// <summary>
    /// A module found by the program's own search and selected in its tree, as a user reaches a
    /// settings page: the stand-in at 127.0.0.x:port, the window, and reads and writes of the
    /// stand-in's memory over Modbus TCP to check what the pages sent. Dispose stops the stand-in.
    /// </summary>
    internal sealed class PagesKit : IDisposable
    {
        public readonly Form1 F;
        /// <summary>
        /// Texts of the message boxes the pages showed; each is closed as a user would.
        /// </summary>
        public readonly System.Collections.Generic.List<string> Dialogs = new System.Collections.Generic.List<string>();
        readonly Process module;
        readonly Timer closer = new Timer { Interval = 200 };
        readonly string lang, bin;
        static readonly PropertyInfo LangSetting = typeof(Form1).Assembly.GetType("Smart_Utility.Properties.Settings").GetProperty("Lang");
        static object Settings => LangSetting.DeclaringType.GetProperty("Default").GetValue(null);
        readonly string ip, pty;
        readonly int port;

        public PagesKit(string model, string ip, int port, byte id, string password = "1234", string pty = null)
        {
            this.ip = ip;
            this.pty = pty;
            this.port = port;
            // A module found is kept as <model>.bin beside the test host; a new one is read afresh.
            bin = Path.Combine(Application.StartupPath, model.Substring(2) + ".bin");
            File.Delete(bin);
            module = StandIn("--tcp " + ip + ":" + port + " --id " + id + " --model " + model + (pty == null ? "" : " --pty " + pty));
            try
            {
                Write(211, 0);                                     // no suffix: the tables' model name
                ushort[] pw = { (ushort)(password[1] << 8 | password[0]), (ushort)(password[3] << 8 | password[2]) };
                Write(240, pw[0]); Write(241, pw[1]);              // the password stored in the module
                string root = AppDomain.CurrentDomain.BaseDirectory;
                Form1.APPDefault = Path.Combine(root, "Model") + "\\";
                Form1.APPFile = Path.Combine(root, "txt") + "\\";
                Static("Class_File", "Write_Value_to_ConfigFile", Form1.LocalIPKey, "127.0.0.1");
                // The language files are read under Application.StartupPath, the test host's folder:
                // the language name leads from there to this folder's Language\ (not saved).
                lang = (string)LangSetting.GetValue(Settings);
                Setting("Lang", string.Concat(Enumerable.Repeat("..\\", 20)) + Path.Combine(root, "Language", lang).TrimStart('/').Replace('/', '\\'));
                ModObvirex.Dic.Clear();                            // the tree of an earlier window
                F = new Form1();
                F.Show();
                closer.Tick += (s, e) =>
                {
                    foreach (Form o in Application.OpenForms.Cast<Form>().Where(o => o != F).ToArray())
                    {
                        Dialogs.Add(string.Join(" ", o.Controls.Cast<Control>().Select(c => c.Text)));
                        o.Close();
                    }
                };
                closer.Start();
                F.BaudRate = new int[13];                          // no serial port is searched
                if (pty != null)                                   // but the pty at 9600 n,8,1 instead of Ethernet
                {
                    F.BaudRate[0] = 9600;
                    typeof(Form1).GetField("ComPorts", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(F, new[] { pty });
                    Setting("Txt_Station_From", id);
                    Setting("Txt_Station_To", id);
                }
                Field<TextBox>(F, "Txt_Eth_ServerIP").Text = ip.Split('.')[3];
                Field<TextBox>(F, "Txt_Eth_ServerIP_To").Text = ip.Split('.')[3];
                Field<TextBox>(F, "Txt_Eth_LocalPort").Text = port.ToString();
                Setting("Txt_Eth_Station_From", pty == null ? id : (byte)(id + 1));
                Setting("Txt_Eth_Station_To", id);
                LinkKit.Click(F, "Toolbar_Search_Click");
                TreeView tree = Field<TreeView>(F, "treeView1");
                TreeNode group = tree.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == (pty ?? ip));
                Assert.True(group != null, "not found: " + Field<ToolStripStatusLabel>(F, "tSSLabel3").Text + " / " + string.Join(",", tree.Nodes.Cast<TreeNode>().Select(n => n.Text)));
                tree.SelectedNode = group.Nodes[0];
                Application.DoEvents();
                Field<TextBox>(F, "Txt_Password").Text = password;
            }
            catch { Dispose(); throw; }
        }

        public void Dispose()
        {
            closer.Dispose();
            if (lang != null) Setting("Lang", lang);
            StopModule();
            module.Dispose();
            Form1.port.ClosePort();
            if (pty != null) File.Delete(pty);
            F?.Dispose();
            File.Delete(bin);
        }

        public void StopModule()
        {
            if (!module.HasExited) { module.Kill(); module.WaitForExit(5000); }
        }

        public T C<T>(string name) { return Field<T>(F, name); }

        public void Page(string name)
        {
            foreach (string tabs in new[] { "tabSetting", "tabValue" })
            {
                TabControl t = C<TabControl>(tabs);
                TabPage p = t.TabPages.Cast<TabPage>().FirstOrDefault(x => x.Name == name);
                if (p != null) { t.SelectedTab = p; Application.DoEvents(); return; }
            }
            throw new ArgumentException("no page " + name);
        }

        public void Click(string handler) { LinkKit.Click(F, handler); Application.DoEvents(); }

        /// <summary>
        /// Types text into a box and leaves it.
        /// </summary>
        public void Type(string box, string text, string leave)
        {
            C<TextBox>(box).Text = text;
            Call(F, leave, C<TextBox>(box), EventArgs.Empty);
        }

        /// <summary>
        /// Edits a cell as a user does: begins the edit, types or picks, ends it and leaves the row.
        /// </summary>
        public void Edit(string grid, int row, object col, object value)
        {
            DataGridView g = C<DataGridView>(grid);
            DataGridViewCell c = col is string ? g.Rows[row].Cells[(string)col] : g.Rows[row].Cells[(int)col];
            if (c is DataGridViewCheckBoxCell) c.Value = value;        // a click on the box
            else
            {
                g.CurrentCell = c;
                g.BeginEdit(true);
                if (g.EditingControl is TextBox tb) tb.Text = Convert.ToString(value);
                else ((ComboBox)g.EditingControl).SelectedValue = value;
                g.EndEdit();
            }
            ((CurrencyManager)g.BindingContext[g.DataSource, g.DataMember]).EndCurrentEdit();
            typeof(DataGridView).GetMethod("OnCellEndEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(g, new object[] { new DataGridViewCellEventArgs(c.ColumnIndex, row) });
            Application.DoEvents();
        }

        public string Cell(string grid, int row, object col)
        {
            DataGridView g = C<DataGridView>(grid);
            return Convert.ToString(col is string ? g.Rows[row].Cells[(string)col].Value : g.Rows[row].Cells[(int)col].Value);
        }

        public string Error(string grid, int row, int col) { return C<DataGridView>(grid).Rows[row].Cells[col].ErrorText; }

        public ushort[] Read(int addr, int n)
        {
            byte[] r = Send(3, addr, n >> 8, n);
            return Enumerable.Range(0, n).Select(i => (ushort)(r[3 + 2 * i] << 8 | r[4 + 2 * i])).ToArray();
        }

        public bool[] Coils(int addr, int n)
        {
            byte[] r = Send(1, addr, n >> 8, n);
            return Enumerable.Range(0, n).Select(i => (r[3 + i / 8] >> (i % 8) & 1) != 0).ToArray();
        }

        public void Write(int addr, int value) { Send(6, addr, value >> 8, value); }

        public void WriteCoil(int addr, bool on) { Send(15, addr, 0, 1, 1, on ? 1 : 0); }

        public static string Text(ushort[] regs) { return new string(regs.TakeWhile(r => r != 0).Select(r => (char)r).ToArray()).TrimEnd(); }

        byte[] Send(byte fc, int addr, params int[] data)
        {
            using (var c = new TcpClient(ip, port))
            {
                NetworkStream s = c.GetStream();
                s.ReadTimeout = 2000;
                byte[] q = new byte[] { 0, 1, 0, 0, 0, (byte)(4 + data.Length), 0, fc, (byte)(addr >> 8), (byte)addr }
                    .Concat(data.Select(d => (byte)d)).ToArray();
                s.Write(q, 0, q.Length);
                byte[] b = new byte[300];
                int n = s.Read(b, 0, b.Length);
                return b.Skip(6).Take(n - 6).ToArray();
            }
        }
    }
}
