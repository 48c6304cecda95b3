using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Smart_Utility.Properties;

namespace Smart_Utility
{
    /// <summary>
    /// The Language, Help and File menus, and the favourites of the model library. The favourites
    /// are the list under the "Favorite Group" node, kept in Favorite.bin beside the program.
    /// </summary>
    public partial class Form1 : Form
    {
        public const string FavoriteGroup = "Favorite Group";
        public static string FavoriteFile = Application.StartupPath + "\\Favorite.bin";
        public static string HelpFile = Application.StartupPath + "\\Help\\Help.txt";

        #region Language
        private void MenuItemEng_Click(object sender, EventArgs e) { SetLanguage("YMOD_ENG"); }

        private void MenuItemCHS_Click(object sender, EventArgs e) { SetLanguage("YMOD_CHS"); }

        private void MenuItemCHT_Click(object sender, EventArgs e) { SetLanguage("YMOD_CHT"); }

        private void MenuItemOTH_Click(object sender, EventArgs e) { SetLanguage("YMOD_OTH"); }

        /// <summary>
        /// Keeps the choice in Settings and relabels the menus and pages from its tables.
        /// </summary>
        private void SetLanguage(string lang)
        {
            Class_Operation.f_sLanguage = lang;
            Settings.Default.Lang = lang;
            Settings.Default.Save();
            LoadLang();
        }
        #endregion

        #region Help, About, Exit
        private void Toolbar_Contents_Click(object sender, EventArgs e)
        {
            if (File.Exists(HelpFile))
                MessageBox.Show(File.ReadAllText(HelpFile), Help_ToolStripMenuItem.Text);
            else
                MessageBox.Show(HelpFile, Help_ToolStripMenuItem.Text);
        }

        private void Help_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Toolbar_Contents_Click(sender, e);
        }

        private void Toolbar_About_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Application.ProductName + "  V" + Class_Operation.g_strVersion, MenuItemAbout.Text);
        }

        private void versionInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Application.ProductName + "  V" + Class_Operation.g_strVersion, versionInformationToolStripMenuItem.Text);
        }

        private void MenuItemExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Favorite
        /// <summary>
        /// Writes the favourites list to FavoriteFile.
        /// </summary>
        public void SaveFavorite()
        {
            if (!ModObvirex.Dic.ContainsKey(FavoriteGroup)) return;
            using (FileStream fs = new FileStream(FavoriteFile, FileMode.Create))
                new BinaryFormatter().Serialize(fs, ModObvirex.Dic[FavoriteGroup]);
        }

        /// <summary>
        /// Reads FavoriteFile (none: an empty list) into the dictionary and the tree.
        /// </summary>
        public void OpenFavorite()
        {
            List<ModObvirex.Obvirex_Moduled> fav = new List<ModObvirex.Obvirex_Moduled>();
            if (File.Exists(FavoriteFile))
            {
                using (FileStream fs = new FileStream(FavoriteFile, FileMode.Open))
                    fav = (List<ModObvirex.Obvirex_Moduled>)new BinaryFormatter().Deserialize(fs);
            }
            ModObvirex.Dic[FavoriteGroup] = fav;
            treeView1.Nodes.Add(ModObvirex.DicList2TreeView(FavoriteGroup));
        }

        /// <summary>
        /// Adds the model backed up in temp.bin, a copy of Y_Model that later edits leave alone, to
        /// the favourites.
        /// </summary>
        public void OpenAddModel()
        {
            ModObvirex.Obvirex_Moduled model;
            using (FileStream fs = new FileStream(Application.StartupPath + "\\temp.bin", FileMode.Open))
                model = (ModObvirex.Obvirex_Moduled)new BinaryFormatter().Deserialize(fs);
            if (!ModObvirex.Dic.ContainsKey(FavoriteGroup)) OpenFavorite();
            ModObvirex.Dic[FavoriteGroup].Add(model);
            treeView1.Nodes.OfType<TreeNode>().First(s => s.Text == FavoriteGroup).Nodes.Add(FavoriteGroup, model.SModel, 7, 8);
        }
        #endregion
    }
}
