using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using MultiIMUsw;

namespace ImuCal.Tests
{
    /// <summary>
    /// A device's stand-in from stubs/ on one end of a socat pty pair; Port is the other end.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        public readonly string Port;
        private readonly Process socat, device;

        public StandIn(string exe, string arguments)
        {
            string dir = Path.Combine(Path.GetTempPath(), "imucal-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Port = Path.Combine(dir, "program");
            string devicePort = Path.Combine(dir, "device");
            socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + devicePort + " pty,raw,echo=0,link=" + Port) { UseShellExecute = false });
            for (int i = 0; i < 50 && !File.Exists(Port); i++)
                Thread.Sleep(100);
            device = Process.Start(new ProcessStartInfo("mono", Stub(exe) + " " + devicePort + " " + arguments) { UseShellExecute = false });
            Thread.Sleep(700);
        }

        /// <summary>
        /// A stand-in built into stubs/bin by the README's commands.
        /// </summary>
        public static string Stub(string exe)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs", "bin", exe);
        }

        public void Dispose()
        {
            foreach (Process p in new[] { device, socat })
            {
                try { p.Kill(); } catch (InvalidOperationException) { }
            }
        }
    }

    /// <summary>
    /// Gives RotTable's serial port what the serial driver gives it on Windows and Mono does not:
    /// DataReceived is raised (through the port's own OnDataReceived) while the port is open and
    /// holds bytes to read, and ReadExisting on an empty buffer returns at once with nothing, where
    /// Mono waits out ReadTimeout and throws TimeoutException.
    /// </summary>
    sealed class DataReceivedPump : RealProxy, IDisposable
    {
        private readonly SerialPort sp = new SerialPort();
        private volatile bool running = true;
        private readonly Thread thread;

        public DataReceivedPump(RotTable table) : base(typeof(SerialPort))
        {
            typeof(RotTable).GetField("sp", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(table, GetTransparentProxy());
            MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance,
                null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
            object args = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.NonPublic | BindingFlags.Instance,
                null, new object[] { SerialData.Chars }, null);
            thread = new Thread(() =>
            {
                while (running)
                {
                    try
                    {
                        if (sp.IsOpen && sp.BytesToRead > 0)
                            raise.Invoke(sp, new[] { args });
                    }
                    catch (Exception) { }
                    Thread.Sleep(1);
                }
            }) { IsBackground = true };
            thread.Start();
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            if (call.MethodName == "ReadExisting" && sp.IsOpen && sp.BytesToRead == 0)
                return new ReturnMessage("", null, 0, call.LogicalCallContext, call);
            return RemotingServices.ExecuteMessage(sp, call);
        }

        public void Dispose()
        {
            running = false;
            thread.Join();
        }
    }

    /// <summary>
    /// A culture whose decimal separator is a comma, for the caller's thread and every thread that
    /// has not set its own (the timers' threads), until disposed.
    /// </summary>
    sealed class CommaCulture : IDisposable
    {
        private readonly CultureInfo before = Thread.CurrentThread.CurrentCulture;

        public CommaCulture()
        {
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            Thread.CurrentThread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture;
        }

        public void Dispose()
        {
            CultureInfo.DefaultThreadCurrentCulture = null;
            Thread.CurrentThread.CurrentCulture = before;
        }
    }

    static class Wait
    {
        /// <summary>
        /// Polls until the condition holds or the time runs out; returns the condition.
        /// </summary>
        public static bool Until(Func<bool> condition, double seconds)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition() && DateTime.UtcNow < end)
                Thread.Sleep(50);
            return condition();
        }
    }
}
