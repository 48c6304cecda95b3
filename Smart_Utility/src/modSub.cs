// modSub: shared helpers for the forms and ModObvirex: the table text files of the Model, txt and
// Language folders (tab-separated, one header row of column names, every cell a string), the grid
// sort lock, and the conversions between register words and text.
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Smart_Utility
{
    public static class modSub
    {
        /// <summary>
        /// Bytes left by Short2Byte.
        /// </summary>
        public static byte[] Data;

        /// <summary>
        /// Makes the grid's columns unsortable, also those that a later DataSource binding adds.
        /// </summary>
        public static void DataGridView_NoSort(ref DataGridView Dgv)
        {
            Dgv.ColumnAdded -= Column_NoSort;
            Dgv.ColumnAdded += Column_NoSort;
            foreach (DataGridViewColumn Col in Dgv.Columns)
                Col.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        private static void Column_NoSort(object sender, DataGridViewColumnEventArgs e)
        {
            e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// Reads a table text file into a DataTable named TableName; null when the file is missing.
        /// </summary>
        public static DataTable GetVfile(string Path, string TableName)
        {
            if (!File.Exists(Path)) return null;
            DataTable DT = new DataTable(TableName);
            string[] Lines = File.ReadAllLines(Path, Encoding.UTF8);
            if (Lines.Length == 0) return DT;
            foreach (string Name in Lines[0].Split('\t'))
                DT.Columns.Add(Name, typeof(string));
            for (int i = 1; i < Lines.Length; i++)
            {
                if (Lines[i].Length == 0) continue;
                string[] Cells = Lines[i].Split('\t');
                DataRow Row = DT.NewRow();
                for (int j = 0; j < DT.Columns.Count; j++)
                    Row[j] = j < Cells.Length ? Cells[j] : "";
                DT.Rows.Add(Row);
            }
            return DT;
        }

        /// <summary>
        /// Reads a language table (columns Key, Text, ToolTip) the same way as GetVfile.
        /// </summary>
        public static DataTable GetMUNfile(string Path, string TableName)
        {
            return GetVfile(Path, TableName);
        }

        /// <summary>
        /// Writes a DataTable in the format GetVfile reads.
        /// </summary>
        public static void DataTable_to_ExportTXT(DataTable DT, string Path)
        {
            StringBuilder Text = new StringBuilder();
            string[] Cells = new string[DT.Columns.Count];
            for (int j = 0; j < DT.Columns.Count; j++) Cells[j] = DT.Columns[j].ColumnName;
            Text.Append(string.Join("\t", Cells)).Append("\r\n");
            foreach (DataRow Row in DT.Rows)
            {
                for (int j = 0; j < DT.Columns.Count; j++) Cells[j] = Convert.ToString(Row[j]);
                Text.Append(string.Join("\t", Cells)).Append("\r\n");
            }
            File.WriteAllText(Path, Text.ToString(), new UTF8Encoding(false));
        }

        /// <summary>
        /// One UTF-16 character per register, up to the first zero register.
        /// </summary>
        public static string GetUnicodeToString(ref ushort[] Ram, int iAddr, int iLoop)
        {
            StringBuilder Text = new StringBuilder();
            for (int i = 0; i < iLoop && Ram[iAddr + i] != 0; i++)
                Text.Append((char)Ram[iAddr + i]);
            return Text.ToString();
        }

        public static ushort[] StringToUnicode_Int16Array(string Text)
        {
            ushort[] Ram = new ushort[Text.Length];
            for (int i = 0; i < Text.Length; i++) Ram[i] = Text[i];
            return Ram;
        }

        /// <summary>
        /// One ASCII character per register (its low byte); zero registers stay as '\0'.
        /// </summary>
        public static string Int16Array_ToStringToASCII(ushort[] Ram)
        {
            StringBuilder Text = new StringBuilder();
            foreach (ushort Word in Ram) Text.Append((char)(Word & 0xff));
            return Text.ToString();
        }

        public static ushort[] StringToASCII_Int16Array(string Text)
        {
            byte[] Bytes = Encoding.ASCII.GetBytes(Text);
            ushort[] Ram = new ushort[Bytes.Length];
            for (int i = 0; i < Bytes.Length; i++) Ram[i] = Bytes[i];
            return Ram;
        }

        /// <summary>
        /// Puts the words into Data, low byte first (the inverse of ModObvirex.IOProg2TC's copy).
        /// </summary>
        public static void Short2Byte(ushort[] Words)
        {
            Data = new byte[Words.Length * 2];
            Buffer.BlockCopy(Words, 0, Data, 0, Data.Length);
        }
    }
}
