/*
 * A Windows Forms editor for logic gate flow charts: it keeps the placed blocks and connecting
 * lines in public lists and tracks selection and drawing mode in private fields. Every constructor
 * runs the same setup. It resets the mode flags, wires and initialises the analog input text boxes
 * in the right split panel, and calls Setup_AIType_ByModuleName before a Set_AI pass over each
 * box. The chart is then built either from a passed code array through CodeToBlock, or from a file
 * through LoadBin followed by ReCheckElementFlag. The longer overloads also write edit state, file
 * path, module name and firmware version into static members of Common_Function and
 * Simulator.Elements, so those values outlive this form. The Load handler expands the gate tree
 * and disables the input panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using A80Series_LogicFlowChar.Common;
using A80Series_LogicFlowChar.Interface;
using A80Series_LogicFlowChar.Model;

namespace A80Series_LogicFlowChar
{
    public partial class Form_LogicGateFlowChar : Form
    {
        /// <summary>
        /// Blocks placed on the chart, kept alongside the Lines list of connections between them.
        /// </summary>
        public List<IBlockShape> FBlock = new List<IBlockShape>();
        public List<Line> Lines = new List<Line>();
        /// <summary>
        /// Assigned only on the paths that call CodeToBlock; the LoadBin path in the constructors
        /// leaves it unassigned here.
        /// </summary>
        public int[] LogicCode { get; set; }

        /// <summary>
        /// The current selection and pointer points used while editing. Constructors reset five of
        /// the flags below and selectPin, while _getInPin and _getOutPin keep their default false.
        /// </summary>
        private IBlockShape selectblock;
        private Line selectline;
        private PinArea selectPin;
        private Point StartPt, EndPt;
        private bool _getInPin;
        private bool _getOutPin;
        private bool _AddBlockFlag;
        private bool _BlockMove;
        private bool _ConnectBlockFlag;
        private bool _StartConnFlag;
        private bool _onSimulator;
        /// <summary>
        /// Base window title. Constructors that take a file path append five spaces and the path,
        /// then " ***" when the edit flag is set.
        /// </summary>
        private readonly string formtitle_default = "A80 Series Logic Gate Flow Char";
        ToolTip tooltip = new ToolTip();

        /// <summary>
        /// Analog input type names keyed by an int code, one table for each of two module variants.
        /// </summary>
        private Dictionary<int, string> A8012_AiTypeCollection = new Dictionary<int, string>();
        private Dictionary<int, string> A8019_AiTypeCollection = new Dictionary<int, string>();

        private System.ComponentModel.IContainer components = null;
        private TextBox tmpTXT;
        private TreeView TreeView_Gate;
        private ImageList ImageList_Gate;
        private ToolStrip ToolStrip_Function;
        private ToolStripButton TSButton_Selection;
        private PictureBox Picturebox_Block;
        private ToolStripButton TSButton_DrawLine;
        private ToolStripButton TSButton_GetCode;
        private ToolStripButton TSButton_SaveFile;
        private ToolStripButton TSButton_OpenFile;
        private ToolStripButton TSButton_NewFile;
        private ToolStripSeparator toolStripSeparator1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel TSLable_1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton TSButton_CodeToBlock;
        private ToolStripButton TSButton_Simulator;
        private SplitContainer splitContainer1;
        private Button BTN_DI0;
        private ImageList ImageList_DIO;
        private Button BTN_DI15;
        private Button BTN_DI14;
        private Button BTN_DI13;
        private Button BTN_DI12;
        private Button BTN_DI11;
        private Button BTN_DI10;
        private Button BTN_DI9;
        private Button BTN_DI8;
        private Button BTN_DI7;
        private Button BTN_DI6;
        private Button BTN_DI5;
        private Button BTN_DI4;
        private Button BTN_DI3;
        private Button BTN_DI2;
        private Button BTN_DI1;
        private Label label1;
        private TextBox TXT_AI_0;
        private Label label16;
        private Label label8;
        private Label label15;
        private Label label4;
        private Label label14;
        private Label label7;
        private Label label13;
        private Label label2;
        private TextBox TXT_AI_15;
        private TextBox TXT_AI_7;
        private TextBox TXT_AI_13;
        private TextBox TXT_AI_5;
        private TextBox TXT_AI_11;
        private TextBox TXT_AI_3;
        private Label label12;
        private Label label6;
        private TextBox TXT_AI_9;
        private TextBox TXT_AI_1;
        private Label label11;
        private Label label3;
        private TextBox TXT_AI_14;
        private TextBox TXT_AI_6;
        private Label label10;
        private Label label5;
        private TextBox TXT_AI_10;
        private TextBox TXT_AI_2;
        private TextBox TXT_AI_12;
        private TextBox TXT_AI_4;
        private Label label9;
        private TextBox TXT_AI_8;
        private ComboBox Cbo_AiTypeSelect;
        private Label label17;

        public Form_LogicGateFlowChar()
        {
            InitializeComponent();
            _AddBlockFlag = false;
            _BlockMove = false;
            _ConnectBlockFlag = false;
            _StartConnFlag = false;
            selectPin = null;
            _onSimulator = false;

            // Controls.OfType only finds TextBoxes that are direct children of Panel2. ToList
            // takes a snapshot so the List.ForEach method is available. The handler named
            // TXT_KeyDown is attached to the KeyPress event.
            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => s.DoubleClick += TXT_DoubleClick);
            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => s.KeyPress += TXT_KeyDown);
            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => s.Leave += TXT_Leave);
            // Every box starts read-only with the text "4" before Set_AI is applied to it further
            // down.
            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => { s.ReadOnly = true; s.Text = "4"; s.TabStop = true; });

            // In every overload this runs after the text boxes are initialised and before the
            // Set_AI pass.
            Setup_AIType_ByModuleName();

            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => Set_AI(s));

            this.Text = formtitle_default;
        }

        public Form_LogicGateFlowChar(int[] runLogicCode)
        {
            InitializeComponent();
            _AddBlockFlag = false;
            _BlockMove = false;
            _ConnectBlockFlag = false;
            _StartConnFlag = false;
            selectPin = null;
            _onSimulator = false;

            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => s.DoubleClick += TXT_DoubleClick);
            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => s.KeyPress += TXT_KeyDown);
            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => s.Leave += TXT_Leave);
            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => { s.ReadOnly = true; s.Text = "4"; s.TabStop = true; });

            Setup_AIType_ByModuleName();

            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => Set_AI(s));

            // The array is stored first and then read back through the property for CodeToBlock,
            // so LogicCode and the built chart come from the same array.
            LogicCode = runLogicCode;
            CodeToBlock(LogicCode);
            this.Text = formtitle_default;
        }

        public Form_LogicGateFlowChar(int[] runLogicCode, bool edit_flag, string filePath)
        {
            InitializeComponent();
            _AddBlockFlag = false;
            _BlockMove = false;
            _ConnectBlockFlag = false;
            _StartConnFlag = false;
            selectPin = null;
            _onSimulator = false;

            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => s.DoubleClick += TXT_DoubleClick);
            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => s.KeyPress += TXT_KeyDown);
            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => s.Leave += TXT_Leave);
            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => { s.ReadOnly = true; s.Text = "4"; s.TabStop = true; });

            Setup_AIType_ByModuleName();

            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => Set_AI(s));

            // The static edit flag is set before the chart is built and is read again at the end
            // to decide whether " ***" goes into the title.
            Common_Function.BeingEditFlag = edit_flag;
            // "NewFile" is treated as no path. For example, "NewFile" with edit_flag false becomes
            // empty and takes the CodeToBlock branch. A real path with edit_flag false goes to
            // LoadBin, and runLogicCode is ignored. A real path with edit_flag true still builds
            // from the array, but the path appears in the title.
            if (filePath == "NewFile")    filePath = String.Empty;
            if (filePath == string.Empty || edit_flag)
            {
                LogicCode = runLogicCode;
                CodeToBlock(LogicCode);
            }
            else
            {
                LoadBin(filePath);
                ReCheckElementFlag();
            }
            // Stored after loading, so for a new file it is the empty string and the title ends
            // with the five spaces alone.
            Common_Function.BeingEditFilePath = filePath;
            this.Text = formtitle_default + "     " + filePath;
            if (Common_Function.BeingEditFlag) this.Text = this.Text + " ***";
        }

        public Form_LogicGateFlowChar(int[] runLogicCode, bool edit_flag, string filePath, int moduleName)
        {
            InitializeComponent();
            _AddBlockFlag = false;
            _BlockMove = false;
            _ConnectBlockFlag = false;
            _StartConnFlag = false;
            selectPin = null;
            _onSimulator = false;

            // This static is set before Setup_AIType_ByModuleName runs. The three shorter
            // overloads never assign it, so they work with whatever value an earlier form left
            // behind.
            Simulator.Elements.Module_Name = moduleName;

            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => s.DoubleClick += TXT_DoubleClick);
            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => s.KeyPress += TXT_KeyDown);
            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => s.Leave += TXT_Leave);
            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => { s.ReadOnly = true; s.Text = "4"; s.TabStop = true; });

            Setup_AIType_ByModuleName();

            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => Set_AI(s));

            Common_Function.BeingEditFlag = edit_flag;
            if (filePath == "NewFile") filePath = String.Empty;
            if (filePath == string.Empty || edit_flag)
            {
                LogicCode = runLogicCode;
                CodeToBlock(LogicCode);
            }
            else
            {
                LoadBin(filePath);
                ReCheckElementFlag();
            }
            Common_Function.BeingEditFilePath = filePath;
            this.Text = formtitle_default + "     " + filePath;
            if (Common_Function.BeingEditFlag) this.Text = this.Text + " ***";
        }

        /// <summary>
        /// Only this overload updates the shared opcode tables and the gate palette from the
        /// firmware version. Like the other overloads, it wires the analog input text box
        /// handlers, calls Setup_AIType_ByModuleName and sets
        /// Simulator.Elements.Module_Name.
        /// </summary>
        public Form_LogicGateFlowChar(int[] runLogicCode, bool edit_flag, string filePath, int moduleName, int ver)
        {
            InitializeComponent();
            _AddBlockFlag = false;
            _BlockMove = false;
            _ConnectBlockFlag = false;
            _StartConnFlag = false;
            selectPin = null;
            _onSimulator = false;

            Simulator.Elements.Module_Name = moduleName;

            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => s.DoubleClick += TXT_DoubleClick);
            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => s.KeyPress += TXT_KeyDown);
            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => s.Leave += TXT_Leave);
            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => { s.ReadOnly = true; s.Text = "4"; s.TabStop = true; });

            Setup_AIType_ByModuleName();

            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => Set_AI(s));

            Common_Function.BeingEditFlag = edit_flag;
            if (filePath == "NewFile") filePath = String.Empty;
            // Stored statically before the opcode tables are adjusted and the chart is built.
            Common_Function.Firmware_Ver = ver;

            // Bit 0x0010 of the version switches the 0xC000 opcode. For example, ver 0x25 gives
            // 0x25 & 0x10 = 0x10, so the entries are added. Ver 0x23 gives 0x00, so the entries
            // and the "Modbus Tx" palette node are removed.
            if ((ver & 0x0010) == 0)
            {
                // Only the first node whose text is exactly "Modbus Tx" among those FlattenTree
                // yields is taken. FirstOrDefault gives null when none matches.
                TreeNode removeNode = Common_Function.FlattenTree(TreeView_Gate)
                        .Where(n => n.Text == "Modbus Tx")
                        .FirstOrDefault();
                if (removeNode != null)
                {
                    // The node removes itself from its parent, at whatever depth it sits.
                    removeNode.Remove();
                }
                // These dictionaries are static and shared, so removing an entry here also affects
                // forms opened later in the same process. Dictionary.Remove just returns false
                // when the key is already absent, so running this again does no harm.
                Common_Function.Opcode_Word_Float.Remove(0xC000);
                Common_Function.OpcodeWord23.Remove(0xC000);
                Common_Function.OpcodeCMP.Remove(0xC000);
                Common_Function.OpcodeMOV.Remove(0xC000);
                Common_Function.OpcodeMix.Remove(0xC000);
            }
            else
            {
                // The ContainsKey guards are needed because Dictionary.Add throws on a duplicate
                // key. Without them, opening a second form on firmware with the bit set would fail
                // once an earlier form had already added 0xC000.
                if(!Common_Function.Opcode_Word_Float.ContainsKey(0xC000))
                {
                    Common_Function.Opcode_Word_Float.Add(0xC000, "Float AM (Float)");
                }
                if (!Common_Function.OpcodeWord23.ContainsKey(0xC000))
                {
                    Common_Function.OpcodeWord23.Add(0xC000, "Float AM (Float)");
                }
                if (!Common_Function.OpcodeCMP.ContainsKey(0xC000))
                {
                    Common_Function.OpcodeCMP.Add(0xC000, "Float AM (Float)");
                }
                if (!Common_Function.OpcodeMOV.ContainsKey(0xC000))
                {
                    Common_Function.OpcodeMOV.Add(0xC000, "Float AM (Float)");
                }
                if (!Common_Function.OpcodeMix.ContainsKey(0xC000))
                {
                    Common_Function.OpcodeMix.Add(0xC000, "Float AM (Float)");
                }

            }
            // The chart is built here, after the opcode tables above are adjusted for the
            // firmware version.
            if (filePath == string.Empty || edit_flag)
            {
                LogicCode = runLogicCode;
                CodeToBlock(LogicCode);
            }
            else
            {
                LoadBin(filePath);
                ReCheckElementFlag();
            }
            Common_Function.BeingEditFilePath = filePath;
            this.Text = formtitle_default + "     " + filePath;
            if (Common_Function.BeingEditFlag) this.Text = this.Text + " ***";
        }
        /// <summary>
        /// Runs after the constructor has built the chart. The input panel starts disabled whatever
        /// mode the constructor set up.
        /// </summary>
        private void Form_LogicGateFlowChar_Load(object sender, EventArgs e)
        {
            TreeView_Gate.ExpandAll();
            splitContainer1.Panel2.Enabled = false;
        }

    }
}
