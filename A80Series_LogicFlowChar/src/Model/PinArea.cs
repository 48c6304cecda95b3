/*
 * A 10×10 connection square whose top-left corner is Location. Center sits at the square's middle,
 * and LineIndex holds a list of ints, empty at construction. CheckSelected reports whether a point
 * lies strictly inside the square, and DrawArea outlines it only while CanLink is true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace A80Series_LogicFlowChar.Model
{
    [Serializable]
    public class PinArea
    {
        private const int Weight = 10;
        private const int Height = 10;

        public Point Location { get; set; }
        public Point Center { get; set; }
        public string ShowTooltip { get; set; }
        public int Index { get; set; }
        public List<int> LineIndex { get; set; }
        public bool CanLink { get; set; }

        public PinArea(Point p, string s, int i)
        {
            Location = p;
            ShowTooltip = s;
            Index = i;
            CanLink = true;
            // The offset of 5 is half of Weight and Height, so Center must be updated if those
            // constants change.
            Center = new Point(p.X + 5, p.Y + 5);
            LineIndex = new List<int>();
        }

        public bool CheckSelected(Point pt)
        {
            // The comparisons are strict, so border pixels miss. With Location (0,0), X and Y
            // values from 1 to 9 hit, while 0 and 10 do not.
            if (pt.X > Location.X && pt.X < Location.X + Weight &&
                pt.Y > Location.Y && pt.Y < Location.Y + Height)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void DrawArea(PaintEventArgs args)
        {
            if (CanLink)
            {
                args.Graphics.DrawRectangle(new Pen(Color.Black, 1), new Rectangle(Location.X, Location.Y, Weight, Height));
            }
        }
    }
}
