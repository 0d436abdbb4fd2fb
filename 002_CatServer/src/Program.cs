/*
 * A TCP server holding three word-addressed byte maps, M, X and Y, in memory and serving reads and
 * writes on them to any number of clients. Run applies process and logging settings, then Listen
 * blocks forever accepting connections and starts a thread running Read for each client. Read
 * takes length-prefixed frames and dispatches on the command byte: ReadBlock returns a copy of a
 * word range, and WriteBlock sets a bit, a single byte or a block of bytes. The maps are static,
 * so every client thread reads and writes the same memory.
 */
using Floware;
using Floware.Concurrent;
using Floware.LINQ;
using Floware.Logging;
using Floware.PLC.CAT;
using Floware.PLC.Model;
using Floware.TCP;
using Floware.Utils;
using log4net.Core;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using static Floware.LINQ.LinqConcurrent;

namespace CatServer
{
    class Program
    {
        /// <summary>
        /// Single-bit set masks; BOFF_n below is the complement of BON_n, used with &amp;= to clear
        /// that bit.
        /// </summary>
        public const byte BON_0 = 0x01; public const byte BON_1 = 0x02;
        public const byte BON_2 = 0x04; public const byte BON_3 = 0x08;
        public const byte BON_4 = 0x10; public const byte BON_5 = 0x20;
        public const byte BON_6 = 0x40; public const byte BON_7 = 0x80;

        public const byte BOFF_0 = 0xFE; public const byte BOFF_1 = 0xFD;
        public const byte BOFF_2 = 0xFB; public const byte BOFF_3 = 0xF7;
        public const byte BOFF_4 = 0xEF; public const byte BOFF_5 = 0xDF;
        public const byte BOFF_6 = 0xBF; public const byte BOFF_7 = 0x7F;

        private static Logger logger = Logger.GetLogger();
        /// <summary>
        /// Each map holds 32768 bytes, that is 16384 words of two bytes, addressed by word number.
        /// </summary>
        private static byte[] M = new byte[32768];
        private static byte[] Y = new byte[32768];
        private static byte[] X = new byte[32768];

        /// <summary>
        /// Sixteen entries so a bit index 0–15 within a word selects its mask directly; entries
        /// 8–15 repeat 0–7 because WriteBit applies them to the word's second byte, e.g. bit 10
        /// uses 0x04 on byte wddr * 2 + 1.
        /// </summary>
        public static byte[] ONs = new byte[]
        {
            BON_0, BON_1, BON_2, BON_3,BON_4, BON_5, BON_6, BON_7,
            BON_0, BON_1, BON_2, BON_3,BON_4, BON_5, BON_6, BON_7
        };

        public static byte[] OFFs = new byte[]
        {
            BOFF_0, BOFF_1, BOFF_2, BOFF_3,BOFF_4, BOFF_5, BOFF_6, BOFF_7,
            BOFF_0, BOFF_1, BOFF_2, BOFF_3,BOFF_4, BOFF_5, BOFF_6, BOFF_7
        };

        static void Main(string[] args) => new Program().Run();

        /// <summary>
        /// Process and logging settings are applied before Listen because Listen never returns.
        /// </summary>
        private void Run()
        {
            LockUtils.ClockResOn();

            var process = Process.GetCurrentProcess();
            process.priority(ProcessPriorityClass.High);
            process.affinity("10");

            LogUtils.Configure();
            LogUtils.AddAppender(LogUtils.CreateConsoleAppender());
            var fileAppender = new FileAppender();
            fileAppender.File = @"LOG\CatServer.log";
            fileAppender.Pattern = "%d{MM-dd HH:mm:ss.fff} %-2.2t %-5p %m%n";
            LogUtils.AddAppender(fileAppender);

            Listen();
        }

        private void Listen()
        {
            // The port comes from the PortNo app setting, with 12004 as the fallback both when the
            // key is missing and as the default passed to intOf.
            string portno = ConfigurationManager.AppSettings["PortNo"] ?? "12004";
            int port = portno.intOf(12004);
            var listener = new TcpListener(IPAddress.Any, port);
            listener.Start();
            logger.I("TCP LISTENING {0}", port);

            // One failed accept does not stop the server: socket errors are logged and followed by
            // a pause before the next attempt, and any other error is logged and the loop
            // continues.
            while (true)
            {
                try
                {
                    var client = listener.AcceptTcpClient();
                    logger.I("TCP CONNECTED *.{0}<{1}", port, client.Client.RemoteEndPoint);
                    // Each client gets its own Tcp4 set to little-endian and its own thread, so a
                    // slow or blocked client does not hold up the others.
                    var tcp4 = new Tcp4() { LittleEndian = true };
                    tcp4.DefSckOpt(client);

                    thread<Tcp4>(true, Read, tcp4);
                }
                catch (SocketException e)
                {
                    logger.E(e.Message);
                    1000.wait();
                }
                catch (Exception e)
                {
                    logger.E(e);
                }
            }
        }

        private void Read(Tcp4 h4)
        {
            while (true)
            {
                try
                {
                    // A frame is a 4-byte length followed by that many body bytes, the first of
                    // which is the command; ReadBlock gets a reply and WriteBlock does not, and
                    // other commands are read and dropped.
                    int length = h4.ReadInt(4);
                    MemoryBuffer mb = h4.Read(length);
                    CatCmd cmd = (CatCmd)mb.ReadByte();
                    switch (cmd)
                    {
                        case CatCmd.ReadBlock:
                            h4.Send(ReadBlock(mb));
                            break;
                        case CatCmd.WriteBlock:
                            WriteBlock(mb);
                            break;
                    }
                }
                catch (System.IO.IOException e)
                {
                    logger.W("DISCONNECT {0}", e.Message);
                    h4.Close();
                    break;
                }
                catch (Exception e)
                {
                    logger.E(e);
                }
            }
        }

        /// <summary>
        /// The body after the command holds a flag byte, a device code byte, then a little-endian
        /// int word address and word count; word 100 with count 3 returns bytes 200–205 of the
        /// chosen map.
        /// </summary>
        private byte[] ReadBlock(MemoryBuffer mb)
        {
            bool paraEcho = mb.ReadByte() == 1;
            byte devCode = mb.ReadByte();
            int wddr = mb.ReadLeInt();
            int cnt = mb.ReadLeInt();
            // The count is limited to 0–16384 words, the size of a map; an address whose range
            // runs past the map makes copy throw, so Read logs it and no reply is sent.
            if (cnt < 0 || cnt > M.Length / 2)
                throw new ArgumentOutOfRangeException(nameof(cnt));
            byte[] bs = new byte[cnt * 2];
            if (devCode == CatDevice.M.Code)
                bs = M.cp4Map(wddr, cnt * 2);
            else if (devCode == CatDevice.X.Code)
                bs = X.cp4Map(wddr, cnt * 2);
            else if (devCode == CatDevice.Y.Code)
                bs = Y.cp4Map(wddr, cnt * 2);
            else
                logger.E("Unk memory code ({0})", devCode);

            return bs;
        }

        private void WriteBlock(MemoryBuffer mb)
        {
            // Every write starts with a sub-command byte, a little-endian ushort count, a device
            // code byte and a little-endian int word address, followed by sub-command-specific
            // bytes.
            CatSubCmd subCmd = (CatSubCmd)mb.ReadByte();
            int cnt = mb.ReadLeUshort();
            byte deviceCode = mb.ReadByte();
            int wddr = mb.ReadLeInt();

            switch (subCmd)
            {
                case CatSubCmd.SetBitOn:
                    byte bit = mb.ReadByte();
                    bool biton = mb.ReadByte() == 1;
                    if (deviceCode == CatDevice.M.Code)
                    {
                        WriteBit("M", M, wddr, bit, biton);
                    }
                    else if (deviceCode == CatDevice.X.Code)
                    {
                        WriteBit("X", X, wddr, bit, biton);
                    }
                    else if (deviceCode == CatDevice.Y.Code)
                    {
                        WriteBit("Y", Y, wddr, bit, biton);
                    }
                    else
                        Assert.Fail("Unk device code ({0})", deviceCode);
                    break;

                case CatSubCmd.SetWordOnBit:
                    byte byteIdx = mb.ReadByte();
                    byte byteValue = mb.ReadByte();
                    // Tracks which map was written, for the log line only, and starts at M.
                    CatDevice catDevice = CatDevice.M;
                    // byteIdx is added to the word's first byte offset, so 0 selects the first
                    // byte of the word and 1 the second.
                    if (deviceCode == CatDevice.M.Code)
                        M[wddr * 2 + byteIdx] = byteValue;
                    else if (deviceCode == CatDevice.Y.Code)
                    {
                        catDevice = CatDevice.Y;
                        Y[wddr * 2 + byteIdx] = byteValue;
                    }
                    else if (deviceCode == CatDevice.X.Code)
                    {
                        catDevice = CatDevice.X;
                        X[wddr * 2 + byteIdx] = byteValue;
                    }
                    logger.I("[{0}{1:d4}.{2}] {3:X2} ({3:N0})", catDevice, wddr, byteIdx, byteValue);
                    break;

                case CatSubCmd.SetWordOnBlock:
                    // All remaining body bytes are copied from byte wddr * 2 onward; only 2- or
                    // 4-byte payloads are decoded for the log, so {0x34, 0x12} logs 4660 on a
                    // little-endian host and other lengths log 0.
                    byte[] bs = mb.ReadBytesRest();
                    int value = 0;
                    if (bs.Length == 2) value = bs.int16();
                    else if (bs.Length == 4) value = bs.int32();
                    CatDevice catDevice2 = CatDevice.M;
                    if (deviceCode == CatDevice.M.Code)
                        bs.cp2Map(M, wddr);
                    else if (deviceCode == CatDevice.Y.Code)
                    {
                        catDevice2 = CatDevice.Y;
                        bs.cp2Map(Y, wddr);
                    }
                    else if (deviceCode == CatDevice.X.Code)
                    {
                        catDevice2 = CatDevice.X;
                        bs.cp2Map(X, wddr);
                    }
                    logger.I("[{0}{1:d4}] {2} ({3:N0})", catDevice2, wddr, bs.hex(2), value);
                    break;
            }
        }

        /// <summary>
        /// Bits 0–7 live in byte wddr * 2 and bits 8–15 in the next byte: setting bit 3 of word 5
        /// ORs 0x08 into byte 10, and clearing bit 9 ANDs 0xFD into byte 11. A bit index above 15
        /// throws from the mask tables, and the lock shares the map's monitor with cp2Map and copy.
        /// </summary>
        private void WriteBit(string name, byte[] map, int wddr, byte bitIdx, bool biton)
        {
            logger.I("{0}{1:d4}.{2:X} {3}", name, wddr, bitIdx, biton ? "ON" : "OFF");
            lock (map)
            {
                if (biton)
                {
                    if (bitIdx < 8)
                        map[wddr * 2] |= ONs[bitIdx];
                    else
                        map[wddr * 2 + 1] |= ONs[bitIdx];
                }
                else
                {
                    if (bitIdx < 8)
                        map[wddr * 2] &= OFFs[bitIdx];
                    else
                        map[wddr * 2 + 1] &= OFFs[bitIdx];
                }
            }
        }
    }
}
