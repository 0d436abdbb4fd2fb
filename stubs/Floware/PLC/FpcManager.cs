// Working replacement of the maker's Floware.PLC.FpcManager (not served): the named bits and
// words of a PLC, their change events and writes.
using System;
using System.Collections.Generic;
using System.Threading;
using Floware.PLC.FAKE;
using Floware.PLC.Model;

namespace Floware.PLC
{
    public abstract class FpcManager
    {
        public event Action<BitBlock> OnBitChanged;
        public event Action<WordBlock> OnWordChanged;
        public event Action<string> OnConnect;
        public event Action<string> OnDisconnect;
        public event Action<Block> OnWriteComplete;

        protected readonly Dictionary<string, BitBlock> bits = new Dictionary<string, BitBlock>();
        protected readonly Dictionary<string, WordBlock> words = new Dictionary<string, WordBlock>();

        /// <summary>
        /// Events are raised on the thread of this context, the one that connected.
        /// </summary>
        protected SynchronizationContext context;

        public IEnumerable<BitBlock> AddedBits => bits.Values;
        public IEnumerable<WordBlock> AddedWords => words.Values;

        public bool HasBitName(string name) => bits.ContainsKey(name);
        public bool HasWordName(string name) => words.ContainsKey(name);
        public BitBlock ReadBit(string name) => bits[name];
        public WordBlock ReadWord(string name) => words[name];
        public BitBlock GetBitBlock(string name) => bits[name];
        public WordBlock GetWordBlock(string name) => words[name];

        public abstract void AddGroup(object group);
        public abstract void Connect();
        public abstract void WriteBit(string name, bool bitOn);
        public abstract void WriteWord(string name, string value);

        /// <summary>
        /// A simulated change, raised as a read would raise it.
        /// </summary>
        public void FakeBitChgd(FakeBitBlock block) => RaiseBitChanged(block);
        public void FakeWordChgd(FakeWordBlock block) => RaiseWordChanged(block);

        protected void RaiseBitChanged(BitBlock block) => Raise(() => OnBitChanged?.Invoke(block));
        protected void RaiseWordChanged(WordBlock block) => Raise(() => OnWordChanged?.Invoke(block));
        protected void RaiseConnect(string id) => Raise(() => OnConnect?.Invoke(id));
        protected void RaiseDisconnect(string id) => Raise(() => OnDisconnect?.Invoke(id));
        protected void RaiseWriteComplete(Block block) => Raise(() => OnWriteComplete?.Invoke(block));

        void Raise(Action action)
        {
            if (context == null || SynchronizationContext.Current == context) action();
            else context.Post(_ => action(), null);
        }
    }
}
