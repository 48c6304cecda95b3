/*
 * Sets up the form's analog-input type selector based on the simulated module's identifier, and
 * stores the type chosen for each input in Simulator.Elements.AI_Type. Setup_AIType_ByModuleName
 * fills a type dictionary for one of two module families and sets default types. It then disables
 * the text boxes whose numeric name suffix lies beyond the module's channel count, and binds the
 * dictionary to Cbo_AiTypeSelect. When the selection changes, Cbo_AiTypeSelect_Changed writes the
 * chosen key into AI_Type at the index taken from tmpTXT's name suffix. resizeCombo sizes the
 * drop-down to fit its longest entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace A80Series_LogicFlowChar
{
    public partial class Form_LogicGateFlowChar : Form
    {
        private void Setup_AIType_ByModuleName()
        {
            // All text boxes and the combo box are enabled first, so each branch below only has to
            // disable what it does not use.
            splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => s.Enabled = true);
            Cbo_AiTypeSelect.Enabled = true;


            if (Simulator.Elements.Module_Name == 0x8012 | Simulator.Elements.Module_Name == 0x8812)
            {
                // Dictionary.Add throws ArgumentException on a key already present, so these
                // entries require the collection not to hold them yet.
                A8012_AiTypeCollection.Add(0, "4~20 mA");
                A8012_AiTypeCollection.Add(1, "0~20 mA");
                A8012_AiTypeCollection.Add(2, "PT100 (0.00385)");
                A8012_AiTypeCollection.Add(3, "PT100 (0.003916)");
                A8012_AiTypeCollection.Add(4, "PT1000 (0.00385)");
                A8012_AiTypeCollection.Add(5, "PT1000 (0.003916)");

                // Channels 0 and 1 default to key 0 (4~20 mA), and channels 2 and 3 default to key
                // 2 (PT100 0.00385).
                Simulator.Elements.AI_Type[0] = Simulator.Elements.AI_Type[1] = 0;
                Simulator.Elements.AI_Type[2] = Simulator.Elements.AI_Type[3] = 2;

                // Each text box name must end in an underscore followed by an integer, or
                // int.Parse throws. For example, a suffix of 5 is at least 4, so that box is
                // disabled, which leaves channels 0 to 3 editable.
                splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().Where(s => int.Parse(s.Name.Split('_').Last()) >= 4).ToList().ForEach(k => k.Enabled=false);
                // Binding a BindingSource over the dictionary makes each item a KeyValuePair, so
                // the list shows Value and the selected value is Key.
                Cbo_AiTypeSelect.DataSource = new BindingSource(A8012_AiTypeCollection, null);
                Cbo_AiTypeSelect.DisplayMember = "Value";
                Cbo_AiTypeSelect.ValueMember = "Key";

            }
            else if (Simulator.Elements.Module_Name == 0x8019 | Simulator.Elements.Module_Name == 0x8819)
            {
                A8019_AiTypeCollection.Add(0, "4~20 mA");
                A8019_AiTypeCollection.Add(1, "0~20 mA");
                A8019_AiTypeCollection.Add(2, "J (-210 ~ 760°C)");
                A8019_AiTypeCollection.Add(3, "K (-270 ~ 1370°C)");
                A8019_AiTypeCollection.Add(4, "T (-270 ~ 400°C)");
                A8019_AiTypeCollection.Add(5, "E (-270 ~ 1000°C)");
                A8019_AiTypeCollection.Add(6, "R (0 ~ 1750°C)");
                A8019_AiTypeCollection.Add(7, "S (0 ~ 1750°C)");
                A8019_AiTypeCollection.Add(8, "B (0 ~ 1800°C)");
                A8019_AiTypeCollection.Add(9, "10K-2 Thermistor(0 ~ 100°C)");
                A8019_AiTypeCollection.Add(10, "10K-3 Thermistor(0 ~ 100°C)");
                A8019_AiTypeCollection.Add(11, "6.8K Thermistor(-10 ~ 100°C)");
                A8019_AiTypeCollection.Add(12, "4.7K Thermistor(-10 ~ 100°C)");
                A8019_AiTypeCollection.Add(13, "3.3K Thermistor(-20 ~ 100°C)");
                A8019_AiTypeCollection.Add(14, "3K Thermistor(-20 ~ 100°C)");
                A8019_AiTypeCollection.Add(15, "2.7K Thermistor(-20 ~ 100°C)");
                A8019_AiTypeCollection.Add(16, "2.252K Thermistor(-20 ~ 100°C)");
                A8019_AiTypeCollection.Add(17, "2.1K Thermistor(-30 ~ 100°C)");
                A8019_AiTypeCollection.Add(18, "2K Thermistor(-30 ~ 100°C)");
                A8019_AiTypeCollection.Add(19, "1.5K Thermistor(-40 ~ 100°C)");
                A8019_AiTypeCollection.Add(20, "1K Thermistor(-40 ~ 100°C)");
                A8019_AiTypeCollection.Add(21, "0 ~ 2000mV");
                A8019_AiTypeCollection.Add(22, "0 ~ 1000mV");
                A8019_AiTypeCollection.Add(23, "0 ~ 500mV");
                A8019_AiTypeCollection.Add(24, "0 ~ 250mV");
                A8019_AiTypeCollection.Add(25, "0 ~ 125mV");
                A8019_AiTypeCollection.Add(26, "0 ~ 62.5mV");
                A8019_AiTypeCollection.Add(27, "0 ~ 32.25mV");
                A8019_AiTypeCollection.Add(28, "0 ~ 15.625mV");

                // Every channel defaults to key 0 (4~20 mA).
                Array.Clear(Simulator.Elements.AI_Type, 0, Simulator.Elements.AI_Type.Length);

                // Only boxes with suffixes 0 to 7 stay enabled.
                splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().Where(s => int.Parse(s.Name.Split('_').Last()) >= 8).ToList().ForEach(k => k.Enabled = false);
                Cbo_AiTypeSelect.DataSource = new BindingSource(A8019_AiTypeCollection, null);
                Cbo_AiTypeSelect.DisplayMember = "Value";
                Cbo_AiTypeSelect.ValueMember = "Key";
            }
            else
            {
                // Any other module identifier leaves no editable input types.
                splitContainer1.Panel2.Controls.OfType<TextBox>().ToList().ForEach(s => s.Enabled = false);
                Cbo_AiTypeSelect.Enabled = false;
            }
            resizeCombo(Cbo_AiTypeSelect);
        }


        private void Cbo_AiTypeSelect_Changed(System.Object sender, System.EventArgs e)
        {
            ComboBox cb = sender as ComboBox;

            // Without a tracked text box there is no channel to assign the type to.
            if (tmpTXT == null)return;

            // The suffix must be a valid index into AI_Type, or the assignment below throws
            // IndexOutOfRangeException.
            int cmb_iInx = int.Parse(tmpTXT.Name.Split('_').Last());

            // The cast depends on the KeyValuePair items produced by the dictionary binding in
            // Setup_AIType_ByModuleName.
            Simulator.Elements.AI_Type[cmb_iInx] = ((KeyValuePair<int, string>)Cbo_AiTypeSelect.SelectedItem).Key;
            Cbo_AiTypeSelect.Update();
            // Focus goes back to the edited text box after the choice is stored.
            this.tmpTXT.Focus();
        }

        private static void resizeCombo(ComboBox cb)
        {
            if (cb.Items.Count == 0)
                cb.DropDownWidth = cb.Width;
            else
            {
                // Starting at int.MinValue lets the first measured width always replace it.
                var newWidth = int.MinValue;
                for (var i = 0; i < cb.Items.Count; i++)
                {
                    newWidth = Math.Max(
                        newWidth,
                        TextRenderer.MeasureText(
                            cb.GetItemText(cb.Items[i]),
                            cb.Font
                        ).Width
                    );
                }
                // A list longer than MaxDropDownItems shows a scroll bar, so its width is added to
                // keep the text from being clipped.
                if (cb.Items.Count > cb.MaxDropDownItems)
                    newWidth += SystemInformation.VerticalScrollBarWidth;
                cb.DropDownWidth = newWidth;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components container exists only when components were added, so it is
            // disposed only when present and only on explicit disposal.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
