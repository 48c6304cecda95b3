/*
 * Checks the program's start-up, language switch and window size in a child process, because the
 * program finds its data next to its own exe. Start runs this assembly's exe under mono with up to
 * two arguments and returns what it printed. Main opens Form1 and prints the window size, splitter
 * distance, tree nodes and the pages of the first simulation model. One argument switches the
 * language to Chinese and back; two arguments resize the window. The test runs it three times, and
 * the sizing run must come before the bare run, whose start must report the size it set.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Smart_Utility;
using Xunit;

namespace SmartUtility.Tests
{
    /// <summary>
    /// The program finds Model\ and Language\ through Application.StartupPath, which is the
    /// folder of the process's own exe. Under the test host that is the SDK's folder, so the start
    /// runs in a child process of this assembly (built as an exe beside Smart_Utility.exe and its
    /// data): Main below starts Form1 as Program.Main does and prints what the window shows.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// WinForms controls need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var form = new Form1();
            form.Show();
            // Processes pending window messages so that Load has filled the tree and laid out the
            // form before it is read.
            Application.DoEvents();
            var tree = (TreeView)form.Controls.Find("treeView1", true)[0];
            var split = (SplitContainer)form.Controls.Find("splitContainer1", true)[0];
            Console.WriteLine("size " + form.Width + "x" + form.Height + " split " + split.SplitterDistance);
            foreach (TreeNode top in tree.Nodes)
                Console.WriteLine("node " + top.Text + ": " + string.Join(",", top.Nodes.Cast<TreeNode>().Select(n => n.Text)));
            // Selecting the first model under Simulation makes tabSetting show that model's pages,
            // printed after the next DoEvents.
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Simulation").Nodes[0];
            Application.DoEvents();
            var pages = (TabControl)form.Controls.Find("tabSetting", true)[0];
            Console.WriteLine("pages " + string.Join(",", pages.TabPages.Cast<TabPage>().Select(p => p.Name)));
            // The argument count picks the mode: one argument runs the language check, two give
            // the width and height.
            if (args.Length == 1)
            {
                LinkKit.Click(form, "MenuItemCHS_Click");
                Console.WriteLine("menu " + ((MenuStrip)form.Controls.Find("MenuStrip1", true)[0]).Items[0].Text
                    + " label " + form.Controls.Find("lblBaudRate", true)[0].Text);
                // Switches back to English, so only this run sees the Chinese labels.
                LinkKit.Click(form, "MenuItemEng_Click");
            }
            if (args.Length == 2)
            {
                form.Size = new System.Drawing.Size(int.Parse(args[0]), int.Parse(args[1]));
                split.SplitterDistance = 200;
                Console.WriteLine("set " + form.Width + "x" + form.Height + " split " + split.SplitterDistance);
            }
            LinkKit.Click(form, "MenuItemExit_Click");
            return 0;
        }

        static string Start(params string[] args)
        {
            string dir = Path.GetDirectoryName(new Uri(typeof(StartTests).Assembly.CodeBase).LocalPath);
            // MONO_IOMAP=all makes mono accept backslashes and any letter case in paths.
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "SmartUtility.Tests.exe") + "\" " + string.Join(" ", args))
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                string errors = p.StandardError.ReadToEnd();
                Assert.True(p.WaitForExit(60000));
                // On a failed run the printed output and errors become the assertion message.
                Assert.True(p.ExitCode == 0, output + errors);
                return output;
            }
        }

        [Fact]
        public void ProgramStartListsModelLibraryShowsModelPagesSwitchesLanguageAndKeepsWindowSize()
        {
            string first = Start("900", "640");
            Assert.Contains("node Simulation: (0)8019,(0)8812,(0)3084", first);
            Assert.Contains("node Obvirex Library:", first);
            Assert.Contains("pages Modbus,", first);
            Assert.Contains("CFSDO", first);

            // The language menu relabels menus and buttons from Language\YMOD_CHS.
            Assert.Contains("menu 档案 label 鲍率 :", Start("YMOD_CHS"));

            // Keeps the tail of the set line, for example "900x640 split 200", which the bare
            // run's size line must contain.
            string set = first.Split('\n').Single(l => l.StartsWith("set ")).Substring(4);
            Assert.Contains("size " + set, Start());
        }
    }
}
