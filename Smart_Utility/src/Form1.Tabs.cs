/*
 * Routes a page to the grid routine that fits its model table's layout, and turns the text boxes
 * and option buttons of the motor/button settings into words in ModObvirex.Y_Model.A4x01. The page
 * name doubles as the table name in YDataSet and in AIO_Set, and the layout key is the first
 * comma-separated part of the table's first column name: "Mix", "Ver" or "Hor". Tab_Selec fills a
 * grid from its table, Tab_Update sends grid edits back through the matching ModObvirex routine,
 * and Tab_Flash refreshes AIO_Set from the model. Each Leave handler parses its box, falls back to
 * a default on bad or out-of-range input and writes that default back into the box.
 */
using System;
using System.Windows.Forms;

namespace Smart_Utility
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Fills the grid of page T_Name from the model table of the same name; any exception, such
        /// as a page with no table of that name, only sets the status text.
        /// </summary>
        private void Tab_Selec(string T_Name)
        {
            try
            {
                // These pages are drawn by their own routines, not from a model table, so they are
                // skipped.
                if (T_Name == "CFS3030" || T_Name == "POAuO" || T_Name == "Motor_Select" || T_Name == "AI_SimulationValue") return;  //模擬CFS顯示之特殊顯示，所以跳開。

                // Before any model has been loaded the data set has no tables, and there is
                // nothing to show.
                if (ModObvirex.Y_Model.YDataSet.Tables.Count == 0) return;

                // Tabs are stripped before splitting, so a column named "\tVer,x" yields "Ver" as
                // the key.
                string[] sCol1 = ModObvirex.Y_Model.YDataSet.Tables[T_Name].Columns[0].ColumnName.ToString().Replace("\t", "").Split(',');

                // Both "Mix" and "Ver" tables go through the Ver grid setup here; other keys match
                // no branch and leave the grid unchanged.
                if (sCol1[0] == "Mix") SetGrid_to_DataTable_for_Ver(T_Name);
                if (sCol1[0] == "Ver") SetGrid_to_DataTable_for_Ver(T_Name);
                if (sCol1[0] == "Hor") SetGrid_to_DataTable_for_Hor(T_Name);
            }
            catch (Exception)
            {
                tSSLabel3.Text = Class_Language.Multi_Language("toolStripSaveIO3");
            }
        }

        /// <summary>
        /// Unlike Tab_Selec this has no try, so a missing table throws to the caller. Only the Mix
        /// routine also receives treeView1.
        /// </summary>
        private void Tab_Update(string T_Name)
        {

            string[] sCol1 = ModObvirex.Y_Model.YDataSet.Tables[T_Name].Columns[0].ColumnName.ToString().Replace("\t", "").Split(',');
            if (sCol1[0] == "Mix") ModObvirex.UpdateTable_for_Mix(AIO_Set.Tables[T_Name], T_Name, E_C, treeView1);
            else if (sCol1[0] == "Ver") ModObvirex.UpdateTable_for_Ver(AIO_Set.Tables[T_Name], T_Name, E_C);
            else if (sCol1[0] == "Hor") ModObvirex.UpdateTable_for_Hor(AIO_Set.Tables[T_Name], T_Name, E_C);
        }
        /// <summary>
        /// Passes AIO_Set by ref, so the routines may replace the data set object itself.
        /// </summary>
        private void Tab_Flash(string T_Name)
        {
            string[] sCol1 = ModObvirex.Y_Model.YDataSet.Tables[T_Name].Columns[0].ColumnName.ToString().Replace("\t", "").Split(',');

            if (sCol1[0] == "Mix") ModObvirex.FlashTable_for_Mix(ref AIO_Set, T_Name);
            if (sCol1[0] == "Ver") ModObvirex.FlashTable_for_Ver(ref AIO_Set, T_Name);
            if (sCol1[0] == "Hor") ModObvirex.FlashTable_for_Hor(ref AIO_Set, T_Name);
        }

        /// <summary>
        /// 其他按鈕Mode設定處理
        /// </summary>
        private void txtButtonMode1_Leave(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToUInt16 throws on empty text, a sign, a fraction or a value above
                // 65535, and the catch handles all of them alike.
                ModObvirex.Y_Model.A4x01[(Int32)Other.ButtonMode1] = System.Convert.ToUInt16(txtButtonMode1.Text);
            }
            catch (Exception)
            {
                // The 0 set here is caught by the zero check below, so any unparsable text ends as
                // 1 in both the word and the box.
                ModObvirex.Y_Model.A4x01[(Int32)Other.ButtonMode1] = 0;
                txtButtonMode1.Text = "1";
            }
            // Zero is not allowed: typing "0" is stored as 1. Any other value from 1 to 65535 is
            // kept as typed.
            if (ModObvirex.Y_Model.A4x01[(Int32)Other.ButtonMode1] == 0)
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.ButtonMode1] = 1;
                txtButtonMode1.Text = "1";
            }

        }
        /// <summary>
        /// Same rule as ButtonMode1 for its own slot: bad text or 0 becomes 1.
        /// </summary>
        private void txtButtonMode2_Leave(object sender, EventArgs e)
        {
            try
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.ButtonMode2] = System.Convert.ToUInt16(txtButtonMode2.Text);
            }
            catch (Exception)
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.ButtonMode2] = 0;
                txtButtonMode2.Text = "1";
            }
            if (ModObvirex.Y_Model.A4x01[(Int32)Other.ButtonMode2] == 0)
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.ButtonMode2] = 1;
                txtButtonMode2.Text = "1";
            }
        }
        /// <summary>
        /// Accepts 20 to 80 inclusive; bad text or any value outside, for example 15 or 90, is
        /// replaced by 80.
        /// </summary>
        private void txtButtonMode3_Leave(object sender, EventArgs e)
        {
            try
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.ButtonMode3] = System.Convert.ToUInt16(txtButtonMode3.Text);
            }
            catch (Exception)
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.ButtonMode3] = 80;
                txtButtonMode3.Text = "80";
            }
            if ((ModObvirex.Y_Model.A4x01[(Int32)Other.ButtonMode3] < 20) ||
                (ModObvirex.Y_Model.A4x01[(Int32)Other.ButtonMode3] > 80))
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.ButtonMode3] = 80;
                txtButtonMode3.Text = "80";
            }

        }
        /// <summary>
        /// Box 4 writes the DCMotor2_Pulse slot, not a ButtonMode slot; boxes 5 and 6 follow with
        /// DCMotor3_Pulse and DCMotor4_Pulse.
        /// </summary>
        private void txtButtonMode4_Leave(object sender, EventArgs e)
        {
            try
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor2_Pulse] = System.Convert.ToUInt16(txtButtonMode4.Text);
            }
            catch (Exception)
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor2_Pulse] = 80;
                txtButtonMode4.Text = "80";
            }
            // The 20 to 80 bounds are inclusive, so 20 and 80 are kept while 19 becomes 80.
            if ((ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor2_Pulse] < 20) ||
                (ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor2_Pulse] > 80))
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor2_Pulse] = 80;
                txtButtonMode4.Text = "80";
            }

        }
        private void txtButtonMode5_Leave(object sender, EventArgs e)
        {
            try
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor3_Pulse] = System.Convert.ToUInt16(txtButtonMode5.Text);
            }
            catch (Exception)
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor3_Pulse] = 80;
                txtButtonMode5.Text = "80";
            }
            if ((ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor3_Pulse] < 20) ||
                (ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor3_Pulse] > 80))
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor3_Pulse] = 80;
                txtButtonMode5.Text = "80";
            }

        }
        private void txtButtonMode6_Leave(object sender, EventArgs e)
        {
            try
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor4_Pulse] = System.Convert.ToUInt16(txtButtonMode6.Text);
            }
            catch (Exception)
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor4_Pulse] = 80;
                txtButtonMode6.Text = "80";
            }
            if ((ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor4_Pulse] < 20) ||
                (ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor4_Pulse] > 80))
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor4_Pulse] = 80;
                txtButtonMode6.Text = "80";
            }
        }
        /// <summary>
        /// Accepts 1 to 200 inclusive for the DCMotor12_PWM slot; bad text, 0 or 250 all become
        /// 100.
        /// </summary>
        private void txtFrequency3_Leave(object sender, EventArgs e)
        {
            try
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor12_PWM] = System.Convert.ToUInt16(txtFrequency3.Text);
            }
            catch (Exception)
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor12_PWM] = 100;
                txtFrequency3.Text = "100";
            }
            if ((ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor12_PWM] < 1) ||
                (ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor12_PWM] > 200))
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor12_PWM] = 100;
                txtFrequency3.Text = "100";
            }

        }
        /// <summary>
        /// Same 1 to 200 rule, default 100, for the DCMotor34_PWM slot.
        /// </summary>
        private void txtFrequency5_Leave(object sender, EventArgs e)
        {
            try
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor34_PWM] = System.Convert.ToUInt16(txtFrequency5.Text);
            }
            catch (Exception)
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor34_PWM] = 100;
                txtFrequency5.Text = "100";
            }
            if ((ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor34_PWM] < 1) ||
                (ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor34_PWM] > 200))
            {
                ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor34_PWM] = 100;
                txtFrequency5.Text = "100";
            }

        }
        /// <summary>
        /// Each Single/Repeat pair writes 0 or 1 into one shared slot. The handlers do not read
        /// Checked, so they write their value on both check and uncheck events.
        /// </summary>
        private void optSingle1_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[(Int32)Other.StepMotor1_Repeat] = 0;
        }
        private void optRepeat1_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[(Int32)Other.StepMotor1_Repeat] = 1;
        }
        private void optSingle2_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[(Int32)Other.StepMotor2_Repeat] = 0;
        }
        private void optRepeat2_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[(Int32)Other.StepMotor2_Repeat] = 1;
        }
        private void optSingle3_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor1_Repeat] = 0;
        }
        private void optRepeat3_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor1_Repeat] = 1;
        }
        private void optSingle4_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor2_Repeat] = 0;
        }
        private void optRepeat4_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor2_Repeat] = 1;
        }
        private void optSingle5_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor3_Repeat] = 0;
        }
        private void optRepeat5_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor3_Repeat] = 1;
        }
        private void optSingle6_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor4_Repeat] = 0;
        }
        private void optRepeat6_CheckedChanged(object sender, EventArgs e)
        {
            ModObvirex.Y_Model.A4x01[(Int32)Other.DCMotor4_Repeat] = 1;
        }
    }
}
