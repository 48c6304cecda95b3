using System;
using System.Windows.Forms;

namespace Smart_Utility
{
    public partial class Form1 : Form
    {
        #region Motor
        /// <summary>
        /// Direction lists of the motor grids' "Dir" column, in the order GetMotorDir numbers them:
        /// a step motor runs forward or reverse, a DC motor also at speed.
        /// </summary>
        public string[] MotorS = new string[] { "0 : Forward Driver", "1 : Reverse Driver" };
        public string[] MotorD = new string[] { "0 : Forward Driver", "1 : Reverse Driver", "2 : Forward Speed Driver", "3 : Reverse Speed Driver" };

        /// <summary>
        /// The motor mode shown by the radio buttons: 1 = two step motors, 2 = four DC motors,
        /// 3 = one step motor and two DC motors.
        /// </summary>
        private short Get_Motor_state()
        {
            if (radioButton2.Checked) return 2;
            if (radioButton3.Checked) return 3;
            return 1;
        }

        /// <summary>
        /// Brings back the mode that was shown before a Restore redrew the radios, and selects the
        /// channel's page (its index among the pages of that mode).
        /// </summary>
        private void Set_Motor_state(short state, int page)
        {
            if (state == 2) radioButton2.Checked = true;
            else if (state == 3) radioButton3.Checked = true;
            else radioButton1.Checked = true;
            if (page < SSTabMain.TabPages.Count) SSTabMain.SelectedIndex = page;
        }

        /// <summary>
        /// Shows the named page of the motor tab.
        /// </summary>
        private void Motor_UI_Using(string name)
        {
            for (int i = 0; i < SSTabMain.TabPages.Count; i++)
            {
                if (SSTabMain.TabPages[i].Name == name) SSTabMain.SelectedIndex = i;
            }
        }
        #endregion
    }
}
