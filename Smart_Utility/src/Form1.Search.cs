using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Smart_Utility.Properties;

namespace Smart_Utility
{
    /// <summary>
    /// Finding modules: serial search over the listed ports, baud rates and stations, Ethernet search
    /// over the "Class C" range of a local address, stop, refresh of the port list, re-reading the
    /// selected module and the broadcast switch. Each module found goes into the tree under its port
    /// or IP address, which is its key in ModObvirex.Dic.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// appSettings key of the local address whose "Class C" the Ethernet search probes.
        /// </summary>
        public const string LocalIPKey = "Ethernet_LocalIP";
        private bool SearchStop;
        private string[] ComPorts = new string[0];

        /// <summary>
        /// The station the module is addressed at: 0 while the model is in Init mode, else register 299
        /// of the model's stored copy in the tree (the entry sharing its link table), which holds the
        /// station the module answers at until UpdateData stores an ID written to it.
        /// </summary>
        public static byte Get_Module_ID()
        {
            ushort id = ModObvirex.Dic.Values.SelectMany(l => l).Where(m => m.CList != null && m.CList == ModObvirex.Y_Model.CList)
                .Select(m => m.A4x01[299]).DefaultIfEmpty(ModObvirex.Y_Model.A4x01[299]).First();
            return ModObvirex.Y_Model.Init ? (byte)0 : (byte)id;
        }

        private void Toolbar_Search_Click(object sender, EventArgs e)
        {
            SearchStop = EthernetTools.ScanIP_Stop_flag = false;
            Toolbar_Search.Enabled = MenuItem_Search.Enabled = false;
            Toolbar_SearchStop.Enabled = true;
            Set_Mouse_Show_Status_WaitCursor();
            int found = Search_Serial() + Search_Ethernet();
            tSSLabel3.Text = (found == 0) ? Class_Language.Multi_Language("Upload_Download_noModule_ShowText") : "(" + found.ToString() + ") " + ModObvirex.Y_Model.SModel;
            Toolbar_RefreshData.Enabled = found > 0;
            Toolbar_SearchStop.Enabled = false;
            Toolbar_Search.Enabled = MenuItem_Search.Enabled = true;
            treeView1.ExpandAll();
            Set_Mouse_Show_Status_Default();
        }

        private void Toolbar_SearchStop_Click(object sender, EventArgs e)
        {
            SearchStop = true;
            EthernetTools.ScanIP_Stop_flag = true;
            port.CancelWaitRxData();
        }

        /// <summary>
        /// Lists the serial ports again and allows a search.
        /// </summary>
        private void ToolbarRefresh_Click(object sender, EventArgs e)
        {
            ComPorts = SerialPortTools.GetAllSerialPortName();
            tSSLabel3.Text = "COM : " + string.Join(", ", ComPorts) + "   IP : " + Get_Search_LocalIP();
            Toolbar_Search.Enabled = true;
        }

        /// <summary>
        /// Reads the selected module's values again and shows them.
        /// </summary>
        private void Toolbar_RefreshData_Click(object sender, EventArgs e)
        {
            Set_Mouse_Show_Status_WaitCursor();
            string res;
            Link_Module();
            if (ModObvirex.Y_Model.sParity == "IP")
                res = ModObvirex.LoadMenoryIP((byte)ModObvirex.Y_Model.A4x01[511], client);
            else
                res = ModObvirex.LoadMenory(Get_Module_ID());
            UpdateData();
            foreach (TabPage page in tabValue.TabPages)
                if (ModObvirex.CheckTable(page.Name)) Tab_Flash(page.Name);
            tSSLabel3.Text = res == "" ? Class_Language.Multi_Language("UpdateOK") : res;
            Set_Mouse_Show_Status_Default();
        }

        /// <summary>
        /// Closes the serial port, then points the TCP client, or the serial port with the module's own
        /// format, at the selected module of a search (its node's parent is its port).
        /// </summary>
        private void Link_Module()
        {
            if (E_C != 5) return;
            port.ClosePort();
            if (ModObvirex.Y_Model.sParity == "IP")
            {
                client.ReConnect(ModObvirex.Y_Model.Yip, ModObvirex.Y_Model.A4x01[512]);
                return;
            }
            port.SetPortName(P_Node);
            port.SetBaudRate(ModObvirex.Y_Model.iBaudrate);
            port.SetParity(ModObvirex.Y_Model.sParity);
            port.SetStopBits(ModObvirex.Y_Model.iStopBit);
            port.OpenPort();
        }

        private void Toolbar_Broadcast_Click(object sender, EventArgs e)
        {
            Use_Broadcast = !Use_Broadcast;
            Toolbar_Broadcast.Checked = Use_Broadcast;
            Toolbar_Broadcast.Text = Use_Broadcast ? "Broadcast Start" : "Broadcast Stop";
        }

        /// <summary>
        /// The address from appSettings when set, else the machine's first IPv4 address.
        /// </summary>
        public static string Get_Search_LocalIP()
        {
            string ip = Class_File.Search_ValueString_by_Key_in_ConfigFiles(LocalIPKey, "");
            return ip != "" ? ip : EthernetTools.GetLocolIPAddress()[0];
        }

        /// <summary>
        /// Every listed port, at every ticked baud rate, with the chosen parity and stop bits, for
        /// every station from Txt_Station_From to Txt_Station_To.
        /// </summary>
        private int Search_Serial()
        {
            int found = 0;
            if (ComPorts.Length == 0) ComPorts = SerialPortTools.GetAllSerialPortName();
            port.SetParity(_Parity);
            port.SetStopBits(_StopBit);
            port.SetReadTimeout(Convert.ToInt32(Txt_ResponseTimeout.Text));
            foreach (string name in ComPorts)
            {
                for (int b = 0; b < BaudRate.Length; b++)
                {
                    if (BaudRate[b] == 0) continue;
                    port.ClosePort();
                    port.SetPortName(name);
                    port.SetBaudRate(BaudRate[b]);
                    if (!port.OpenPort()) break;
                    _Baudrate = BaudRate[b];
                    for (int id = Settings.Default.Txt_Station_From; id <= Settings.Default.Txt_Station_To; id++)
                    {
                        if (SearchStop) return found;
                        tSSLabel3.Text = name + " " + BaudRate[b].ToString() + " : " + id.ToString();
                        Application.DoEvents();
                        byte[] Rx = port.SendTxWithRx(Class_Modbus.RTU_03_Func((byte)id, 210, 2));
                        if (!Search_Identify(Rx)) continue;
                        read_ModObvirex_Y_Model(ModObvirex.Check_Name(), (ushort)id);
                        Search_AddModule(name, (byte)id);
                        found++;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// The hosts From..To of the local address's "Class C" that accept a connection on the port,
        /// each asked for every station from Txt_Eth_Station_From to Txt_Eth_Station_To.
        /// </summary>
        private int Search_Ethernet()
        {
            int found = 0;
            int tcpPort = Convert.ToInt32(Txt_Eth_LocalPort.Text);
            byte[] net = IPAddress.Parse(Get_Search_LocalIP()).GetAddressBytes();
            string ipFrom = net[0] + "." + net[1] + "." + net[2] + "." + Txt_Eth_ServerIP.Text;
            string ipTo = net[0] + "." + net[1] + "." + net[2] + "." + Txt_Eth_ServerIP_To.Text;
            tSSLabel3.Text = ipFrom + " ~ " + ipTo;
            List<IPAddress> hosts = new List<IPAddress>(EthernetTools.GetExistIp(ipFrom, ipTo, tcpPort));
            foreach (IPAddress host in hosts)
            {
                string ip = host.ToString();
                for (int id = Settings.Default.Txt_Eth_Station_From; id <= Settings.Default.Txt_Eth_Station_To; id++)
                {
                    if (SearchStop) return found;
                    tSSLabel3.Text = ip + " : " + id.ToString();
                    Application.DoEvents();
                    if (!client.ReConnect(ip, tcpPort)) break;
                    byte[] Rx = EthernetTools.RemoveModbusTcpHeader(client.SendMsgWithRxDataPayLoad(Class_Modbus.TCP_03_Func((byte)id, 210, 2)));
                    if (!Search_Identify(Rx)) continue;
                    Search_SetIP(ip, id, tcpPort);
                    read_ModObvirex_Y_Model(ModObvirex.Check_Name(), (ushort)id);
                    Search_SetIP(ip, id, tcpPort);
                    client.ReConnect(ip, tcpPort);
                    ModObvirex.LoadMenoryIP((byte)id, client);
                    Search_SetIP(ip, id, tcpPort);
                    Search_AddModule(ip, (byte)id);
                    found++;
                }
            }
            return found;
        }

        /// <summary>
        /// A reply to the read of registers 210-211 starts a fresh model holding them, with its
        /// counts and pages from the model table.
        /// </summary>
        private bool Search_Identify(byte[] Rx)
        {
            if (Rx == null || Rx.Length < 7 || (Rx[1] & 0x80) != 0) return false;
            ModObvirex.RenewStruct();
            ModObvirex.Move_A4x01(Rx, 210);
            if (ModObvirex.Y_ModelType != null) ModObvirex.Data_Module(ModObvirex.Check_Name());
            return true;
        }

        private void Search_SetIP(string ip, int id, int tcpPort)
        {
            ModObvirex.Y_Model.sParity = "IP";
            ModObvirex.Y_Model.Yip = ip;
            ModObvirex.Y_Model.A4x01[511] = (ushort)id;
            ModObvirex.Y_Model.A4x01[512] = (ushort)tcpPort;
        }

        /// <summary>
        /// Lists Y_Model, found at station id, under the node named group, replacing an entry of the
        /// same name.
        /// </summary>
        private void Search_AddModule(string group, byte id)
        {
            // Only a module found at station 0 stays in Init mode (addressed as 0), as read_ModObvirex_Y_Model
            // leaves a model read from its .bin.
            ModObvirex.Y_Model.Init = (id == 0);
            ModObvirex.Y_Model.SModel = ModObvirex.Y_Model.Init ? "(*) " + ModObvirex.Y_Model.A4x01[210].ToString("X4")
                : "(" + id.ToString() + ") " + ModObvirex.Y_Model.A4x01[210].ToString("X4");
            if (!ModObvirex.Dic.ContainsKey(group)) ModObvirex.Dic.Add(group, new List<ModObvirex.Obvirex_Moduled>());
            ModObvirex.Dic[group].RemoveAll(m => m.SModel == ModObvirex.Y_Model.SModel);
            ModObvirex.Dic[group].Add(ModObvirex.Y_Model);
            foreach (TreeNode n in treeView1.Nodes)
                if (n.Text == group) { treeView1.Nodes.Remove(n); break; }
            treeView1.Nodes.Add(ModObvirex.DicList2TreeView(group));
        }
    }
}
