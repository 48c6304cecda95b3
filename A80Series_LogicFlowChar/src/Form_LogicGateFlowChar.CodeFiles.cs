/*
 * Saves, loads and resets the logic chart held in FBlock and Lines. Saving packs the blocks into a
 * 512-word code array and splits each word into two bytes. Those bytes are serialized together
 * with the blocks, lines and counter and timer settings. Loading reverses this, and rebuilds the
 * blocks from the code when the file holds none. The static use arrays in Common_Function record
 * which element slots are taken: ClearElementFlag empties them and ReCheckElementFlag refills them
 * from FBlock. The edit flag in Common_Function is cleared after a save, a load or a new file.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using A80Series_LogicFlowChar.Common;
using A80Series_LogicFlowChar.Interface;
using A80Series_LogicFlowChar.Model;
using A80Series_LogicFlowChar.Properties;
using A80Series_LogicFlowChar.Simulator;

namespace A80Series_LogicFlowChar
{
    public partial class Form_LogicGateFlowChar : Form
    {
        /// <summary>
        /// True while fewer than max blocks of the probe's kind are on the canvas.
        /// </summary>
        private bool CheckElementArrayFull(IBlockShape probe, int max)
        {
            // Blocks are compared by exact runtime type, so a subclass is counted apart from its
            // base. With max 3 and two blocks of that type already placed, 2 < 3 and the result is
            // true.
            return FBlock.Count(s => s.GetType() == probe.GetType()) < max;
        }

        private void Block_DrawSelected(PaintEventArgs e, int x, int y)
        {
            using (Pen pen = new Pen(Color.Blue, 1f) { DashStyle = DashStyle.Dash })
            {
                // Draws a dashed frame 3 pixels outside a 25 by 36 area whose top-left corner is
                // at x, y.
                e.Graphics.DrawRectangle(pen, x - 3, y - 3, 25 + 6, 36 + 6);
            }
        }

        private static void Swap(ref Point a, ref Point b)
        {
            Point t = a;
            a = b;
            b = t;
        }

        /// <summary>
        /// The chart as code: 128 slots of four words (FunCode, OpCode[0..2]) at the blocks'
        /// BlockIndex, 0x80FF after the last slot, zeros after it. DI, High and Low take no slot.
        /// </summary>
        private int[] Get_Block_Code()
        {
            int[] code = new int[512];
            int end = 0;
            // The filter skips blocks with BlockIndex ushort.MaxValue and any index of 128 or
            // more, which keeps every write inside the 512 words.
            foreach (IBlockShape b in FBlock.Where(s => s.BlockIndex != ushort.MaxValue && s.BlockIndex < 128))
            {
                code[b.BlockIndex * 4] = b.FunCode;
                code[b.BlockIndex * 4 + 1] = b.OpCode[0];
                code[b.BlockIndex * 4 + 2] = b.OpCode[1];
                code[b.BlockIndex * 4 + 3] = b.OpCode[2];
                // end is the word just past the highest slot written. Blocks at indices 0 and 2
                // give end 12, so code[12] gets the end marker, and slot 1 stays all zeros.
                end = Math.Max(end, b.BlockIndex * 4 + 4);
            }
            // With no coded blocks, end stays 0 and the marker lands in code[0]. With slot 127
            // used, end is 512 and no marker is written.
            if (end < code.Length) code[end] = 0x80FF;
            return code;
        }

        private void SaveLogicFile()
        {
            // When no folder has been remembered, the dialog opens in IO-Prog under the
            // application's startup folder.
            var filepath = Settings.Default.BinFilePath == string.Empty
                ? Application.StartupPath + @"\IO-Prog\"
                : Settings.Default.BinFilePath;
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.InitialDirectory = filepath;
                saveFileDialog.Filter = "iop files (*.iop)|*.iop|All files (*.*)|*.*";
                saveFileDialog.RestoreDirectory = true;
                if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
                SaveBin(saveFileDialog.FileName);
                // The folder is remembered only after SaveBin returns, so a failed write leaves
                // the old setting in place.
                Settings.Default.BinFilePath = Path.GetDirectoryName(saveFileDialog.FileName);
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Writes the chart as Smart Utility writes its .iop files: a SaveClass holding the blocks,
        /// lines, counter and timer settings and the code as big-endian bytes.
        /// </summary>
        private void SaveBin(string path)
        {
            LogicCode = Get_Block_Code();
            SaveClass save = new SaveClass()
            {
                saveBlocks = FBlock,
                saveLines = Lines,
                Counter_Setting = Elements.Counter_Setting.ToArray(),
                Timer_Setting = Elements.Timer_Setting.ToArray(),
                Ver = "V" + Application.ProductVersion,
                WDate = DateTime.Now
            };
            // Each word becomes two bytes, high byte first: 0x80FF is stored as 0x80 then 0xFF.
            for (int i = 0; i < LogicCode.Length; i++)
            {
                save.IOProg[i * 2] = (byte)(LogicCode[i] >> 8);
                save.IOProg[i * 2 + 1] = (byte)(LogicCode[i] & 0xff);
            }
            using (Stream fStream = File.Create(path))
            {
                new BinaryFormatter().Serialize(fStream, save);
            }
            Common_Function.BeingEditFlag = false;
            Common_Function.BeingEditFilePath = path;
            // The title shows the saved path, and the path is kept as the file being edited.
            Text = formtitle_default + "     " + path;
        }

        /// <summary>
        /// Reads an .iop file. A file saved without blocks (Smart Utility saves none after grid
        /// edits) is rebuilt from its code.
        /// </summary>
        private void LoadBin(string path)
        {
            SaveClass data;
            using (Stream fStream = File.OpenRead(path))
            {
                data = (SaveClass)new BinaryFormatter().Deserialize(fStream);
            }
            Elements.Counter_Setting = data.Counter_Setting.ToArray();
            Elements.Timer_Setting = data.Timer_Setting.ToArray();
            // Bytes are paired back into words, high byte first, which rebuilds the 512 words
            // SaveBin wrote.
            LogicCode = Enumerable.Range(0, 512).Select(i => (data.IOProg[i * 2] << 8) | data.IOProg[i * 2 + 1]).ToArray();
            if (data.saveBlocks.Count == 0)
                CodeToBlock(LogicCode);
            else
            {
                // The stored blocks and lines replace the current ones outright rather than being
                // merged with them.
                FBlock.Clear();
                FBlock.AddRange(data.saveBlocks);
                Lines.Clear();
                Lines.AddRange(data.saveLines);
            }
            Common_Function.BeingEditFlag = false;
        }

        /// <summary>
        /// Marks the slots of the blocks on the canvas as used, and only those.
        /// </summary>
        private void ReCheckElementFlag()
        {
            // Clearing first drops flags left by blocks that were removed, so only the current
            // blocks mark slots.
            ClearElementFlag();
            FBlock.ForEach(s =>
            {
                bool[] use = Common_Function.GetUseArray(s.FunCode);
                // Blocks whose kind has no use array, or whose FuncIndex falls outside that array,
                // mark nothing.
                if (use != null && s.FuncIndex >= 0 && s.FuncIndex < use.Length) use[s.FuncIndex] = true;
            });
        }

        private void ClearElementFlag()
        {
            // Array.Clear sets every flag in each of the 18 use arrays back to false.
            foreach (bool[] use in new[] { Common_Function.LogicBlockUseArray, Common_Function.MflagUseArray, Common_Function.SMFlagUseArray,
                Common_Function.CntUseArray, Common_Function.TmrUseArray, Common_Function.DoUseArray, Common_Function.DiUseArray,
                Common_Function.AmUseArray, Common_Function.AmModbusTxUseArray, Common_Function.AoUseArray, Common_Function.AoConversionUseArray,
                Common_Function.AiConversionUseArray, Common_Function.AiCmpUseArray, Common_Function.LshiftUseArray, Common_Function.RshiftUseArray,
                Common_Function.PlsUseArray, Common_Function.PlfUseArray, Common_Function.WtUseArray })
                Array.Clear(use, 0, use.Length);
        }

        private void TSButton_NewFile_Click(object sender, EventArgs e)
        {
            // Adding and connecting modes and any selection are dropped before the prompt, so no
            // pending action survives the reset.
            _AddBlockFlag = false;
            _ConnectBlockFlag = false;
            Picturebox_Block.Cursor = Cursors.Default;
            selectblock = null;
            selectline = null;
            if (Common_Function.BeingEditFlag &&
                MessageBox.Show("是否儲存編輯中的邏輯圖", "儲存檔案", MessageBoxButtons.YesNo) == DialogResult.Yes)
                SaveLogicFile();
            // The chart is cleared whatever the answer, even when the save dialog is cancelled.
            FBlock.Clear();
            Lines.Clear();
            ClearElementFlag();
            Common_Function.BeingEditFlag = false;
            Common_Function.BeingEditFilePath = string.Empty;
            Text = formtitle_default;
            Picturebox_Block.Invalidate();
        }
    }
}
