// Working replacement of the maker's Floware.PLC.CAT.CatManager (not served): the client of
// CatServer. It polls each group's range with ReadBlock and raises change events; writes go out
// as WriteBlock. The slave's mailbox is a device: a plain stand-in here keeps what was set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Floware.LINQ;
using Floware.Logging;
using Floware.PLC.Model;
using Floware.TCP;

namespace Floware.PLC.CAT
{
    public class CatManager : FpcManager
    {
        const int PollInterval = 50;
        static readonly Logger logger = Logger.GetLogger();

        List<CatGroup> groups = new List<CatGroup>();
        readonly Dictionary<string, int> mailbox = new Dictionary<string, int>();
        readonly object polled = new object();
        Tcp4 tcp;
        bool firstPoll;

        public string Host { get; set; } = "localhost";
        public int Port { get; set; } = 12004;

        string Id => "{0}:{1}".format(Host, Port);

        public override void AddGroup(object group)
        {
            var catGroup = (CatGroup)group;
            catGroup.Bits.ForEach(x => { x.Device = catGroup.Device; bits[x.Name] = x; });
            catGroup.Words.ForEach(x => { x.Device = catGroup.Device; words[x.Name] = x; });
            groups = new List<CatGroup>(groups) { catGroup };
        }

        /// <summary>
        /// Connects in the background and keeps connecting again after a loss; the events are
        /// raised on the caller's thread.
        /// </summary>
        public override void Connect()
        {
            context = SynchronizationContext.Current;
            ThreadExt.thread(true, Run);
        }

        void Run()
        {
            while (true)
            {
                try
                {
                    var client = new TcpClient();
                    client.Connect(Host, Port);
                    var connected = new Tcp4 { LittleEndian = true };
                    connected.DefSckOpt(client);
                    tcp = connected;
                    firstPoll = true;
                    logger.I("CONNECTED {0}", Id);
                    RaiseConnect(Id);
                    while (true)
                    {
                        Poll();
                        PollInterval.wait();
                    }
                }
                catch (Exception e) when (e is IOException || e is SocketException)
                {
                    if (tcp != null)
                    {
                        logger.W("DISCONNECTED {0} {1}", Id, e.Message);
                        tcp.Close();
                        tcp = null;
                        RaiseDisconnect(Id);
                    }
                    1000.wait();
                }
            }
        }

        /// <summary>
        /// Reads every group's range; the first poll after a connect raises every block.
        /// </summary>
        void Poll()
        {
            foreach (CatGroup group in groups)
            {
                if (group.IsBit && group.Bits.Count > 0)
                {
                    int start = group.Bits.Min(x => x.Address);
                    byte[] data = ReadBlock(group.Device, start, group.Bits.Max(x => x.Address) + 1 - start);
                    foreach (CatBitBlock bit in group.Bits)
                    {
                        bool on = bit.Decode(data, (bit.Address - start) * 2);
                        if (!firstPoll && on == bit.IsBitOn) continue;
                        bit.IsBitOn = on;
                        bit.ChgdCount++;
                        RaiseBitChanged(bit);
                    }
                }
                else if (!group.IsBit && group.Words.Count > 0)
                {
                    int start = group.Words.Min(x => x.Address);
                    byte[] data = ReadBlock(group.Device, start, group.Words.Max(x => x.Address + x.WordCount) - start);
                    foreach (CatWordBlock word in group.Words)
                    {
                        string value = word.Decode(data, (word.Address - start) * 2);
                        if (!firstPoll && value == word.Value) continue;
                        word.Value = value;
                        word.ChgdCount++;
                        RaiseWordChanged(word);
                    }
                }
            }
            firstPoll = false;
            lock (polled) Monitor.PulseAll(polled);
        }

        byte[] ReadBlock(CatDevice device, int address, int count)
        {
            var request = new List<byte> { (byte)CatCmd.ReadBlock, 0, device.Code };
            request.AddRange(BitConverter.GetBytes(address));
            request.AddRange(BitConverter.GetBytes(count));
            lock (tcp)
            {
                tcp.Send(request.ToArray());
                return tcp.Read(tcp.ReadInt(4)).ReadBytesRest();
            }
        }

        public override void WriteBit(string name, bool bitOn)
        {
            var bit = (CatBitBlock)bits[name];
            Write(bit, CatSubCmd.SetBitOn, 1, bit.Device, bit.Address, new[] { (byte)bit.BitIndex, (byte)(bitOn ? 1 : 0) });
        }

        /// <summary>
        /// A byte block writes its byte; any other word its Point words, scaled by Multiple.
        /// </summary>
        public override void WriteWord(string name, string value)
        {
            var word = (CatWordBlock)words[name];
            var byteBlock = word as CatByteBlock;
            if (byteBlock != null)
                Write(word, CatSubCmd.SetWordOnBit, 1, word.Device, word.Address, new[] { (byte)byteBlock.Idx, (byte)value.intOf() });
            else
                Write(word, CatSubCmd.SetWordOnBlock, word.Point, word.Device, word.Address, word.Encode(value));
        }

        public void WriteWord(string name, double value) => WriteWord(name, value.ToString(System.Globalization.CultureInfo.InvariantCulture));

        void Write(Block block, CatSubCmd subCmd, int count, CatDevice device, int address, byte[] data)
        {
            var frame = new List<byte> { (byte)CatCmd.WriteBlock, (byte)subCmd };
            frame.AddRange(BitConverter.GetBytes((ushort)count));
            frame.Add(device.Code);
            frame.AddRange(BitConverter.GetBytes(address));
            frame.AddRange(data);
            Tcp4 connected = tcp;
            if (connected == null)
            {
                logger.W("NOT CONNECTED, {0} not written", block.Name);
                return;
            }
            connected.Send(frame.ToArray());
            RaiseWriteComplete(block);
        }

        /// <summary>
        /// Waits until the bit holds the value; false when the time ran out first.
        /// </summary>
        public bool WaitChgBit(TimeSpan timeout, string name, bool value)
        {
            BitBlock bit = bits[name];
            DateTime until = DateTime.Now + timeout;
            lock (polled)
            {
                while (bit.IsBitOn != value)
                {
                    TimeSpan left = until - DateTime.Now;
                    if (left <= TimeSpan.Zero || !Monitor.Wait(polled, left)) return bit.IsBitOn == value;
                }
            }
            return true;
        }

        public int MbxGetValue(int slaveNo, int index, int subIndex)
        {
            int value;
            lock (mailbox) return mailbox.TryGetValue("{0}:{1:X4}:{2}".format(slaveNo, index, subIndex), out value) ? value : 0;
        }

        public void MbxSetValue(int slaveNo, int index, int subIndex, int value)
        {
            lock (mailbox) mailbox["{0}:{1:X4}:{2}".format(slaveNo, index, subIndex)] = value;
        }
    }
}
