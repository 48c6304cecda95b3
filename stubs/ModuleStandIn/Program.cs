// ModuleStandIn: a stand-in for the A80-series I/O module, a device this project lacks.
// It holds a module's memory (2500 holding registers, 12000 coils, a 1024-byte logic program) and
// serves it over Modbus TCP on a 127.0.0.x address and over Modbus RTU on a pseudo terminal, for
// its own station ID and for ID 0: FC01, FC03, FC06, FC15, FC16 and the vendor codes 0x50 (clear
// program), 0x54 (write program section) and 0x55 (read program section). The memory starts
// zero except what the command line seeds; what a client writes is kept and read back.
// Mono's SerialPort needs stubs/ptyshim to open the pseudo terminal; stubs/run-module.sh builds
// both and starts this program.
//
// mono ModuleStandIn.exe [--tcp 127.0.0.2:502] [--pty /tmp/ttyA80] [--id 1] [--model 0x8019]
//     [--suffix ""] [--firmware 0x10] [--baud 9600] [--parity N|O|E] [--stop 1|2] [--date 0xFFFF]
//     [--verbose]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace ModuleStandIn
{
    /// <summary>
    /// The module's memory and the Modbus functions that serve it. A request and its reply are
    /// ID, function code and data, without CRC or MBAP header.
    /// </summary>
    class Module
    {
        // Register addresses (0-based) the program reads to identify the module.
        public const int REG_LINK_DATE = 179, REG_MODEL = 210, REG_SUFFIX = 211, REG_FIRMWARE = 212;
        public const int REG_ID = 299, REG_BAUD = 301, REG_PARITY = 302, REG_STOP = 303;
        public const int REG_TCP_ID = 511, REG_TCP_PORT = 512;
        // Baud rate list in the order the module's baud index (register 301) counts it.
        public static readonly int[] BaudRates = { 1200, 2400, 4800, 9600, 14400, 19200, 28800, 38400, 57600, 115200 };

        public readonly ushort[] Regs = new ushort[2500];
        public readonly bool[] Coils = new bool[12000];
        public readonly byte[] Prog = new byte[1024];
        public bool Verbose;
        readonly object sync = new object();

        /// <summary>
        /// Serves one request; null when it is addressed to another station.
        /// </summary>
        public byte[] Serve(byte[] q, ushort ownId, string via)
        {
            if (q.Length < 2 || (q[0] != ownId && q[0] != 0)) return null;
            byte[] r;
            lock (sync) r = Handle(q);
            if (Verbose) Console.WriteLine("{0} < {1}\n{0} > {2}", via, BitConverter.ToString(q), BitConverter.ToString(r));
            return r;
        }

        static int Word(byte[] q, int i) => (q[i] << 8) | q[i + 1];

        static byte[] Error(byte[] q, byte code) => new byte[] { q[0], (byte)(q[1] | 0x80), code };

        // A reply of len bytes that starts with the first keep bytes of the request.
        static byte[] Head(byte[] q, int keep, int len)
        {
            byte[] r = new byte[len];
            Array.Copy(q, r, keep);
            return r;
        }

        byte[] Handle(byte[] q)
        {
            int addr = q.Length >= 4 ? Word(q, 2) : 0;
            int n = q.Length >= 6 ? Word(q, 4) : 0;
            byte[] r;
            switch (q[1])
            {
                case 0x01:
                    if (q.Length != 6 || n < 1 || n > 2000) return Error(q, 3);
                    if (addr + n > Coils.Length) return Error(q, 2);
                    r = Head(q, 2, 3 + ((n + 7) / 8));
                    r[2] = (byte)((n + 7) / 8);
                    for (int i = 0; i < n; i++)
                        if (Coils[addr + i]) r[3 + (i / 8)] |= (byte)(1 << (i % 8));
                    return r;
                case 0x03:
                    if (q.Length != 6 || n < 1 || n > 125) return Error(q, 3);
                    if (addr + n > Regs.Length) return Error(q, 2);
                    r = Head(q, 2, 3 + (n * 2));
                    r[2] = (byte)(n * 2);
                    for (int i = 0; i < n; i++)
                    {
                        r[3 + (i * 2)] = (byte)(Regs[addr + i] >> 8);
                        r[4 + (i * 2)] = (byte)Regs[addr + i];
                    }
                    return r;
                case 0x06:
                    if (q.Length != 6) return Error(q, 3);
                    if (addr >= Regs.Length) return Error(q, 2);
                    Regs[addr] = (ushort)n;
                    return Head(q, 6, 6);
                case 0x0F:
                    if (q.Length < 7 || n < 1 || n > 1968 || q[6] != (n + 7) / 8 || q.Length != 7 + q[6]) return Error(q, 3);
                    if (addr + n > Coils.Length) return Error(q, 2);
                    for (int i = 0; i < n; i++)
                        Coils[addr + i] = (q[7 + (i / 8)] & (1 << (i % 8))) != 0;
                    return Head(q, 6, 6);
                case 0x10:
                    if (q.Length < 7 || n < 1 || n > 123 || q[6] != n * 2 || q.Length != 7 + q[6]) return Error(q, 3);
                    if (addr + n > Regs.Length) return Error(q, 2);
                    for (int i = 0; i < n; i++)
                        Regs[addr + i] = (ushort)Word(q, 7 + (i * 2));
                    return Head(q, 6, 6);
                case 0x50:  // clear program: ID 50 00 01, echoed
                    if (q.Length != 4) return Error(q, 3);
                    Array.Clear(Prog, 0, Prog.Length);
                    return Head(q, 4, 4);
                case 0x54:  // write program section: ID 54 00 01 00 i + 32 bytes, header echoed
                    if (q.Length != 6 + 32) return Error(q, 3);
                    if (n * 32 >= Prog.Length) return Error(q, 2);
                    Array.Copy(q, 6, Prog, n * 32, 32);
                    return Head(q, 6, 6);
                case 0x55:  // read program section: ID 55 00 01 00 i, reply header + 32 bytes
                    if (q.Length != 6) return Error(q, 3);
                    if (n * 32 >= Prog.Length) return Error(q, 2);
                    r = Head(q, 6, 6 + 32);
                    Array.Copy(Prog, n * 32, r, 6, 32);
                    return r;
                default:
                    return Error(q, 1);
            }
        }

        /// <summary>
        /// Total RTU frame length (CRC included) implied by the bytes so far; -1 when the
        /// function code does not tell (the frame then ends at a pause).
        /// </summary>
        public static int RtuLength(List<byte> b)
        {
            if (b.Count < 2) return 0;
            switch (b[1])
            {
                case 0x01: case 0x03: case 0x06: case 0x55: return 8;
                case 0x0F: case 0x10: return b.Count < 7 ? 0 : 9 + b[6];
                case 0x50: return 6;
                case 0x54: return 6 + 32 + 2;
                default: return -1;
            }
        }

        public static ushort Crc(byte[] b, int len)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++)
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            return crc;
        }
    }

    /// <summary>
    /// The serial line: a pseudo terminal whose slave side is linked at the given path. A frame
    /// is answered only when the line's speed and stop bits (set by whoever opened the slave)
    /// match the module's registers 301 and 303, as a real module would. Parity (302) is not
    /// compared: the pty driver clears it from the line settings.
    /// </summary>
    class PtyLine
    {
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int ptsname_r(int fd, byte[] buf, UIntPtr len);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buf, UIntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buf, UIntPtr count);
        [DllImport("libc", SetLastError = true)] static extern int poll(ref PollFd fds, UIntPtr nfds, int timeout);
        [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int tcsetattr(int fd, int act, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", SetLastError = true)] public static extern int symlink(string target, string link);
        [DllImport("libc", SetLastError = true)] public static extern int unlink(string path);

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd { public int fd; public short events; public short revents; }

        const int O_RDWR = 2, O_NOCTTY = 0x100, POLLIN = 1;
        const uint CSTOPB = 0x40, CBAUD = 0x100F;
        // termios speed codes (Linux) for the rates in Module.BaudRates. Mono sets a rate that
        // termios lacks (14400, 28800) as B38400 plus a divisor that a pty does not keep.
        static readonly uint[] SpeedCodes = { 0x9, 0xB, 0xC, 0xD, 0xF, 0xE, 0xF, 0xF, 0x1001, 0x1002 };

        readonly Module module;
        readonly int master;
        public readonly string SlavePath;
        // The line keeps the format the module started with: a written baud rate or stop bit takes
        // effect at its next start. The program reads the settings back in the old format, then
        // asks for a new search.
        readonly int baud, stop;

        public PtyLine(Module m)
        {
            module = m;
            baud = m.Regs[Module.REG_BAUD];
            stop = m.Regs[Module.REG_STOP];
            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                throw new IOException("cannot make a pseudo terminal, errno " + Marshal.GetLastWin32Error());
            byte[] name = new byte[128];
            ptsname_r(master, name, (UIntPtr)name.Length);
            SlavePath = Encoding.ASCII.GetString(name, 0, Array.IndexOf(name, (byte)0));
            // Holding the slave open keeps the master readable while no client has the line open.
            open(SlavePath, O_RDWR | O_NOCTTY);
            byte[] t = new byte[64];
            tcgetattr(master, t);
            cfmakeraw(t);
            tcsetattr(master, 0, t);
        }

        bool LineMatches()
        {
            byte[] t = new byte[64];
            if (tcgetattr(master, t) != 0) return false;
            uint cflag = BitConverter.ToUInt32(t, 8);
            if ((cflag & CBAUD) != SpeedCodes[baud]) return false;
            return (cflag & CSTOPB) == (stop == 1 ? CSTOPB : 0);
        }

        public void Run()
        {
            List<byte> buf = new List<byte>();
            byte[] chunk = new byte[512];
            PollFd pfd = new PollFd { fd = master, events = POLLIN };
            while (true)
            {
                pfd.revents = 0;
                int ready = poll(ref pfd, (UIntPtr)1, 50);
                if (ready > 0)
                {
                    long got = (long)read(master, chunk, (UIntPtr)chunk.Length);
                    if (got <= 0) { Thread.Sleep(50); continue; }
                    for (int i = 0; i < got; i++) buf.Add(chunk[i]);
                }
                int len = Module.RtuLength(buf);
                bool pause = ready == 0 && buf.Count > 0;
                if (len > 0 && buf.Count >= len) Answer(buf.GetRange(0, len).ToArray());
                else if (pause && len < 0 && buf.Count >= 4) Answer(buf.ToArray());
                else if (!pause) continue;
                buf.Clear();
            }
        }

        void Answer(byte[] frame)
        {
            ushort crc = Module.Crc(frame, frame.Length - 2);
            if (frame[frame.Length - 2] != (byte)crc || frame[frame.Length - 1] != (byte)(crc >> 8) || !LineMatches()) return;
            byte[] q = new byte[frame.Length - 2];
            Array.Copy(frame, q, q.Length);
            byte[] r = module.Serve(q, module.Regs[Module.REG_ID], "rtu");
            if (r == null) return;
            byte[] tx = new byte[r.Length + 2];
            Array.Copy(r, tx, r.Length);
            crc = Module.Crc(r, r.Length);
            tx[r.Length] = (byte)crc;
            tx[r.Length + 1] = (byte)(crc >> 8);
            write(master, tx, (UIntPtr)tx.Length);
        }
    }

    class Program
    {
        static Module module = new Module();

        static int Number(string s) => s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt32(s.Substring(2), 16) : Convert.ToInt32(s);

        static int Main(string[] args)
        {
            var opt = new Dictionary<string, string>
            {
                ["--id"] = "1", ["--model"] = "0x8019", ["--suffix"] = "", ["--firmware"] = "0x10",
                ["--baud"] = "9600", ["--parity"] = "N", ["--stop"] = "1", ["--date"] = "0xFFFF",
            };
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--verbose") module.Verbose = true;
                else if (opt.ContainsKey(args[i]) || args[i] == "--tcp" || args[i] == "--pty") opt[args[i]] = args[++i];
                else { Console.Error.WriteLine("unknown argument " + args[i] + "; see the top of Program.cs"); return 2; }
            }
            ushort[] R = module.Regs;
            R[Module.REG_MODEL] = (ushort)Number(opt["--model"]);
            R[Module.REG_SUFFIX] = opt["--suffix"] == "" ? '\0' : opt["--suffix"][0];
            R[Module.REG_FIRMWARE] = (ushort)Number(opt["--firmware"]);
            R[Module.REG_LINK_DATE] = (ushort)Number(opt["--date"]);
            R[Module.REG_ID] = R[Module.REG_TCP_ID] = (ushort)Number(opt["--id"]);
            R[Module.REG_BAUD] = (ushort)Array.IndexOf(Module.BaudRates, Number(opt["--baud"]));
            R[Module.REG_PARITY] = (ushort)"NOE".IndexOf(opt["--parity"].ToUpperInvariant()[0]);
            R[Module.REG_STOP] = (ushort)(Number(opt["--stop"]) - 1);
            if (R[Module.REG_BAUD] == 0xFFFF || R[Module.REG_PARITY] == 0xFFFF || R[Module.REG_STOP] > 1)
            {
                Console.Error.WriteLine("--baud must be one of " + string.Join(",", Module.BaudRates) + ", --parity N/O/E, --stop 1/2");
                return 2;
            }

            string said = "";
            if (opt.TryGetValue("--tcp", out string tcp))
            {
                string[] hp = tcp.Split(':');
                IPAddress ip = IPAddress.Parse(hp[0]);
                if (ip.GetAddressBytes()[0] != 127) { Console.Error.WriteLine("--tcp takes a 127.x.y.z address only"); return 2; }
                var listener = new TcpListener(ip, hp.Length > 1 ? Number(hp[1]) : 502);
                listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                listener.Start();
                R[Module.REG_TCP_PORT] = (ushort)((IPEndPoint)listener.LocalEndpoint).Port;
                Start(() => { while (true) { TcpClient c = listener.AcceptTcpClient(); Start(() => ServeTcp(c)); } });
                said += " tcp " + listener.LocalEndpoint;
            }
            if (opt.TryGetValue("--pty", out string link))
            {
                var line = new PtyLine(module);
                PtyLine.unlink(link);
                if (PtyLine.symlink(line.SlavePath, link) != 0) { Console.Error.WriteLine("cannot link " + link); return 1; }
                AppDomain.CurrentDomain.ProcessExit += (s, e) => PtyLine.unlink(link);
                Console.CancelKeyPress += (s, e) => PtyLine.unlink(link);
                Start(line.Run);
                said += " pty " + link + " -> " + line.SlavePath;
            }
            if (said == "") { Console.Error.WriteLine("give --tcp ADDRESS:PORT and/or --pty PATH"); return 2; }
            Console.WriteLine("ModuleStandIn ready:{0} id {1} model {2:X4}{3} baud {4}", said, R[Module.REG_ID], R[Module.REG_MODEL], (char)R[Module.REG_SUFFIX], opt["--baud"]);
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static void Start(ThreadStart work) => new Thread(work) { IsBackground = true }.Start();

        static bool ReadAll(NetworkStream s, byte[] b, int len)
        {
            for (int got = 0, n; got < len; got += n)
                if ((n = s.Read(b, got, len - got)) <= 0) return false;
            return true;
        }

        /// <summary>
        /// One Modbus TCP connection: MBAP header (transaction, protocol, length), then unit ID and
        /// PDU. Each reply goes out in one write; the connection stays open until the client closes.
        /// </summary>
        static void ServeTcp(TcpClient c)
        {
            try
            {
                using (c)
                {
                    NetworkStream s = c.GetStream();
                    byte[] head = new byte[6];
                    while (ReadAll(s, head, 6))
                    {
                        int len = (head[4] << 8) | head[5];
                        if (len < 2 || len > 260) return;
                        byte[] q = new byte[len];
                        if (!ReadAll(s, q, len)) return;
                        byte[] r = module.Serve(q, module.Regs[Module.REG_TCP_ID], "tcp");
                        if (r == null) continue;
                        byte[] tx = new byte[6 + r.Length];
                        Array.Copy(head, tx, 4);
                        tx[4] = (byte)(r.Length >> 8);
                        tx[5] = (byte)r.Length;
                        Array.Copy(r, 0, tx, 6, r.Length);
                        s.Write(tx, 0, tx.Length);
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
        }
    }
}
