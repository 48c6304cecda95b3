using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Smart_Utility
{
    // Client received string data event
    public class EthernetClientReceivedStringEventArts : EventArgs
    {
        public String Ip { get; private set; }
        public bool Res { get; private set; }
        public String Rxdata { get; private set; }
        public EthernetClientReceivedStringEventArts(String inIp, bool inres, String inrx)
        {
            this.Ip = inIp;
            this.Res = inres;
            this.Rxdata = inrx;
        }
    }
    // Client received byte array data event
    public class EthernetClientReceivedByteEventArts : EventArgs
    {
        public String Ip { get; private set; }
        public bool Res { get; private set; }
        public Byte[] Rxdata { get; private set; }
        public EthernetClientReceivedByteEventArts(String inIp, bool inres, Byte[] inrx)
        {
            this.Ip = inIp;
            this.Res = inres;
            this.Rxdata = inrx;
        }
    }
    public delegate void EthernetClientReceivedStringEventHendler(object sender, EthernetClientReceivedStringEventArts e);
    public delegate void EthernetClientReceivedByteEventHendler(object sender, EthernetClientReceivedByteEventArts e);
    // Ethernet client
    public class EthernetClient
    {
        /// <summary>
        /// Endpoint used only as the address reported in receive events; it stays IPAddress.Any
        /// until Connect sets it, so events raised after the two-argument constructor alone report
        /// 0.0.0.0.
        /// </summary>
        private IPEndPoint myIPEndPoint = new IPEndPoint(IPAddress.Any, 0);
        private IPAddress ServerIpAddress = null;


        public TcpClient myTcpClient;
        public NetworkStream myNetworkStream;
        public int Port;
        public int ReadTimeOut;
        public int WriteTimeOut;
        public int ReadLen;
        public byte[] ReadBuf;
        public int TCPCount = 0;
        private Thread t;
        // String data receive event handler
        public event EthernetClientReceivedStringEventHendler EthernetClientRxString;
        // Byte array data receive event handler
        public event EthernetClientReceivedByteEventHendler EthernetClientRxByte;
        /// <summary>
        /// Timeouts are in milliseconds; the send and receive methods set their own stream
        /// timeouts, so these fields are not applied by the code here.
        /// </summary>
        public EthernetClient()
        {
            myTcpClient = new TcpClient();
            ReadTimeOut = 100;
            WriteTimeOut = 100;
        }
        /// <summary>
        /// Parse throws FormatException on a malformed address; no connection is opened until
        /// Connect is called.
        /// </summary>
        public EthernetClient(string ip, int Lport)
        {
            ServerIpAddress = System.Net.IPAddress.Parse(ip);
            Port = Lport;
            ReadTimeOut = 100;
            WriteTimeOut = 100;
            // TCP initial
            myTcpClient = new TcpClient();
        }
        /// <summary>
        /// TCP Connect
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="Lport"></param>
        /// <returns></returns>
        public bool Connect(string ip, int Lport)
        {
            // Stays false on every failure path; callers learn of a failed connect only through
            // this value, never through an exception.
            bool res = false;
            Port = Lport;
            // TCP Server IP
            ServerIpAddress = System.Net.IPAddress.Parse(ip);
            // Stored before connecting so receive events can report the server address.
            myIPEndPoint = new IPEndPoint(ServerIpAddress, Lport);

            // TCP initial
            myTcpClient = new TcpClient();

            // connect
            try
            {
                var result = myTcpClient.BeginConnect(ServerIpAddress, Lport, null, null);

                // Waits at most one second; a plain Connect could block for the operating system's
                // full connect timeout on an address that does not answer.
                var success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                if (!success)
                {
                    throw new Exception("Fail to connect.");
                }
                // EndConnect rethrows any socket error from the attempt, which the catch below
                // turns into a false result.
                myTcpClient.EndConnect(result);
                if (myTcpClient.Connected == true)
                    res = true;
            }
            catch (Exception ex)
            {
                // Close connect
                myTcpClient.Close();
                Console.WriteLine(ex.Message);
            }

            return res;
        }
        public void DisConnect()
        {
            // Throws NullReferenceException if the field is null; after Close, Connected reads
            // false.
            myTcpClient.Close();
        }
        public bool ReConnect(string ip, int Lport)
        {
            // The old client is closed before Connect replaces it, so its socket is not leaked.
            DisConnect();
            return Connect(ip, Lport);
        }
        /// <summary>
        /// Connected reflects only the last socket operation, so a peer that has since dropped can
        /// still read as connected here.
        /// </summary>
        public bool CheckConnected()
        {
            if (myTcpClient == null) return false;
            if (myTcpClient.Client == null) return false;
            if (!myTcpClient.Connected) return false;
            return true;
        }
        /// <summary>
        /// Send string and callback 
        /// </summary> 
        /// <param name="msg"></param>
        public void SendMsgWithRxEvent(string msg)
        {
            // String data tx
            NetworkStream myNetworkStream = myTcpClient.GetStream();
            // 100 ms is short; a device that replies more slowly produces an IOException from the
            // read instead of an empty result.
            myNetworkStream.ReadTimeout = 100;
            myNetworkStream.WriteTimeout = 100;
            if (myNetworkStream.CanWrite)
            {
                // Encoding.Default is the system ANSI code page, so the bytes sent for non-ASCII
                // text depend on the machine's locale.
                Byte[] sendBytes = Encoding.Default.GetBytes(msg);
                myNetworkStream.Write(sendBytes, 0, sendBytes.Length);   // Send data
                // Data Rx
                EthernetDoReceiverString();   // Rx thread using network stream
            }
        }
        /// <summary>
        /// Send Byte array and callback
        /// </summary>
        /// <param name="msgByte"></param>
        public void SendMsgWithRxEvent(Byte[] msgByte)
        {
            // String data tx
            NetworkStream myNetworkStream = myTcpClient.GetStream();
            myNetworkStream.ReadTimeout = 100;
            myNetworkStream.WriteTimeout = 100;
            if (myNetworkStream.CanWrite)
            {
                myNetworkStream.Write(msgByte, 0, msgByte.Length);   // Send data
                // Data Rx
                EthernetDoReceiverByte();   // Rx thread using network stream
            }
        }
        /// <summary>
        /// Send string and return ascii string
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public string SendMsgWithRxData(string msg)
        {
            // String data tx
            NetworkStream myNetworkStream = myTcpClient.GetStream();
            myNetworkStream.ReadTimeout = 100;
            myNetworkStream.WriteTimeout = 100;
            if (myNetworkStream.CanWrite)
            {
                Byte[] sendBytes = Encoding.Default.GetBytes(msg);
                myNetworkStream.Write(sendBytes, 0, sendBytes.Length);   // Send data
                                                                         // Data Rx
                return ReceiveMsgString();   // Rx thread using network stream
            }
            return null;
        }
        /// <summary>
        /// Send string and return ascii string with payload for no modbus header 
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public string SendMsgWithRxDataPayLoad(string msg)
        {
            // String data tx
            NetworkStream myNetworkStream = myTcpClient.GetStream();
            myNetworkStream.ReadTimeout = 100;
            myNetworkStream.WriteTimeout = 100;
            if (myNetworkStream.CanWrite)
            {
                Byte[] sendBytes = Encoding.Default.GetBytes(msg);
                myNetworkStream.Write(sendBytes, 0, sendBytes.Length);   // Send data
                                                                         // Data Rx
                return ReceiveMsgStringWithPayLoad();   // Rx thread using network stream
            }
            return null;
        }       
        /// <summary>
        /// Send Byte array and return Byte array
        /// </summary>
        /// <param name="msgByte"></param>
        /// <returns></returns>
        public byte[] SendMsgWithRxData(Byte[] msgByte)
        {
            // String data tx
            NetworkStream myNetworkStream = myTcpClient.GetStream();
            myNetworkStream.ReadTimeout = 100;
            myNetworkStream.WriteTimeout = 100;
            if (myNetworkStream.CanWrite)
            {
                myNetworkStream.Write(msgByte, 0, msgByte.Length);   // Send data
                // Data Rx
                return ReceiveMsgByte();   // Rx thread using network stream
            }
            return null;
        }
        /// <summary>
        /// Send Byte array and return Byte array
        /// </summary>
        /// <param name="msgByte"></param>
        /// <returns></returns>
        public byte[] SendMsgWithRxDataPayLoad(Byte[] msgByte)
        {
            // String data tx
            NetworkStream myNetworkStream = null;
            try
            {
                // Set inside the try so a timeout or socket error is caught and reported as null
                // rather than thrown.
                myNetworkStream = myTcpClient.GetStream();
                myNetworkStream.ReadTimeout = 1000;
                myNetworkStream.WriteTimeout = 1000;
                if (myNetworkStream.CanWrite)
                {
                    myNetworkStream.Write(msgByte, 0, msgByte.Length);   // Send data
                                                                         // Data Rx
                    return ReceiveMsgByteWithPayLoad();   // Rx thread using network stream
                }
                else
                {
                    // Closing a NetworkStream that owns its socket also closes the connection, so
                    // a reconnect is needed afterwards.
                    myNetworkStream.Close();
                    return null;
                }
            }
            catch (Exception ex)
            {
                myNetworkStream?.Close();
                return null;
            }
        }

        /// <summary>
        /// 讀取ASCII String
        /// </summary>
        /// <returns></returns>
        private void EthernetDoReceiverString()
        {
            bool res = false;
            // read ETX
            String receiveString = ReceiveMsgString();
            // res is true only when at least one payload byte arrived; an empty reply still raises
            // the event, with res false.
            if (receiveString != String.Empty)
                res = true;
            // trigger event
            if (EthernetClientRxString != null)
                EthernetClientRxString(this, new EthernetClientReceivedStringEventArts(myIPEndPoint.Address.ToString(), res, receiveString));
        }
        /// <summary>
        /// 讀取 byte[] Data
        /// </summary>
        /// <returns></returns>
        private void EthernetDoReceiverByte()
        {
            bool res = false;
            Byte[] receiveBytes = ReceiveMsgByte();
            // ReceiveMsgByte returns null if the stream cannot read or the link was lost; the event
            // is then raised with res false, whereas the threaded variant raises none.
            if (receiveBytes != null && receiveBytes.Length > 0)
                res = true;
            // trigger event
            if (EthernetClientRxByte != null)
                EthernetClientRxByte(this, new EthernetClientReceivedByteEventArts(myIPEndPoint.Address.ToString(), res, receiveBytes));
        }
        /// <summary>
        /// 回傳去掉 Modbus TCP Header 後的資料 (Hex 字串)
        /// </summary>
        /// <returns>收到的資料 Hex 字串</returns>
        private string ReceiveMsgString()
        {
            string ReceiveData = string.Empty;
            int headerLeft = 6;   // Modbus TCP header bytes still to skip
            Byte[] myReadBuffer = new byte[myTcpClient.ReceiveBufferSize];
            NetworkStream myNetworkStream = myTcpClient.GetStream();
            myNetworkStream.ReadTimeout = 100;  // NetworkStream keeps wating for incoming data
            myNetworkStream.WriteTimeout = 100;
            bool linkLost = false;
            // 
            if (myNetworkStream.CanRead)
            {
                do
                {
                    if (CheckLink())
                    {
                        int numberOfBytesRead = 0;
                        numberOfBytesRead = myNetworkStream.Read(myReadBuffer, 0, myTcpClient.ReceiveBufferSize);
                        // The header is skipped once across chunks; Min keeps a short read from
                        // making Array.Copy throw.
                        int skip = Math.Min(headerLeft, numberOfBytesRead);
                        headerLeft -= skip;
                        int payloadLength = numberOfBytesRead - skip;
                        byte[] tmp = new byte[payloadLength];
                        Array.Copy(myReadBuffer, skip, tmp, 0, payloadLength);
                        for (int i = 0; i < payloadLength; i++)
                        {
                            // Repeated string concatenation costs grow with the square of the
                            // reply length.
                            ReceiveData += tmp[i].ToString("X2");
                        }
                    }
                    else
                    {
                        linkLost = true;
                        Console.WriteLine("Lost Linked");
                    }
                }
                while (myNetworkStream.DataAvailable);   // Read until no data in transmission
            }
            if (linkLost) myNetworkStream.Close();  // close connecttion
            return ReceiveData;
        }
        /// <summary>
        /// 20211008 for scale modbus 解析
        /// </summary>
        /// <returns>收到的資料 Hex 字串</returns>
        private string ReceiveMsgStringWithPayLoad()
        {
            string ReceiveData = string.Empty;
            Byte[] myReadBuffer = new byte[myTcpClient.ReceiveBufferSize];
            NetworkStream myNetworkStream = myTcpClient.GetStream();
            myNetworkStream.ReadTimeout = 100;  // NetworkStream keeps wating for incoming data
            myNetworkStream.WriteTimeout = 100;
            bool linkLost = false;
            // 
            if (myNetworkStream.CanRead)
            {
                do
                {
                    if (CheckLink())
                    {
                        int numberOfBytesRead = 0;
                        numberOfBytesRead = myNetworkStream.Read(myReadBuffer, 0, myTcpClient.ReceiveBufferSize);
                        byte[] tmp = new byte[numberOfBytesRead];
                        Array.Copy(myReadBuffer, 0, tmp, 0, numberOfBytesRead);
                        for (int i = 0; i < (numberOfBytesRead); i++)
                        {
                            ReceiveData += tmp[i].ToString("X2");
                        }
                    }
                    else
                    {
                        linkLost = true;
                        Console.WriteLine("Lost Linked");
                    }
                }
                while (myNetworkStream.DataAvailable);   // Read until no data in transmission
            }
            if (linkLost) myNetworkStream.Close();  // close connecttion
            return ReceiveData;
        }
        /// <summary>
        /// 接收EtherNet回傳Byte array的資料 (去掉 Modbus TCP Header)
        /// </summary>
        /// <returns></returns>
        private byte[] ReceiveMsgByte()
        {
            int headerLeft = 6;   // Modbus TCP header bytes still to skip
            Byte[] myReadBuffer = new Byte[myTcpClient.ReceiveBufferSize];
            NetworkStream myNetworkStream = myTcpClient.GetStream();
            myNetworkStream.ReadTimeout = 100;  // NetworkStream keeps wating for incoming data
            myNetworkStream.WriteTimeout = 100;
            Byte[] str = null;
            bool linkLost = false;

            if (myNetworkStream.CanRead)
            {
                do
                {
                    if (CheckLink())
                    {
                        int numberOfBytesRead = 0;
                        numberOfBytesRead = myNetworkStream.Read(myReadBuffer, 0, myTcpClient.ReceiveBufferSize);
                        int skip = Math.Min(headerLeft, numberOfBytesRead);
                        headerLeft -= skip;
                        int payloadLength = numberOfBytesRead - skip;
                        // Each chunk's payload is appended, so a reply read in several chunks
                        // is returned whole.
                        int offset = str == null ? 0 : str.Length;
                        Array.Resize(ref str, offset + payloadLength);
                        Array.Copy(myReadBuffer, skip, str, offset, payloadLength);
                    }
                    else
                    {
                        linkLost = true;
                        Console.WriteLine("Lost Linked");
                    }
                }
                while (myNetworkStream.DataAvailable);   // Read until no data in transmission
            }
            if (linkLost) myNetworkStream.Close();  // close connecttion
            // null when the stream cannot read or the link was lost before the first read.
            return str;
        }
        /// <summary>
        /// for 20211008 modbus no ModbusTcp Header
        /// </summary>
        /// <returns></returns>
        private byte[] ReceiveMsgByteWithPayLoad()
        {
            Byte[] myReadBuffer = new Byte[myTcpClient.ReceiveBufferSize];
            NetworkStream myNetworkStream = myTcpClient.GetStream();
            // The 1000 ms timeout matches SendMsgWithRxDataPayLoad, which sets the same value
            // before writing.
            myNetworkStream.ReadTimeout = 1000;  // NetworkStream keeps wating for incoming data
            myNetworkStream.WriteTimeout = 1000;
            Byte[] str = null;
            bool linkLost = false;

            if (myNetworkStream.CanRead)
            {
                do
                {
                    if (CheckLink())
                    {
                        int numberOfBytesRead = 0;
                        numberOfBytesRead = myNetworkStream.Read(myReadBuffer, 0, myTcpClient.ReceiveBufferSize);
                        // As in ReceiveMsgByte, each chunk is appended, so data arriving in
                        // several reads is returned whole.
                        int offset = str == null ? 0 : str.Length;
                        Array.Resize(ref str, offset + numberOfBytesRead);
                        Array.Copy(myReadBuffer, 0, str, offset, numberOfBytesRead);
                    }
                    else
                    {
                        linkLost = true;
                        Console.WriteLine("Lost Linked");
                    }
                }
                while (myNetworkStream.DataAvailable);   // Read until no data in transmission
            }
            if (linkLost) myNetworkStream.Close();  // close connecttion
            return str;
        }
        /// <summary>
        /// 當連線關閉停止NetworkStream!!!!!!!!, ..20210303 可是這個會拖慢速度
        /// </summary>
        /// <returns></returns>
        private Boolean CheckLink()
        {
            Byte[] _b = new byte[1];
            try
            {
                if (myTcpClient.Connected && myTcpClient.Client.Poll(0, SelectMode.SelectWrite))
                    return myTcpClient.Client.Receive(_b, SocketFlags.Peek) != 0;
                else
                    return false;
            }
            catch (SocketException)
            {
                // Socket errors, including a timeout from the peek, count as a lost link, and the
                // caller then closes the stream.
                return false;
            }
        }
        /// <summary>
        /// Tx event thread
        /// </summary>
        /// <param name="msg"></param>
        public void SendMsgWithRxEventThread(string msg)
        {
            // String data tx
            NetworkStream myNetworkStream = myTcpClient.GetStream();
            myNetworkStream.ReadTimeout = 100;
            myNetworkStream.WriteTimeout = 100;
            if (myNetworkStream.CanWrite)
            {
                Byte[] sendBytes = Encoding.Default.GetBytes(msg);
                myNetworkStream.Write(sendBytes, 0, sendBytes.Length);   // Send data
                                                                         // Data Rx
                t = new System.Threading.Thread(new System.Threading.ThreadStart(EthernetDoReceiverStringEvent));
                // A background thread does not keep the process alive on exit.
                t.IsBackground = true;
                t.Start();
            }
        }
        /// <summary>
        /// Tx event thread by bytes
        /// </summary>
        /// <param name="msgByte"></param>
        public void SendMsgWithRxEventThread(Byte[] msgByte)
        {
            // String data tx
            NetworkStream myNetworkStream = myTcpClient.GetStream();
            myNetworkStream.ReadTimeout = 100;
            myNetworkStream.WriteTimeout = 100;
            if (myNetworkStream.CanWrite)
            {
                myNetworkStream.Write(msgByte, 0, msgByte.Length);   // Send data
                                                                     // Data Rx
                t = new System.Threading.Thread(new System.Threading.ThreadStart(EthernetDoReceiverByteEvent));
                t.IsBackground = true;
                t.Start();
            }
        }
        /// <summary>
        /// 讀取ASCII String
        /// </summary>
        /// <returns></returns>
        private void EthernetDoReceiverStringEvent()
        {
            bool res = false;
            // read ETX
            String receiveString = ReceiveMsgString();
            if (receiveString != String.Empty)
                res = true;
            // trigger event
            if (EthernetClientRxString != null)
                EthernetClientRxString(this, new EthernetClientReceivedStringEventArts(myIPEndPoint.Address.ToString(), res, receiveString));
        }
        /// <summary>
        /// 讀取 byte[] Data
        /// </summary>
        /// <returns></returns>
        private void EthernetDoReceiverByteEvent()
        {
            bool res = false;
            Byte[] receiveBytes = ReceiveMsgByte();
            // Unlike EthernetDoReceiverByte, a null reply raises no event at all.
            if (receiveBytes == null)
                return;
            if (receiveBytes.Length > 0)
                res = true;
            // trigger event
            if (EthernetClientRxByte != null)
                EthernetClientRxByte(this, new EthernetClientReceivedByteEventArts(myIPEndPoint.Address.ToString(), res, receiveBytes));
        }
    }
}
