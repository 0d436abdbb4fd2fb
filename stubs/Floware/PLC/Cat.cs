// Working replacement of the maker's Floware.PLC.CAT protocol and blocks (not served), as
// CatServer reads them. A frame's payload starts with a CatCmd.
// ReadBlock: echo byte, device code, LE int word address, LE int word count; the reply holds
// count*2 bytes. WriteBlock: CatSubCmd, LE ushort word count, device code, LE int word address,
// then (bit index, 1/0), (byte index, byte) or the bytes; no reply.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Floware.LINQ;
using Floware.PLC.Model;

namespace Floware.PLC.CAT
{
    public enum CatCmd : byte { ReadBlock = 1, WriteBlock = 2 }

    public enum CatSubCmd : byte { SetBitOn = 1, SetWordOnBit = 2, SetWordOnBlock = 3 }

    public class CatDevice
    {
        public static readonly CatDevice M = new CatDevice('M');
        public static readonly CatDevice X = new CatDevice('X');
        public static readonly CatDevice Y = new CatDevice('Y');

        CatDevice(char letter) { Code = (byte)letter; }

        public byte Code { get; }

        public override string ToString() => ((char)Code).ToString();
    }

    public class CatGroup
    {
        internal readonly List<CatBitBlock> Bits = new List<CatBitBlock>();
        internal readonly List<CatWordBlock> Words = new List<CatWordBlock>();

        public CatDevice Device { get; set; }
        public bool IsBit { get; set; }

        public void AddBitBlock(CatBitBlock block) => Bits.Add(block);
        public void AddWordBlock(CatWordBlock block) => Words.Add(block);
    }

    public class CatBitBlock : BitBlock
    {
        internal CatDevice Device;

        public int Address { get; set; }
        public int BitIndex { get; set; }
        public int SlaveNo { get { return SubNo; } set { SubNo = value; } }
        public override string DspAddr => "{0}{1:d4}.{2:X}".format(Device, Address, BitIndex);

        internal bool Decode(byte[] data, int offset) => (data[offset + BitIndex / 8] >> BitIndex % 8 & 1) == 1;
    }

    /// <summary>
    /// Point words (1 or 2) from Address; Format "N" unsigned, "SI" signed, "A" text. A number
    /// shows as raw / Multiple in MultipleFormatter.
    /// </summary>
    public class CatWordBlock : WordBlock
    {
        internal CatDevice Device;

        public int Address { get; set; }
        public int Point { get; set; }
        public int Multiple { get; set; } = 1;
        public string MultipleFormatter { get; set; }
        public int SlaveNo { get { return SubNo; } set { SubNo = value; } }
        public bool IsWatch { get; set; }
        public override string DspAddr => "{0}{1:d4}".format(Device, Address);

        internal virtual int WordCount => Point;

        internal virtual string Decode(byte[] data, int offset)
        {
            if (Format == "A") return Encoding.ASCII.GetString(data, offset, Point * 2).TrimEnd('\0');
            bool signed = Format == "SI";
            long raw = Point == 1
                ? (signed ? BitConverter.ToInt16(data, offset) : (long)BitConverter.ToUInt16(data, offset))
                : (signed ? BitConverter.ToInt32(data, offset) : (long)BitConverter.ToUInt32(data, offset));
            return ((double)raw / Multiple).ToString(MultipleFormatter, CultureInfo.InvariantCulture);
        }

        internal byte[] Encode(string value)
        {
            var bs = new byte[Point * 2];
            if (Format == "A") Encoding.ASCII.GetBytes(value, 0, Math.Min(value.Length, bs.Length), bs, 0);
            else Array.Copy(BitConverter.GetBytes((int)Math.Round(value.doubleOf() * Multiple)), bs, bs.Length);
            return bs;
        }
    }

    /// <summary>
    /// Byte Idx (0 or 1) of the word at Address.
    /// </summary>
    public class CatByteBlock : CatWordBlock
    {
        public int Idx { get; set; }
        public override string DspAddr => "{0}{1:d4}.{2}".format(Device, Address, Idx);

        internal override int WordCount => 1;

        internal override string Decode(byte[] data, int offset) => data[offset + Idx].ToString();
    }
}
