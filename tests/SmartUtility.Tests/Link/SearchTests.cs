using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Smart_Utility;
using SmartUtility.Tests.IOProgJobs;
using SmartUtility.Tests.Pages;
using Xunit;
using static SmartUtility.Tests.LinkKit;

namespace SmartUtility.Tests.Link
{
    /// <summary>
    /// Finding and reading a module over Modbus TCP against the stand-in at 127.0.0.2, and the
    /// frames and error paths the links rest on. Every address used is loopback.
    /// </summary>
    [Collection("SmartUtility")]
    public class SearchTests
    {
        // read_ModObvirex_Y_Model keeps each model it reads in <StartupPath>\<name>.bin.
        static readonly string Bin = Path.Combine(Application.StartupPath, "1019S.bin");

        static Form1 EthernetOnly(string port, string station)
        {
            // A model table that reads registers 210-213: model, suffix, firmware.
            string lib = Path.Combine(Path.GetTempPath(), "SearchTestsModel");
            Directory.CreateDirectory(Path.Combine(lib, "1019S"));
            File.WriteAllText(Path.Combine(lib, "1019S", "1019S.txt"), "Address\tType\tCount\tName\tRequest\n40211\tWord\t4\tModel\t\n");
            // APPDefault points at the temporary library, so the 1019S table written above is the
            // one the search uses.
            Form1.APPDefault = lib + Path.DirectorySeparatorChar;
            File.Delete(Bin);
            // This is written before new Form1(), so the form starts with a loopback local IP.
            Static("Class_File", "Write_Value_to_ConfigFile", Form1.LocalIPKey, "127.0.0.1");
            Assert.StartsWith("127.", Form1.Get_Search_LocalIP());   // never probe outside loopback
            var f = new Form1();
            f.BaudRate = new int[13];                                  // no serial port is tried
            Field<TextBox>(f, "Txt_Eth_ServerIP").Text = "2";
            Field<TextBox>(f, "Txt_Eth_ServerIP_To").Text = "2";
            Field<TextBox>(f, "Txt_Eth_LocalPort").Text = port;
            // The station settings are bytes. With From equal to To, only that one station is
            // asked.
            Setting("Txt_Eth_Station_From", byte.Parse(station));
            Setting("Txt_Eth_Station_To", byte.Parse(station));
            return f;
        }

        [Fact]
        public void Ethernet_search_lists_the_module_with_its_values()
        {
            // The process answers Modbus TCP as station 3 with model 0x1019, suffix S and firmware
            // 0x1A5, the values checked below.
            using (Process m = StandIn("--tcp 127.0.0.2:15020 --id 3 --model 0x1019 --suffix S --firmware 0x1A5"))
            {
                try
                {
                    Form1 f = EthernetOnly("15020", "3");
                    Click(f, "ToolbarRefresh_Click");
                    Click(f, "Toolbar_Search_Click");

                    // Found modules are grouped by address in ModObvirex.Dic. Single fails if the
                    // search listed the station twice.
                    ModObvirex.Obvirex_Moduled mod = ModObvirex.Dic["127.0.0.2"].Single();
                    // SModel is the station in parentheses followed by the model number.
                    Assert.Equal("(3) 1019", mod.SModel);
                    // For a module found over Ethernet, sParity holds "IP" instead of a parity
                    // name.
                    Assert.Equal("IP", mod.sParity);
                    // Register 212 carries the firmware value the process was started with.
                    Assert.Equal(0x1A5, mod.A4x01[212]);
                    Assert.False(mod.Init);
                    TreeNode group = Field<TreeView>(f, "treeView1").Nodes.Cast<TreeNode>().Single(n => n.Text == "127.0.0.2");
                    Assert.Equal("(3) 1019", group.Nodes[0].Text);
                    Assert.Equal(12, EthernetTools.GetIpRange("127.0.0.250", "127.0.1.5").Count);   // across a byte
                }
                finally { m.Kill(); File.Delete(Bin); }
            }
        }

        [Fact]
        public void Serial_search_finds_the_module_at_its_station_and_baud_rate()
        {
            // Mono opens the stand-in's pseudo terminal only with stubs/ptyshim preloaded (README).
            string pty = Path.Combine(Path.GetTempPath(), "SearchTestsPty");
            // The module answers as station 2 at 19200 baud with even parity, on the pseudo
            // terminal at pty.
            using (Process m = StandIn("--pty " + pty + " --id 2 --model 0x1019 --baud 19200 --parity E"))
            {
                try
                {
                    // The form is reused from EthernetOnly. Moving the Ethernet From station to 1,
                    // above its To of 0, leaves no Ethernet station to try.
                    Form1 f = EthernetOnly("15023", "0");
                    Setting("Txt_Eth_Station_From", (byte)1);               // no Ethernet station
                    // Serial stations 1 and 2 are asked; only 2 is the module's id.
                    Setting("Txt_Station_From", (byte)1);
                    Setting("Txt_Station_To", (byte)2);
                    // Only entry 5 of the all-zero BaudRate array is set, so 19200 is the one baud
                    // rate searched.
                    f.BaudRate[5] = 19200;
                    Click(f, "radSettings1_Click");                          // e,8,1
                    // ComPorts now holds only the pty path, so no other serial port is opened.
                    f.GetType().GetField("ComPorts", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f, new[] { pty });
                    Click(f, "Toolbar_Search_Click");

                    ModObvirex.Obvirex_Moduled mod = ModObvirex.Dic[pty].Single();
                    Assert.Equal("(2) 1019", mod.SModel);
                    Assert.Equal(19200, mod.iBaudrate);
                    // For a serial module, sParity holds the parity name rather than "IP".
                    Assert.Equal("Even", mod.sParity);
                }
                finally { m.Kill(); Form1.port.ClosePort(); File.Delete(Bin); }
            }
        }

        [Fact]
        public void An_empty_station_or_address_is_no_module()
        {
            // The entry is removed first, so the ContainsKey check below reflects only this
            // search.
            ModObvirex.Dic.Remove("127.0.0.2");
            // The process is started without --model, at station 3, while the search asks station
            // 7.
            using (Process m = StandIn("--tcp 127.0.0.2:15021 --id 3"))
            {
                try
                {
                    // Station 7 gets no answer, so no group is added for the address.
                    Click(EthernetOnly("15021", "7"), "Toolbar_Search_Click");
                    Assert.False(ModObvirex.Dic.ContainsKey("127.0.0.2"));
                }
                finally { m.Kill(); }
            }
            // Nothing listens now: the read reports the failure.
            ModObvirex.RenewStruct();
            // RenewStruct resets Y_Model before one link-table entry is added.
            ModObvirex.Y_Model.CList.Add(new ModObvirex.Link_Table { LData = new byte[] { 3, 3, 0, 209, 0, 2 } });
            ModObvirex.Y_Model.sParity = "IP";
            // Yip and register 512 give the address and port the read connects to. After the kill,
            // nothing listens on 15021.
            ModObvirex.Y_Model.Yip = "127.0.0.2";
            ModObvirex.Y_Model.A4x01[512] = 15021;
            // The texts are loaded before the read, so its failure message comes from the English
            // table.
            EnglishTexts();
            // A non-empty result marks the failed read. The next line fails with a client that was
            // never connected.
            Assert.NotEqual("", ModObvirex.LoadMenory(3));
            Assert.NotEqual("", ModObvirex.LoadMenoryIP(3, new EthernetClient()));   // no link at all
        }

        [Fact]
        public void An_exception_reply_fails_the_read()
        {
            // The module has id 3 and model 0x1019.
            using (Process m = StandIn("--tcp 127.0.0.2:15022 --id 3 --model 0x1019"))
            {
                try
                {
                    ModObvirex.RenewStruct();
                    // Two entries are read in order. The second gets an exception reply from the
                    // module.
                    ModObvirex.Y_Model.CList.Add(new ModObvirex.Link_Table { LData = new byte[] { 3, 3, 0, 209, 0, 2 } });
                    ModObvirex.Y_Model.CList.Add(new ModObvirex.Link_Table { LData = new byte[] { 3, 3, 0x27, 0x10, 0, 2 } });
                    ModObvirex.Y_Model.sParity = "IP";
                    ModObvirex.Y_Model.Yip = "127.0.0.2";
                    // Register 511 holds 3, the --id given to StandIn, and register 512 holds the
                    // port.
                    ModObvirex.Y_Model.A4x01[511] = 3;
                    ModObvirex.Y_Model.A4x01[512] = 15022;
                    EnglishTexts();
                    // The failing second read makes the result non-empty, while the value from the
                    // first read stays in A4x01.
                    Assert.NotEqual("", ModObvirex.LoadMenory(3));
                    Assert.Equal(0x1019, ModObvirex.Y_Model.A4x01[210]);   // the first read went through
                }
                finally { m.Kill(); }
            }
        }

        [Fact]
        public void Stop_ends_a_search_and_the_next_search_finds_the_module()
        {
            ModObvirex.Dic.Remove("127.0.0.2");
            // Station 40 is the module's id.
            using (Process m = StandIn("--tcp 127.0.0.2:15024 --id 40 --model 0x1019"))
            {
                try
                {
                    Form1 f = EthernetOnly("15024", "40");
                    Setting("Txt_Eth_Station_From", (byte)1);                // 39 silent stations first
                    // A WinForms Timer ticks on the UI thread, so Tick runs only while the search
                    // lets messages through. It stops itself and clicks Stop after 1.5 s.
                    var stop = new Timer { Interval = 1500 };
                    stop.Tick += (s, e) => { stop.Stop(); Click(f, "Toolbar_SearchStop_Click"); };
                    stop.Start();
                    Click(f, "Toolbar_Search_Click");
                    // The search ended before it reached station 40, so no entry was made.
                    Assert.False(ModObvirex.Dic.ContainsKey("127.0.0.2"));
                    Setting("Txt_Eth_Station_From", (byte)40);
                    // A second search starting at 40 shows that Stop left the form able to search
                    // again.
                    Click(f, "Toolbar_Search_Click");
                    Assert.Equal("(40) 1019", ModObvirex.Dic["127.0.0.2"].Single().SModel);
                }
                finally { m.Kill(); File.Delete(Bin); ModObvirex.Dic.Remove("127.0.0.2"); }
            }
        }

        [Fact]
        public void Broadcast_sends_writes_to_station_0_until_it_is_switched_off()
        {
            // With --verbose the process prints the TCP frames it receives; these are checked
            // below.
            using (Process m = StandIn("--tcp 127.0.0.89:15089 --id 3 --model 0x8812 --verbose"))
            {
                // Standard output is drained on a task, so the process is not held up by a full
                // pipe and the whole log is ready once it exits.
                var log = System.Threading.Tasks.Task.Run(() => m.StandardOutput.ReadToEnd());
                try
                {
                    using (Form1 f = IOProgKit.Open("127.0.0.89", "127.0.0.89", 15089, 3))
                    {
                        TreeView tree = Field<TreeView>(f, "treeView1");
                        // Moves the selection from the node IOProgKit.Open chose to its sibling at
                        // index 1.
                        tree.SelectedNode = tree.SelectedNode.Parent.Nodes[1];      // (3) 8812
                        // The sequence is broadcast on, Update, broadcast off, Update: the same
                        // writes are sent twice.
                        Click(f, "Toolbar_Broadcast_Click");
                        Click(f, "Btn_Modbus_Update_Click");
                        Click(f, "Toolbar_Broadcast_Click");
                        Click(f, "Btn_Modbus_Update_Click");
                    }
                }
                finally { m.Kill(); File.Delete(Path.Combine(Application.StartupPath, "8812.bin")); }
                // The log ends once the process is killed; five seconds bounds the wait.
                Assert.True(log.Wait(5000));
                // The frame starting with station 00 must appear, and the frame starting with 03
                // must come after it. On failure the whole log is shown.
                int broadcast = log.Result.IndexOf("tcp < 00-10-00-F4"), own = log.Result.IndexOf("tcp < 03-10-00-F4");
                Assert.True(broadcast >= 0 && own > broadcast, log.Result);
            }
        }

        [Fact]
        public void Auto_connect_shows_what_changes_in_the_module()
        {
            // The click below toggles the setting, so it must start from a known value.
            Setting("AutoConnect", false);                                  // off, as an earlier run may have saved it
            using (var k = new PagesKit("0x8812", "127.0.0.49", 15049, 1))
            {
                // The click turns auto connect on; the finally block clicks again to turn it off.
                k.Click("AutoConnect_Click");
                try
                {
                    k.Page("AO16");
                    k.Edit("GridAO16", 0, 0, "5000");                     // refused by its range
                    // Neither a refused edit nor a sent one switches auto connect off.
                    Assert.True(k.C<ToolStripMenuItem>("AutoConnect").Checked);
                    k.Page("CFSAO");
                    k.Edit("GridCFSAO", 0, 0, "100");                     // sent by its page's Update
                    Assert.True(k.C<ToolStripMenuItem>("AutoConnect").Checked);
                    // Writes 9 into register 311 of the module. The loop pumps messages for up to
                    // 10 s until auto connect has read the change into A4x01[311].
                    k.Write(311, 9);
                    var watch = Stopwatch.StartNew();
                    while (ModObvirex.Y_Model.A4x01[311] != 9 && watch.ElapsedMilliseconds < 10000) Application.DoEvents();
                    Assert.Equal(9, ModObvirex.Y_Model.A4x01[311]);
                }
                finally { k.Click("AutoConnect_Click"); }
            }
        }
    }
}
