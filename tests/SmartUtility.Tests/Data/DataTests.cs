/*
 * Checks that the model list from the test output's Model folder leads Data_Module and Check_Name
 * to the expected results, and that modSub's conversions between registers, text and bytes keep
 * their rules. Both tests reset ModObvirex's shared static structures before using them.
 */
using System;
using System.Data;
using System.IO;
using Smart_Utility;
using Xunit;

namespace SmartUtility.Tests
{
    /// <summary>
    /// The model table's rules for model names, and modSub's text rules.
    /// </summary>
    [Collection("SmartUtility")]
    public class DataTests
    {
        static readonly string Root = AppDomain.CurrentDomain.BaseDirectory;

        static void LoadModelType()
        {
            // The model list is loaded from the copy under the test output folder before any model
            // lookup is checked.
            ModObvirex.Y_ModelType = modSub.GetVfile(Path.Combine(Root, "Model", "ObvirexModel.txt"), "ObvirexModel");
        }

        [Fact]
        public void UnknownModelsAndNameSuffixes()
        {
            LoadModelType();
            ModObvirex.RenewStruct();
            Assert.True(ModObvirex.Data_Module("FFFF"));                // unknown model

            // Register 210 holds the model code and register 211 the suffix; together they make
            // the name the assertion expects.
            ModObvirex.Y_Model.A4x01[210] = 0x1019;
            ModObvirex.Y_Model.A4x01[211] = 0x0053;
            Assert.Equal("1019S", ModObvirex.Check_Name());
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
            // The reverse conversion keeps the trailing zero as a character instead of stopping at
            // it.
            Assert.Equal("DI0\0", modSub.Int16Array_ToStringToASCII(new ushort[] { 68, 73, 48, 0 }));

            ModObvirex.RenewStruct();
            // The password registers hold a, a zero, # and 7, and the box shows a7, so the zero
            // and the # are both dropped.
            ushort[] pw = { (ushort)'a', 0, (ushort)'#', (ushort)'7' };
            Array.Copy(pw, ModObvirex.Y_Model.A4x01, pw.Length);
            using (Form1 f = new Form1())
                Assert.Equal("a7", LinkKit.Call(f, "GetTextBox", 0, 4));   // the password box's rule

            modSub.Short2Byte(new ushort[] { 0x1234, 0xABCD });
            // Each word goes into the static Data buffer low byte first.
            Assert.Equal(new byte[] { 0x34, 0x12, 0xCD, 0xAB }, modSub.Data);
        }
    }
}
