/*
 * Wraps a SerialPort to send a request and collect the reply on a background thread. Each SendTx
 * variant writes only if the port is open, and all but SendTxNoResponse start a thread running
 * DoReceiveWithEvent or DoReceiveWithRx. That routine waits 150 ms, then spins until more than
 * RxBaseNumber bytes are buffered, a timer of ReadTimeout ms sets dataTimerOutErr, or CancelRx is
 * set. It then drains the port into the shared 256-byte readBuffer, pausing GetRtuWaitTime3T ms
 * between reads. Results reach callers through the PortReceiverd event, through ReturnRxBuf and
 * RxFinishFlag, or directly to a caller blocked on Join.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace Smart_Utility
{
    public class ProcessSerialPort
    {
        #region Local Variable

        /// <summary>
        /// Replaced wholesale by the SerialPort constructor and by SetSerialPortAll; every setting
        /// and all I/O go through this object.
        /// </summary>
        private SerialPort port = new SerialPort();
        /// <summary>
        /// Set by Timers_Elapsed on a timer thread and polled by the wait loop, which clears it
        /// when it stops because of it.
        /// </summary>
        private bool dataTimerOutErr = false;
        /// <summary>
        /// Buffer shared by both receive routines; a reply longer than 256 bytes is cut at 256.
        /// </summary>
        private byte[] readBuffer = new byte[256];
        /// <summary>
        /// Count of valid bytes in readBuffer from the last receive; reset to 0 at the start of
        /// each receive.
        /// </summary>
        private int readBufferLength;

        #endregion

        #region Local Defined

        /// <summary>
        /// Milliseconds to pause between reads for each baud rate, looked up by GetRtuWaitTime3T;
        /// slower rates wait longer, e.g. 34 at 1200 and 1 from 115200 up.
        /// </summary>
        private const int _MODBUS_RTU_1200_TIME = 34;
        private const int _MODBUS_RTU_2400_TIME = 15;
        private const int _MODBUS_RTU_4800_TIME = 9;
        private const int _MODBUS_RTU_9600_TIME = 5;
        private const int _MODBUS_RTU_14400_TIME = 3;
        private const int _MODBUS_RTU_19200_TIME = 3;
        private const int _MODBUS_RTU_28800_TIME = 2;
        private const int _MODBUS_RTU_38400_TIME = 2;
        private const int _MODBUS_RTU_57600_TIME = 2;
        private const int _MODBUS_RTU_115200_TIME = 1;
        private const int _MODBUS_RTU_230400_TIME = 1;
        private const int _MODBUS_RTU_460800_TIME = 1;
        private const int _MODBUS_RTU_921600_TIME = 1;
        private const int _MODBUS_RTU_1843200_TIME = 1;
        private const int _MODBUS_RTU_3686400_TIME = 1;
        private const int _MODBUS_RTU_4500000_TIME = 1;

        #endregion

        /// <summary>
        /// Last receive thread started; only the Join and WithRx senders wait on it.
        /// </summary>
        Thread t;

        /// <summary>
        /// A new timer is created for each receive and stopped once the wait loop ends.
        /// </summary>
        private System.Timers.Timer _Timers;

        #region Public Variable

        /// <summary>
        /// Cleared by SendTxWithFlag and set when DoReceiveWithRx finishes, true only if bytes
        /// arrived.
        /// </summary>
        public bool RxFinishFlag = false;
        /// <summary>
        /// Ends the wait for data early. The wait loop clears it when it acts on it, so a flag set
        /// while no receive runs ends the next receive's wait at once.
        /// </summary>
        public bool CancelRx = false;
        private int waitfor3tTime= 0;
        public event PortReceivedEventHandler PortReceiverd;
        /// <summary>
        /// The wait loop runs while at most this many bytes are buffered, so reading starts at
        /// RxBaseNumber + 1; e.g. 5 waits for 6. The four constructors set 5, the given value, 6
        /// and 4.
        /// </summary>
        public int RxBaseNumber;
        /// <summary>
        /// Copy of the last reply made by DoReceiveWithRx, or null when nothing arrived.
        /// </summary>
        public byte[] ReturnRxBuf = null;
        #endregion


        #region Set function
        /// <summary>
        /// Opens nothing; sets 8 data bits and 300 ms read and write timeouts, and the read timeout
        /// doubles as the wait timer's interval.
        /// </summary>
        public ProcessSerialPort(string incom, int br,Parity pr, StopBits sb)
        {
            port.PortName = incom;
            port.BaudRate = br;
            port.Parity = pr;
            port.DataBits = 8;
            port.StopBits = sb;
            port.ReadTimeout = 300;
            port.WriteTimeout = 300;

            RxBaseNumber = 5;
            CancelRx = false;
        }

        public ProcessSerialPort(string incom, int br, Parity pr, StopBits sb,int rxBasenum)
        {
            port.PortName = incom;
            port.BaudRate = br;
            port.Parity = pr;
            port.DataBits = 8;
            port.StopBits = sb;
            port.ReadTimeout = 300;
            port.WriteTimeout = 300;

            RxBaseNumber = rxBasenum;
            CancelRx = false;
        }

        /// <summary>
        /// Keeps the given port's own settings; only RxBaseNumber (6) and CancelRx are set.
        /// </summary>
        public ProcessSerialPort(System.IO.Ports.SerialPort insp)
        {
            port = insp;

            RxBaseNumber = 6;
            CancelRx = false;
        }

        /// <summary>
        /// Defaults to COM1 at 9600 baud, no parity, 8 data bits, one stop bit, 300 ms timeouts and
        /// RxBaseNumber 4.
        /// </summary>
        public ProcessSerialPort()
        {
            port.PortName = "COM1";
            port.BaudRate = 9600;
            port.Parity = Parity.None;
            port.DataBits = 8;
            port.StopBits = StopBits.One;
            port.ReadTimeout = 300;
            port.WriteTimeout = 300;

            RxBaseNumber = 4;
            CancelRx = false;
        }

        /// <summary>
        /// Also sets how long each receive waits for its first bytes, since the timer interval is
        /// read from ReadTimeout.
        /// </summary>
        public void SetReadTimeout(int time)
        {
            port.ReadTimeout = time;
        }

        public void SetWriteTimeout(int time)
        {
            port.WriteTimeout = time;
        }

        public void SetBaudRate(int bd)
        {
            port.BaudRate = bd;
        }

        public void SetPortName(string incom)
        {
            port.PortName = incom;
        }

        public void SetParity(System.IO.Ports.Parity pr)
        {
            port.Parity = pr;
        }

        /// <summary>
        /// Only None, Odd and Even are matched exactly; any other text, Mark and Space included,
        /// gives None.
        /// </summary>
        public void SetParity(string pr)
        {
            switch (pr)
            {
                case "None":
                    port.Parity = Parity.None;
                    break;
                case "Odd":
                    port.Parity = Parity.Odd;
                    break;
                case "Even":
                    port.Parity = Parity.Even;
                    break;
                default:
                    port.Parity = Parity.None;
                    break;
            }
        }

        public void SetStopBits(StopBits sb)
        {
            port.StopBits = sb;
        }

        /// <summary>
        /// 1 and 2 map to One and Two; any other number gives One.
        /// </summary>
        public void SetStopBits(int sb)
        {
            switch (sb)
            {
                case 1:
                    port.StopBits = StopBits.One;
                    break;
                case 2:
                    port.StopBits = StopBits.Two;
                    break;
                default:
                    port.StopBits = StopBits.One;
                    break;
            }
        }

        public void SetDataBits(int db)
        {
            port.DataBits = db;
        }

        public void SetSerialPortAll(SerialPort sp)
        {
            port = sp;
        }
        #endregion

        #region Get function
        public SerialPort GetSerialPort()
        {
            return port;
        }

        public string GetPortName()
        {
            return port.PortName;
        }

        public bool CheckPortOpened()
        {
            if (port.IsOpen)
                return true;
            else
                return false;
        }
        #endregion

        #region Port functions
        /// <summary>
        /// An already open port returns true without reopening; if Open throws, the port is closed
        /// and false is returned.
        /// </summary>
        public bool OpenPort()
        {
            if (port.IsOpen)
                return true;
            else
            {
                try
                {
                    port.Open();
                    if (port.IsOpen)
                        return true;
                    else
                        return false;
                }
                catch (Exception)
                {
                    port.Close();
                    return false;
                }
            }
        }

        public void ClosePort()
        {
            if (port.IsOpen)
            {
                port.Close();
            }
        }

        /// <summary>
        /// Disposes the wrapped port, including one handed in by a caller.
        /// </summary>
        public void Dispose()
        {
            if (port != null) port.Dispose();
        }
        #endregion

        #region Send Rx Data function
        /// <summary>
        /// Starts no receive, so any reply stays in the port's input buffer, where the next receive
        /// will read it.
        /// </summary>
        public void SendTxNoResponse(byte[] Txbuf)
        {
            if (port.IsOpen)
                port.Write(Txbuf, 0, Txbuf.Length);
        }

        public void SendTxNoResponse(byte[] Txbuf, int len)
        {
            if (port.IsOpen)
                port.Write(Txbuf, 0 , len);
        }

        /// <summary>
        /// The receive thread starts even when the port is closed; its loops then end at once, and
        /// PortReceiverd reports no data.
        /// </summary>
        public void SendTx(byte[] Txbuf)
        {
            if (port.IsOpen)
                port.Write(Txbuf, 0, Txbuf.Length);

            t = new Thread(new ThreadStart(this.DoReceiveWithEvent));
            t.IsBackground = true;
            t.Start();
        }

        public void SendTx(byte[] Txbuf, int len)
        {
            if (port.IsOpen)
                port.Write(Txbuf, 0, len);

            t = new Thread(new ThreadStart(this.DoReceiveWithEvent));
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Blocks until the receive thread ends, about 150 ms plus up to ReadTimeout, and returns
        /// whether any byte arrived.
        /// </summary>
        public bool SendTxWithJoin(byte[] Txbuf)
        {
            if (port.IsOpen)
                port.Write(Txbuf, 0, Txbuf.Length);

            t = new Thread(new ThreadStart(this.DoReceiveWithEvent));
            t.IsBackground = true;
            t.Start();
            t.Join();
                
            if (readBufferLength != 0)
                return true;
            else
                return false;
        }

        public bool SendTxWithJoin(byte[] Txbuf,int len)
        {
            if (port.IsOpen)
                port.Write(Txbuf, 0, len);

            t = new Thread(new ThreadStart(this.DoReceiveWithEvent));
            t.IsBackground = true;
            t.Start();
            t.Join();

            if (readBufferLength != 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Blocks like SendTxWithJoin and returns the reply copy, or null when nothing came.
        /// </summary>
        public byte[] SendTxWithRx(byte[] Txbuf)
        {
            if (port.IsOpen)
                port.Write(Txbuf, 0, Txbuf.Length);

            t = new Thread(new ThreadStart(this.DoReceiveWithRx));
            t.IsBackground = true;
            t.Start();
            t.Join();

            return ReturnRxBuf;
        }

        public byte[] SendTxWithRx(byte[] Txbuf,int len)
        {
            if (port.IsOpen)
                port.Write(Txbuf, 0, len);

            t = new Thread(new ThreadStart(this.DoReceiveWithRx));
            t.IsBackground = true;
            t.Start();
            t.Join();

            return ReturnRxBuf;
        }

        /// <summary>
        /// Returns at once; RxFinishFlag is cleared first so a true left from the previous receive
        /// is not seen.
        /// </summary>
        public void SendTxWithFlag(byte[] Txbuf)
        {
            RxFinishFlag = false;
            if (port.IsOpen)
                port.Write(Txbuf, 0, Txbuf.Length);

            t = new Thread(new ThreadStart(this.DoReceiveWithRx));
            t.IsBackground = true;
            t.Start();
        }

        public void SendTxWithFlag(byte[] Txbuf, int len)
        {
            RxFinishFlag = false;
            if (port.IsOpen)
                port.Write(Txbuf, 0, len);

            t = new Thread(new ThreadStart(this.DoReceiveWithRx));
            t.IsBackground = true;
            t.Start();

        }
        #endregion
        /// <summary>
        /// A running receive stops waiting and reads whatever is already buffered.
        /// </summary>
        public void CancelWaitRxData()
        {
            CancelRx = true;
        }

        /// <summary>
        /// Fills readBuffer and reports through PortReceiverd; RxDataFlag stays false when no data
        /// arrived or a timeout hit.
        /// </summary>
        private void DoReceiveWithEvent()
        {
            bool RxDataFlag = false;
            readBufferLength = 0;
            // Looked up on every receive, so a baud rate changed since the last call is used.
            waitfor3tTime = GetRtuWaitTime3T(port);
            // Spins for 150 ms before the timer starts, so the whole wait is about 150 ms plus
            // ReadTimeout.
            SpinWait.SpinUntil(() => false, 150);
            
            try
            {
                int l1 = 0;
                _Timers = new System.Timers.Timer();
                _Timers.Interval = port.ReadTimeout;
                _Timers.Elapsed += Timers_Elapsed;
                _Timers.Start();

                // Spins without sleeping until more than RxBaseNumber bytes are buffered, the
                // timer fires, CancelRx is set, or the port closes.
                while ((port.IsOpen)&&(port.BytesToRead <= RxBaseNumber))
                {
                    if (dataTimerOutErr == true)
                    {
                        dataTimerOutErr = false;
                        break;
                    }

                    if (CancelRx)
                    {
                        CancelRx = false;
                        break;
                    }
                }

                _Timers.Stop();

                // Reads until the port has no bytes after a pause, so bytes arriving within
                // waitfor3tTime ms of each other join one reply.
                while ((port.IsOpen)&&(port.BytesToRead > 0))
                {
                    // Reads into the free tail of readBuffer; once 256 bytes are stored the count
                    // is 0, Read returns 0 and the loop ends.
                    l1 = port.Read(readBuffer, readBufferLength, readBuffer.Length  - readBufferLength);

                    if (l1 == 0)
                    {
                        break;
                    }

                    readBufferLength = readBufferLength + l1;

                    SpinWait.SpinUntil(() => false, waitfor3tTime); 
                }


                if (readBufferLength != 0)
                    RxDataFlag = true;
            }

            catch (TimeoutException)
            {
                // A read timeout discards everything read so far, so the event reports no data.
                readBufferLength = 0;
                Array.Clear(readBuffer, 0, readBuffer.Length);
            }

            // Raised after every receive, with RxDataFlag false when nothing came; handlers run on
            // the receive thread.
            if (PortReceiverd != null)
                PortReceiverd(this,new PortReceivedEventArts(port.PortName,RxDataFlag,readBuffer,readBufferLength));
        }

        /// <summary>
        /// Waits and reads like DoReceiveWithEvent, but leaves the reply in ReturnRxBuf and
        /// RxFinishFlag instead of raising an event.
        /// </summary>
        private void DoReceiveWithRx()
        {
            // Cleared first so a receive that gets nothing yields null rather than the previous
            // reply.
            ReturnRxBuf = null;
            readBufferLength = 0;
            waitfor3tTime = GetRtuWaitTime3T(port);
            SpinWait.SpinUntil(() => false, 150);

            try
            {
                int l1 = 0;
                _Timers = new System.Timers.Timer();
                _Timers.Interval = port.ReadTimeout;
                _Timers.Elapsed += Timers_Elapsed;
                _Timers.Start();

                while ((port.IsOpen)&&(port.BytesToRead <= RxBaseNumber))
                {
                    if (dataTimerOutErr == true)
                    {
                        dataTimerOutErr = false;
                        break;
                    }

                    if (CancelRx)
                    {
                        CancelRx = false;
                        break;
                    }
                }

                _Timers.Stop();

                while ((port.IsOpen)&&(port.BytesToRead > 0))
                {
                    l1 = port.Read(readBuffer, readBufferLength, readBuffer.Length - readBufferLength);

                    if (l1 == 0)
                    {
                        break;
                    }

                    readBufferLength = readBufferLength + l1;

                    SpinWait.SpinUntil(() => false, waitfor3tTime);
                }

            }

            catch (TimeoutException)
            {
                readBufferLength = 0;
                Array.Clear(readBuffer, 0, readBuffer.Length);
            }
            finally
            {
                // Also runs after a timeout, when the length was reset to 0, so the flag is false
                // and ReturnRxBuf stays null.
                RxFinishFlag = (readBufferLength == 0) ? false : true;
                if (RxFinishFlag)
                {
                    // Copied so the result keeps its bytes when the next receive reuses
                    // readBuffer.
                    ReturnRxBuf = new byte[readBufferLength];
                    Array.Copy(readBuffer, ReturnRxBuf, readBufferLength);
                }
            }
        }

        /// <summary>
        /// Runs on a timer thread and only sets the flag that the wait loop polls.
        /// </summary>
        private void Timers_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            dataTimerOutErr = true;
        }

        /// <summary>
        /// Returns the pause between reads in ms; a baud rate not listed, e.g. 300, gets the 9600
        /// value of 5.
        /// </summary>
        public  int GetRtuWaitTime3T(SerialPort inport)
        {
            int t;

            switch (inport.BaudRate)
            {
                case 1200:
                    t = _MODBUS_RTU_1200_TIME;
                    break;
                case 2400:
                    t = _MODBUS_RTU_2400_TIME;
                    break;
                case 4800:
                    t = _MODBUS_RTU_4800_TIME;
                    break;
                case 9600:
                    t = _MODBUS_RTU_9600_TIME;
                    break;
                case 14400:
                    t = (_MODBUS_RTU_14400_TIME);
                    break;
                case 19200:
                    t = (_MODBUS_RTU_19200_TIME);
                    break;
                case 28800:
                    t = (_MODBUS_RTU_28800_TIME);
                    break;
                case 38400:
                    t = (_MODBUS_RTU_38400_TIME);
                    break;
                case 57600:
                    t = (_MODBUS_RTU_57600_TIME);
                    break;
                case 115200:
                    t = (_MODBUS_RTU_115200_TIME);
                    break;
                case 230400:
                    t = (_MODBUS_RTU_230400_TIME);
                    break;
                case 460800:
                    t = (_MODBUS_RTU_460800_TIME);
                    break;
                case 921600:
                    t = (_MODBUS_RTU_921600_TIME);
                    break;
                case 1843200:
                    t = (_MODBUS_RTU_1843200_TIME);
                    break;
                case 3686400:
                    t = (_MODBUS_RTU_3686400_TIME);
                    break;
                case 4500000:
                    t = (_MODBUS_RTU_4500000_TIME);
                    break;
                default:
                    t = _MODBUS_RTU_9600_TIME;
                    break;
            }

            return t;
        }

        /// <summary>
        /// Sorts COM names by number rather than as text: COM10 and COM3 give the numbers 10 and 3,
        /// which sort to COM3, COM10.
        /// </summary>
        public string[] getAllSerialPortName()
        {
            string[] str = SerialPort.GetPortNames();
            int[] number = new int[str.Length];
            string[] data = new string[str.Length];

            for (int l1 = 0; l1 < str.Length; l1++)
            {
                // Digits after the first three characters are parsed for names 4 to 6 characters
                // long; any other length leaves 0, rebuilt as COM0, and non-digits make int.Parse
                // throw.
                if (str[l1].Length == 4)
                    number[l1] = int.Parse(str[l1].Substring(3, 1));

                if (str[l1].Length == 5)
                    number[l1] = int.Parse(str[l1].Substring(3, 2));

                if (str[l1].Length == 6)
                    number[l1] = int.Parse(str[l1].Substring(3, 3));
            }

            // Only the numbers are sorted and the names are rebuilt from them, so every result
            // starts with COM whatever the original prefix was.
            Array.Sort(number);

            for (int l1 = 0; l1 < str.Length; l1++)
            {
                data[l1] = "COM" + Convert.ToString(number[l1]);
            }

            return data;
        }
    }

    /// <summary>
    /// What PortReceiverd raises after a receive; no handler reads the reply from it (callers take
    /// ReturnRxBuf), so it holds nothing.
    /// </summary>
    public class PortReceivedEventArts : EventArgs
    {
        public PortReceivedEventArts(String inPort, bool inres, Byte[] inrx, int inlen)
        {
        }
    }
    /// <summary>
    /// Handler type for PortReceiverd; the ProcessSerialPort raising the event is passed as sender.
    /// </summary>
    public delegate void PortReceivedEventHandler(object sender, PortReceivedEventArts e);
}
