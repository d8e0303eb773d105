using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using InfoLib.ModBus;

namespace Info.Tests
{
    /// <summary>
    /// The board stand-in (stubs/BoardStub) on its own virtual serial line, started for the device
    /// tests and stopped after them. Its settings are not the program's defaults (19200 E 1).
    /// The test process itself must run with LD_PRELOAD of stubs/ptyfix/libptyfix.so.
    /// </summary>
    public sealed class BoardStandIn : IDisposable
    {
        public const string PortName = "/dev/ttyUSB17";
        public const int MemorySize = 4096;
        public static ModBusSettings Settings => new ModBusSettings(1, 38400, Parity.None, StopBits.Two);

        private readonly Process process;

        public BoardStandIn()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Info.slnx")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));

            var startInfo = new ProcessStartInfo("mono",
                $"\"{Path.Combine(root, "stubs/BoardStub/bin/Debug/net48/BoardStub.exe")}\" {PortName} --address 1 --baud 38400 --parity None --stop Two --memory {MemorySize}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };

            // The stand-in says "ready" once the port link is in place. Both its outputs are read
            // to the end, so it never blocks on a full pipe nor holds the test run's own output.
            var ready = new ManualResetEventSlim();
            string errors = string.Empty;
            process = new Process { StartInfo = startInfo };
            process.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("ready")) ready.Set(); };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) errors += e.Data + " "; };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();

            if (!ready.Wait(TimeSpan.FromSeconds(30)))
            {
                Dispose();
                throw new InvalidOperationException($"The board stand-in did not start on {PortName}: {errors}");
            }
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
            process.Dispose();

            // Killed, it leaves its link behind.
            File.Delete(PortName);
        }
    }
}
