using System;
using System.Data;
using System.IO;
using Smart_Utility;
using Xunit;

namespace SmartUtility.Tests
{
    /// <summary>
    /// The shipped model tables read through modSub and ModObvirex, and modSub's text rules.
    /// </summary>
    [Collection("SmartUtility")]
    public class DataTests
    {
        static readonly string Root = AppDomain.CurrentDomain.BaseDirectory;

        static void LoadModelType()
        {
            ModObvirex.Y_ModelType = modSub.GetVfile(Path.Combine(Root, "Model", "ObvirexModel.txt"), "ObvirexModel");
        }

        [Fact]
        public void EveryShippedModelLoadsItsPages()
        {
            LoadModelType();
            foreach (DataRow row in ModObvirex.Y_ModelType.Rows)
            {
                ModObvirex.RenewStruct();
                ModObvirex.Y_Model.A4x01[210] = Convert.ToUInt16(row[0].ToString(), 16);
                string name = ModObvirex.Check_Name();
                Assert.False(ModObvirex.Data_Module(name));             // false = found
                ModObvirex.LoadMen2SET(Path.Combine(Root, "Model", name) + Path.DirectorySeparatorChar);
                Assert.True(ModObvirex.Y_Model.CList.Count > 0, name);
                foreach (DataTable t in ModObvirex.Y_Model.YDataSet.Tables)
                {
                    string kind = t.Columns[0].ColumnName.Split(',')[0];
                    if (kind == "Address") continue;                     // link and map tables
                    DataTable shown = kind == "Mix" ? ModObvirex.ReadFileTxt_to_DataTable_for_Mix(t.TableName)
                        : kind == "Ver" ? ModObvirex.ReadFileTxt_to_DataTable_for_Ver(t.TableName)
                        : ModObvirex.ReadFileTxt_to_DataTable_for_Hor(t.TableName);
                    Assert.True(shown.Rows.Count == t.Rows.Count && shown.Columns.Count > 0, name + " " + t.TableName);
                    foreach (DataRow r in shown.Rows)
                        Assert.DoesNotContain(DBNull.Value, r.ItemArray);
                }
            }
        }

        [Fact]
        public void ModelRowsAndNames()
        {
            LoadModelType();
            ModObvirex.RenewStruct();
            Assert.True(ModObvirex.Data_Module("FFFF"));                // unknown model
            Assert.False(ModObvirex.Data_Module("8812"));
            Assert.Equal(2, ModObvirex.Y_Model.Aonum);
            Assert.Equal("0", ModObvirex.Y_Model.Tab[Array.IndexOf(ModObvirex.Y_Model.Tab, "IOM") + 1]);

            ModObvirex.Y_Model.A4x01[210] = 0x1019;
            ModObvirex.Y_Model.A4x01[211] = 0x0053;
            Assert.Equal("1019S", ModObvirex.Check_Name());
        }

        [Fact]
        public void TableTextRoundTripsAndMissingFileIsNull()
        {
            string file = Path.Combine(Path.GetTempPath(), "modSub_" + Guid.NewGuid().ToString("N") + ".txt");
            DataTable t = new DataTable("x");
            t.Columns.Add("Hor", typeof(string));
            t.Columns.Add("w,CH0", typeof(string));
            t.Rows.Add("4x0021", "AI0,r,p,1");
            t.Rows.Add("", "");
            try
            {
                modSub.DataTable_to_ExportTXT(t, file);
                DataTable back = modSub.GetVfile(file, "x");
                Assert.Equal("w,CH0", back.Columns[1].ColumnName);
                Assert.Equal(2, back.Rows.Count);
                Assert.Equal("AI0,r,p,1", back.Rows[0][1]);
                Assert.Equal("", back.Rows[1][0]);
            }
            finally { File.Delete(file); }
            Assert.Null(modSub.GetVfile(file, "x"));
        }

        [Fact]
        public void RegisterTextConversions()
        {
            ushort[] ram = new ushort[40];
            ushort[] remark = modSub.StringToUnicode_Int16Array("溫度A1");
            Array.Copy(remark, 0, ram, 4, remark.Length);
            ram[10] = 'Z';                                               // after the zero stop
            Assert.Equal("溫度A1", modSub.GetUnicodeToString(ref ram, 4, 32));

            ushort[] ascii = modSub.StringToASCII_Int16Array("DI0");
            Assert.Equal(new ushort[] { 68, 73, 48 }, ascii);
            Assert.Equal("DI0\0", modSub.Int16Array_ToStringToASCII(new ushort[] { 68, 73, 48, 0 }));

            ModObvirex.RenewStruct();
            ushort[] pw = { (ushort)'a', 0, (ushort)'#', (ushort)'7' };
            Array.Copy(pw, ModObvirex.Y_Model.A4x01, pw.Length);
            using (Form1 f = new Form1())
                Assert.Equal("a7", LinkKit.Call(f, "GetTextBox", 0, 4));   // the password box's rule

            modSub.Short2Byte(new ushort[] { 0x1234, 0xABCD });
            Assert.Equal(new byte[] { 0x34, 0x12, 0xCD, 0xAB }, modSub.Data);
        }
    }
}
