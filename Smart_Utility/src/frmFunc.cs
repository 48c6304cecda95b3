using System;
using System.Drawing;
using System.Windows.Forms;
using Smart_Utility;

namespace ModObvirexLibrary
{
    /// <summary>
    /// Step editor of the IOProg grid: picks a step's function, its number (counter, timer,
    /// output, M or SM) and up to three operands. OK writes the step into ModObvirex.PList[row];
    /// Cancel leaves it and sets Form1.flgCancel.
    /// </summary>
    public class frmFunc : Form
    {
        /// <summary>
        /// The functions SetFCode knows, with the operands each one reads.
        /// </summary>
        private static readonly string[] Funcs = { "NOP", "NOT", "AND", "NAND", "OR", "NOR", "XOR", "NXOR", "Counter", "Timer", "Entity_Output", "M_Flag", "SM_Flag", "END" };
        private static readonly int[] FuncOperands = { 0, 1, 3, 3, 3, 3, 3, 3, 3, 2, 1, 1, 1, 0 };
        private static readonly string[] Types = { "X", "DI", "DO", "DL", "DC", "DT", "DM" };

        private readonly int row;
        private readonly byte[] code;
        private ComboBox cboFunc = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private NumericUpDown numIndex = new NumberBox { Maximum = 255 };
        private ComboBox[] cboType = new ComboBox[3];
        private NumericUpDown[] numOperand = new NumericUpDown[3];

        public frmFunc(ModObvirex.Obvirex_Prog step, int row)
        {
            this.row = row;
            code = (byte[])step.PCode.Clone();
            Text = "Step " + row.ToString();
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(300, 210);

            string[] fn = step.GetFCode().Split(' ');
            int f = Array.IndexOf(new[] { "C", "T", "O", "M", "SM" }, fn[0]);
            string name = f >= 0 ? Funcs[8 + f] : fn[0];
            cboFunc.Items.AddRange(Funcs);
            // A function this editor cannot set (ADD, AM, ...) stays listed and is kept as it is.
            if (Array.IndexOf(Funcs, name) < 0) cboFunc.Items.Add(step.GetFCode());
            cboFunc.SelectedIndex = Array.IndexOf(Funcs, name) >= 0 ? Array.IndexOf(Funcs, name) : Funcs.Length;
            numIndex.Value = code[1];
            AddRow("Function", cboFunc, numIndex, 10);

            for (int n = 0; n < 3; n++)
            {
                cboType[n] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                cboType[n].Items.AddRange(Types);
                int t = code[2 * n + 2] >= 0xA0 && code[2 * n + 2] <= 0xA5 ? code[2 * n + 2] - 0xA0 + 1 : 0;
                if (t == 0 && code[2 * n + 2] != 0) cboType[n].Items.Add(step.GetPCode(n + 1));
                cboType[n].SelectedIndex = t == 0 && code[2 * n + 2] != 0 ? Types.Length : t;
                numOperand[n] = new NumberBox { Maximum = 255, Value = code[2 * n + 3] };
                AddRow("Operand " + (n + 1).ToString(), cboType[n], numOperand[n], 45 + 35 * n);
            }
            cboFunc.SelectedIndexChanged += (s, e) => Show_Operands();
            Show_Operands();

            Button btnOK = new Button { Text = "OK", Location = new Point(60, 170), Size = new Size(80, 26) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(160, 170), Size = new Size(80, 26) };
            btnOK.Click += (s, e) => { Write_Step(); DialogResult = DialogResult.OK; };
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormClosed += (s, e) => { if (DialogResult != DialogResult.OK) Form1.flgCancel = true; };
        }

        private void AddRow(string caption, ComboBox cbo, NumericUpDown num, int y)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(10, y + 3), Size = new Size(80, 20) });
            cbo.Location = new Point(95, y);
            cbo.Size = new Size(120, 22);
            num.Location = new Point(225, y);
            num.Size = new Size(60, 22);
            Controls.Add(cbo);
            Controls.Add(num);
        }

        /// <summary>
        /// Only the operands the chosen function reads, and the number of the functions that
        /// have one, can be edited.
        /// </summary>
        private void Show_Operands()
        {
            int f = cboFunc.SelectedIndex;
            numIndex.Enabled = f >= 8 && f < Funcs.Length - 1;
            for (int n = 0; n < 3; n++)
            {
                bool use = f >= Funcs.Length || n < FuncOperands[f];
                cboType[n].Enabled = use;
                numOperand[n].Enabled = use;
            }
        }

        /// <summary>
        /// Builds the eight bytes through the step's own SetFCode and SetPCode, then copies them
        /// into PList[row] (the step is a struct; its PCode array is the shared part).
        /// </summary>
        private void Write_Step()
        {
            ModObvirex.Obvirex_Prog step = new ModObvirex.Obvirex_Prog { PCode = code };
            int f = cboFunc.SelectedIndex;
            if (f < Funcs.Length)
            {
                step.SetFCode(Funcs[f]);
                if (numIndex.Enabled) code[1] = (byte)numIndex.Value;
            }
            for (int n = 0; n < 3; n++)
            {
                if (cboType[n].SelectedIndex == Types.Length) continue;
                if (!cboType[n].Enabled || cboType[n].SelectedIndex == 0)
                {
                    code[2 * n + 2] = 0;
                    code[2 * n + 3] = 0;
                }
                else
                    step.SetPCode(Types[cboType[n].SelectedIndex] + " " + numOperand[n].Value.ToString(), n + 1);
            }
            Array.Copy(code, ModObvirex.PList[row].PCode, code.Length);
        }

        /// <summary>
        /// A number box whose typed text always counts as typed. Mono keeps the box's own last
        /// change pending when it left the text as it was, and then takes the user's first edit
        /// for it, so the box's Value would not follow what was typed.
        /// </summary>
        private class NumberBox : NumericUpDown
        {
            protected override void OnTextBoxTextChanged(object source, EventArgs e)
            {
                ChangingText = false;
                base.OnTextBoxTextChanged(source, e);
            }
        }
    }
}
