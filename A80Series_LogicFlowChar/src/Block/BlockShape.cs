using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using A80Series_LogicFlowChar.Interface;
using A80Series_LogicFlowChar.Model;

namespace A80Series_LogicFlowChar.Block
{
    /// <summary>
    /// Common root of every block: a 25 x 36 body at X,Y, input pins left of it (input 1 at the
    /// top), the output pin on its right edge, and three operand codes (0 = unused).
    /// </summary>
    [Serializable]
    public abstract class BlockShape : IBlockShape
    {
        public int X { get; set; }
        public int Y { get; set; }
        public int BlockIndex { get; set; }
        public int FunCode { get; set; }
        public int FuncIndex { get; set; }
        public int OutputCode { get; set; }
        public List<int> OpCode { get; set; }
        public List<int> InputCode { get; set; }
        public bool Output_Status { get; set; }
        public List<PinArea> P_in { get; set; }
        public PinArea P_out { get; set; }
        public string Symbol { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        // An inverted output is drawn with a bubble.
        protected bool OutNot { get; set; }

        protected BlockShape(int inputs, bool output)
        {
            Width = 25;
            Height = 36;
            Symbol = string.Empty;
            OpCode = new List<int> { 0, 0, 0 };
            InputCode = Enumerable.Repeat(0, inputs).ToList();
            P_in = Enumerable.Range(1, inputs).Select(i => new PinArea(new Point(0, 0), "", i)).ToList();
            P_out = output ? new PinArea(new Point(0, 0), "", 0) : null;
            ReCheckPinout();
        }

        public void ReCheckPinout()
        {
            // Inputs split the left side evenly (centres at 6, 18 and 30 for three inputs); the
            // pins keep their lines and settings, only their place moves.
            for (int i = 0; i < P_in.Count; i++)
            {
                int cy = Y + Height * (2 * i + 1) / (2 * P_in.Count);
                P_in[i].Location = new Point(X - 10, cy - 5);
                P_in[i].Center = new Point(X - 5, cy);
            }
            if (P_out != null)
            {
                P_out.Location = new Point(X + Width, Y + Height / 2 - 5);
                P_out.Center = new Point(X + Width + 5, Y + Height / 2);
            }
        }

        public void Draw(PaintEventArgs args, bool _onSimulator)
        {
            // While simulating, the body shows the block's output state.
            Color fill = _onSimulator && Output_Status ? Color.LightGreen : Color.White;
            using (SolidBrush brush = new SolidBrush(fill))
            using (Pen pen = new Pen(Color.Black, 1))
            {
                args.Graphics.FillRectangle(brush, X, Y, Width, Height);
                args.Graphics.DrawRectangle(pen, X, Y, Width, Height);
                if (OutNot)
                    args.Graphics.DrawEllipse(pen, X + Width - 6, Y + Height / 2 - 3, 6, 6);
            }
            P_in.ForEach(s => s.DrawArea(args));
            if (P_out != null) P_out.DrawArea(args);
        }

        public PinArea GetInputSource(Line line)
        {
            return P_in.FirstOrDefault(s => s.Center == line.End);
        }

        public abstract void DrawString(PaintEventArgs args, bool _onSimulator);
        public abstract void Method();
        public abstract int OpenSetupDialog();
        public abstract void SetupOutputCode(int checkindex);
    }
}
