// Working replacement of the maker's Floware.Utils (not served).
using System;
using System.Diagnostics;

namespace Floware.Utils
{
    public static class ProcessExt
    {
        public static void priority(this Process source, ProcessPriorityClass priority) => source.PriorityClass = priority;

        /// <summary>
        /// The mask is written in binary, the last digit for the first core: "10" is the second.
        /// </summary>
        public static void affinity(this Process source, string mask) => source.ProcessorAffinity = (IntPtr)Convert.ToInt64(mask, 2);
    }

    public static class Assert
    {
        public static void Fail(string format, params object[] args) => throw new InvalidOperationException(string.Format(format, args));
    }
}
