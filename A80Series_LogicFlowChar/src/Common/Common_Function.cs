/*
 * Holds process-wide static state for the flowchart editor: the edit flag and file path, one
 * slot-usage array per block kind, the counter and timer settings, and the opcode tables that map
 * an area base to its label. GetUseArray turns a block's FunCode into the usage array for its kind
 * by masking off the slot byte. GetBlockOpcode runs the setup dialog for one block and copies the
 * dialog's results back into the view model it was given. FlattenTree lists every node of a tree
 * view for callers that search by node. Every field is public and mutable, so all forms and blocks
 * read and change the same values.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using A80Series_LogicFlowChar.Model;

namespace A80Series_LogicFlowChar.Common
{
    /// <summary>
    /// State shared by the editor and its blocks: the edit flags, which slots each block kind
    /// holds, the opcode tables the setup dialog offers, and small drawing and dialog helpers.
    /// </summary>
    public static class Common_Function
    {
        /// <summary>
        /// Canvas edits set this to true and add the asterisks to the form title; nothing here
        /// clears it.
        /// </summary>
        public static bool BeingEditFlag = false;
        /// <summary>
        /// Shown in the form title after its default text.
        /// </summary>
        public static string BeingEditFilePath = string.Empty;
        public static int Firmware_Ver = 0;

        // Slot usage per kind; a block claims the first false entry.
        public static bool[] LogicBlockUseArray = new bool[256];
        /// <summary>
        /// The array lengths are the slot counts: 256 M flags and 128 SM flags, and every 0x8xxx
        /// gate, math and MOV block draws from the one 256-entry LogicBlockUseArray.
        /// </summary>
        public static bool[] MflagUseArray = new bool[256];
        public static bool[] SMFlagUseArray = new bool[128];
        public static bool[] CntUseArray = new bool[16];
        public static bool[] TmrUseArray = new bool[16];
        public static bool[] DoUseArray = new bool[16];
        public static bool[] DiUseArray = new bool[16];
        public static bool[] AmUseArray = new bool[16];
        public static bool[] AmModbusTxUseArray = new bool[16];
        public static bool[] AoUseArray = new bool[16];
        public static bool[] AoConversionUseArray = new bool[16];
        public static bool[] AiConversionUseArray = new bool[16];
        public static bool[] AiCmpUseArray = new bool[16];
        public static bool[] LshiftUseArray = new bool[8];
        public static bool[] RshiftUseArray = new bool[8];
        public static bool[] PlsUseArray = new bool[8];
        public static bool[] PlfUseArray = new bool[8];
        public static bool[] WtUseArray = new bool[8];

        // The counter and timer settings the setup dialog last gave; Elements holds the simulator's.
        public static int[] Counter_Setting = new int[16];
        public static int[] Timer_Setting = new int[16];

        /// <summary>
        /// The usage array of a block kind by its FunCode (0x8xxx logic blocks share one), or null
        /// for kinds that take no slot.
        /// </summary>
        public static bool[] GetUseArray(int funCode)
        {
            // The 0xF000 mask catches every 0x8xxx code first, so 0x8081 and 0x8185 both reach the
            // shared logic array before the switch runs.
            if ((funCode & 0xF000) == 0x8000) return LogicBlockUseArray;
            // The remaining codes match on the high byte only, so 0x9305 and 0x9300 both return
            // MflagUseArray, and the low byte is the slot.
            switch (funCode & 0xFF00)
            {
                case 0x9000: return CntUseArray;
                case 0x9100: return TmrUseArray;
                case 0x9200: return DoUseArray;
                case 0x9300: return MflagUseArray;
                case 0x9F00: return SMFlagUseArray;
                case 0x9400: return AmUseArray;
                case 0x9500: return LshiftUseArray;
                case 0x9600: return RshiftUseArray;
                case 0x9700: return PlsUseArray;
                case 0x9800: return PlfUseArray;
                case 0x9900: return WtUseArray;
                case 0x9A00: return AmModbusTxUseArray;
                // DI's base is 0xD000, outside the 0x9xxx run; the 0xD100 and 0xD200 codes used
                // for HIGH and LOW have no case.
                case 0xD000: return DiUseArray;
                case 0x9B00: return AoUseArray;
                case 0x9C00: return AoConversionUseArray;
                case 0x9D00: return AiConversionUseArray;
                case 0x9E00: return AiCmpUseArray;
            }
            // Codes below 0x8000, unlisted high bytes, and the HIGH and LOW codes all get null, so
            // a caller must check for null before indexing.
            return null;
        }

        // Opcode tables: the key is an area base (0xB1xx codes are keys whole), the text before
        // the first space is the prefix drawn on the canvas, and key 0 means unused.
        public static Dictionary<int, string> OpcodeUnUse = new Dictionary<int, string>
        {
            { 0, "Un Use" },
        };

        /// <summary>
        /// These are the bit operands, and each key other than 0 is one bit area from 0xA000 to
        /// 0xAC00.
        /// </summary>
        public static Dictionary<int, string> OpcodeBit = new Dictionary<int, string>
        {
            { 0, "Un Use" },
            { 0xA000, "I (DI)" },
            { 0xA100, "Q (DO)" },
            { 0xA200, "B (Logic Block)" },
            { 0xA300, "C (Counter)" },
            { 0xA400, "T (Timer)" },
            { 0xA500, "M (M Flag)" },
            { 0xA600, "PLS (Rising Pulse)" },
            { 0xA700, "PLF (Falling Pulse)" },
            { 0xA800, "Hi (Status 1)" },
            { 0xA900, "Lo (Status 0)" },
            { 0xAA00, "WT (Weekly Timer)" },
            { 0xAB00, "AIC (AI CMP)" },
            { 0xAC00, "SM (SM Flag)" },
        };

        /// <summary>
        /// This table has Float AM, which OpcodeWordAll lacks, but has no AO or AOC.
        /// </summary>
        public static Dictionary<int, string> Opcode_Word_Float = new Dictionary<int, string>
        {
            { 0, "Un Use" },
            { 0xB000, "AM (AM Value)" },
            { 0xB200, "K (Constant)" },
            { 0xB300, "CV (Counter Value)" },
            { 0xB400, "TV (Timer Value)" },
            { 0xB500, "AI (AI AD)" },
            { 0xC000, "Float AM (Float)" },
        };

        public static Dictionary<int, string> OpcodeWord23 = new Dictionary<int, string>
        {
            { 0, "Un Use" },
            { 0xB000, "AM (AM Value)" },
            { 0xC000, "Float AM (Float)" },
        };

        public static Dictionary<int, string> OpcodeCMP = new Dictionary<int, string>
        {
            { 0, "Un Use" },
            { 0xA100, "Q (DO)" },
            { 0xA500, "M (M Flag)" },
            { 0xB000, "AM (AM Value)" },
            { 0xC000, "Float AM (Float)" },
        };

        public static Dictionary<int, string> OpcodeMix = new Dictionary<int, string>
        {
            { 0, "Un Use" },
            { 0xA000, "I (DI)" },
            { 0xA100, "Q (DO)" },
            { 0xA200, "B (Logic Block)" },
            { 0xA300, "C (Counter)" },
            { 0xA400, "T (Timer)" },
            { 0xA500, "M (M Flag)" },
            { 0xB000, "AM (AM Value)" },
            { 0xB200, "K (Constant)" },
            { 0xB300, "CV (Counter Value)" },
            { 0xB400, "TV (Timer Value)" },
            { 0xB500, "AI (AI AD)" },
            { 0xC000, "Float AM (Float)" },
        };

        /// <summary>
        /// MOV destinations mix bit areas (Q, M) with word and float areas.
        /// </summary>
        public static Dictionary<int, string> OpcodeMOV = new Dictionary<int, string>
        {
            { 0, "Un Use" },
            { 0xA100, "Q (DO)" },
            { 0xA500, "M (M Flag)" },
            { 0xB000, "AM (AM Value)" },
            { 0xB600, "AO (AO Value)" },
            { 0xC000, "Float AM (Float)" },
        };

        public static Dictionary<int, string> OpcodeWord_Output_No_Float = new Dictionary<int, string>
        {
            { 0, "Un Use" },
            { 0xB000, "AM (AM Value)" },
            { 0xB600, "AO (AO Value)" },
        };

        public static Dictionary<int, string> OpcodeWordAll = new Dictionary<int, string>
        {
            { 0, "Un Use" },
            { 0xB000, "AM (AM Value)" },
            { 0xB200, "K (Constant)" },
            { 0xB300, "CV (Counter Value)" },
            { 0xB400, "TV (Timer Value)" },
            { 0xB500, "AI (AI AD)" },
            { 0xB600, "AO (AO Value)" },
            { 0xB700, "AOC (AO Conversion)" },
        };

        public static Dictionary<int, string> OpcodeAmModbusTxWord1 = new Dictionary<int, string>
        {
            { 0, "Un Use" },
            { 0xB000, "AM (AM Value)" },
        };

        /// <summary>
        /// Draws the small label above a block, such as its block number.
        /// </summary>
        public static void DrawBlockUpperString(PaintEventArgs args, int x, int y, string text)
        {
            // The size is given in pixels, so the label stays 10 pixels tall whatever the device
            // DPI. The font and brush are created and disposed on each call.
            using (Font font = new Font("Times New Roman", 10f, FontStyle.Regular, GraphicsUnit.Pixel))
            using (SolidBrush brush = new SolidBrush(Color.Blue))
            {
                // The point is the top-left corner of the text, so y must sit above the block body
                // for the label to clear it.
                args.Graphics.DrawString(text, font, brush, new Point(x, y));
            }
        }

        /// <summary>
        /// Opens the setup dialog for one block. OK returns the chosen codes, value and index;
        /// Cancel returns the model as it came in.
        /// </summary>
        public static OpcodeViewModel GetBlockOpcode(OpcodeViewModel vm, string name, int funcIndex)
        {
            // FuncIndex is written before the dialog opens, so even a cancelled dialog leaves
            // vm.FuncIndex equal to funcIndex.
            vm.FuncIndex = funcIndex;
            using (Form_OpcodeSelect dlg = new Form_OpcodeSelect(name, funcIndex, vm))
            {
                dlg.Func_Index = funcIndex;
                // Any result other than OK returns early, and every path returns the same instance
                // that was passed in, so the caller's reference shows any changes too.
                if (dlg.ShowDialog() != DialogResult.OK) return vm;
                // The results are copied inside the using block, before the dialog is disposed.
                vm.Opcode1 = dlg.opcde1;
                vm.Opcode2 = dlg.opcde2;
                vm.Opcode3 = dlg.opcde3;
                vm.FuncBlockSetingValue = dlg.setFuncValue;
                vm.FuncIndex = dlg.Func_Index;
            }
            return vm;
        }

        /// <summary>
        /// Nodes come in depth-first pre-order: a root A with children B and C, where B has child
        /// D, yields A, B, D, C.
        /// </summary>
        public static IEnumerable<TreeNode> FlattenTree(TreeView tv)
        {
            return Flatten(tv.Nodes);
        }

        private static IEnumerable<TreeNode> Flatten(TreeNodeCollection nodes)
        {
            // The recursion goes as deep as the tree, and nothing is read until the sequence is
            // enumerated, so the tree is walked at the time of the caller's loop.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Flatten(n.Nodes)));
        }
    }
}
