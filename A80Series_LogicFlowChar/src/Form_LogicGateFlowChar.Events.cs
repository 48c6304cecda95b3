/*
 * Handles the mouse, keyboard and toolstrip events of the logic flow chart editor drawn in
 * Picturebox_Block. Dragging a block keeps it inside the drawing area and moves the ends of the
 * lines attached to its pins. In connect mode the cursor position drives the line being drawn, and
 * a free input pin or an output pin under the cursor is picked and shown with a tooltip. Deleting
 * a block or line renumbers block indexes, operand codes, usage slots and line indexes so the
 * remaining references stay consistent. Escape leaves the simulator, a pending line or the current
 * mode, and the file buttons save or load a chart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using A80Series_LogicFlowChar.Common;
using A80Series_LogicFlowChar.Simulator;
using A80Series_LogicFlowChar.Interface;
using A80Series_LogicFlowChar.Block;
using A80Series_LogicFlowChar.Model;
using A80Series_LogicFlowChar.Properties;

namespace A80Series_LogicFlowChar
{
    public partial class Form_LogicGateFlowChar : Form
    {
        #region Event

       
        #region Picturebox_Block
        //MouseMove
        private void Picturebox_Block_MouseMove(object sender, MouseEventArgs e)
        {
            //阻擋移出設計區
            if (this._BlockMove)
            {
                // The block's top-left corner is the cursor minus an offset of 12 by 18, clamped
                // to the range 0 to width-25 and 0 to height-36. For example, with a width of 500,
                // e.X = 5 gives -7 and clamps to 0, while e.X = 600 gives 588 and clamps to 475.
                int height = this.Picturebox_Block.Height, width = this.Picturebox_Block.Width;
                this.selectblock.X = (e.X - 12 > 0) && (e.X - 12 < width - 25) ? e.X - 12 : ((e.X - 12 < 0) ? 0 : width - 25);
                this.selectblock.Y = (e.Y - 18 > 0) && (e.Y - 18 < height - 36) ? e.Y - 18 : ((e.Y - 18 < 0) ? 0 : (height - 36));
                // Pin positions are recomputed before the line ends are moved, because the lines
                // take their coordinates from the pin centers.
                this.selectblock.ReCheckPinout();
                if (selectblock.P_in != null)
                {
                    // Every line index on an input pin, except the ushort.MaxValue placeholder,
                    // names a line whose End follows that pin's center.
                    selectblock.P_in.ForEach(
                        s =>
                            s.LineIndex.Where(x => x != ushort.MaxValue).ToList()
                                .ForEach(k => Lines[k].End = s.Center));
                }
                // Lines leaving the output pin have their Start moved to the output's center.
                // Lines is indexed directly by LineIndex, so each index must equal its line's
                // position in the list.
                if (selectblock.P_out != null)
                {
                    if (Lines.Count() > 0)
                        selectblock.P_out.LineIndex.Where(s=>s!= ushort.MaxValue).ToList().ForEach(k => Lines[k].Start = selectblock.P_out.Center);
                }
                // The " ***" suffix on the title and BeingEditFlag mark the chart as having
                // unsaved edits.
                this.Text = formtitle_default + "     " + Common_Function.BeingEditFilePath+ " ***";
                Common_Function.BeingEditFlag = true;
                Picturebox_Block.Invalidate();
            }
            //畫線連線
            if (_ConnectBlockFlag && _StartConnFlag)
            {
                // EndPt is the loose end of the line being drawn from StartPt, and the repaint
                // shows it following the cursor.
                EndPt = new Point(e.X, e.Y);
                Picturebox_Block.Invalidate();
            }
            //InPin & OutPin搜尋
            if (_ConnectBlockFlag)
            {
                // Both flags and selectPin are worked out again on each move. Within a block the
                // input pins are checked before the output pin, and the loop stops at the first
                // pin found.
                _getInPin = _getOutPin= false;
                foreach (IBlockShape shap in FBlock)
                {
                    //藍色Inpin
                    if (shap.P_in != null)
                    {
                        // Only an input pin under the cursor that has no line yet and has CanLink
                        // set can be picked, so each input takes at most one connection.
                        var temp =shap.P_in.Where(k => k.CheckSelected(new Point(e.X, e.Y))&&k.LineIndex.Count()==0&&k.CanLink).ToList();
                        // selectPin is overwritten for every block that has input pins, so a miss
                        // on one block clears any earlier value.
                        selectPin = temp.Count != 0 ? temp[0] : null;
                        if (selectPin != null)
                        {
                            _getInPin = true;
                            tooltip.Show(selectPin.ShowTooltip,Picturebox_Block, e.X + 10, e.Y+10, 50);
                            break;
                        }
                    }
                    //Outpin
                    if (shap.P_out != null)
                    {
                        // An output pin is picked even if it already has lines, because one output
                        // may feed several inputs.
                        if (shap.P_out.CheckSelected(new Point(e.X, e.Y)))
                        {
                            _getOutPin = true;
                            selectPin = shap.P_out;
                            tooltip.Show(selectPin.ShowTooltip, Picturebox_Block, e.X + 10, e.Y + 10, 50);
                            break;
                        }
                    }
                }
                Picturebox_Block.Invalidate();
            }
            // The status label shows the cursor coordinates inside the picture box.
            TSLable_1.Text = "(" + e.X.ToString() + "," + e.Y.ToString() + ")";
        }
        #endregion

        #region Toolstrip
        //Get Code
        private void TSButton_GetCode_Click(object sender, EventArgs e)
        {
            // Add and connect modes are switched off before the code is generated.
            _AddBlockFlag = false;
            _ConnectBlockFlag = false;
            Picturebox_Block.Cursor = Cursors.Default;
            LogicCode = Get_Block_Code();
            // Each code word is formatted as four uppercase hex digits and followed by ", ", with
            // a newline after every fourth word. For example, 0x12 and 0xA203 appear as "0012,
            // A203, ".
            var result = LogicCode.Select(s => s.ToString("X4")).ToList();
            string showtext = string.Empty;
            int i = 0;
            foreach (string change in result)
            {
                showtext += change + ", ";
                i += 1;
                if (i == 4)
                {
                    showtext += "\n";
                    i = 0;
                }

            }
            MessageBox.Show(showtext);
        }
        //Code To Block
        private void TSButton_CodeToBlock_Click(object sender, EventArgs e)
        {
            // Rebuilds blocks from LogicCode, which holds whatever the last Get Code click
            // produced.
            CodeToBlock(LogicCode);
        }
        #endregion
       

        //Delete or Cancel
        private void Picturebox_Block_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Delete removes the selected block and then the selected line; W enters connect mode
            // with a cross cursor; Escape backs out of the simulator, a pending line and any mode.
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    DelSelectBlock();
                    DelSelectLine();
                    break;
                case Keys.W:
                    _AddBlockFlag = false;
                    _ConnectBlockFlag = true;
                    Picturebox_Block.Cursor = Cursors.Cross;
                    break;
                case Keys.Escape:
                    if (_onSimulator)//comfirm close simulator
                    {
                        // Leaving the simulator disables the simulator panel, enables the gate
                        // tree again and clears Logic_Run.
                        _onSimulator = false;
                        splitContainer1.Panel2.Enabled = false;
                        TreeView_Gate.Enabled = true;
                        TSButton_Simulator.Image = Resources.SimuOff;
                        Elements.Logic_Run = false;
                        // Spins here for as long as LogicSimulator._SimulatorEnd stays true before
                        // the display state is reset.
                        while (LogicSimulator._SimulatorEnd)
                        {
                            
                        }
                        // All block outputs go false, all lines go black, the 16 digital inputs go
                        // to zero and the panel buttons show image 0, so the chart is back in its
                        // editing look.
                        FBlock.ForEach(s=>s.Output_Status=false);
                        Lines.ForEach(s=>s.LineColor=Color.Black);
                        Elements.Di = new int[16];
                        splitContainer1.Panel2.Controls.OfType<Button>().ToList().ForEach(s=>s.ImageIndex=0);
                        TSButton_CodeToBlock.Enabled = true;
                        TSButton_DrawLine.Enabled = true;
                        TSButton_GetCode.Enabled = true;
                        TSButton_NewFile.Enabled = true;
                        TSButton_OpenFile.Enabled = true;
                        TSButton_SaveFile.Enabled = true;
                        // Processes pending window messages so the re-enabled buttons update
                        // before the repaint.
                        Application.DoEvents();
                        Picturebox_Block.Invalidate();
                    }
                    if (_ConnectBlockFlag && _StartConnFlag)//cancel line
                    {
                        // Removes the entry equal to Lines.Count(), one past the last existing
                        // line index, from every output or input pin centered at StartPt. This
                        // drops the link recorded for the line that is being cancelled.
                        FBlock.Where(s=>s.P_out!=null&&s.P_out.Center==StartPt).ToList().ForEach(k=>k.P_out.LineIndex.Remove(Lines.Count()));
                        FBlock.ForEach(s=>s.P_in.Where(k=>k.Center==StartPt).ToList().ForEach(x=>x.LineIndex.Remove(Lines.Count())));
                        selectPin = null;
                        StartPt = new Point(0, 0);
                        EndPt = new Point(0, 0);
                        _StartConnFlag = false;
                        Picturebox_Block.Invalidate();
                    }
                    // Mode flags are cleared after the pending line is handled, because that
                    // cancel check reads _ConnectBlockFlag.
                    if (_AddBlockFlag) _AddBlockFlag = false;
                    if (_ConnectBlockFlag) _ConnectBlockFlag = false;
                    Picturebox_Block.Cursor = Cursors.Default;
                    break;
            }

        }
        // Every operand of the block that holds oldCode gets newCode.
        private static void ReplaceOperand(IBlockShape block, int oldCode, int newCode)
        {
            // Goes through every OpCode slot, so a block that uses the same source on several pins
            // has all of them replaced. DelSelectBlock calls this with newCode 0.
            for (int i = 0; i < block.OpCode.Count; i++)
                if (block.OpCode[i] == oldCode) block.OpCode[i] = newCode;
        }
        //刪除區塊
        private void DelSelectBlock()
        {
            //刪除區塊
            if (selectblock != null)
            {
                // Blocks after the deleted one move down one index, and blocks with index
                // ushort.MaxValue are skipped. For example, deleting block 3 turns block 5 into
                // block 4.
                FBlock.Where(s => s.BlockIndex != ushort.MaxValue && s.BlockIndex > selectblock.BlockIndex).ToList().ForEach(k => k.BlockIndex -= 1);
                // Blocks whose output code has high byte 0xa2 get 0xa200 plus their new index, so
                // 0xa205 becomes 0xa204 in the example above.
                FBlock.Where(s => (s.OutputCode & 0xff00) == 0xa200).ToList().ForEach(m => m.OutputCode = 0xa200 + m.BlockIndex);
                // For 0xa800 and 0xa900 blocks, the consumers found through the lines get
                // ushort.MaxValue in InputCode and 0 in OpCode for that pin. For all other blocks,
                // the OpCode slots that hold the deleted output are set to 0.
                if (selectblock.OutputCode == 0xa800 || selectblock.OutputCode == 0xa900)
                {
                    Lines.Where(t => selectblock.P_out != null && t.Start == selectblock.P_out.Center).ToList().ForEach(s =>
                    {
                        FBlock.Where(x => x.P_in.Count > 0).ToList().Where(k => k.GetInputSource(s) !=null).ToList().ForEach(z => { int p = z.P_in.FindIndex(d => d == z.GetInputSource(s)); z.InputCode[p] = ushort.MaxValue; z.OpCode[p] = 0; });
                    });
                }
                else
                    FBlock.Where(s => s.OpCode[0] == selectblock.OutputCode || s.OpCode[1] == selectblock.OutputCode  || s.OpCode[2] == selectblock.OutputCode).ToList().ForEach(k => ReplaceOperand(k, selectblock.OutputCode, 0));

                //Delete Logic Code
                FBlock.ForEach(s => s.OpCode.Where(k => (k & 0xff00) == 0xa200 && (k & 0xff) > selectblock.BlockIndex).ToList().ForEach(m => s.OpCode[s.OpCode.FindIndex(a => a == m)] -= 1));

                //Delete Generator Array
                if ((selectblock.FunCode & 0xf000) == 0x8000)
                {
                    // Blocks whose function code has top nibble 0x8 share LogicBlockUseArray.
                    // Later ones lose one FuncIndex, and the array is shifted left from the
                    // deleted slot, so element i takes the value of element i+1.
                    FBlock.Where(s => (s.FunCode & 0xf000) == 0x8000 && s.FuncIndex > selectblock.FuncIndex).ToList().ForEach(k =>
                    {
                        k.FuncIndex -= 1;
                        k.OutputCode = 0xa200 + k.BlockIndex;
                    });
                    for (int i = selectblock.FuncIndex; i < Common_Function.LogicBlockUseArray.Length - 1; i++)
                        Common_Function.LogicBlockUseArray[i] = Common_Function.LogicBlockUseArray[i + 1];
                }
                else
                {
                    // For other blocks the high byte of the function code picks the usage table,
                    // and the deleted block's FuncIndex slot in it is marked free.
                    switch ((ushort) (selectblock.FunCode&0xFF00))
                    {
                        case 0x9000:
                            Common_Function.CntUseArray[selectblock.FuncIndex] = false;
                            break;
                        case 0x9100:
                            Common_Function.TmrUseArray[selectblock.FuncIndex] = false;
                            break;
                        case 0x9200:
                            Common_Function.DoUseArray[selectblock.FuncIndex] = false;
                            break;
                        case 0x9300:
                            Common_Function.MflagUseArray[selectblock.FuncIndex] = false;
                            break;
                        case 0x9f00:
                            Common_Function.SMFlagUseArray[selectblock.FuncIndex] = false;
                            break;
                        case 0x9400:
                            Common_Function.AmUseArray[selectblock.FuncIndex] = false;
                            break;
                        case 0x9500:
                            Common_Function.LshiftUseArray[selectblock.FuncIndex] = false;
                            break;
                        case 0x9600:
                            Common_Function.RshiftUseArray[selectblock.FuncIndex] = false;
                            break;
                        case 0x9700:
                            Common_Function.PlsUseArray[selectblock.FuncIndex] = false;
                            break;
                        case 0x9800:
                            Common_Function.PlfUseArray[selectblock.FuncIndex] = false;
                            break;
                        case 0x9900:
                            Common_Function.WtUseArray[selectblock.FuncIndex] = false;
                            break;
                        case 0x9a00:
                            Common_Function.AmModbusTxUseArray[selectblock.FuncIndex] = false;
                            break;
                        case 0xd000:
                            Common_Function.DiUseArray[selectblock.FuncIndex] = false;
                            break;
                        case 0x9b00:
                            Common_Function.AoUseArray[selectblock.FuncIndex] = false;
                            break;
                        case 0x9c00:
                            Common_Function.AoConversionUseArray[selectblock.FuncIndex] = false;
                            break;
                        case 0x9d00:
                            Common_Function.AiConversionUseArray[selectblock.FuncIndex] = false;
                            break;
                        case 0x9e00:
                            Common_Function.AiCmpUseArray[selectblock.FuncIndex] = false;
                            break;
                    }
                }
                // For each line ending at one of the deleted block's inputs, the line's index is
                // removed from the output pin it starts at.
                selectblock.P_in.ForEach(s => Lines.Where(k => k.End == s.Center).ToList().ForEach(x =>
                    FBlock.Where(t => t.P_out != null && t.P_out.Center == x.Start).ToList().ForEach(k => k.P_out.LineIndex.Remove(x.LineIndex))));
                // Each connected input pin of the deleted block then has the first line ending at
                // its center removed from Lines.
                selectblock.P_in.Where(s => s.LineIndex.Count()>0).ToList().
                    ForEach(k => Lines.RemoveAt(Lines.FindIndex(a => a.End == k.Center)));
                // Lines leaving the deleted block's output are first unlinked from the input pins
                // they end at, and then removed from Lines.
                Lines.Where(t => selectblock.P_out != null && t.Start == selectblock.P_out.Center).ToList().ForEach(x =>
                {
                    FBlock.ForEach(s => s.P_in.Where(k => k.Center == x.End).ToList().ForEach(k=>k.LineIndex.Remove(x.LineIndex)));
                });
                //刪除與此連接的線
                Lines.Where(t => selectblock.P_out != null && t.Start == selectblock.P_out.Center).ToList().ForEach(k => Lines.Remove(k));
                // Remaining lines are renumbered 0 to n-1 in list order, and each pin that held a
                // line's old index gets the new one. For example, indexes 0, 2 and 3 become 0, 1
                // and 2, and a pin holding 2 now holds 1.
                int tempIndex = 0;
                foreach (Line le in Lines)
                {

                    FBlock.ForEach(i =>
                    {
                        if (i.P_in.Count() > 0)
                            i.P_in.Where(m => m.LineIndex.ToList().Where(k => k != ushort.MaxValue).ToList().Contains(le.LineIndex)).ToList().
                               ForEach(s => s.LineIndex[s.LineIndex.IndexOf(le.LineIndex)] = tempIndex);
                    });
                    FBlock.Where(t => t.P_out != null).Where(n => n.P_out.LineIndex.ToList().Where(k => k != ushort.MaxValue).ToList().Contains(le.LineIndex)).ToList().
                        ForEach(k => k.P_out.LineIndex[k.P_out.LineIndex.
                            FindIndex(s => s == le.LineIndex)] = tempIndex);
                    le.LineIndex = tempIndex;
                    ++tempIndex;
                }
                // The block is removed only at the end, because every earlier step reads its pins,
                // index or codes.
                FBlock.Remove(selectblock);
                selectblock = null;
                this.Text = formtitle_default + "     " + Common_Function.BeingEditFilePath + " ***";
                Common_Function.BeingEditFlag = true;
                Picturebox_Block.Invalidate();
            }
        }
        //刪除連線
        private void DelSelectLine()
        {
            if (selectline != null)
            {
                // The source output pin forgets the line's index.
                FBlock.Where(s => s.P_out != null && s.P_out.Center == selectline.Start).ToList().
                    ForEach(k => k.P_out.LineIndex.Remove(selectline.LineIndex));
                // On the block whose input pin ends the line, the OpCode slot at that pin's
                // position is set to 0 and the pin forgets the line's index.
                FBlock.Where(x=>x.P_in.Count>0).Where(s => s.P_in.Any(k => k.Center == selectline.End)).ToList().ForEach(s =>
                {
                    s.OpCode[s.P_in.FindIndex(a => a == s.P_in.Where(k => k.Center == selectline.End).FirstOrDefault())] = 0;
                    s.P_in.Where(k => k.Center == selectline.End).First().LineIndex.Remove(selectline.LineIndex);
                });
                // RemoveAt uses LineIndex as a list position, which holds as long as the
                // renumbering keeps indexes equal to positions.
                Lines.RemoveAt(selectline.LineIndex);
                // Same renumbering as in DelSelectBlock, so that later RemoveAt and Lines[k] calls
                // find the right line.
                int tempIndex = 0;
                foreach (Line le in Lines)
                {
                    FBlock.ForEach(i =>
                    {
                        if (i.P_in.Count > 0)
                            i.P_in.Where(m => m.LineIndex.ToList().Where(k => k != ushort.MaxValue).ToList().
                                Contains(le.LineIndex)).ToList().ForEach(s => s.LineIndex[s.LineIndex.IndexOf(le.LineIndex)] = tempIndex);
                    });

                    FBlock.Where(t => t.P_out != null).Where(n => n.P_out.LineIndex.ToList().Where(k => k != ushort.MaxValue).ToList().Contains(le.LineIndex)).ToList().
                        ForEach(k => k.P_out.LineIndex[k.P_out.LineIndex.
                            FindIndex(s => s == le.LineIndex)] = tempIndex);
                    le.LineIndex = tempIndex;
                    ++tempIndex;
                }
                selectline = null;
                this.Text = formtitle_default + "     " + Common_Function.BeingEditFilePath + " ***";
                Common_Function.BeingEditFlag = true;
            }
            // Repaints even when no line was selected, so a block deletion made just before is
            // drawn too.
            Picturebox_Block.Invalidate();
        }

        private void Picturebox_Block_MouseEnter(object sender, EventArgs e)
        {
            // Giving the picture box focus on hover lets its PreviewKeyDown handler receive
            // Delete, W and Escape.
            Picturebox_Block.Focus();
        }

        private void Picturebox_Block_MouseLeave(object sender, EventArgs e)
        {
            // Clearing the active control on leave stops those keys from reaching the picture box.
            ActiveControl = null;
        }

        private void TSButton_SaveFile_Click(object sender, EventArgs e)
        {
            // Modes and the block selection are cleared before saving.
            _AddBlockFlag = false;
            _ConnectBlockFlag = false;
            Picturebox_Block.Cursor = Cursors.Default;
            selectblock = null;
            SaveLogicFile();
        }
        private void TSButton_OpenFile_Click(object sender, EventArgs e)
        {
            _AddBlockFlag = false;
            _ConnectBlockFlag = false;
            Picturebox_Block.Cursor = Cursors.Default;
            selectblock = null;
            // With unsaved edits the user is asked whether to save the chart first; only a Yes
            // answer saves and clears the edit flag.
            if (Common_Function.BeingEditFlag)
            {
                var result = MessageBox.Show("是否儲存編輯中的邏輯圖", "儲存檔案", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    SaveLogicFile();
                    Common_Function.BeingEditFlag = false;
                    MessageBox.Show("儲存完成");
                }
            }
            
            try
            {
                // The dialog opens in the last folder stored in settings, or in the IO-Prog folder
                // under the application path when none is stored.
                var filepath = Settings.Default.BinFilePath == string.Empty
                    ? Application.StartupPath + @"\IO-Prog\"
                    : Settings.Default.BinFilePath;
                using (OpenFileDialog openfileDialog = new OpenFileDialog())
                {
                    openfileDialog.InitialDirectory = filepath;
                    openfileDialog.Filter = "iop files (*.iop)|*.iop|All files (*.*)|*.*";
                    openfileDialog.FilterIndex = 0;
                    openfileDialog.RestoreDirectory = true;
                    if (openfileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // After a successful load, the chosen folder is stored for next time, the
                        // file becomes the edit path and title, and the element flags are checked
                        // again against the loaded chart.
                        LoadBin(openfileDialog.FileName);
                        //IO-Prog資料夾
                        filepath = Path.GetDirectoryName(openfileDialog.FileName);
                        Settings.Default.BinFilePath = filepath;
                        Settings.Default.Save();
                        Common_Function.BeingEditFilePath = openfileDialog.FileName;
                        this.Text = formtitle_default + "     " + openfileDialog.FileName;
                        ReCheckElementFlag();  //重新確認Flag 數據
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception from the dialog, the load or the settings is only written to the
                // console, and the canvas is still repainted below.
                Console.WriteLine(exp);
            }
            Picturebox_Block.Invalidate();
        }
        #endregion
    }
}
