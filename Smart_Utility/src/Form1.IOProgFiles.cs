using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using A80Series_LogicFlowChar.Model;
using Smart_Utility.Properties;

namespace Smart_Utility
{
    public partial class Form1 : Form
    {
        #region IOProg files
        /// <summary>
        /// Asks for an .iop file and loads it; true means nothing was loaded.
        /// </summary>
        private bool OpenIOBin()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "IO Program (*.iop)|*.iop";
                dlg.InitialDirectory = IOBin_Directory();
                if (dlg.ShowDialog() != DialogResult.OK) return true;
                return LoadIOBin(dlg.FileName);
            }
        }

        private bool LoadIOBin(string path)
        {
            try
            {
                using (Stream fStream = File.Open(path, FileMode.Open, FileAccess.Read))
                {
                    Get_LoadBinIoData((SaveClass)new BinaryFormatter().Deserialize(fStream));
                }
            }
            catch (Exception)
            {
                return true;
            }
            Remember_IOBin(path);
            this.Text = sTitle + sFileName;
            EasyLogic_Edit = false;
            return false;
        }

        /// <summary>
        /// Saves the program under the current file name; true means it was not saved.
        /// </summary>
        private bool SaveIOBin()
        {
            try
            {
                using (Stream fStream = File.Open(UseFiles_PathName, FileMode.Create, FileAccess.Write))
                {
                    new BinaryFormatter().Serialize(fStream, Set_SaveBinIoData());
                }
            }
            catch (Exception)
            {
                return true;
            }
            EasyLogic_Edit = false;
            return false;
        }

        /// <summary>
        /// Asks for a new file name, then saves under it; true means it was not saved.
        /// </summary>
        private bool SaveNewIOBin()
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "IO Program (*.iop)|*.iop";
                dlg.InitialDirectory = IOBin_Directory();
                if (dlg.ShowDialog() != DialogResult.OK) return true;
                Remember_IOBin(dlg.FileName);
            }
            return SaveIOBin();
        }

        private string IOBin_Directory()
        {
            string dir = Settings.Default.IOPFilePath;
            // IO-Prog also takes output.txt, which Save As writes after the file.
            string progDir = Class_File.GetDirectory(Application.StartupPath + "\\IO-Prog");
            return string.IsNullOrEmpty(dir) || !Directory.Exists(dir) ? progDir : dir;
        }

        private void Remember_IOBin(string path)
        {
            UseFiles_PathName = path;
            sFileName = path;
            Files_Path = Path.GetDirectoryName(path);
            Settings.Default.IOPFilePath = Files_Path;
            Settings.Default.Save();
        }

        /// <summary>
        /// EditIOP becomes an empty step (NOP), the one the grid's delete, insert and clear put in.
        /// </summary>
        private void EditIOPClear()
        {
            ModObvirex.EditIOP = ModObvirex.RenewIOProg();
        }
        #endregion
    }
}
