/*
 * Models a connector drawn as a right-angled polyline from Start to End. The constructor stores
 * the colour, width, endpoints and index, then builds the corner list Pts. Draw strokes each
 * consecutive pair of points, and HitTest tests clicks against those same segments. Setting Start
 * or End does not rebuild Pts, so GetPoint must be called again after moving an endpoint, or
 * drawing and hit testing will use the old route.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace A80Series_LogicFlowChar.Model
{
    [Serializable]
    public class Line
    {
        public int LineIndex { get; set; }
        public Color LineColor { get; set; }
        public float Linewidth { get; set; }
        public bool Selected { get; set; }
        public Point Start { get; set; }
        public Point End { get; set; }
        public List<Point> Pts { get; set; }

        public Line(Color c, float w, Point s, Point e, int i)
        {
            LineIndex = i;
            LineColor = c;
            Linewidth = w;
            Start = s;
            End = e;
            Pts = new List<Point>();

            GetPoint();
        }

        public void GetPoint()
        {
            Pts.Clear();

            // When End is at least 35 px right of Start, the route is a simple step through the
            // horizontal midpoint, giving four points. For example, Start (0,0) and End (100,40)
            // give (0,0), (50,0), (50,40), (100,40).
            if (End.X >= Start.X + 25 + 10)
            {
                Pts.Add(new Point(Start.X, Start.Y));
                Pts.Add(new Point(Start.X + (End.X - Start.X) / 2, Start.Y));
                Pts.Add(new Point(Start.X + (End.X - Start.X) / 2, End.Y));
                Pts.Add(new Point(End.X, End.Y));
            }
            else
            {
                // Otherwise the route detours, giving six points: 25 px right, down to a
                // horizontal run, back to 10 px left of End, then up or down into End. For
                // example, Start (100,0) and End (50,20) give (100,0), (125,0), (125,53), (40,53),
                // (40,20), (50,20).
                Pts.Add(new Point(Start.X, Start.Y));
                Pts.Add(new Point(Start.X + 25, Start.Y));

                // The horizontal run sits 53 px below Start, unless End is 53 px or more below
                // Start; then it sits 53 px below End, so it always passes beneath both endpoints.
                if (Start.Y + 36 + 17 > End.Y)
                {
                    Pts.Add(new Point(Start.X + 25, Start.Y + 36 + 17));
                    Pts.Add(new Point(End.X - 10, Start.Y + 36 + 17));
                }
                else
                {
                    Pts.Add(new Point(Start.X + 25, End.Y + 36 + 17));
                    Pts.Add(new Point(End.X - 10, End.Y + 36 + 17));
                }

                Pts.Add(new Point(End.X - 10, End.Y));
                Pts.Add(new Point(End.X, End.Y));
            }
        }

        public void Draw(PaintEventArgs G)
        {
            using (Pen p = new Pen(LineColor, Linewidth))
            {
                for (int i = 0; i < Pts.Count() - 1; i++)
                {
                    G.Graphics.DrawLine(p, Pts[i], Pts[i + 1]);
                }
            }
        }

        public bool HitTest(Point Pt)
        {
            bool isHit = false;
            // Half the pen width: the margin around each segment's bounding box and the hit band.
            float tol = Linewidth / 2;

            for (int i = 0; i < Pts.Count() - 1; i++)
            {
                // Skips segments whose bounding box, widened by half the pen width, does not
                // contain the click.
                if (Pt.X < Pts[i].X - tol && Pt.X < Pts[i + 1].X - tol ||
                    Pt.X > Pts[i].X + tol && Pt.X > Pts[i + 1].X + tol ||
                    Pt.Y < Pts[i].Y - tol && Pt.Y < Pts[i + 1].Y - tol ||
                    Pt.Y > Pts[i].Y + tol && Pt.Y > Pts[i + 1].Y + tol)
                {
                    continue;
                }

                // A and B are the segment's Y and X deltas; C divided by the root of D is the
                // perpendicular distance from the click to the infinite line through the segment.
                // The box test above limits this to the segment itself. For example, with width 4
                // (tol 2), segment (0,0)-(50,0) and click (20,1): C = -50, D = 2500, distance 1,
                // which is a hit.
                float A = Pts[i + 1].Y - Pts[i].Y;
                float B = Pts[i + 1].X - Pts[i].X;

                float C = A * Pt.X - B * Pt.Y + Pts[i].Y * Pts[i + 1].X - Pts[i].X * Pts[i + 1].Y;
                float D = (A * A) + (B * B);

                float Distance = (float)(Math.Abs(C) / Math.Sqrt(D));

                if (Distance < tol)
                {
                    return true;
                }
            }
            return isHit;
        }
    }
}
