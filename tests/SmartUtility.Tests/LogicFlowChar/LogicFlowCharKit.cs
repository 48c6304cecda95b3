using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using A80Series_LogicFlowChar;
using A80Series_LogicFlowChar.Common;
using A80Series_LogicFlowChar.Model;
using Xunit;
using static SmartUtility.Tests.LinkKit;

namespace SmartUtility.Tests
{
    [CollectionDefinition("LogicFlowChar", DisableParallelization = true)]
    public class LogicFlowCharCollection { }

    /// <summary>
    /// Drives the editor form through its own (private) handlers, as a user would.
    /// </summary>
    internal static class LogicFlowCharKit
    {
        // The form as Smart Utility opens it (Form1.InputChecks.cs): code array, edit flag, path, module.
        public static Form_LogicGateFlowChar Open(int[] code, string path = "NewFile", int module = 0x8019)
        {
            return new Form_LogicGateFlowChar(code, false, path, module);
        }

        public static int[] Code(params int[] head)
        {
            var c = new int[512];
            head.CopyTo(c, 0);
            return c;
        }

        public static int[] GetCode(Form_LogicGateFlowChar f)
        {
            return (int[])Call(f, "Get_Block_Code");
        }

        static MouseEventArgs M(Point p, MouseButtons b = MouseButtons.Left)
        {
            return new MouseEventArgs(b, 1, p.X, p.Y, 0);
        }

        // Palette click, then a release on the canvas (the block lands 14 px left of it).
        public static void Place(Form_LogicGateFlowChar f, string node, int x, int y)
        {
            var tv = Field<TreeView>(f, "TreeView_Gate");
            tv.SelectedNode = Common_Function.FlattenTree(tv).First(n => n.Text == node);
            Call(f, "TreeView_Gate_MouseClick", tv, M(Point.Empty));
            Call(f, "Picturebox_Block_MouseUp", null, M(new Point(x + 14, y)));
        }

        public static void Click(Form_LogicGateFlowChar f, Point p, MouseButtons b = MouseButtons.Left)
        {
            Call(f, "Picturebox_Block_MouseMove", null, M(p, MouseButtons.None));
            Call(f, "Picturebox_Block_MouseDown", null, M(p, b));
            Call(f, "Picturebox_Block_MouseUp", null, M(p, b));
        }

        // Connect mode (the W key), then a click on each pin.
        public static void Wire(Form_LogicGateFlowChar f, PinArea from, PinArea to)
        {
            Key(f, Keys.W);
            Click(f, from.Center);
            Click(f, to.Center);
        }

        public static void Key(Form_LogicGateFlowChar f, Keys k)
        {
            Call(f, "Picturebox_Block_PreviewKeyDown", null, new PreviewKeyDownEventArgs(k));
        }

        // Leaves connect mode and selects what lies at p (block or line).
        public static void Select(Form_LogicGateFlowChar f, Point p)
        {
            Call(f, "TSButton_Selection_Click", null, System.EventArgs.Empty);
            Click(f, p);
        }
    }
}
