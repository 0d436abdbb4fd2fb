// Working replacement of the maker's Floware.Concurrent (not served).
using System.Threading;

namespace Floware.Concurrent
{
    public static class LockUtils
    {
        /// <summary>
        /// Raises the Windows timer resolution there; nothing to do on this system.
        /// </summary>
        public static void ClockResOn() { }

        /// <summary>
        /// True when woken by NotifyAll, false when the time ran out.
        /// </summary>
        public static bool Wait(int milliseconds, object monitor)
        {
            lock (monitor) return Monitor.Wait(monitor, milliseconds);
        }

        public static void NotifyAll(object monitor)
        {
            lock (monitor) Monitor.PulseAll(monitor);
        }
    }
}
