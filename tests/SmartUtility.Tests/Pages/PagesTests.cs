/*
 * Tests the settings and value pages end to end against a separate module process. Each test
 * creates a PagesKit, which starts that process on its own loopback address and port, finds and
 * selects the module in Form1, and enters the password. The test then sets controls or grid cells,
 * calls the page handlers by name, and reads registers and coils back over Modbus TCP to see what
 * was written. Writing to the module directly and then calling Restore or Refresh shows that the
 * page reads values back from the module. Form1 and ModObvirex keep static state such as flgUpdate
 * and Y_Model, so the tests share one collection and each kit is disposed when its test ends.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Smart_Utility;
using Xunit;
using static SmartUtility.Tests.LinkKit;

namespace SmartUtility.Tests.Pages
{
    /// <summary>
    /// The settings and value pages of a module found by the search, each driven through its own
    /// handlers against the stand-in: what the page sends must be in the module's memory, and
    /// Restore or a re-read must show it again. Then the value rules and the refused writes.
    /// </summary>
    [Collection("SmartUtility")]
    public class PagesTests
    {
        [Fact]
        public void Modbus_page_checks_the_password_and_writes_the_settings()
        {
            using (var k = new PagesKit("0x8019", "127.0.0.41", 15041, 1))
            {
                // A wrong password must disable the update button and the one stored at registers
                // 240 and 241 must enable it; the kit writes 1234 there by default.
                k.C<TextBox>("Txt_Password").Text = "9999";
                Assert.False(k.C<Button>("Btn_Modbus_Update").Enabled);
                k.C<TextBox>("Txt_Password").Text = "1234";
                Assert.True(k.C<Button>("Btn_Modbus_Update").Enabled);

                k.C<TextBox>("Txt_Remark").Text = "Pump room";
                k.C<ComboBox>("Cbo_Parity").SelectedIndex = 2;
                k.Type("Txt_Modbus_Timeout", "500", "Modbus_Timeout_Leave");
                k.Click("cmdUp_Click");
                k.Click("Btn_Modbus_Update_Click");

                // Two characters go in each register, the first in the low byte: "12" becomes 0x32
                // << 8 | 0x31 = 0x3231.
                Assert.Equal(new ushort[] { 0x3231, 0x3433, 0, 0 }, k.Read(244, 4));   // the entered password
                // cmdUp raises the ID from 1 to 2, which is the first value here; the last value
                // is the 500 ms timeout typed above.
                Assert.Equal(new ushort[] { 2, 0, 3, 2, 0, 500 }, k.Read(299, 6));
                Assert.Equal("Pump room", PagesKit.Text(k.Read(256, 32)));
                k.C<TextBox>("Txt_Remark").Text = "";
                // The remark box is emptied before the refresh, so the text it shows afterwards
                // must have been read back from the module.
                k.Click("Toolbar_RefreshData_Click");
                Assert.Equal("Pump room", k.C<TextBox>("Txt_Remark").Text);
                Assert.Equal("02", k.C<TextBox>("Txt_ID_Hex").Text);
                Assert.Equal(2, k.C<ComboBox>("Cbo_Parity").SelectedIndex);
            }
        }

        [Fact]
        public void Serial_id_change_is_sent_to_the_old_station_and_then_follows_the_module()
        {
            string pty = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "PagesTestsPty");
            // With a pty, the kit sets the Ethernet station range to run from 2 to 1, so the
            // module is found and selected only through the serial port.
            using (var k = new PagesKit("0x8019", "127.0.0.48", 15048, 1, "1234", pty))
            {
                k.Click("cmdUp_Click");
                k.Click("Btn_Modbus_Update_Click");
                // A flgUpdate of 0 means the update completed; the failure test below expects a
                // nonzero value.
                Assert.Equal(0, Form1.flgUpdate);
                Assert.Equal(2, k.Read(299, 1)[0]);                       // over TCP: unit 511 stays

                // Register 311 is written directly; the refresh reading it into Y_Model proves the
                // program now polls the module at its new ID, 2.
                k.Write(311, 7);
                k.Click("Toolbar_RefreshData_Click");                     // read at station 2
                Assert.Equal(7, ModObvirex.Y_Model.A4x01[311]);
                k.Page("Misc");
                // Row 0 of the Misc grid is written to register 310.
                k.Edit("GridMisc", 0, 0, "2");
                k.Click("Btn_Misc_Update_Click");
                Assert.Equal(2, k.Read(310, 1)[0]);
            }
        }

        [Fact]
        public void Table_pages_write_bits_words_and_text_and_restore_them()
        {
            using (var k = new PagesKit("0x8019", "127.0.0.42", 15042, 1))
            {
                k.Page("CFSDO");                                          // Ver, coils
                // Ticking row 1 must turn on coil 49 and leave coil 48 off.
                k.Edit("GridCFSDO", 1, 0, true);
                k.Type("Txt_CFSDO_Timeout", "30", "Txt_CFSDO_Timeout_Leave");
                k.Click("Btn_CFSDO_Update_Click");
                Assert.Equal(new[] { false, true }, k.Coils(48, 2));
                Assert.Equal(30, k.Read(225, 1)[0]);
                // The box is unticked locally, so a ticked box after Restore can only come from
                // the module.
                k.Edit("GridCFSDO", 1, 0, false);
                k.Click("Btn_CFSDO_Restore_Click");
                Assert.Equal("True", k.Cell("GridCFSDO", 1, 0));

                k.Page("Alias");                                          // Ver, text
                // Default fills the names, and each alias takes ten registers from 1000: row 1,
                // "DI1", is at 1010 and row 2 at 1020.
                k.Click("Btn_Alias_Default_Click");
                k.Edit("GridAlias", 2, 0, "Door");
                k.Click("Btn_Alias_Update_Click");
                Assert.Equal("DI1", PagesKit.Text(k.Read(1010, 10)));
                Assert.Equal("Door", PagesKit.Text(k.Read(1020, 10)));
                // Clear empties the grid, so the "Door" shown after Restore is read from the
                // module.
                k.Click("Btn_Alias_Clear_Click");
                k.Click("Btn_Alias_Restore_Click");
                Assert.StartsWith("Door", k.Cell("GridAlias", 2, 0));

                k.Page("IDCode");                                         // Mix, number
                // 4660 is 0x1234 and must be stored unchanged as a single word at register 220.
                k.Edit("GridIDCode", 0, 0, "4660");
                k.Click("btnU17_Click");
                Assert.Equal(4660, k.Read(220, 1)[0]);
                k.Edit("GridIDCode", 0, 0, "1");
                k.Click("btnR17_Click");
                Assert.Equal("4660", k.Cell("GridIDCode", 0, 0));

                k.Page("RTCSet");                                         // its own read
                // Sync writes the PC clock, and register 183 must hold the current year.
                k.Click("Btn_RTCSetings_Sync_Click");
                Assert.Equal(DateTime.Now.Year, k.Read(183, 1)[0]);
                k.Edit("GridRTCSet", 4, 0, "7");
                k.Click("Btn_RTCSetings_Update_Click");
                Assert.Equal(7, k.Read(186, 1)[0]);
                // Register 186 is changed behind the page's back, so Restore must show 9 rather
                // than the 7 typed earlier.
                k.Write(186, 9);
                k.Click("Btn_RTCSetings_Restore_Click");
                Assert.Equal("9", k.Cell("GridRTCSet", 4, 0));
            }
        }

        [Fact]
        public void Network_pages_fill_defaults_and_write_addresses_and_passwords()
        {
            using (var k = new PagesKit("0x8812", "127.0.0.43", 15043, 2))
            {
                k.Page("CFSAO");
                k.Edit("GridCFSAO", 1, 0, "2048");
                k.Type("Txt_CFSAO_Timeout", "15", "Txt_CFSAO_Timeout_Leave");
                k.Click("btnU03_Click");
                Assert.Equal(2048, k.Read(331, 1)[0]);
                Assert.Equal(15, k.Read(225, 1)[0]);

                k.Page("Ethernet");
                k.Click("Btn_Ethernet_Default_Click");
                k.Edit("GridEthernet", 1, 0, "2");                        // keep the unit and port in use
                k.Edit("GridEthernet", 2, 0, "15043");
                // 300 does not fit an address octet, so the cell gets an error text and the update
                // that follows must write nothing to register 507.
                k.Edit("GridEthernet", 5, 0, "10.0.0.300");
                Assert.NotEqual("", k.Error("GridEthernet", 5, 0));
                k.Click("Btn_Ethernet_Update_Click");                     // refused
                Assert.Equal(0, k.Read(507, 1)[0]);
                k.Edit("GridEthernet", 5, 0, "10.0.0.7");
                k.Click("Btn_Ethernet_Update_Click");
                // The 45 registers from 480 hold the password text in the first 8, the name in the
                // next 16, and from offset 27 the address octets, unit, port and 2000.
                ushort[] e = k.Read(480, 45);
                Assert.Equal("88888888", PagesKit.Text(e.Take(8).ToArray()));
                Assert.Equal("88x-Series", PagesKit.Text(e.Skip(8).Take(16).ToArray()));
                Assert.Equal(new ushort[] { 10, 0, 0, 7, 2, 15043, 2000 }, e.Skip(27).Take(7).ToArray());
                // Restore must bring back the module's 2000 over the locally typed 5.
                k.Edit("GridEthernet", 3, 0, "5");
                k.Click("Btn_Ethernet_Restore_Click");
                Assert.Equal("2000", k.Cell("GridEthernet", 3, 0));

                k.Page("RF24G");
                // Default is clicked before Update, so the values written are the page's defaults.
                k.Click("btnD20_Click");
                k.Click("btnU20_Click");
                Assert.Equal(22128, k.Read(230, 1)[0]);
                Assert.Equal(60, k.Read(306, 1)[0]);                       // the sync time
            }
        }

        [Fact]
        public void Motor_channels_write_their_tables_and_modes()
        {
            using (var k = new PagesKit("0x3084", "127.0.0.44", 15044, 3))
            {
                k.Page("Motor");
                TabControl tabs = k.C<TabControl>("SSTabMain");
                // Each motor radio button writes register 0 at once: radioButton3 writes 2 and
                // leaves the S1, D3 and D4 tabs, and radioButton1 writes 0.
                k.C<RadioButton>("radioButton3").Checked = true;
                Assert.Equal(2, k.Read(0, 1)[0]);
                Assert.Equal(new[] { "Motor_Select", "MotorS1", "MotorD3", "MotorD4" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
                k.C<RadioButton>("radioButton1").Checked = true;
                Assert.Equal(0, k.Read(0, 1)[0]);

                tabs.SelectedIndex = 1;
                // These cells are addressed by column name; rows 0 Pulse, Speed and Dir land at
                // registers 1200 to 1202.
                k.Edit("GridMotorS1", 0, "Pulse", "500");
                k.Edit("GridMotorS1", 0, "Speed", "20");
                k.Edit("GridMotorS1", 0, "Dir", "1");
                k.C<RadioButton>("optRepeat1").Checked = true;
                k.Type("txtButtonMode1", "5", "txtButtonMode1_Leave");
                k.Click("cmdUpdateCh1_Click");
                // The button mode of 5 goes to register 7, and the repeat option gives 1 at
                // register 15.
                Assert.Equal(new ushort[] { 500, 20, 1 }, k.Read(1200, 3));
                Assert.Equal(5, k.Read(7, 1)[0]);
                Assert.Equal(1, k.Read(15, 1)[0]);
                k.Edit("GridMotorS1", 0, "Pulse", "1");
                k.Click("cmdRestoreCh1_Click");
                Assert.Equal("500", k.Cell("GridMotorS1", 0, "Pulse"));

                k.C<RadioButton>("radioButton2").Checked = true;
                // Row 1 Pulse of this grid is written at register 1488 + 3 = 1491.
                tabs.SelectedIndex = 2;                                   // channel 4, DC motor 2
                k.Edit("GridMotorD2", 1, "Pulse", "701");
                k.Click("cmdUpdateCh4_Click");
                Assert.Equal(701, k.Read(1488 + 3, 1)[0]);
                k.Edit("GridMotorD2", 1, "Pulse", "1");
                k.Click("cmdRestoreCh4_Click");
                Assert.Equal("701", k.Cell("GridMotorD2", 1, "Pulse"));

                k.Page("POAuO");
                k.C<ComboBox>("cbo67_1").SelectedIndex = 1;
                k.Click("btnU19_Click");
                Assert.Equal(1, k.Read(66, 1)[0]);

                k.Page("CFS3030");                                        // boxes
                // The box is read as hex, so "1a" is stored as 0x1a at register 64.
                k.Type("txt65", "1a", "txt65_Leave");
                k.C<ComboBox>("cbo66_1").SelectedIndex = 1;
                k.Click("btnU18_Click");
                Assert.Equal(new ushort[] { 0x1a, 1, 1 }, k.Read(64, 3));   // power-on output stays
                k.Type("txt65", "zz", "txt65_Leave");                     // no hex: the value stays
                Assert.Equal("1a", k.C<TextBox>("txt65").Text);

                // 1 + 2 × 65536 = 131073 is the value the AI32 cell must show.
                k.Write(67, 1);                                           // AI0, low word first
                k.Write(68, 2);
                k.Click("Toolbar_RefreshData_Click");
                k.F.Load2Tab();
                k.Page("AI32");
                Assert.Equal("131073", k.Cell("GridAI32", 0, 0));
            }
        }

        [Fact]
        public void Value_cells_write_at_once_and_the_refresh_shows_the_module()
        {
            using (var k = new PagesKit("0x8019", "127.0.0.45", 15045, 1))
            {
                k.Page("Count");
                // Value grids write when the edit ends; row 0, column 2 of the Count grid goes
                // straight to register 562 without an update button.
                k.Edit("GridCount", 0, 2, "77");
                Assert.Equal(77, k.Read(562, 1)[0]);
                k.Page("M");
                // Row 1, column 1 of the M grid is coil 16 + 1 = 17.
                k.Edit("GridM", 1, 1, true);
                Assert.True(k.Coils(16, 2)[1]);

                k.WriteCoil(2, true);                                     // DI2 comes on
                k.Write(20, 1234);
                k.Click("Toolbar_RefreshData_Click");
                // timer2_Tick is called directly so the grid shows the refreshed values at once.
                Call(k.F, "timer2_Tick", null, EventArgs.Empty);
                Assert.Equal("True", k.Cell("GridM", 0, 2));

                k.C<ToolStripMenuItem>("EngineeringMode").Checked = true;  // as EngineeringModee_Click, unsaved
                k.F.Load2Tab();
                // DumpMenory fills the MDump grid, where the 1234 written at register 20 must
                // appear.
                k.F.DumpMenory();
                k.Page("MDump");
                Assert.Equal("1234", Convert.ToString(k.C<DataGridView>("GridMDump").Rows[1].Cells[4].Value));
            }
        }

        [Fact]
        public void Value_rules_refuse_bad_cells_and_keep_signs_and_lengths()
        {
            using (var k = new PagesKit("0x8019", "127.0.0.46", 15046, 1))
            {
                k.Page("Misc");                                           // unsigned with a range
                // 601 is over the range, so the cell gets an error text. The update must then show
                // a message box, which the kit closes, and write nothing. -5 is refused as
                // unsigned and 600 is accepted.
                k.Edit("GridMisc", 1, 0, "601");
                Assert.NotEqual("", k.Error("GridMisc", 1, 0));
                k.Click("Btn_Misc_Update_Click");
                Assert.NotEmpty(k.Dialogs);
                Assert.Equal(0, k.Read(311, 1)[0]);
                k.Edit("GridMisc", 1, 0, "-5");
                Assert.NotEqual("", k.Error("GridMisc", 1, 0));
                k.Edit("GridMisc", 1, 0, "600");
                Assert.Equal("", k.Error("GridMisc", 1, 0));

                k.Page("Astronomical");                                   // signed
                k.Edit("GridAstronomical", 0, 0, "-121");
                k.Click("Btn_Astronomical_Update_Click");
                // -121 is stored as the word 0xFF87, so casting the read value to short gives -121
                // back.
                Assert.Equal(-121, (short)k.Read(350, 1)[0]);
                k.Click("Btn_Astronomical_Read_Click");
                Assert.Equal("-121", k.Cell("GridAstronomical", 0, 0));

                k.Page("Alias");                                          // ten characters at most
                // Twelve characters are cut to ten, and register 1010, the next row's first
                // register, must stay 0.
                k.Edit("GridAlias", 0, 0, "ABCDEFGHIJKL");
                k.Click("Btn_Alias_Update_Click");
                Assert.Equal("ABCDEFGHIJ", PagesKit.Text(k.Read(1000, 10)));
                Assert.Equal(0, k.Read(1010, 1)[0]);

                k.Page("Count");                                          // out of an ushort
                // 70000 is above 65535, so the edit must write nothing at register 563.
                k.Edit("GridCount", 0, 3, "70000");
                Assert.Equal(0, k.Read(563, 1)[0]);
            }
        }

        [Fact]
        public void Decimals_keep_the_sign_below_one()
        {
            // RenewStruct resets Y_Model, so the tables added here are the only ones the
            // conversion sees.
            ModObvirex.RenewStruct();
            var t = new DataTable("AIx");
            foreach (string c in new[] { "Hor", "Name", "uwtos,0", "Unit,a" }) t.Columns.Add(c);
            t.Rows.Add("Wx0001", "AI", "AI0,r,p,1", "mA");
            ModObvirex.Y_Model.YDataSet.Tables.Add(t);
            // With one decimal, -5 must show as -0.5 and keep its sign even though the whole part
            // is 0. FlashTable is then checked with -15 and -5 again, so the refresh path keeps
            // the sign too.
            ModObvirex.Y_Model.A4x01[0] = unchecked((ushort)-5);
            DataSet shown = new DataSet();
            shown.Tables.Add(ModObvirex.ReadFileTxt_to_DataTable_for_Hor("AIx"));
            Assert.Equal("-0.5 mA", shown.Tables[0].Rows[0][0]);
            ModObvirex.Y_Model.A4x01[0] = unchecked((ushort)-15);
            ModObvirex.FlashTable_for_Hor(ref shown, "AIx");
            Assert.Equal("-1.5 mA", shown.Tables[0].Rows[0][0]);
            ModObvirex.Y_Model.A4x01[0] = unchecked((ushort)-5);
            ModObvirex.FlashTable_for_Hor(ref shown, "AIx");
            Assert.Equal("-0.5 mA", shown.Tables[0].Rows[0][0]);

            var w32 = new DataTable("AI32x");                             // a signed 32-bit write
            w32.Columns.Add("Hor");
            w32.Rows.Add("W32x0001");
            ModObvirex.Y_Model.YDataSet.Tables.Add(w32);
            var typed = new DataTable();
            typed.Columns.Add("AI0");
            typed.Rows.Add("-65537");
            // -65537 is 0xFFFEFFFF; written low word first, it gives 0xFFFF at register 0 and
            // 0xFFFE at register 1.
            ModObvirex.UpdataTable_for_Hor(typed, "AI32x", 0, 0);
            Assert.Equal(new ushort[] { 0xFFFF, 0xFFFE }, ModObvirex.Y_Model.A4x01.Take(2));
        }

        [Fact]
        public void A_refused_or_unanswered_write_fails_the_update()
        {
            using (var k = new PagesKit("0x8019", "127.0.0.47", 15047, 1))
            {
                // A single Modbus write of multiple registers carries at most 123, so a request
                // for 124 must set flgUpdate to 1.
                Form1.CWrite16(0, 124);                                   // more than a request may carry
                Assert.Equal(1, Form1.flgUpdate);

                k.Page("Misc");
                k.Edit("GridMisc", 2, 0, "250");
                // StopModule kills the module process, so the update gets no answer and flgUpdate
                // must be nonzero.
                k.StopModule();                                           // the module goes away
                k.Click("Btn_Misc_Update_Click");
                Assert.NotEqual(0, Form1.flgUpdate);
                k.Click("Btn_Misc_Read_Click");                          // the stored settings stay
                // The read also gets no answer, so the cell keeps the stored 0 rather than the 250
                // typed above.
                Assert.Equal("0", k.Cell("GridMisc", 2, 0));
            }
        }
    }
}
