/*
 * Extension helpers for converting between numbers, byte arrays and text, reading and writing
 * word-addressed byte maps, and formatting error codes and flags for logs. The map helpers treat a
 * word address as two bytes, so word wddr starts at byte wddr * 2. copy underlies cp4Map and swap,
 * while cp2Map writes into a map. cp2Map and copy both lock the array they touch, so block writes
 * through cp2Map and reads through copy on the same map do not interleave.
 */
using Floware;
using Floware.LINQ;
using System;
using System.Text;

namespace CatServer
{
    public static class LINQ
    {
        /// <summary>
        /// Gives a compact mark for logs: "(O)" for true, "(X)" for false.
        /// </summary>
        public static string boolV(this bool source) => source ? "(O)" : "(X)";

        /// <summary>
        /// True only when every bit set in b is also set in source: 0x0B with 0x03 gives 0x03 ==
        /// 0x03, true; 0x0B with 0x05 gives 0x01, false. A mask of zero always yields true.
        /// </summary>
        public static bool bitAndEq(this byte source, byte b) => (source & b) == b;
        public static bool bitAndEq(this int source, byte b) => (source & b) == b;
        public static bool bitAndEq(this int source, int i) => (source & i) == i;

        /// <summary>
        /// Complements all eight bits, so 0x04 becomes 0xFB; the cast is needed because ~ on a byte
        /// yields an int.
        /// </summary>
        public static byte not(this byte b) => (byte)~b;

        public static string errText(this int code)
        {
            // Codes without a case keep this empty text, so only the hex code appears in the
            // result.
            string text = string.Empty;
            switch (code)
            {
                case 0x15:
                case 0x16:
                    text = "Invalid mailbox configuration";
                    break;
                case 0x17:
                    text = "Invalid Sync Manager configuration";
                    break;
                case 0x1A:
                    text = "Synchronization error";
                    break;
                case 0x1B:
                    text = "Sync manager watchdog";
                    break;
                case 0x1D:
                    text = "SM configuration for output process data is invalid";
                    break;
                case 0x1E:
                    text = "SM configuration for input process data is invalid";
                    break;
                case 0x20:
                    text = "Slave needs cold start";
                    break;
                case 0x2D:
                    text = "SyncSignal not received(Sync0/Sync1 events)";
                    break;
                case 0x36:
                    text = "DC Sync0 Cycle Time invalid";
                    break;
            }

            // The code is printed as two uppercase hex digits, so 0x1A gives the prefix with "1A"
            // followed by "Synchronization error".
            return "ECAT err(0x{0:X2}) {1}".format(code, text);
        }

        public static byte[] bsOf(this string source)
        {
            // Returns a zero-length array instead of encoding when the string is reported empty by
            // empty(false).
            if (source.empty(false)) return new byte[0];
            return Encoding.ASCII.GetBytes(source);
        }
        public static int abs(this int source) => Math.Abs(source);
        public static double abs(this double source) => Math.Abs(source);
        public static int intOf(this uint source) => (int)source;
        /// <summary>
        /// Copies the whole source into map at byte offset wddr * 2, so word 10 receives bytes 20
        /// onward; the lock is taken on map, the same monitor copy takes when reading it.
        /// </summary>
        public static void cp2Map(this byte[] source, byte[] map, int wddr)
        {
            lock (map)
                Array.Copy(source, 0, map, wddr * 2, source.Length);
        }

        /// <summary>
        /// Returns a new array of size bytes starting at word wddr, so the default size of 4 covers
        /// two words; copy's range check throws when the span runs past the map.
        /// </summary>
        public static byte[] cp4Map(this byte[] source, int wddr, int size = 4)
        {
            return source.copy(wddr * 2, size);
        }
        /// <summary>
        /// The int is truncated to 16 bits before conversion, so 70000 becomes 4464; byte order
        /// follows BitConverter, that is, the machine's endianness.
        /// </summary>
        public static byte[] bs2(this int i) => BitConverter.GetBytes((short)i);
        public static byte[] bs2u(this int i) => BitConverter.GetBytes((ushort)i);

        public static byte[] bs4(this uint i) => BitConverter.GetBytes(i);
        public static byte[] bs4(this int i) => BitConverter.GetBytes(i);
        public static byte[] bs8(this ulong l) => BitConverter.GetBytes(l);

        public static int int16(this byte[] source) => BitConverter.ToInt16(source, 0);
        public static int int16u(this byte[] source) => BitConverter.ToUInt16(source, 0);

        public static int int32(this byte[] source) => BitConverter.ToInt32(source, 0);
        public static uint int32u(this byte[] source) => BitConverter.ToUInt32(source, 0);
        public static ulong longu(this byte[] source) => BitConverter.ToUInt64(source, 0);

        /// <summary>
        /// Reverses a copy rather than the source, so the caller's array is left unchanged.
        /// </summary>
        public static byte[] swap(this byte[] source)
        {
            var bs = source.copy(0, source.Length);
            Array.Reverse(bs);
            return bs;
        }

        public static byte[] copy(this byte[] source, int idx, int length)
        {
            // The bound is written as idx > Length - length instead of idx + length > Length so a
            // large idx plus length cannot overflow past the check.
            if (idx < 0 || length < 0 || idx > source.Length - length)
                throw new ArgumentOutOfRangeException(nameof(length));
            // Locking source pairs with the lock cp2Map takes on its target map, so a read never
            // sees a block copy that is only half done.
            lock (source)
            {
                byte[] bs = new byte[length];
                Array.Copy(source, idx, bs, 0, length);
                return bs;
            }
        }

        public static string stringOf(this byte[] source)
        {
            if (source.empty()) return string.Empty;

            // Zero bytes are replaced with spaces in the caller's array itself, so null padding
            // prints as blanks and the input is modified; bytes above 127 decode as '?' under
            // ASCII.
            for (int i = 0; i < source.Length; i++)
            {
                if (source[i] == 0) source[i] = 32;
            }
            return Encoding.ASCII.GetString(source);
        }

    }

}
