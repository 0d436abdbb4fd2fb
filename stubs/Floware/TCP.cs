// Working replacement of the maker's Floware.TCP (not served): a frame is a 4-byte length and
// the payload.
using System;
using System.IO;
using System.Net.Sockets;

namespace Floware.TCP
{
    public class Tcp4
    {
        TcpClient client;
        NetworkStream stream;

        public bool LittleEndian { get; set; }

        public void DefSckOpt(TcpClient client)
        {
            client.NoDelay = true;
            this.client = client;
            stream = client.GetStream();
        }

        public int ReadInt(int size)
        {
            byte[] bs = ReadBytes(size);
            if (!LittleEndian) Array.Reverse(bs);
            int value = 0;
            for (int i = size - 1; i >= 0; i--) value = value << 8 | bs[i];
            return value;
        }

        public MemoryBuffer Read(int length) => new MemoryBuffer(ReadBytes(length));

        /// <summary>
        /// A peer that has closed ends the read with an IOException.
        /// </summary>
        byte[] ReadBytes(int length)
        {
            var bs = new byte[length];
            for (int done = 0, n; done < length; done += n)
            {
                n = stream.Read(bs, done, length - done);
                if (n <= 0) throw new IOException("closed by peer");
            }
            return bs;
        }

        /// <summary>
        /// Sends one frame: the payload's length, then the payload.
        /// </summary>
        public void Send(byte[] payload)
        {
            byte[] length = BitConverter.GetBytes(payload.Length);
            if (BitConverter.IsLittleEndian != LittleEndian) Array.Reverse(length);
            var frame = new byte[4 + payload.Length];
            length.CopyTo(frame, 0);
            payload.CopyTo(frame, 4);
            lock (this) stream.Write(frame, 0, frame.Length);
        }

        public void Close() => client.Close();
    }

    public class MemoryBuffer
    {
        readonly byte[] data;
        int position;

        public MemoryBuffer(byte[] data) { this.data = data; }

        public byte ReadByte() => data[position++];

        public int ReadLeInt()
        {
            position += 4;
            return BitConverter.ToInt32(data, position - 4);
        }

        public int ReadLeUshort()
        {
            position += 2;
            return BitConverter.ToUInt16(data, position - 2);
        }

        public byte[] ReadBytesRest()
        {
            var rest = new byte[data.Length - position];
            Array.Copy(data, position, rest, 0, rest.Length);
            position = data.Length;
            return rest;
        }
    }
}
