using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Smart_Utility.Properties;

namespace Smart_Utility
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Restores the window, the settings and the language, then builds the model tree: the
        /// library from the module database, the favourites and the simulation models, all from
        /// Model\ObvirexModel.txt.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // All pages as the designer built them; Load2Tab shows the ones a model names.
            tp = tabSetting.TabPages.Cast<TabPage>().Concat(tabValue.TabPages.Cast<TabPage>()).ToArray();
            tp_Total = tp.Length;
            // The "Dir" drop-down columns of the motor grids (model 3084).
            GridComboBoxMode_3084("3084");
            Set_BelowDgv_RowHeadersWidth();

            Size = new Size(Convert.ToInt32(Class_File.Search_ValueString_by_Key_in_ConfigFiles(_Using_in_ConfigFile[0, 0], _Using_in_ConfigFile[0, 1])),
                            Convert.ToInt32(Class_File.Search_ValueString_by_Key_in_ConfigFiles(_Using_in_ConfigFile[1, 0], _Using_in_ConfigFile[1, 1])));
            splitContainer1.SplitterDistance = Settings.Default.splitDistence;

            ExpertMode.Checked = Settings.Default.ExpertMode;
            EngineeringMode.Checked = Settings.Default.EngineeringMode;
            DetectModule.Checked = Settings.Default.DetectModule;
            AutoConnect.Checked = Settings.Default.AutoConnect;
            Txt_Station_From.Text = Settings.Default.Txt_Station_From.ToString();
            Txt_Station_To.Text = Settings.Default.Txt_Station_To.ToString();
            Txt_Eth_Station_From.Text = Settings.Default.Txt_Eth_Station_From.ToString();
            Txt_Eth_Station_To.Text = Settings.Default.Txt_Eth_Station_To.ToString();
            Files_Path = Settings.Default.IOPFilePath;

            sTitle = Text + " V" + Class_Operation.g_strVersion + " - ";
            Text = sTitle;
            LoadLang();

            // The program starts with a new, empty I/O program.
            ModObvirex.RenewStruct();
            ModObvirex.IOProgNew();

            ModObvirex.LoadModelType(APPDefault + "ObvirexModel.txt");
            ObvirexModel();
            OpenFavorite();
            Simulation();
            treeView1.ExpandAll();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Class_File.Write_Value_to_ConfigFile(_Using_in_ConfigFile[0, 0], Width.ToString());
            Class_File.Write_Value_to_ConfigFile(_Using_in_ConfigFile[1, 0], Height.ToString());
            Settings.Default.splitDistence = splitContainer1.SplitterDistance;
            Settings.Default.Save();
        }

        /// <summary>
        /// A top node has no model (kind 1). Under it: simulation models 2, library models 3,
        /// favourites 4 and modules found by a search 5; the parent's text is their Dic key.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            S_Node = e.Node.Text;
            P_Node = e.Node.Parent?.Text;
            if (P_Node == null) E_C = 1;
            else if (P_Node == "Simulation") E_C = 2;
            else if (P_Node == "Obvirex Library") E_C = 3;
            else if (P_Node == "Favorite Group") E_C = 4;
            else E_C = 5;
            Load2View();
            // The port or TCP client follows the selected module, not the last one a search probed.
            Link_Module();
            PopNemuSelect();
        }

        private void SSTabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SSTabMain.SelectedTab == null) return;
            Tab_Selec(SSTabMain.SelectedTab.Name);
        }
    }
}
