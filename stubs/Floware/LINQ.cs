// Working replacement of the maker's Floware.LINQ (not served): string, sequence, thread and
// text-building helpers, with only the members this project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using Floware.Logging;

namespace Floware.LINQ
{
    public static class StringExt
    {
        public static bool empty(this string source) => string.IsNullOrEmpty(source);

        /// <summary>
        /// With trim, a text of white space only counts as empty.
        /// </summary>
        public static bool empty(this string source, bool trim) => trim ? string.IsNullOrWhiteSpace(source) : string.IsNullOrEmpty(source);

        public static string format(this string source, params object[] args) => string.Format(source, args);

        public static int intOf(this string source) => source.intOf(0);

        public static int intOf(this string source, int defaultValue)
        {
            int value;
            return int.TryParse(source, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static double doubleOf(this string source)
        {
            double value;
            return double.TryParse(source, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
    }

    public static class LinqExt
    {
        public static bool empty<T>(this IEnumerable<T> source) => source == null || !source.Any();

        /// <summary>
        /// Runs the action on every item at once and hands the same sequence on.
        /// </summary>
        public static IEnumerable<T> each<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (T item in source) action(item);
            return source;
        }

        public static Dictionary<string, List<T>> groupList<T>(this IEnumerable<T> source, Func<T, string> key)
        {
            return source.GroupBy(key).ToDictionary(x => x.Key, x => x.ToList());
        }

        public static int intOf(this Enum source) => Convert.ToInt32(source);

        public static bool RangeCheck(this int source, int min, int max) => min <= source && source <= max;

        public static void wait(this int milliseconds) => Thread.Sleep(milliseconds);

        public static string hex(this byte[] source, int digits) => string.Join(" ", source.Select(x => x.ToString("X" + digits)));
    }

    public static class AssertExt
    {
        public static void assertFalse(bool condition, string format, params object[] args)
        {
            if (condition) throw new InvalidOperationException(format.format(args));
        }

        public static void assertNotNull(this object source, string format, params object[] args) => assertFalse(source == null, format, args);
    }

    /// <summary>
    /// A text builder made from its capacity: Ztring z = 1024;
    /// </summary>
    public class Ztring
    {
        readonly StringBuilder text;

        Ztring(int capacity) { text = new StringBuilder(capacity); }

        public static implicit operator Ztring(int capacity) => new Ztring(capacity);
        public static explicit operator string(Ztring source) => source.ToString();

        public int Length => text.Length;
        public Ztring Add(string value) { text.Append(value); return this; }
        public Ztring Line() { text.AppendLine(); return this; }
        public override string ToString() => text.ToString();
    }

    public static class ThreadExt
    {
        static readonly Logger logger = Logger.GetLogger();

        /// <summary>
        /// Starts the action on a new thread; an exception it throws is logged.
        /// </summary>
        public static void thread(bool background, Action action)
        {
            new Thread(() => Run(action)) { IsBackground = background }.Start();
        }

        /// <summary>
        /// A background action takes a pool thread; a foreground one a thread of its own.
        /// </summary>
        public static void pool(bool background, Action action)
        {
            if (background) ThreadPool.QueueUserWorkItem(_ => Run(action));
            else thread(false, action);
        }

        static void Run(Action action)
        {
            try { action(); }
            catch (Exception e) { logger.E(e); }
        }
    }

    public static class LinqConcurrent
    {
        public static void thread<T>(bool background, Action<T> action, T arg) => ThreadExt.thread(background, () => action(arg));
    }

    public static class MonitorExt
    {
        public static void wait(int milliseconds) => Thread.Sleep(milliseconds);
    }
}
