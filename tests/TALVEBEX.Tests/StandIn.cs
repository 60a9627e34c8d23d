using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;

namespace TALVEBEX.Tests
{
    /// <summary>
    /// Starts a device stand-in (stubs/DeviceStandIn, a stand-in, not a real device) for one test
    /// and stops it on Dispose. Serial: a free /dev/ttyUSB&lt;n&gt; linked by socat to the stand-in
    /// (stubs/start-serial.sh). UDP: 127.0.0.2:&lt;port&gt; with a MAC (stubs/start-udp.sh).
    /// Opening the serial port from the test process needs the process itself to run with
    /// LD_PRELOAD=&lt;repo&gt;/stubs/build/libttyfix.so (built by stubs/build.sh); see
    /// <see cref="PreloadActive"/>.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        static readonly object PickLock = new object();

        /// <summary>Serial: "/dev/ttyUSB&lt;n&gt;"; UDP: null.</summary>
        public string PortName { get; private set; }
        /// <summary>UDP: 127.0.0.2:&lt;port&gt;; serial: null.</summary>
        public IPEndPoint EndPoint { get; private set; }
        /// <summary>UDP: the device MAC, 12 hex digits as given; serial: null.</summary>
        public string Mac { get; private set; }
        public string Model { get; private set; }
        /// <summary>The file the stand-in appends each received command to.</summary>
        public string LogPath { get; private set; }

        int serialNumber = -1;
        int udpPort = -1;

        StandIn() { }

        /// <summary>The repository root (the folder holding stubs/): env TALVEBEX_ROOT, else the first parent of the test binaries with stubs/.</summary>
        public static string RepoRoot
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("TALVEBEX_ROOT");
                if (!string.IsNullOrEmpty(dir)) return dir;
                dir = AppDomain.CurrentDomain.BaseDirectory;
                while (dir != null && !File.Exists(Path.Combine(dir, "stubs", "start-serial.sh")))
                    dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                if (dir == null) throw new InvalidOperationException("stubs/ not found above " + AppDomain.CurrentDomain.BaseDirectory);
                return dir;
            }
        }

        public static string PreloadLibrary { get { return Path.Combine(RepoRoot, "stubs", "build", "libttyfix.so"); } }

        /// <summary>True when this process runs with the pty library preloaded (needed to open the serial port).</summary>
        public static bool PreloadActive
        {
            get { return (Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("libttyfix.so"); }
        }

        /// <summary>Starts a serial stand-in as <paramref name="model"/> on a free /dev/ttyUSB&lt;n&gt;.</summary>
        public static StandIn Serial(string model)
        {
            var s = new StandIn { Model = model, LogPath = NewLogPath() };
            lock (PickLock)
            {
                for (int n = 40; n < 100; n++)
                {
                    if (File.Exists("/dev/ttyUSB" + n) || File.Exists(Path.Combine(RepoRoot, "stubs", "build", "serial-" + n + ".pid")))
                        continue;
                    string err;
                    if (Script("start-serial.sh", n + " " + model + " " + s.LogPath, out err) == 0)
                    {
                        s.serialNumber = n;
                        s.PortName = "/dev/ttyUSB" + n;
                        return s;
                    }
                    if (!err.Contains("exists already")) throw new InvalidOperationException("start-serial.sh failed: " + err);
                }
            }
            throw new InvalidOperationException("no free /dev/ttyUSB<n>");
        }

        /// <summary>Starts a UDP stand-in as <paramref name="model"/> on 127.0.0.2:<paramref name="port"/>.</summary>
        public static StandIn Udp(string model, int port, string mac = "0102030405AB")
        {
            var s = new StandIn { Model = model, Mac = mac, LogPath = NewLogPath() };
            string err;
            if (Script("start-udp.sh", port + " " + model + " " + mac + " " + s.LogPath, out err) != 0)
                throw new InvalidOperationException("start-udp.sh failed: " + err);
            s.udpPort = port;
            s.EndPoint = new IPEndPoint(IPAddress.Parse("127.0.0.2"), port);
            return s;
        }

        /// <summary>Every command the stand-in received so far, one per line.</summary>
        public string Log
        {
            get
            {
                try
                {
                    using (var fs = new FileStream(LogPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                    using (var r = new StreamReader(fs))
                        return r.ReadToEnd();
                }
                catch (FileNotFoundException) { return ""; }
            }
        }

        /// <summary>The received commands as lines.</summary>
        public string[] Commands
        {
            get { return Log.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries); }
        }

        /// <summary>Waits until the log holds <paramref name="text"/>; false after <paramref name="ms"/>.</summary>
        public bool WaitForLog(string text, int ms = 10000)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                if (Log.Contains(text)) return true;
                Thread.Sleep(50);
            }
            return Log.Contains(text);
        }

        /// <summary>Empties the command log.</summary>
        public void ClearLog()
        {
            using (new FileStream(LogPath, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite)) { }
        }

        public void Dispose()
        {
            string err;
            if (serialNumber >= 0) Script("stop-serial.sh", serialNumber.ToString(), out err);
            if (udpPort >= 0) Script("stop-udp.sh", udpPort.ToString(), out err);
            serialNumber = udpPort = -1;
            try { File.Delete(LogPath); } catch (IOException) { }
        }

        static string NewLogPath()
        {
            return Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N") + ".log");
        }

        static int Script(string name, string args, out string err)
        {
            var psi = new ProcessStartInfo("bash", "\"" + Path.Combine(RepoRoot, "stubs", name) + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (var p = Process.Start(psi))
            {
                var errTask = p.StandardError.ReadToEndAsync();
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                err = errTask.Result;
                return p.ExitCode;
            }
        }
    }
}
