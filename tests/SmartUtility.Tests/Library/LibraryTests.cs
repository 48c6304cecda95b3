/*
 * Checks the model library through Form1 and ModuleDB: factory defaults stored in and read back
 * from the module database, the library listing only the models the database holds, favourites
 * kept in a file across new windows, copying and applying settings between favourites, splitting a
 * model's tables into files, and a missing language table. Each test points the database or
 * favourite file at a fresh temp path, and Model fills ModObvirex.Y_Model the way a selected
 * module would. The window and ModObvirex state are static and shared, so groups are removed from
 * Dic before a window should rebuild them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Smart_Utility;
using Smart_Utility.BinDatabase;
using SmartUtility.Tests.IOProgJobs;
using Xunit;
using static SmartUtility.Tests.LinkKit;

namespace SmartUtility.Tests.Library
{
    /// <summary>
    /// The model library: the module database, the favourites and the language switch.
    /// </summary>
    [Collection("SmartUtility")]
    public class LibraryTests
    {
        static string Temp(string name)
        {
            // An earlier run's file is deleted so each test starts without one.
            string p = Path.Combine(Path.GetTempPath(), "LibraryTests-" + name);
            File.Delete(p);
            return p;
        }

        static void Model(ushort code, string sModel)
        {
            ModObvirex.RenewStruct();
            // Register 300 gets a marker value so a stored copy can be told apart from a fresh
            // structure.
            ModObvirex.Y_Model.A4x01[210] = code;
            ModObvirex.Y_Model.A4x01[300] = 0x1234;
            ModObvirex.Y_Model.SModel = sModel;
            ModObvirex.Y_Model.YDataSet.Tables.Add(new DataTable("Map"));
            // Check_Name runs after the registers are set, as it would for a module that has just
            // been read.
            ModObvirex.Check_Name();
        }

        [Fact]
        public void A_factory_default_is_read_back_from_the_database()
        {
            ModuleDB.DBPath = Temp("default.db");
            Model(0x8019, "(1) 8019");
            // The default button stores the current Y_Model under its model code.
            Click(new Form1(), "Setdefual_Click");

            ModObvirex.Obvirex_Moduled m = ModuleDB.DB_QuerySingleForSingleModule("8019");
            Assert.Equal(0x1234, m.A4x01[300]);
            Assert.Equal("(1) 8019", m.SModel);
            Assert.True(m.YDataSet.Tables.Contains("Map"));
        }

        [Fact]
        public void The_library_lists_only_the_models_the_database_holds()
        {
            ModuleDB.DBPath = Temp("library.db");                      // no file: it is created
            Model(0x8812, "");
            // Only 8812 is written to the database, while the model list names both 8019 and 8812.
            ModuleDB.DB_UpdateSingleRecordByObject("8812", ModObvirex.Y_Model);
            ModObvirex.Y_ModelType = new DataTable();
            ModObvirex.Y_ModelType.Columns.Add("Model");
            ModObvirex.Y_ModelType.Rows.Add("8019");
            ModObvirex.Y_ModelType.Rows.Add("8812");
            // The library group is removed so ObvirexModel builds it again from the database.
            ModObvirex.Dic.Remove("Obvirex Library");

            Form1 f = new Form1();
            f.ObvirexModel();
            // Only the stored model is listed, under the name the library gives it, (*) 8812.
            Assert.Equal(new[] { "(*) 8812" }, ModObvirex.Dic["Obvirex Library"].Select(m => m.SModel));
            Assert.Equal(0x8812, ModObvirex.Dic["Obvirex Library"][0].A4x01[210]);
        }

        [Fact]
        public void A_favourite_stays_after_a_restart_until_removed()
        {
            Form1.FavoriteFile = Temp("Favorite.bin");
            // The favourite group is removed before each new window, so OpenFavorite reads it from
            // the file instead of reusing it.
            ModObvirex.Dic.Remove(Form1.FavoriteGroup);
            Form1 f = new Form1();
            f.OpenFavorite();
            Model(0x8019, "(1) 8019");
            Click(f, "AddFavorite_Click");
            // The temp.bin the add leaves in the startup folder is deleted.
            File.Delete(Path.Combine(Application.StartupPath, "temp.bin"));

            ModObvirex.Dic.Remove(Form1.FavoriteGroup);
            Form1 g = new Form1();                                     // the next start
            g.OpenFavorite();
            TreeNode group = Field<TreeView>(g, "treeView1").Nodes.Cast<TreeNode>().Single(n => n.Text == Form1.FavoriteGroup);
            Assert.Equal(new[] { "(1) 8019" }, group.Nodes.Cast<TreeNode>().Select(n => n.Text));

            // S_NodeNum selects the first favourite for the remove handler.
            g.S_NodeNum = 0;
            Click(g, "DecFavorite_Click");
            ModObvirex.Dic.Remove(Form1.FavoriteGroup);
            Form1 h = new Form1();
            h.OpenFavorite();
            Assert.Empty(ModObvirex.Dic[Form1.FavoriteGroup]);
        }

        [Fact]
        public void Apply_puts_the_copied_settings_back_under_the_entrys_own_name()
        {
            Form1.FavoriteFile = Temp("Apply.bin");
            using (Form1 f = IOProgKit.Open("Simulation"))
            {
                TreeView tree = Field<TreeView>(f, "treeView1");
                TreeNode sim = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Simulation");
                Click(f, "AddFavorite_Click");                                // (0)8019
                // The second favourite is a different model, 8812, used below to show that
                // applying across models is refused.
                tree.SelectedNode = sim.Nodes.Cast<TreeNode>().Single(n => n.Text == "(0)8812");
                Click(f, "AddFavorite_Click");
                File.Delete(Path.Combine(Application.StartupPath, "temp.bin"));
                TreeNode fav = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == Form1.FavoriteGroup);

                tree.SelectedNode = fav.Nodes[0];
                // The value copied is 30; it is then changed to 7, so only Apply can bring 30
                // back.
                ModObvirex.Y_Model.A4x01[225] = 30;                               // CFS DO timeout
                Click(f, "CopySetting_Click");
                ModObvirex.Y_Model.A4x01[225] = 7;
                Click(f, "ApplySetting_Click");
                // The names stay as they were, so Apply changes the settings and keeps each
                // entry's own name.
                Assert.Equal(new[] { "(0)8019", "(0)8812" }, ModObvirex.Dic[Form1.FavoriteGroup].Select(m => m.SModel));
                Assert.Equal(30, ModObvirex.Dic[Form1.FavoriteGroup][0].A4x01[225]);

                tree.SelectedNode = fav.Nodes[1];                             // another model: refused
                Click(f, "ApplySetting_Click");
                // The refusal is reported in the status label with the language table's
                // ApplySetting2 text.
                Assert.Equal(Static("Class_Language", "Multi_Language", "ApplySetting2"), Field<ToolStripItem>(f, "tSSLabel3").Text);
                Assert.NotEqual(30, ModObvirex.Dic[Form1.FavoriteGroup][1].A4x01[225]);
            }
            File.Delete(Form1.FavoriteFile);
        }

        [Fact]
        public void Split_module_data_writes_the_models_tables()
        {
            // The split writes into a folder named for the model under the startup folder's Model
            // folder.
            string dir = Path.Combine(Application.StartupPath, "Model", "8019");
            using (Form1 f = IOProgKit.Open("Simulation"))                     // (0)8019
            {
                try
                {
                    Click(f, "Separate_Model_Click");
                    DataTableCollection tables = ModObvirex.Y_Model.YDataSet.Tables;
                    Assert.Equal(tables.Count, Directory.GetFiles(dir).Length);
                    // The Map table's file carries the model number in its name; the IOM file does
                    // not.
                    Assert.Equal(tables["Map"].Rows.Count, modSub.GetVfile(Path.Combine(dir, "8019Map.txt"), "Map").Rows.Count);
                    Assert.Equal(tables["IOM"].Rows.Count, modSub.GetVfile(Path.Combine(dir, "IOM.txt"), "IOM").Rows.Count);
                }
                finally { Directory.Delete(Path.GetDirectoryName(dir), true); }
            }
        }

        [Fact]
        public void A_missing_language_table_gives_empty_texts()
        {
            object before = typeof(Form1).Assembly.GetType("Smart_Utility.Class_Operation").GetField("f_sLanguage").GetValue(null);
            // The language name is set to one with no table, and the previous value is put back in
            // the finally block.
            typeof(Form1).Assembly.GetType("Smart_Utility.Class_Operation").GetField("f_sLanguage").SetValue(null, "YMOD_NONE");
            try
            {
                Static("Class_Language", "ReadLangTable");
                Assert.Equal("", Static("Class_Language", "Multi_Language", "AddFavorite"));
            }
            finally
            {
                typeof(Form1).Assembly.GetType("Smart_Utility.Class_Operation").GetField("f_sLanguage").SetValue(null, before);
                // The table is read again after the restore, so later tests see the normal texts.
                Static("Class_Language", "ReadLangTable");
            }
        }
    }
}
