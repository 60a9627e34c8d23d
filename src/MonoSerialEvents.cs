using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace TALVEBEX
{
    /// <summary>
    /// Mono's SerialPort never raises DataReceived, and every serial window reads its replies
    /// there. Call <see cref="Start"/> right after each serialPort.Open(): under Mono it starts a
    /// background thread that raises the port's DataReceived (through SerialPort's internal
    /// OnDataReceived) while bytes wait, and ends when the port is closed or reopened. On the
    /// .NET Framework (Windows) it does nothing, since the port raises the event itself.
    /// </summary>
    public static class MonoSerialEvents
    {
        static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;
        const int PollMs = 15;
        const int UnreadWaitMs = 200;

        /// <summary>Starts raising DataReceived for an open port (Mono only).</summary>
        public static void Start(SerialPort port)
        {
            if (!IsMono || port == null || !port.IsOpen) return;
            MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived",
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
                new[] { typeof(SerialDataReceivedEventArgs) }, null);
            ConstructorInfo ctor = typeof(SerialDataReceivedEventArgs).GetConstructor(
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
                new[] { typeof(SerialData) }, null);
            if (raise == null || ctor == null) return;
            object args = ctor.Invoke(new object[] { SerialData.Chars });
            Stream stream = port.BaseStream;
            var thread = new Thread(() => Run(port, stream, raise, args));
            thread.IsBackground = true;
            thread.Name = "MonoSerialEvents " + port.PortName;
            thread.Start();
        }

        static void Run(SerialPort port, Stream stream, MethodInfo raise, object args)
        {
            try
            {
                // BaseStream changes when the port is reopened, and throws once it is closed.
                while (port.IsOpen && port.BaseStream == stream)
                {
                    if (port.BytesToRead > 0)
                    {
                        try
                        {
                            raise.Invoke(port, new[] { args });
                        }
                        catch (TargetInvocationException e)
                        {
                            Console.Error.WriteLine("MonoSerialEvents: DataReceived handler: " + e.InnerException);
                        }
                        // A handler that left bytes unread gets them again only after a pause.
                        for (int waited = 0; waited < UnreadWaitMs && port.IsOpen && port.BytesToRead > 0; waited += PollMs)
                            Thread.Sleep(PollMs);
                    }
                    Thread.Sleep(PollMs);
                }
            }
            catch (Exception)
            {
                // the port was closed or disposed: stop
            }
        }
    }
}
