// Working replacement of the maker's Floware.PLC.Model and Floware.PLC.FAKE (not served): the
// named bits and words a PLC manager holds.
using System;
using Floware.LINQ;

namespace Floware.PLC.Model
{
    public abstract class Block
    {
        public string Name { get; set; }
        public virtual string DspAddr => string.Empty;
        public int ChgdCount { get; set; }
        public bool IsBit => this is BitBlock;
        public string Value { get; set; }
        public string SubText { get; set; }
        public string Comment { get; set; }
        public int SubNo { get; set; }
    }

    public class BitBlock : Block
    {
        public bool IsBitOn { get; set; }

        public override string ToString() => "{0} {1} {2}".format(DspAddr, Name, IsBitOn ? "ON" : "OFF");
    }

    public class WordBlock : Block
    {
        public string Format { get; set; }
        public double DoubleValue => Value.doubleOf();
        public bool NoLoG { get; set; }

        public override string ToString() => "{0} {1} {2}".format(DspAddr, Name, Value);
    }
}

namespace Floware.PLC.FAKE
{
    using Floware.PLC.Model;

    public class FakeBitBlock : BitBlock
    {
        public Enum KindE { get; set; }
        public object SubObject { get; set; }
    }

    public class FakeWordBlock : WordBlock
    {
        public Enum KindE { get; set; }
        public object SubObject { get; set; }
    }
}
