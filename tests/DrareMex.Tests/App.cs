using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("DrareMex.Tests.ByNameOrderer", "DrareMex.Tests")]
[assembly: TestCaseOrderer("DrareMex.Tests.ByNameOrderer", "DrareMex.Tests")]

namespace DrareMex.Tests
{
    /// <summary>
    /// The tests share one program, as a user has one: collections run by name ("1 ...", "2 ..."),
    /// and the tests of a class by method name.
    /// </summary>
    public class ByNameOrderer : ITestCollectionOrderer, ITestCaseOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
            => collections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);

        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> cases) where T : ITestCase
            => cases.OrderBy(c => c.TestMethod.Method.Name, StringComparer.Ordinal);
    }

    /// <summary>
    /// The program as Program.Main starts it: a UI thread with a message loop, the market stand-in
    /// on a free port with the three service settings pointing at it, and FormMain shown.
    /// </summary>
    public static class App
    {
        static Thread uiThread;
        static Control invoker;
        static Process stub;
        static bool bLicensedStarted;
        public static FormMain Main;

        public static void Ui(Action action) => Ui<object>(() => { action(); return null; });

        /// <summary>Runs on the UI thread; fails instead of waiting forever when its message loop has ended.</summary>
        public static T Ui<T>(Func<T> func)
        {
            Start();
            if (!invoker.InvokeRequired) return func();
            IAsyncResult call = invoker.BeginInvoke(func);
            if (!call.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(60))) throw new XunitException("the program's UI thread no longer answers");
            return (T)invoker.EndInvoke(call);
        }

        /// <summary>Polls a condition on the UI thread until it holds, or fails the test.</summary>
        public static void WaitFor(Func<bool> condition, string what, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Ui(condition))
            {
                if (DateTime.Now > end) throw new XunitException("timed out waiting for " + what + "; logged: " + string.Join(" | ", ErrorsSince(0).Distinct().Take(5)));
                Thread.Sleep(200);
            }
        }

        /// <summary>What the program wrote to the console: its loops log each caught exception there.</summary>
        class ConsoleLog : StringWriter
        {
            public readonly List<string> Lines = new List<string>();
            public override void WriteLine(string value) { lock (Lines) Lines.Add(value); }
        }
        static readonly ConsoleLog log = new ConsoleLog();

        public static int LogMark() { lock (log.Lines) return log.Lines.Count; }

        /// <summary>What the program wrote since the mark.</summary>
        public static List<string> LinesSince(int mark)
        {
            lock (log.Lines) return log.Lines.Skip(mark).Where(l => l != null).ToList();
        }

        /// <summary>The exceptions the program's loops caught and logged since the mark.</summary>
        public static List<string> ErrorsSince(int mark) => LinesSince(mark).Where(l => l.StartsWith("Error in")).ToList();

        static void Start()
        {
            if (uiThread != null) return;
            Console.SetOut(log);

            int port = FreePort();
            stub = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Path.GetDirectoryName(typeof(App).Assembly.Location), "MarketStub.exe") + "\" " + port) { UseShellExecute = false });
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { stub.Kill(); } catch { } };
            string url = "http://127.0.0.1:" + port;
            for (int i = 0; i < 100 && !Listening(port); i++) Thread.Sleep(100);
            Environment.SetEnvironmentVariable("DRAREMEX_BITGET_URL", url);
            Environment.SetEnvironmentVariable("DRAREMEX_UPBIT_URL", url);
            Environment.SetEnvironmentVariable("DRAREMEX_NAVER_URL", url);

            var ready = new ManualResetEvent(false);
            uiThread = new Thread(() =>
            {
                invoker = new Control();
                invoker.CreateControl();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.Start();
            ready.WaitOne();

            Ui(() => { Main = new FormMain(); Main.Show(); });
        }

        /// <summary>
        /// What FormMain starts when its licence check passes, begun behind that check: the test
        /// sets bIsLicense on the FormMain it created, once.
        /// </summary>
        public static void Licensed()
        {
            Start();
            Ui(() =>
            {
                if (bLicensedStarted) return;
                bLicensedStarted = true;
                Main.bIsLicense = true;
                Main.StartTask();
            });
        }

        /// <summary>A field of a form, public or not, read on the UI thread.</summary>
        public static T Get<T>(object target, string name)
        {
            FieldInfo field = target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return Ui(() => (T)field.GetValue(target));
        }

        /// <summary>Calls an event handler or other method of a form on the UI thread.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return Ui(() => method.Invoke(target, args));
        }

        /// <summary>How many pixels of a bitmap have this colour, each channel within the tolerance.</summary>
        public static int CountColor(System.Drawing.Bitmap bitmap, System.Drawing.Color color, int tolerance = 0)
        {
            return Ui(() =>
            {
                int nCount = 0;
                for (int y = 0; y < bitmap.Height; y += 1)
                    for (int x = 0; x < bitmap.Width; x += 1)
                    {
                        System.Drawing.Color p = bitmap.GetPixel(x, y);
                        if (Math.Abs(p.R - color.R) <= tolerance && Math.Abs(p.G - color.G) <= tolerance && Math.Abs(p.B - color.B) <= tolerance) nCount++;
                    }
                return nCount;
            });
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static bool Listening(int port)
        {
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch { return false; }
        }
    }
}
