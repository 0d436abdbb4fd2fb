/*
 * Test plumbing shared by both suites. CatServerFixture runs CatServer under mono from its build
 * folder and keeps its console lines for tests to count and wait on. Client frames CatServer's
 * read and write commands over a Tcp4 socket. Ui runs all window code on one STA thread and drives
 * controls and modal dialogs through reflection and timers. Tests wait with Until or Pump, which
 * keep that thread's messages flowing, so timers, PLC events and dialogs still run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Floware.PLC.CAT;
using Floware.TCP;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// CatServer as its users start it: mono CatServer.exe in its build folder, its console kept.
    /// </summary>
    public class CatServerFixture : IDisposable
    {
        /// <summary>
        /// OutputDataReceived fills this list from a thread-pool thread while tests read it, so
        /// every access takes the lock.
        /// </summary>
        readonly List<string> lines = new List<string>();
        Process server;

        public string Folder { get; private set; }

        public CatServerFixture() { Start(); }

        public void Start()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string root = bin;
            while (!File.Exists(Path.Combine(root, "MotorCell.slnx"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            // For a test build folder such as tests/bin/Release/net48/ this gives Release, so the
            // server built in the same configuration is started.
            string config = new DirectoryInfo(bin).Parent.Name;
            Folder = Path.Combine(root, "002_CatServer", "bin", config, "net48");
            // UseShellExecute must be false for output to be redirected. The working folder makes
            // the server's relative paths, its LOG folder among them, resolve inside its build
            // folder.
            server = Process.Start(new ProcessStartInfo("mono", "CatServer.exe")
            {
                WorkingDirectory = Folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            server.OutputDataReceived += (sender, e) => { lock (lines) if (e.Data != null) lines.Add(e.Data); };
            server.BeginOutputReadLine();
            // Standard error is read but not kept, so its pipe cannot fill up and block the
            // server.
            server.BeginErrorReadLine();
            // Allows up to 20 s for the listening line; if the process exits first, the fixture
            // fails at once instead of timing out.
            Until(() => Logged("TCP LISTENING") || server.HasExited, 20000);
            if (server.HasExited) throw new InvalidOperationException("CatServer did not start; is port 12004 taken?");
        }

        public void Stop()
        {
            server.Kill();
            server.WaitForExit();
            lock (lines) lines.Clear();
        }

        public bool Logged(string text) => Count(text) > 0;

        public void WaitLog(string text) => Until(() => Logged(text));

        public int Count(string text) { lock (lines) return lines.Count(x => x.Contains(text)); }

        public void Dispose() => Stop();

        public static void Pump(int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            // The deadline is set one second past the wait, so Until's timeout never fires first;
            // unlike Thread.Sleep, this keeps messages pumping.
            Until(() => watch.ElapsedMilliseconds >= milliseconds, milliseconds + 1000);
        }

        /// <summary>
        /// Waits for the condition, pumping this thread's window messages meanwhile.
        /// </summary>
        public static void Until(Func<bool> condition, int milliseconds = 5000, [CallerFilePath] string file = null, [CallerLineNumber] int line = 0)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) throw new TimeoutException("not met: " + Path.GetFileName(file) + " line " + line);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }

    /// <summary>
    /// Binds the name "cell" to one CatServerFixture, which xUnit creates once and hands to every
    /// test class in that collection.
    /// </summary>
    [CollectionDefinition("cell")]
    public class CellCollection : ICollectionFixture<CatServerFixture> { }

    /// <summary>
    /// A hand-written client of CatServer: the frames of its protocol.
    /// </summary>
    public class Client : IDisposable
    {
        readonly Tcp4 tcp = new Tcp4 { LittleEndian = true };

        public Client()
        {
            tcp.DefSckOpt(new TcpClient("localhost", 12004));
        }

        public void Send(params byte[][] parts) => tcp.Send(parts.SelectMany(x => x).ToArray());

        public static byte[] Int(int value) => BitConverter.GetBytes(value);

        /// <summary>
        /// A request is the ReadBlock byte, a zero byte and the device code, then the address and
        /// the word count as 4-byte ints. The reply frame's bytes come back unchanged, two per
        /// word, so Read(M, 300, 1) gives 2 bytes. code replaces the device's own code, so tests
        /// can send a code the server does not know.
        /// </summary>
        public byte[] Read(CatDevice device, int address, int count, byte? code = null)
        {
            Send(new byte[] { (byte)CatCmd.ReadBlock, 0, code ?? device.Code }, Int(address), Int(count));
            return tcp.Read(tcp.ReadInt(4)).ReadBytesRest();
        }

        /// <summary>
        /// Writes, then reads once, so that the write is done before anything else is asked.
        /// </summary>
        public void Write(CatSubCmd subCmd, int count, byte code, int address, params byte[] data)
        {
            // The frame is the WriteBlock byte, the subcommand byte, the count as a 2-byte ushort,
            // the device code, a 4-byte address, then the data.
            Send(new byte[] { (byte)CatCmd.WriteBlock, (byte)subCmd }, BitConverter.GetBytes((ushort)count), new[] { code }, Int(address), data);
            Read(CatDevice.M, 0, 1);
        }

        /// <summary>
        /// The data is the bit index, then 1 or 0: Bit(Y, 200, 0, true) sends 00 01 with a count of
        /// 1.
        /// </summary>
        public void Bit(CatDevice device, int address, int bit, bool on) => Write(CatSubCmd.SetBitOn, 1, device.Code, address, (byte)bit, (byte)(on ? 1 : 0));

        public void Word(CatDevice device, int address, params byte[] bytes) => Write(CatSubCmd.SetWordOnBlock, bytes.Length / 2, device.Code, address, bytes);

        /// <summary>
        /// The word is read as a little-endian ushort and then shifted: the bytes 04 02 make
        /// 0x0204, whose bit 9 is on.
        /// </summary>
        public bool IsOn(CatDevice device, int address, int bit) => (BitConverter.ToUInt16(Read(device, address, 1), 0) >> bit & 1) == 1;

        public int Int32(CatDevice device, int address) => BitConverter.ToInt32(Read(device, address, 2), 0);

        public void Dispose() => tcp.Close();
    }

    /// <summary>
    /// Window work on one thread of its own for the whole run (Mono's WinForms posts to the first
    /// window thread), whose messages are pumped while a test waits.
    /// </summary>
    public static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            // WinForms needs a single-threaded apartment, and the apartment must be set before
            // Start. The thread runs in the background, so it never keeps the test process alive.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Blocks the test thread until the body has run on the window thread; any exception is
        /// rethrown here with its original stack.
        /// </summary>
        public static void Run(Action body)
        {
            ExceptionDispatchInfo error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { body(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                finally
                {
                    // Forms are disposed from a copied list, because disposing a form removes it
                    // from OpenForms; the next test then starts with no forms open.
                    Application.OpenForms.Cast<Form>().ToList().ForEach(x => x.Dispose());
                    done.Set();
                }
            });
            done.Wait();
            error?.Throw();
        }

        /// <summary>
        /// Answers the next modal dialog of exactly this type: fills it, then closes it.
        /// </summary>
        public static void Answer<T>(Action<T> fill, DialogResult result = DialogResult.OK) where T : Form =>
            Answer(x => x.GetType() == typeof(T), x => fill((T)x), result);

        /// <summary>
        /// Call this before the action that opens the dialog, because that action blocks. The 50 ms
        /// timer ticks through the message loop that ShowDialog keeps running. The first tick that
        /// finds a matching modal form disposes the timer, so only one dialog is answered, and
        /// setting DialogResult closes that dialog.
        /// </summary>
        public static void Answer(Func<Form, bool> match, Action<Form> fill, DialogResult result)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && match(x));
                if (dialog == null) return;
                timer.Dispose();
                fill(dialog);
                dialog.DialogResult = result;
            };
            timer.Start();
        }

        public static T Field<T>(object source, string name)
        {
            // Walks up the base classes, because GetField does not return private fields declared
            // on a base class.
            for (Type type = source.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(source);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Calls a method the control keeps to itself, as its own event would.
        /// </summary>
        public static object Call(object source, string name, params object[] args)
        {
            for (Type type = source.GetType(); type != null; type = type.BaseType)
            {
                // DeclaredOnly checks each class on its own, starting with the object's class. An
                // exception thrown by the method arrives wrapped in TargetInvocationException.
                MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (method != null) return method.Invoke(source, args);
            }
            throw new MissingMethodException(name);
        }

        public static void Press(Control control) => Call(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

        public static void Release(Control control) => Call(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
    }
}
