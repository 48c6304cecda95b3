using System.Collections.Generic;
using System.Windows.Forms;
using A80Series_LogicFlowChar.Model;

namespace A80Series_LogicFlowChar.Interface
{
    /// <summary>
    /// One block on the flow chart: its place, codes, pins, drawing, setup dialog and simulator
    /// scan. Implementers are serializable, since SaveClass keeps them in .iop files.
    /// </summary>
    public interface IBlockShape
    {
        int X { get; set; }
        int Y { get; set; }
        int BlockIndex { get; set; }
        int FunCode { get; set; }
        int FuncIndex { get; set; }
        int OutputCode { get; set; }
        List<int> OpCode { get; set; }
        List<int> InputCode { get; set; }
        bool Output_Status { get; set; }
        List<PinArea> P_in { get; set; }
        PinArea P_out { get; set; }

        void Draw(PaintEventArgs args, bool _onSimulator);
        void DrawString(PaintEventArgs args, bool _onSimulator);
        void ReCheckPinout();
        void SetupOutputCode(int checkindex);
        int OpenSetupDialog();
        PinArea GetInputSource(Line line);
        void Method();
    }
}
