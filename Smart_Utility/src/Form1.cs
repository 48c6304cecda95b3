/*
 * Loads the module named by P_Node and S_Node into the shared working model ModObvirex.Y_Model. It
 * then rebuilds the setting tabs, value tabs and grids from that model and exchanges its registers
 * with the device. Simulation and ObvirexModel fill ModObvirex.Dic and the tree with model lists
 * keyed by a parent name; Load2View and Load2View_ApplySetting look models up there before calling
 * Load2Tab, Men2View and LoadLang in that order. CWrite15, CWrite16 and CWrite06 use Modbus TCP
 * when sParity is "IP" and Modbus RTU on the serial port otherwise, and report through the static
 * flgUpdate: 0 for success or broadcast, 1 for a failed or missing reply, and 9 for a thrown
 * exception in CWrite15. Connect_Model starts LinkMenory on a worker task, which polls the model's
 * CList until AutoConnect is unchecked, a request fails or flgTaskRxOK asks it to stop.
 */
using A80Series_LogicFlowChar;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using Smart_Utility.BinDatabase;

namespace Smart_Utility
{
    public partial class Form1 : Form
    {
        #region Load_to_Form

        /// <summary>
        /// Finds the entry of ModObvirex.Dic[P_Node] whose SModel equals the part of S_Node before
        /// the first '=', copies it field by field into a freshly renewed Y_Model, records its
        /// index in S_NodeNum, then redraws the form. The 16 count and 16 time registers at 528 and
        /// 544 of the model being left are carried into the new model when both have an "IOM" tab.
        /// A null P_Node returns with nothing loaded or redrawn. A missing key or name redraws the
        /// current model unchanged.
        /// </summary>
        public void Load2View()
        {
            // S_Node must not be null here, because it is split before P_Node is checked. For
            // example "ABC=2" gives STT[0] = "ABC", and a string without '=' gives itself.
            string[] STT = S_Node.Split('=');
            if (P_Node == null)
                return;

            List<ModObvirex.Obvirex_Moduled> Obvirex_Moduled_Tmp = new List<ModObvirex.Obvirex_Moduled>();
            if (ModObvirex.Dic.ContainsKey(P_Node) == true)
            {
                Obvirex_Moduled_Tmp = ModObvirex.Dic[P_Node];
                for (int i = 0; i <= Obvirex_Moduled_Tmp.Count - 1; i++)
                {
                    // S_Node is cut down to its prefix on the first pass whether or not that entry
                    // matches, so after this method it no longer holds the '=' part whenever the
                    // list has any entry.
                    S_Node = STT[0];
                    if (Obvirex_Moduled_Tmp[i].SModel == S_Node)
                    {

                        // Reads the model still loaded, before it is replaced below, so that its
                        // IOM values survive the reload. count_set_tmp.Length entries are saved
                        // from 528 and from 544. If that model has no "IOM" tab, the buffers keep
                        // values from an earlier call.
                        for (int j = 0; j < ModObvirex.Y_Model.Tab.Length; j++)
                        {
                            if (ModObvirex.Y_Model.Tab[j] == "IOM")
                            {
                                for (int k = 0; k < count_set_tmp.Length; k++)
                                {
                                    count_set_tmp[k] = ModObvirex.Y_Model.A4x01[528 + k];
                                    time_set_tmp[k] = ModObvirex.Y_Model.A4x01[544 + k];
                                }
                            }
                        }

                        // Y_Model is renewed before copying, so any field not copied below takes
                        // its renewed default rather than the previous model's value.
                        ModObvirex.Y_Model = ModObvirex.RenewStruct();
                        S_NodeNum = i;
                        Array.Copy(Obvirex_Moduled_Tmp[i].A0x00, ModObvirex.Y_Model.A0x00, ModObvirex.Y_Model.A0x00.Length);
                        // All registers and all tab names are copied here.
                        Array.Copy(Obvirex_Moduled_Tmp[i].A4x01, ModObvirex.Y_Model.A4x01, ModObvirex.Y_Model.A4x01.Length);
                        Array.Copy(Obvirex_Moduled_Tmp[i].Tab, ModObvirex.Y_Model.Tab, ModObvirex.Y_Model.Tab.Length);
                        ModObvirex.Y_Model.Init = Obvirex_Moduled_Tmp[i].Init;
                        ModObvirex.Y_Model.SModel = Obvirex_Moduled_Tmp[i].SModel;
                        ModObvirex.Y_Model.Dinum = Obvirex_Moduled_Tmp[i].Dinum;
                        ModObvirex.Y_Model.Donum = Obvirex_Moduled_Tmp[i].Donum;
                        ModObvirex.Y_Model.Ainum = Obvirex_Moduled_Tmp[i].Ainum;
                        ModObvirex.Y_Model.Aonum = Obvirex_Moduled_Tmp[i].Aonum;
                        ModObvirex.Y_Model.YDataSet = Obvirex_Moduled_Tmp[i].YDataSet;
                        ModObvirex.Y_Model.CList = Obvirex_Moduled_Tmp[i].CList;
                        ModObvirex.Y_Model.sParity = Obvirex_Moduled_Tmp[i].sParity;
                        ModObvirex.Y_Model.iStopBit = Obvirex_Moduled_Tmp[i].iStopBit;
                        ModObvirex.Y_Model.iBaudrate = Obvirex_Moduled_Tmp[i].iBaudrate;
                        ModObvirex.Y_Model.Ytype = Obvirex_Moduled_Tmp[i].Ytype;
                        ModObvirex.Y_Model.Yip = Obvirex_Moduled_Tmp[i].Yip;


                        // Restores the saved registers only if the newly selected model also has
                        // an "IOM" tab. For example, count_set_tmp[3] goes to A4x01[531] and
                        // time_set_tmp[3] goes to A4x01[547].
                        for (int j = 0; j < ModObvirex.Y_Model.Tab.Length; j++)
                        {
                            if (ModObvirex.Y_Model.Tab[j] == "IOM")
                            {
                                for (int k = 0; k < 16; k++)
                                {
                                    ModObvirex.Y_Model.A4x01[528 + k] = count_set_tmp[k];
                                    ModObvirex.Y_Model.A4x01[544 + k] = time_set_tmp[k];
                                }
                            }
                        }
                        // Only the first entry whose SModel matches is loaded.
                        break;
                    }
                }
            }
            // These run after a match or no match once P_Node is set, so the tabs, memory view and
            // language texts reflect whatever Y_Model now holds.
            Load2Tab();
            GridMappNum = 1;
            Men2View();
            LoadLang();
        }

        /// <summary>
        /// Redraws the form from the current Y_Model without looking it up or replacing it, in the
        /// same order as Load2View: tabs first, then GridMappNum reset to 1, then the memory view
        /// and the language texts.
        /// </summary>
        public void Load2View1()
        {
            Load2Tab();
            GridMappNum = 1;
            Men2View();
            LoadLang();
        }

        /// <summary>
        /// Like Load2View, but first stores the edited Y_Model back into the matching slot of
        /// ModObvirex.Dic[P_Node], then reloads Y_Model from that slot. The form therefore shows a
        /// freshly renewed copy of what was stored. Unlike Load2View it carries over no IOM
        /// registers.
        /// </summary>
        public void Load2View_ApplySetting()
        {
            string[] STT = S_Node.Split('=');
            if (P_Node == null)
                return;

            List<ModObvirex.Obvirex_Moduled> Obvirex_Moduled_Tmp = new List<ModObvirex.Obvirex_Moduled>();
            if (ModObvirex.Dic.ContainsKey(P_Node) == true)
            {
                // Obvirex_Moduled_Tmp is the same list held in the dictionary, so the copy below
                // reads back the entry that was just stored.
                Obvirex_Moduled_Tmp = ModObvirex.Dic[P_Node];
                for (int i = 0; i <= Obvirex_Moduled_Tmp.Count - 1; i++)
                {
                    S_Node = STT[0];
                    if (Obvirex_Moduled_Tmp[i].SModel == S_Node)
                    {
                        // Saving has to happen before RenewStruct replaces Y_Model below, or the
                        // edits would not reach the dictionary.
                        ModObvirex.Dic[P_Node][i] = ModObvirex.Y_Model;


                        ModObvirex.Y_Model = ModObvirex.RenewStruct();
                        S_NodeNum = i;
                        Array.Copy(Obvirex_Moduled_Tmp[i].A0x00, ModObvirex.Y_Model.A0x00, ModObvirex.Y_Model.A0x00.Length);
                        Array.Copy(Obvirex_Moduled_Tmp[i].A4x01, ModObvirex.Y_Model.A4x01, ModObvirex.Y_Model.A4x01.Length);
                        Array.Copy(Obvirex_Moduled_Tmp[i].Tab, ModObvirex.Y_Model.Tab, ModObvirex.Y_Model.Tab.Length);

                        ModObvirex.Y_Model.Init = Obvirex_Moduled_Tmp[i].Init;
                        ModObvirex.Y_Model.SModel = Obvirex_Moduled_Tmp[i].SModel;
                        ModObvirex.Y_Model.Dinum = Obvirex_Moduled_Tmp[i].Dinum;
                        ModObvirex.Y_Model.Donum = Obvirex_Moduled_Tmp[i].Donum;
                        ModObvirex.Y_Model.Ainum = Obvirex_Moduled_Tmp[i].Ainum;
                        ModObvirex.Y_Model.Aonum = Obvirex_Moduled_Tmp[i].Aonum;
                        ModObvirex.Y_Model.YDataSet = Obvirex_Moduled_Tmp[i].YDataSet;
                        ModObvirex.Y_Model.CList = Obvirex_Moduled_Tmp[i].CList;
                        ModObvirex.Y_Model.sParity = Obvirex_Moduled_Tmp[i].sParity;
                        ModObvirex.Y_Model.iStopBit = Obvirex_Moduled_Tmp[i].iStopBit;
                        ModObvirex.Y_Model.iBaudrate = Obvirex_Moduled_Tmp[i].iBaudrate;
                        ModObvirex.Y_Model.Ytype = Obvirex_Moduled_Tmp[i].Ytype;
                        ModObvirex.Y_Model.Yip = Obvirex_Moduled_Tmp[i].Yip;

                        break;
                    }
                }
            }
            Load2Tab();
            GridMappNum = 1;
            Men2View();
            LoadLang();
        }

        /// <summary>
        /// Rebuilds both tab controls from Y_Model.Tab. Modbus is the first setting page, each
        /// named tab up to a "0" entry goes into tabSetting, and names after the "0" go into
        /// tabValue. Next it loads a grid table for each data table that CheckTable accepts,
        /// choosing the layout from the table's first column name. Finally it binds the "Map" table
        /// to GridMapping.
        /// </summary>
        public void Load2Tab()
        {
            string sTmp;
            string[] sTmp2;
            // yValue picks the target control: true sends matching pages to tabSetting, and false
            // (after a "0" marker) sends them to tabValue.
            bool yValue = true;
            // tabSetting is cleared every time and tabValue only when it has pages; both are
            // refilled below.
            tabSetting.Controls.Clear();
            if (tabValue.Controls.Count != 0)
                tabValue.Controls.Clear();

            tabSetting.Controls.Add(Modbus);
            grpMName.Text = ModObvirex.Y_Model.SModel + " Modbus";
            // TabIOProg is removed here and added back below only when the data set has an
            // accepted "IOM" table.
            tabMain.Controls.Remove(TabIOProg);

            // Scans the 15 tab-name slots in order. For example {"A","0","B","C",...} puts A in
            // tabSetting and B and C in tabValue; the extra i++ steps over the "0" slot itself.
            for (int i = 0; i < 15; i++)
            {
                // Any "IOM" tab sets YIOProg to "IOProg"; nothing here clears it for models
                // without one.
                if (ModObvirex.Y_Model.Tab[i] == "IOM")
                    ModObvirex.Y_Model.YIOProg = "IOProg";

                if (ModObvirex.Y_Model.Tab[i] == "0")
                {
                    yValue = false;
                    i++;
                }

                // Pages are matched by Name in tp[1] to tp[tp_Total - 1], so tp[0] is never
                // matched. A name with no matching page is dropped without notice.
                for (int j = 1; j < tp_Total; j++)
                {
                    if (tp[j].Name == ModObvirex.Y_Model.Tab[i])
                    {
                        if (yValue == true)
                        {
                            // An Ethernet setting page with an empty Yip gets "18xx". LinkMenory
                            // checks for this value to send slave ID 0 instead of the module ID.
                            if (ModObvirex.Y_Model.Tab[i] == "Ethernet" && ModObvirex.Y_Model.Yip == "")
                                ModObvirex.Y_Model.Yip = "18xx";
                            tabSetting.Controls.Add(tp[j]);
                        }
                        else
                            tabValue.Controls.Add(tp[j]);

                        break;
                    }
                }
            }
            for (int i = 0; i < tabSetting.TabPages.Count; i++)
                tabSetting.TabPages[i].Visible = true;

            // The memory dump page appears only in engineering mode, as the last value tab.
            if (EngineeringMode.Checked)
                tabValue.Controls.Add(MDump);


            // AIO_Set is emptied so that tables from the previous model do not stay next to the
            // new ones.
            AIO_Set.Tables.Clear();
            foreach (DataTable TabNam in ModObvirex.Y_Model.YDataSet.Tables)
            {
                // The first column name carries the layout as its first comma-separated part; for
                // example "Ver,x" gives "Ver".
                sTmp = ModObvirex.Y_Model.YDataSet.Tables[TabNam.TableName].Columns[0].ColumnName;
                sTmp2 = sTmp.Split(',');

                // The timeout, password and remark fields are set for each accepted table, so when
                // several tables pass CheckTable, the last one in the data set decides their
                // state.
                if (ModObvirex.CheckTable(TabNam.TableName))
                {
                    if (TabNam.TableName == "IOM")
                    {
                        tabMain.TabPages.Add(TabIOProg);
                        // The timeout entry is disabled when the high byte of register 210 is
                        // 0x88. For example 0x8812 & 0xff00 = 0x8800 disables it, while 0x1201
                        // enables it.
                        if ((ModObvirex.Y_Model.A4x01[210] & 0xff00) == 0x8800)
                            Txt_Modbus_Timeout.Enabled = false;
                        else
                            Txt_Modbus_Timeout.Enabled = true;

                        Txt_Password.Enabled = true;
                        Txt_Remark.Enabled = true;
                    }
                    else
                    {
                        // For other tables the timeout entry is enabled only when register 210 is
                        // exactly 0x1038. A high byte of 0x18, or any other value, disables it.
                        if ((ModObvirex.Y_Model.A4x01[210] & 0xff00) == 0x1800)
                            Txt_Modbus_Timeout.Enabled = false;
                        else if (ModObvirex.Y_Model.A4x01[210] == 0x1038)
                            Txt_Modbus_Timeout.Enabled = true;
                        else
                            Txt_Modbus_Timeout.Enabled = false;

                        Txt_Password.Enabled = false;
                        Txt_Remark.Enabled = false;
                    }

                    // "Mix" tables are read with their own loader but laid out with the vertical
                    // grid setup. A layout name other than these three adds no table.
                    if (sTmp2[0] == "Mix")
                    {
                        AIO_Set.Tables.Add(ModObvirex.ReadFileTxt_to_DataTable_for_Mix(TabNam.TableName));
                        SetGrid_to_DataTable_for_Ver(TabNam.TableName);
                    }
                    else if (sTmp2[0] == "Ver")
                    {
                        AIO_Set.Tables.Add(ModObvirex.ReadFileTxt_to_DataTable_for_Ver(TabNam.TableName));
                        SetGrid_to_DataTable_for_Ver(TabNam.TableName);
                    }
                    else if (sTmp2[0] == "Hor")
                    {
                        AIO_Set.Tables.Add(ModObvirex.ReadFileTxt_to_DataTable_for_Hor(TabNam.TableName));
                        SetGrid_to_DataTable_for_Hor(TabNam.TableName);
                    }
                }
            }

            // The mapping grid is bound straight to the model's "Map" table, so edits in that grid
            // change YDataSet itself.
            GridMapping.DataSource = ModObvirex.Y_Model.YDataSet.Tables["Map"];
            modSub.DataGridView_NoSort(ref GridMapping);

            SetGridV(GridMapping, "Map");

            Set_GridMapping();
        }

        /// <summary>
        /// Binds six motor combo columns: S1 and S2 list MotorS, D1 to D4 list MotorD, and each
        /// shows the first entry of its list while the cell is empty. DgvCombobox renames each of
        /// them "Dir".
        /// </summary>
        public void GridComboBoxMode_3084(string Model)
        {
            DgvCombobox(ref CMotorS1, MotorS, "Dir");
            CMotorS1.DefaultCellStyle.NullValue = MotorS[0].ToString();

            DgvCombobox(ref CMotorS2, MotorS, "Dir");
            CMotorS2.DefaultCellStyle.NullValue = MotorS[0].ToString();

            DgvCombobox(ref CMotorD1, MotorD, "Dir");
            CMotorD1.DefaultCellStyle.NullValue = MotorD[0].ToString();

            DgvCombobox(ref CMotorD2, MotorD, "Dir");
            CMotorD2.DefaultCellStyle.NullValue = MotorD[0].ToString();

            DgvCombobox(ref CMotorD3, MotorD, "Dir");
            CMotorD3.DefaultCellStyle.NullValue = MotorD[0].ToString();

            DgvCombobox(ref CMotorD4, MotorD, "Dir");
            CMotorD4.DefaultCellStyle.NullValue = MotorD[0].ToString();
        }
        #endregion //Load_to_Form

        #region Modbus_Function
        /// <summary>
        /// Sends one 0x55 request per block and expects a 40-byte reply each, whose program bytes
        /// start at offset 6.
        /// </summary>
        public bool CTRLProgRead()
        {
            // Reads 191 blocks of 32 program bytes, with block ii going to IOProg[ii*32] to
            // IOProg[ii*32+31]; block 2, for example, fills bytes 64 to 95. A missing or wrongly
            // sized reply returns false, and the blocks before it stay written.
            ushort addr = 0;

            for (ushort ii = 0; ii < 191; ii++)
            {
                addr = ii;
                byte[] Receive = port.SendTxWithRx(Class_Modbus.ModRTU_CRC_Add(Class_ObvirexModbus.Make_55H_Code(addr, 0, 1)));
                if ((Receive == null) || (Receive.Length != 39 + 1))
                    return false;
                for (int jj = 0; jj < 32; jj++)
                {
                    ModObvirex.IOProg[ii * 32 + jj] = Receive[6 + jj];
                }
            }

            // Only the first 512 bytes (128 entries of 4) are split into PList. Entry i takes
            // IOProg[4i] to IOProg[4i+3], so entry 5 gets bytes 20 to 23; kk runs across both
            // loops to give that mapping.
            int kk = 0;
            for (int i = 0; i < 128; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    ModObvirex.PList[i].PCode[j] = ModObvirex.IOProg[kk];
                    kk++;
                }
            }
            return true;
        }

        /// <summary>
        /// Shows A4x01 in the dump grid at 16 registers per row: row i gets registers 16i to
        /// 16i+15, so row 3 shows 48 to 63. The row count of M_Mod decides how many registers
        /// appear.
        /// </summary>
        public void DumpMenory()
        {
            // Filling a copy keeps M_Mod's own cells unchanged, and the row headers below read
            // from M_Mod.
            M1_Mod = M_Mod.Copy();

            for (int i = 0; i < M_Mod.Rows.Count; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    M1_Mod.Rows[i][j] = ModObvirex.Y_Model.A4x01[i * 16 + j];
                }
            }

            // To DataGrid
            GridMDump.DataSource = M1_Mod;

            // Headers come from column 1 of M_Mod rather than M1_Mod, because the copy's column 1
            // now holds a register value. That cell must hold a string for the cast to succeed.
            // The loop stops one short of RowCount, so the last grid row gets no header.
            for (int i = 0; i < GridMDump.RowCount - 1; i++)
            {
                GridMDump.Rows[i].HeaderCell.Value = (string)M_Mod.Rows[i][1];
            }
        }

        /// <summary>
        /// Writes Donum coils from WrData starting at addr over the serial port with Modbus
        /// function 15, and has no TCP path. flgUpdate ends at 0 on broadcast or on a reply that is
        /// present and not an exception, and at 1 otherwise.
        /// </summary>
        public void CWrite05(ushort addr, byte[] WrData)
        {
            flgUpdate = 1;
            byte ModID = Get_Module_ID();
            // Address 0 is the Modbus broadcast address, to which devices send no reply, so the
            // write counts as done without checking Receive.
            if (Use_Broadcast)
                ModID = 0;

            byte[] Receive = port.SendTxWithRx(Class_Modbus.RTU_15_Func(ModID,
                addr, ModObvirex.Y_Model.Donum, WrData));

            if (Use_Broadcast)
                flgUpdate = 0;
            else
            {
                // A set bit 7 in the function-code byte of the reply marks a Modbus exception
                // response. The null test comes first, so Receive[1] is read only when a reply
                // exists.
                if ((Receive == null) || ((Receive[1] & 0x80)) != 0)
                    flgUpdate = 1;
                else
                    flgUpdate = 0;
            }
        }

        /// <summary>
        /// Writes 8 coils from WrData starting at addr, by Modbus TCP when sParity is "IP" and by
        /// RTU otherwise. flgUpdate is 0 on success or broadcast, stays 1 on a missing or exception
        /// reply, and is 9 when anything throws. On the serial path only, address 0x10 on a model
        /// whose name check gives "3084" writes 2 coils instead of 8.
        /// </summary>
        public static void CWrite15(ushort addr, byte[] WrData)
        {
            byte[] Receive = null;
            try
            {
                flgUpdate = 1;

                if (ModObvirex.Y_Model.sParity == "IP")
                {
                    // Over TCP the unit ID is 0 for an Init model and otherwise the low byte of
                    // register 511. Register 512 is passed with Yip to ReConnect before every
                    // write.
                    byte ModID = (ModObvirex.Y_Model.Init) ? (byte)0 : (byte)ModObvirex.Y_Model.A4x01[511];
                    if (Use_Broadcast)
                        ModID = 0;

                    client.ReConnect(ModObvirex.Y_Model.Yip, ModObvirex.Y_Model.A4x01[512]);

                    byte[] ReceivePayLoad = client.SendMsgWithRxDataPayLoad(Class_Modbus.TCP_15_Func(ModID,
                        addr, 8, WrData));


                    // Removing the TCP header lets both paths use the same Receive[1]
                    // function-code test. On broadcast, Receive stays null and is never tested.
                    if (!Use_Broadcast)
                        Receive = EthernetTools.RemoveModbusTcpHeader(ReceivePayLoad);
                }
                else
                {
                    byte ModID = Get_Module_ID();
                    if (Use_Broadcast)
                        ModID = 0;

                    if ((ModObvirex.Check_Name() == "3084") && (addr == 0x10))
                        Receive = port.SendTxWithRx(Class_Modbus.RTU_15_Func(ModID, addr, 2, WrData));
                    else
                        Receive = port.SendTxWithRx(Class_Modbus.RTU_15_Func(ModID, addr, 8, WrData));
                }

                if (Use_Broadcast)
                    flgUpdate = 0;
                else
                {
                    // With no else branch, a failed reply leaves flgUpdate at the 1 set above.
                    if ((Receive != null) && (!((Receive[1] & 0x80) == 0x80)))
                        flgUpdate = 0;
                }
            }
            catch (Exception)
            {
                flgUpdate = 9;
            }
        }

        /// <summary>
        /// Sends num registers of A4x01 starting at addr, using function 16 when num is above 1 and
        /// function 06 for one register, over TCP or RTU as sParity selects. For example addr 100
        /// with num 3 sends registers 100, 101 and 102. num must be at least 1, since with 0 snd is
        /// empty and snd[0] throws.
        /// </summary>
        public static void CWrite16(ushort addr, byte num)
        {
            byte[] Receive = null;
            flgUpdate = 1;

            if (ModObvirex.Y_Model.sParity == "IP")
            {
                byte ModID = (ModObvirex.Y_Model.Init) ? (byte)0 : (byte)ModObvirex.Y_Model.A4x01[511];
                if (Use_Broadcast)
                    ModID = 0;

                client.ReConnect(ModObvirex.Y_Model.Yip, ModObvirex.Y_Model.A4x01[512]);

                // Values are read from the model at send time, so callers must store them in A4x01
                // before calling.
                ushort[] snd = new ushort[num];
                for (int i = 0; i < snd.Length; i++)
                    snd[i] = ModObvirex.Y_Model.A4x01[addr + i];

                byte[] ReceviceData, Command;

                Command = Class_Modbus.TCP_16_Func(ModID, addr, num, snd);

                if (num > 1)
                    ReceviceData = client.SendMsgWithRxDataPayLoad(Command);
                else
                    ReceviceData = client.SendMsgWithRxDataPayLoad(Class_Modbus.TCP_06_Func(ModID, addr, snd[0]));

                if (!Use_Broadcast)
                    Receive = EthernetTools.RemoveModbusTcpHeader(ReceviceData);
            }
            else
            {
                byte ModID = Get_Module_ID();
                if (Use_Broadcast)
                    ModID = 0;

                ushort[] snd = new ushort[num];
                for (int i = 0; i < snd.Length; i++)
                    snd[i] = ModObvirex.Y_Model.A4x01[addr + i];

                if (num > 1)
                    Receive = port.SendTxWithRx(Class_Modbus.RTU_16_Func(ModID, addr, num, snd));
                else
                    Receive = port.SendTxWithRx(Class_Modbus.RTU_06_Func(ModID, addr, snd[0]));
            }

            // On broadcast the flag is cleared at once, since no reply is expected; otherwise it
            // clears only for a reply that is present and not an exception.
            if (Use_Broadcast)
                flgUpdate = 0;
            else
            {
                if ((Receive == null) || (((Receive[1] & 0x80)) == 0x80))
                    flgUpdate = 1;
                else
                    flgUpdate = 0;
            }
        }

        /// <summary>
        /// Writes the single register A4x01[addr] with function 06 by TCP or RTU. flgUpdate is
        /// cleared only on broadcast or on a reply that is present and not an exception.
        /// </summary>
        public void CWrite06(ushort addr)
        {
            byte[] Receive = null;
            flgUpdate = 1;

            if (ModObvirex.Y_Model.sParity == "IP")
            {
                byte ModID = (ModObvirex.Y_Model.Init) ? (byte)0 : (byte)ModObvirex.Y_Model.A4x01[511];
                if (Use_Broadcast)
                    ModID = 0;

                client.ReConnect(ModObvirex.Y_Model.Yip, ModObvirex.Y_Model.A4x01[512]);

                byte[] ReceviceData = client.SendMsgWithRxDataPayLoad(Class_Modbus.TCP_06_Func(ModID,
                    addr, ModObvirex.Y_Model.A4x01[(int)addr]));

                if (!Use_Broadcast)
                    Receive = EthernetTools.RemoveModbusTcpHeader(ReceviceData);
            }
            else
            {
                byte ModID = Get_Module_ID();
                if (Use_Broadcast)
                    ModID = 0;

                Receive = port.SendTxWithRx(Class_Modbus.RTU_06_Func(ModID, addr, ModObvirex.Y_Model.A4x01[(int)addr]));
            }

            if (Use_Broadcast)
                flgUpdate = 0;
            else
            {
                if ((Receive != null) && (!((Receive[1] & 0x80) == 0x80)))
                    flgUpdate = 0;
            }
        }

        /// <summary>
        /// Same as the TCP branch of CWrite16 but without ReConnect, so the client must already be
        /// connected. The reply is tested with its header still on: byte 7 is the function code,
        /// the first byte after the 7-byte MBAP header.
        /// </summary>
        public static void TCP_CWrite16(ushort addr, byte num)
        {
            flgUpdate = 1;
            // The unit ID follows the other TCP writes: 0 for an Init model, otherwise the low
            // byte of register 511.
            byte ModID = ModObvirex.Y_Model.Init ? (byte)0 : (byte)ModObvirex.Y_Model.A4x01[511];
            if (Use_Broadcast)
                ModID = 0;

            ushort[] snd = new ushort[num];
            for (int i = 0; i < snd.Length; i++)
                snd[i] = ModObvirex.Y_Model.A4x01[addr + i];

            byte[] ReceviceData;

            if (num > 1)
                ReceviceData = client.SendMsgWithRxDataPayLoad(Class_Modbus.TCP_16_Func(ModID, addr, num, snd));
            else
                ReceviceData = client.SendMsgWithRxDataPayLoad(Class_Modbus.TCP_06_Func(ModID, addr, snd[0]));

            if (Use_Broadcast)
                flgUpdate = 0;
            else
            {
                if ((ReceviceData == null) || (((ReceviceData[7] & 0x80)) != 0))
                    flgUpdate = 1;
                else
                    flgUpdate = 0;
            }
        }
        #endregion Modbus_Function

        #region Fuction 

        /// <summary>
        /// Builds one offline model for each row of Y_ModelType. Register 210, the four I/O counts
        /// and the 15 tab names come from the row, and LoadMen2SET is then called with APPFile and
        /// the row's model value. Each model is listed under a "Simulation" tree node and stored in
        /// ModObvirex.Dic under that key, where Load2View can find it.
        /// </summary>
        public void Simulation()
        {
            TreeNode treeNode0 = new TreeNode();
            treeNode0.Text = "Simulation";
            List<ModObvirex.Obvirex_Moduled> Obvirex_Moduled_Tmp = new List<ModObvirex.Obvirex_Moduled>();



            // The byte counter relies on fewer than 256 rows, since ii wraps from 255 back to 0.
            for (byte ii = 0; ii < ModObvirex.Y_ModelType.Rows.Count; ii++)
            {
                ModObvirex.RenewStruct();
                ModObvirex.Y_Model.Init = true;
                // Column 0 is read as hexadecimal here and as decimal for the name below; for
                // example "1038" gives register 210 = 0x1038 and a name ending in "1038".
                ModObvirex.Y_Model.A4x01[210] = Convert.ToUInt16(ModObvirex.Y_ModelType.Rows[ii][0].ToString(), 16);
                ModObvirex.Y_Model.SModel = "(" + ModObvirex.Y_Model.A4x01[299].ToString() + ") A-" + Convert.ToUInt16(ModObvirex.Y_ModelType.Rows[ii][0]).ToString();
                // This replaces the name set on the line above, so the stored name is "(" +
                // register 299 + ")" followed by the number, with no "A-".
                ModObvirex.Y_Model.SModel = "(" + ModObvirex.Y_Model.A4x01[299].ToString() + ")" + Convert.ToUInt16(ModObvirex.Y_ModelType.Rows[ii][0]).ToString();
                // 7 and 8 are the image index and selected-image index of each model node.
                treeNode0.Nodes.Add("Simulation", ModObvirex.Y_Model.SModel, 7, 8);

                ModObvirex.Y_Model.Dinum = Convert.ToUInt16(ModObvirex.Y_ModelType.Rows[ii][1]);
                ModObvirex.Y_Model.Donum = Convert.ToUInt16(ModObvirex.Y_ModelType.Rows[ii][2]);
                ModObvirex.Y_Model.Ainum = Convert.ToUInt16(ModObvirex.Y_ModelType.Rows[ii][3]);
                ModObvirex.Y_Model.Aonum = Convert.ToUInt16(ModObvirex.Y_ModelType.Rows[ii][4]);

                // Columns 5 to 19 fill the 15 tab slots that Load2Tab scans, including any "0"
                // marker that separates setting pages from value pages.
                ModObvirex.Y_Model.Tab[0] = Convert.ToString(ModObvirex.Y_ModelType.Rows[ii][5]);
                ModObvirex.Y_Model.Tab[1] = Convert.ToString(ModObvirex.Y_ModelType.Rows[ii][6]);
                ModObvirex.Y_Model.Tab[2] = Convert.ToString(ModObvirex.Y_ModelType.Rows[ii][7]);
                ModObvirex.Y_Model.Tab[3] = Convert.ToString(ModObvirex.Y_ModelType.Rows[ii][8]);
                ModObvirex.Y_Model.Tab[4] = Convert.ToString(ModObvirex.Y_ModelType.Rows[ii][9]);
                ModObvirex.Y_Model.Tab[5] = Convert.ToString(ModObvirex.Y_ModelType.Rows[ii][10]);
                ModObvirex.Y_Model.Tab[6] = Convert.ToString(ModObvirex.Y_ModelType.Rows[ii][11]);
                ModObvirex.Y_Model.Tab[7] = Convert.ToString(ModObvirex.Y_ModelType.Rows[ii][12]);
                ModObvirex.Y_Model.Tab[8] = Convert.ToString(ModObvirex.Y_ModelType.Rows[ii][13]);
                ModObvirex.Y_Model.Tab[9] = Convert.ToString(ModObvirex.Y_ModelType.Rows[ii][14]);
                ModObvirex.Y_Model.Tab[10] = Convert.ToString(ModObvirex.Y_ModelType.Rows[ii][15]);
                ModObvirex.Y_Model.Tab[11] = Convert.ToString(ModObvirex.Y_ModelType.Rows[ii][16]);
                ModObvirex.Y_Model.Tab[12] = Convert.ToString(ModObvirex.Y_ModelType.Rows[ii][17]);
                ModObvirex.Y_Model.Tab[13] = Convert.ToString(ModObvirex.Y_ModelType.Rows[ii][18]);
                ModObvirex.Y_Model.Tab[14] = Convert.ToString(ModObvirex.Y_ModelType.Rows[ii][19]);


                ModObvirex.LoadMen2SET(APPFile, Convert.ToString(ModObvirex.Y_ModelType.Rows[ii][0]));
                Obvirex_Moduled_Tmp.Add(ModObvirex.Y_Model);
            }

            ModObvirex.Dic.Add("Simulation", Obvirex_Moduled_Tmp);
            treeView1.Nodes.Add(treeNode0);
        }

        /// <summary>
        /// Loads one model per Y_ModelType row from the module database by its column-0 value,
        /// marks it Init and names it "(*) " plus that value. Each model is listed under "Obvirex
        /// Library" in the tree and in ModObvirex.Dic. A row whose query throws is skipped with no
        /// node and no list entry, so node order and list order stay matched.
        /// </summary>
        public void ObvirexModel()
        {
            TreeNode treeNode0 = new TreeNode();
            treeNode0.Text = "Obvirex Library";
            List<ModObvirex.Obvirex_Moduled> Obvirex_Moduled_Tmp = new List<ModObvirex.Obvirex_Moduled>();

            for (byte ii = 0; ii < ModObvirex.Y_ModelType.Rows.Count; ii++)
            {
                try
                {
                    ModObvirex.Y_Model = ModObvirex.RenewStruct();
                    ModObvirex.Y_Model = Smart_Utility.BinDatabase.ModuleDB.DB_QuerySingleForSingleModule(ModObvirex.Y_ModelType.Rows[ii][0].ToString());
                    ModObvirex.Y_Model.Init = true;
                    ModObvirex.Y_Model.SModel = "(*) " + ModObvirex.Y_ModelType.Rows[ii][0]?.ToString();
                    treeNode0.Nodes.Add("Obvirex Library", ModObvirex.Y_Model.SModel, 7, 8);
                    Obvirex_Moduled_Tmp.Add(ModObvirex.Y_Model);
                }
                catch (Exception)
                {
                }
            }

            ModObvirex.Dic.Add("Obvirex Library", Obvirex_Moduled_Tmp);
            treeView1.Nodes.Add(treeNode0);
        }


        /// <summary>
        /// Enables context-menu items by E_C. Values 1 and 2 allow only EngineeringMode. Value 3
        /// adds favorites, the memory map, separation, SW mode, copy, detect and auto connect.
        /// Value 4 allows removing favorites and applying settings but not SW mode, detect or auto
        /// connect. Value 5 is like 3 without SW mode but with the memory test. Any other value
        /// disables all. ModelRename and ClearFirstLinkDate are set only for 5 (enabled for Init
        /// models) and otherwise keep their last state.
        /// </summary>
        public void PopNemuSelect()
        {
            switch (E_C)
            {
                case 1:
                case 2:
                    AddFavorite.Enabled = false;
                    DecFavorite.Enabled = false;
                    EngineeringMode.Enabled = true;
                    ReadMenoryMAP.Enabled = false;
                    Separate_Model.Enabled = false;
                    SWMode.Enabled = false;
                    CopySetting.Enabled = false;
                    ApplySetting.Enabled = false;
                    TestReadMenory.Enabled = false;
                    DetectModule.Enabled = false;
                    AutoConnect.Enabled = false;
                    break;
                case 3:
                    AddFavorite.Enabled = true;
                    DecFavorite.Enabled = false;
                    EngineeringMode.Enabled = true;
                    ReadMenoryMAP.Enabled = true;
                    Separate_Model.Enabled = true;
                    SWMode.Enabled = true;
                    CopySetting.Enabled = true;
                    ApplySetting.Enabled = false;
                    TestReadMenory.Enabled = false;
                    DetectModule.Enabled = true;
                    AutoConnect.Enabled = true;
                    break;
                case 4:
                    AddFavorite.Enabled = true;
                    DecFavorite.Enabled = true;
                    EngineeringMode.Enabled = true;
                    ReadMenoryMAP.Enabled = true;
                    Separate_Model.Enabled = true;
                    SWMode.Enabled = false;
                    CopySetting.Enabled = true;
                    ApplySetting.Enabled = true;
                    TestReadMenory.Enabled = false;
                    DetectModule.Enabled = false;
                    AutoConnect.Enabled = false;
                    break;
                case 5:
                    AddFavorite.Enabled = true;
                    DecFavorite.Enabled = false;
                    EngineeringMode.Enabled = true;
                    ReadMenoryMAP.Enabled = true;
                    Separate_Model.Enabled = true;
                    SWMode.Enabled = false;
                    CopySetting.Enabled = true;
                    ApplySetting.Enabled = false;
                    TestReadMenory.Enabled = true;
                    if (ModObvirex.Y_Model.Init == true)
                    {
                        ModelRename.Enabled = true;
                        ClearFirstLinkDate.Enabled = true;
                    }
                    else
                    {
                        ModelRename.Enabled = false;
                        ClearFirstLinkDate.Enabled = false;
                    }
                    DetectModule.Enabled = true;
                    AutoConnect.Enabled = true;
                    break;
                default:
                    AddFavorite.Enabled = false;
                    DecFavorite.Enabled = false;
                    EngineeringMode.Enabled = false;
                    ReadMenoryMAP.Enabled = false;
                    Separate_Model.Enabled = false;
                    SWMode.Enabled = false;
                    CopySetting.Enabled = false;
                    ApplySetting.Enabled = false;
                    TestReadMenory.Enabled = false;
                    DetectModule.Enabled = false;
                    AutoConnect.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Polls every entry of CList in a loop until AutoConnect is unchecked, a request fails or
        /// the task is cancelled. It runs on a worker task (see Connect_Model), so what it shows and
        /// what it moves into the model is handed to the window's thread.
        /// </summary>
        public void LinkMenory(object ID)
        {
            ushort PktData1, PktData2;
            int linkMaxNum = ModObvirex.Y_Model.CList.Count;

            try
            {
                // Each pass reads every CList entry in order and then refreshes the "M" and
                // "RTCSet" pages. The loop ends only through a return or an exception.
                while (true) // Auto Read cycle
                {

                    for (int num = 0; num < ModObvirex.Y_Model.CList.Count; num++)
                    {
                        // Waits 100 ms before each request: the condition never becomes true, so
                        // SpinUntil returns at its timeout.
                        System.Threading.SpinWait.SpinUntil(() => false, 100);

                        // Unchecking AutoConnect stops polling before the next request is sent.
                        if (!AutoConnect.Checked)
                            return;

                        Invoke((MethodInvoker)(() => tSSLabel3.Text = Class_Language.Multi_Language("Auto_Connection")));

                        // The slave address is written into byte 0 of the stored request frame on
                        // every pass.
                        if (ModObvirex.Y_Model.Yip == "18xx")
                        {
                            ModObvirex.Y_Model.CList[num].LData[0] = 0;
                        }
                        else
                        {
                            ModObvirex.Y_Model.CList[num].LData[0] = Get_Module_ID();
                        }
                        // Bytes 2 and 3 of the frame hold the start address, high byte first; for
                        // example 0x01 and 0x2C give 300, the register at which the reply is
                        // stored.
                        PktData1 = (ushort)((ModObvirex.Y_Model.CList[num].LData[2] << 8));
                        PktData1 = (ushort)(PktData1 + ModObvirex.Y_Model.CList[num].LData[3]);

                        // Bytes 4 and 5 give the quantity the same way, for example 0x00 and 0x10
                        // give 16.
                        PktData2 = (ushort)((ModObvirex.Y_Model.CList[num].LData[4] << 8));
                        PktData2 = (ushort)(PktData2 + ModObvirex.Y_Model.CList[num].LData[5]);

                        byte[] Receive;
                        if (ModObvirex.Y_Model.sParity == "IP")
                        {
                            // Over TCP, the unit ID from register 511 replaces the address set
                            // above before the frame is converted to TCP form.
                            ModObvirex.Y_Model.CList[num].LData[0] = (byte)ModObvirex.Y_Model.A4x01[511];
                            byte[] SndBuffer = Class_Modbus.Convert_RTU_to_TCP(ModObvirex.Y_Model.CList[num].LData);
                            byte[] ReceviceData = client.SendMsgWithRxDataPayLoad(SndBuffer);
                            Receive = EthernetTools.RemoveModbusTcpHeader(ReceviceData);
                        }
                        else
                        {
                            Receive = port.SendTxWithRx(Class_Modbus.ModRTU_CRC_Add(ModObvirex.Y_Model.CList[num].LData));
                        }

                        // A missing or exception reply ends polling and shows the index of the
                        // failing CList entry in the status bar.
                        if ((Receive == null) || ((Receive[1] & 0x80) != 0))
                        {
                            Invoke((MethodInvoker)(() => tSSLabel3.Text = Class_Language.Multi_Language("LinkMenory1") + num.ToString() + Class_Language.Multi_Language("LinkMenory2")));
                            return;
                        }


                        // When flgTaskRxOK has been set elsewhere, the loop cancels
                        // Task1_tokenSource and exits without storing this reply.
                        if (flgTaskRxOK)
                        {
                            Task1_tokenSource.Cancel();
                            return;
                        }

                        // Invoke runs the delegate on the window's thread and blocks until it
                        // finishes, so it still sees this iteration's num and Receive.
                        Invoke((MethodInvoker)delegate
                        {
                            // LData[1] is the function code of the request: function 1 replies go
                            // to the A0x01 area and all others to A4x01, both starting at
                            // PktData1.
                            if (ModObvirex.Y_Model.CList[num].LData[1] == 1)
                                ModObvirex.Move_A0x01(Receive, PktData1);
                            else
                                ModObvirex.Move_A4x01(Receive, PktData1);
                        });

                    }
                    // Tab_Flash is called once for each TabPage found with the name "M" or
                    // "RTCSet".
                    Invoke((MethodInvoker)delegate
                    {
                        List<Control> li = new List<Control>();
                        Class_Language.findControlsOfType(typeof(TabPage), this.Controls, ref li);
                        for (int ck = 0; ck < li.Count; ck++)
                        {
                            if (li[ck].Name == "M")
                                Tab_Flash("M");


                            if (li[ck].Name == "RTCSet")
                                Tab_Flash("RTCSet");

                        }
                    });
                }
            }

            catch (Exception)
            {
                // On an exception the flag is set, and the thread keeps pumping messages until
                // Task1_tokenSource is cancelled; only then is the end status written.
                flgTaskRxOK = true;
                while (!Task1_tokenSource.IsCancellationRequested)
                {
                    Application.DoEvents();
                }
                tSSLabel3.Text = Class_Language.Multi_Language("LinkMenory3");
            }
        }

        /// <summary>
        /// Shows the model name in the status bar, then starts LinkMenory on a new task with state
        /// (byte)0. flgTaskRxOK is cleared before Start so that a stop request left over from an
        /// earlier run does not end the new one at once. Refresh draws the label before the task
        /// begins.
        /// </summary>
        private void Connect_Model()
        {
            var Task1Sub = new Task(new Action<object>(LinkMenory), (byte)0);

            tSSLabel3.Text = ModObvirex.Y_Model.SModel + Class_Language.Multi_Language("Connect");
            this.Refresh();
            flgTaskRxOK = false;
            Task1Sub.Start();
        }


        /// <summary>
        /// Builds a two-column table for a combo column. The display column is named cName and
        /// holds each text, and the "ID" column holds each index as a string, which becomes the
        /// cell value. For example {"Fwd","Rev"} gives rows ("Fwd","0") and ("Rev","1"), so a cell
        /// holding "1" shows "Rev". The column itself is renamed cName too.
        /// </summary>
        public void DgvCombobox(ref DataGridViewComboBoxColumn column, string[] strTmp, string cName)
        {
            column.Name = cName;
            DataTable dt = new DataTable();
            DataColumn dc1 = new DataColumn(cName, typeof(string));
            dt.Columns.Add(dc1);
            dt.Columns.Add(new DataColumn("ID", typeof(string)));

            DataRow dr;
            for (int ii = 0; ii < strTmp.Length; ii++)
            {
                dr = dt.NewRow();
                dr[cName] = strTmp[ii];
                dr["ID"] = ii;
                dt.Rows.Add(dr);
            }
            column.DataSource = dt;
            column.DisplayMember = dt.Columns[0].ToString();
            column.ValueMember = dt.Columns[1].ToString();
        }
        #endregion 

        #region Sub_Fuction
        /// <summary>
        /// Maps an input-type display text to its code, 0 to 20. The text must match exactly,
        /// including the degree sign and spaces. Unknown text returns 0, the same as "4~20 mA".
        /// </summary>
        private int GetIOType(string TypName)
        {
            int CodeNum = 0;
            switch (TypName)
            {
                case "4~20 mA":
                    CodeNum = 0;
                    break;
                case "0~20 mA":
                    CodeNum = 1;
                    break;
                case "J (-210~760 °C)":
                    CodeNum = 2;
                    break;
                case "K (-270~1370 °C)":
                    CodeNum = 3;
                    break;
                case "T (-270~400 °C)":
                    CodeNum = 4;
                    break;
                case "E (-270~1000 °C)":
                    CodeNum = 5;
                    break;
                case "R (0~1750 °C)":
                    CodeNum = 6;
                    break;
                case "S (0~1750 °C)":
                    CodeNum = 7;
                    break;
                case "B (0~1800 °C)":
                    CodeNum = 8;
                    break;
                case "10K-2 Thermistor (0~+100 °C)":
                    CodeNum = 9;
                    break;
                case "10K-3 Thermistor (0~+100 °C)":
                    CodeNum = 10;
                    break;
                case "6.8K Thermistor (-10~+100 °C)":
                    CodeNum = 11;
                    break;
                case "4.7K Thermistor (-10~+100 °C)":
                    CodeNum = 12;
                    break;
                case "3.3K Thermistor (-20~+100 °C)":
                    CodeNum = 13;
                    break;
                case "3K Thermistor (-20~+100 °C)":
                    CodeNum = 14;
                    break;
                case "2.7K Thermistor (-20~+100 °C)":
                    CodeNum = 15;
                    break;
                case "2.252K Thermistor (-20~+100 °C)":
                    CodeNum = 16;
                    break;
                case "2.1K Thermistor (-30~+100 °C)":
                    CodeNum = 17;
                    break;
                case "2K Thermistor (-30~+100 °C)":
                    CodeNum = 18;
                    break;
                case "1.5K Thermistor (-40~+100 °C)":
                    CodeNum = 19;
                    break;
                case "1K Thermistor (-40~+100 °C)":
                    CodeNum = 20;
                    break;
                default:
                    break;
            }
            return CodeNum;
        }


        /// <summary>
        /// Maps a motor direction text to the number it starts with, 0 to 3. Any other text returns
        /// 0, the same as "0 : Forward Driver".
        /// </summary>
        private int GetMotorDir(string TypName)
        {
            int DirNum = 0;
            switch (TypName)
            {
                case "0 : Forward Driver":
                    DirNum = 0;
                    break;
                case "1 : Reverse Driver":
                    DirNum = 1;
                    break;
                case "2 : Forward Speed Driver":
                    DirNum = 2;
                    break;
                case "3 : Reverse Speed Driver":
                    DirNum = 3;
                    break;
                default:
                    break;
            }
            return DirNum;
        }

        /// <summary>
        /// flgUpdate stays 0 when the four words at PWC match the four at PWS. It becomes 1 when
        /// any of them differ, or when register PWS and registers 241 to 243 are all zero. Init
        /// models skip the check and keep 0.
        /// </summary>
        public void CHKPassword()
        {
            int ii = 0;
            flgUpdate = 0;
            if (ModObvirex.Y_Model.Init)
                return;

            if (ModObvirex.Y_Model.A4x01[PWS] == 0X0000 && ModObvirex.Y_Model.A4x01[241] == 0x0000
                && ModObvirex.Y_Model.A4x01[242] == 0x0000 && ModObvirex.Y_Model.A4x01[243] == 0x0000)
            {
                flgUpdate = 1;
            }
            else
            {
                // Stops at the first word that differs; for example PWS words 1,2,3,4 against PWC
                // words 1,2,3,5 set the flag at ii = 3.
                for (ii = 0; ii < 4; ii++)
                {
                    if (ModObvirex.Y_Model.A4x01[PWS + ii] != ModObvirex.Y_Model.A4x01[PWC + ii])
                    {
                        flgUpdate = 1;
                        return;
                    }
                }
            }
        }
        #endregion
    }
}
