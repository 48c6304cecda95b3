/*
 * Implements the drawing canvas for a logic flow chart: users place function blocks chosen in a
 * tree view, join them with lines, and select or drag them with the mouse. The toolbar buttons and
 * the tree view switch between placing blocks, connecting pins and plain selection by setting
 * _AddBlockFlag and _ConnectBlockFlag, which the mouse handlers read. A placement happens on mouse
 * up, through Get_FunctionBlock, and the block is appended to FBlock. A connection takes two left
 * clicks on pins: the first records StartPt, and the second adds a Line to Lines and copies the
 * output block's OutputCode into the input block's OpCode slot. Every change ends with Invalidate,
 * so the Paint handler redraws blocks, pending state and lines from those shared lists.
 */
using A80Series_LogicFlowChar.Common;
using A80Series_LogicFlowChar.FunctionBlock.Analog;
using A80Series_LogicFlowChar.FunctionBlock.BasicLogic;
using A80Series_LogicFlowChar.FunctionBlock.ElseFunction;
using A80Series_LogicFlowChar.FunctionBlock.IO;
using A80Series_LogicFlowChar.FunctionBlock.MathAndData;
using A80Series_LogicFlowChar.Interface;
using A80Series_LogicFlowChar.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static A80Series_LogicFlowChar.Common.Common_Function;

namespace A80Series_LogicFlowChar
{
    public partial class Form_LogicGateFlowChar : Form
    {
        /// <summary>
        /// Maps the tree node's text to a new block placed at pt, or returns null for unknown text.
        /// Each limited type is created only when CheckElementArrayFull returns true for a
        /// throwaway instance of that type with its per-type limit, e.g. 256 for gates, 16 for
        /// timers, 8 for shifts. DI, High and Low take BlockIndex 65535 instead of findex, which
        /// keeps them out of the 128-block count in Picturebox_Block_MouseUp. High and Low have no
        /// limit check at all.
        /// </summary>
        private IBlockShape Get_FunctionBlock(TreeNode tn, Point pt, int findex)
        {
            IBlockShape result;
            switch (tn.Text)
            {
                case "NOT":
                    result = CheckElementArrayFull(new FB_NOT(), 256) ? new FB_NOT { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "AND":
                    result = CheckElementArrayFull(new FB_AND(), 256) ? new FB_AND { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "NAND":
                    result = CheckElementArrayFull(new FB_NAND(), 256) ? new FB_NAND { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "OR":
                    result = CheckElementArrayFull(new FB_OR(), 256) ? new FB_OR { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "NOR":
                    result = CheckElementArrayFull(new FB_NOR(), 256) ? new FB_NOR { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "XOR":
                    result = CheckElementArrayFull(new FB_XOR(), 256) ? new FB_XOR { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "NXOR":
                    result = CheckElementArrayFull(new FB_NXOR(), 256) ? new FB_NXOR { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "ADD":
                    result = CheckElementArrayFull(new FB_ADD(), 256) ? new FB_ADD { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "SUB":
                    result = CheckElementArrayFull(new FB_SUB(), 256) ? new FB_SUB { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "MUL":
                    result = CheckElementArrayFull(new FB_MUL(), 256) ? new FB_MUL { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "DIV":
                    result = CheckElementArrayFull(new FB_DIV(), 256) ? new FB_DIV { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "CMP":
                    result = CheckElementArrayFull(new FB_CMP(), 256) ? new FB_CMP { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "MOV":
                    result = CheckElementArrayFull(new FB_MOV(), 256) ? new FB_MOV { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "COUNTER":
                    result = CheckElementArrayFull(new FB_COUNTER(), 16) ? new FB_COUNTER { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "TIMER":
                    result = CheckElementArrayFull(new FB_TIMER(), 16) ? new FB_TIMER { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "LSHIFT":
                    result = CheckElementArrayFull(new FB_LSHIFT(), 8) ? new FB_LSHIFT { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "RSHIFT":
                    result = CheckElementArrayFull(new FB_RSHIFT(), 8) ? new FB_RSHIFT { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "PLS":
                    result = CheckElementArrayFull(new FB_PLS(), 8) ? new FB_PLS { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "PLF":
                    result = CheckElementArrayFull(new FB_PLF(), 8) ? new FB_PLF { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "WEEKLY TIMER":
                    result = CheckElementArrayFull(new FB_WEEKLY_TIMER(), 8) ? new FB_WEEKLY_TIMER { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "Modbus Tx":
                    result = CheckElementArrayFull(new FB_AMMODBUSTX(), 16) ? new FB_AMMODBUSTX { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "DI":
                    result = CheckElementArrayFull(new FB_DI(), 16) ? new FB_DI { X = pt.X, Y = pt.Y, BlockIndex = 65535 } : null;
                    break;
                case "DO":
                    result = CheckElementArrayFull(new FB_DO(), 16) ? new FB_DO { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "Status 1 (High)":
                    result = new FB_HIGH { X = pt.X, Y = pt.Y, BlockIndex = 65535 };
                    break;
                case "Status 0 (Low)":
                    result = new FB_LOW { X = pt.X, Y = pt.Y, BlockIndex = 65535 };
                    break;
                case "M Flag":
                    result = CheckElementArrayFull(new FB_M_FLAG(), 256) ? new FB_M_FLAG { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "SM Flag":
                    result = CheckElementArrayFull(new FB_SM_FLAG(), 128) ? new FB_SM_FLAG { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "AM Value":
                    result = CheckElementArrayFull(new FB_AM_VALUE(), 16) ? new FB_AM_VALUE { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "AO":
                    result = CheckElementArrayFull(new FB_AO(), 16) ? new FB_AO { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "AO Conversion":
                    result = CheckElementArrayFull(new FB_AOConversion(), 16) ? new FB_AOConversion { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "AI Conversion":
                    result = CheckElementArrayFull(new FB_AIConversion(), 16) ? new FB_AIConversion { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                case "AI CMP":
                    result = CheckElementArrayFull(new FB_AICMP(), 16) ? new FB_AICMP { X = pt.X, Y = pt.Y, BlockIndex = findex } : null;
                    break;
                default:
                    result = null;
                    break;
            }
            // Only a created block gets its pins rebuilt and its output code set to
            // ushort.MaxValue. The null result for a refused or unknown type skips this step.
            if (result != null)
            {
                result.ReCheckPinout();
                result.SetupOutputCode(ushort.MaxValue);
            }
            return result;
        }

        /// <summary>
        /// Leaves both placing and connecting modes, so a left click on the canvas selects or drags
        /// instead.
        /// </summary>
        private void TSButton_Selection_Click(object sender, EventArgs e)
        {
            _AddBlockFlag = false;
            _ConnectBlockFlag = false;
            Picturebox_Block.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Any click in the tree turns on placing mode and clears the selected block; the block
        /// itself is added on the next mouse up over the canvas.
        /// </summary>
        private void TreeView_Gate_MouseClick(object sender, MouseEventArgs e)
        {
            _AddBlockFlag = true;
            selectblock = null;
        }

        /// <summary>
        /// Draws every block shape first and every block's text in a second pass, so no block's
        /// body covers another block's text. Then it draws the selection marker, the pending
        /// connection line and the selected pin area. Lines come last, after all of them have been
        /// refreshed through GetPoint.
        /// </summary>
        private void Picturebox_Block_Paint(object sender, PaintEventArgs e)
        {
            FBlock.ForEach(delegate (IBlockShape s)
            {
                s.Draw(e, _onSimulator);
            });
            FBlock.ForEach(delegate (IBlockShape s)
            {
                s.DrawString(e, _onSimulator);
            });
            if (selectblock != null)
            {
                Block_DrawSelected(e, selectblock.X, selectblock.Y);
            }
            if (_StartConnFlag)
            {
                // While a connection is pending, this draws the line from the first pin to EndPt.
                e.Graphics.DrawLine(new Pen(Color.Black, 1f), StartPt, EndPt);
            }
            if (selectPin != null)
            {
                selectPin.DrawArea(e);
            }
            Lines.ForEach(delegate (Line s)
            {
                s.GetPoint();
            });
            Lines.ForEach(delegate (Line s)
            {
                s.Draw(e);
            });
        }

        /// <summary>
        /// Every click first resets all lines to black, so at most the line hit by this click stays
        /// red.
        /// </summary>
        private void Picturebox_Block_MouseDown(object sender, MouseEventArgs e)
        {
            Lines.ForEach(delegate (Line s)
            {
                s.LineColor = Color.Black;
            });
            if (e.Button == MouseButtons.Right)
            {
                // Right-click cancels a pending connection. The first click gave its pin the index
                // Lines.Count(), which is the index the next line would get, so that value is
                // removed from whichever output or input pin sits at StartPt.
                if (_ConnectBlockFlag && _StartConnFlag)
                {
                    FBlock.Where((IBlockShape s) => s.P_out != null && s.P_out.Center == StartPt).ToList().ForEach(delegate (IBlockShape k)
                    {
                        k.P_out.LineIndex.Remove(Lines.Count());
                    });
                    FBlock.ForEach(delegate (IBlockShape s)
                    {
                        s.P_in.Where((PinArea k) => k.Center == StartPt).ToList().ForEach(delegate (PinArea x)
                        {
                            x.LineIndex.Remove(Lines.Count());
                        });
                    });
                    selectPin = null;
                    StartPt = new Point(0, 0);
                    EndPt = new Point(0, 0);
                    _StartConnFlag = false;
                    Picturebox_Block.Invalidate();
                }
                // Right-click also leaves placing and connecting modes, whether or not a
                // connection was pending.
                if (_AddBlockFlag)
                {
                    _AddBlockFlag = false;
                }
                if (_ConnectBlockFlag)
                {
                    _ConnectBlockFlag = false;
                }
                Picturebox_Block.Cursor = Cursors.Default;
            }
            else
            {
                // In selection mode, a block is hit when the click falls within 25 by 36 pixels of
                // its X,Y corner. The first match in FBlock wins, and a hit also starts a drag.
                // The first line whose HitTest passes is selected independently and turned red.
                if (!_AddBlockFlag && !_ConnectBlockFlag)
                {
                    List<IBlockShape> list = FBlock.Where((IBlockShape k) => k.X <= e.X && e.X <= k.X + 25 && k.Y <= e.Y && e.Y <= k.Y + 36).ToList();
                    selectblock = ((list.Count != 0) ? list[0] : null);
                    _BlockMove = (selectblock != null);
                    List<Line> list2 = Lines.Where((Line k) => k.HitTest(new Point(e.X, e.Y))).ToList();
                    selectline = ((list2.Count != 0) ? list2[0] : null);
                    if (selectline != null)
                    {
                        selectline.LineColor = Color.Red;
                    }
                    Picturebox_Block.Invalidate();
                }
                // Connecting acts only when a pin is currently selected (selectPin); clicks
                // elsewhere do nothing here.
                if (_ConnectBlockFlag && selectPin != null)
                {
                    if (_StartConnFlag)
                    {
                        EndPt = selectPin.Center;
                        // A second click on the same pin ends the pending connection without
                        // adding a line, and the pin drops the index the first click gave it.
                        if (EndPt == StartPt)
                        {
                            selectPin.LineIndex.Remove(Lines.Count());
                            _StartConnFlag = false;
                            return;
                        }
                        // A second pin of the same kind as the first (input to input, output to
                        // output) is ignored and the connection stays pending.
                        if (FBlock.Any(s => s.P_out != null && s.P_out.Center == StartPt) == _getOutPin) return;
                        // The stored line always runs from output to input. When the second click
                        // is on the output pin, the points are swapped so StartPt is the output
                        // and EndPt the input.
                        if (_getOutPin)
                        {
                            Swap(ref EndPt, ref StartPt);
                        }
                        // The end pin and the new line share the index Lines.Count(), taken before
                        // the Add, which equals the line's position in Lines. For example, with 3
                        // lines, both pins get 3 and the new line becomes Lines[3].
                        selectPin.LineIndex.Add(Lines.Count());
                        Lines.Add(new Line(Color.Black, 1f, StartPt, EndPt, Lines.Count()));
                        // The block whose output pin is at StartPt; the check above makes sure one is.
                        IBlockShape iBlockShape = (from k in FBlock.Where((IBlockShape s) => s.P_out != null).ToList()
                                                   where k.P_out.Center == StartPt
                                                   select k).ToList()[0];
                        int opcode = iBlockShape.OutputCode;
                        // Finds the block that owns the input pin at EndPt. Pin Index is 1-based,
                        // so pin 2 writes OpCode[1], which links that input to the output block's
                        // code.
                        IBlockShape inBlock = (from s in FBlock
                                               where s.P_in.Any((PinArea k) => k.Center == EndPt)
                                               select s).ToList()[0];
                        int index = inBlock.P_in.Where((PinArea s) => s.Center == EndPt).First().Index;
                        inBlock.OpCode[index - 1] = opcode;
                        _StartConnFlag = false;
                    }
                    else
                    {
                        // The first click starts a connection at this pin. It gives the pin the
                        // index the new line will take, and marks the document as edited with "
                        // ***" in the title.
                        EndPt = selectPin.Center;
                        StartPt = selectPin.Center;
                        selectPin.LineIndex.Add(Lines.Count());
                        BeingEditFlag = true;
                        Text = formtitle_default + "     " + BeingEditFilePath + " ***";
                        _StartConnFlag = true;
                    }
                    Picturebox_Block.Invalidate();
                }
            }
        }

        /// <summary>
        /// Mouse up always ends a block drag. In placing mode it adds the tree's selected block
        /// type, and placing mode stays on for further clicks.
        /// </summary>
        private void Picturebox_Block_MouseUp(object sender, MouseEventArgs e)
        {
            _BlockMove = false;
            if (_AddBlockFlag)
            {
                // Counts blocks that carry a real index; DI, High and Low use ushort.MaxValue and
                // are left out. Once 128 are counted, only those three types can still be placed.
                int blockCount = FBlock.Where((IBlockShape s) => s.BlockIndex != ushort.MaxValue).ToList().Count();
                if (blockCount >= 128 && TreeView_Gate.SelectedNode.Text != "DI" && TreeView_Gate.SelectedNode.Text != "Status 1 (High)" && TreeView_Gate.SelectedNode.Text != "Status 0 (Low)")
                {
                    return;
                }
                // The count becomes the new block's index, so indices run 0, 1, 2 in placement
                // order. The point moves 14 pixels left so the 25-pixel-wide hit area sits about
                // centred on the cursor.
                IBlockShape iBlockShape = Get_FunctionBlock(TreeView_Gate.SelectedNode, new Point(e.X - 14, e.Y), blockCount);
                if (iBlockShape != null)
                {
                    FBlock.Add(iBlockShape);
                }
                // The title is marked edited even when Get_FunctionBlock returned null and nothing
                // was added.
                BeingEditFlag = true;
                Text = formtitle_default + "     " + BeingEditFilePath + " ***";
                Picturebox_Block.Invalidate();
            }
        }

        /// <summary>
        /// Enters connecting mode, which turns off placing mode and shows a cross cursor until a
        /// right-click or the selection button.
        /// </summary>
        private void TSButton_DrawLine_Click(object sender, EventArgs e)
        {
            _AddBlockFlag = false;
            _ConnectBlockFlag = true;
            Picturebox_Block.Cursor = Cursors.Cross;
        }
    }
}
