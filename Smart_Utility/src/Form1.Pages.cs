using System;
using System.Data;
using System.Windows.Forms;

namespace Smart_Utility
{
    public partial class Form1 : Form
    {
        #region Pages
        /// <summary>
        /// Template of the memory-dump page: one row per 16 registers, 16 columns; column 1 of the
        /// template holds the row's header text ("4x0001~4x0016"), DumpMenory fills a copy.
        /// </summary>
        public DataTable M_Mod = MemoryDump_Template(), M1_Mod;

        private static DataTable MemoryDump_Template()
        {
            DataTable dt = new DataTable("MDump");
            for (int j = 0; j < 16; j++) dt.Columns.Add(j.ToString("X"), typeof(string));
            for (int i = 0; i < 2500 / 16; i++)
            {
                DataRow dr = dt.NewRow();
                dr[1] = "4x" + (i * 16 + 1).ToString("D4") + "~4x" + (i * 16 + 16).ToString("D4");
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// True when the text is not a number.
        /// </summary>
        private bool Checking_Value_Float(string str)
        {
            float f;
            return !float.TryParse(str, out f);
        }

        private void Clear_DataGridView_Cell_ErrorText(DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows)
                foreach (DataGridViewCell cell in row.Cells)
                    cell.ErrorText = "";
        }

        private void Set_Mouse_Show_Status_Default()
        {
            this.Cursor = Cursors.Default;
        }

        private void Set_Mouse_Show_Status_WaitCursor()
        {
            this.Cursor = Cursors.WaitCursor;
        }
        #endregion
    }
}
