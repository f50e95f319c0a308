/*
 * FakeServer accepts connections on a loopback port. A reader thread for each connection parses
 * messages with SocketMessageProtocol into a blocking queue; Next takes them on the test thread
 * while pumping window messages, and Reply writes an answer to the last connection accepted.
 * StandIn starts LicenceServer.exe under mono with a port, queues each line of its output for
 * WaitLine and sends lines to its input through Say. Its constructor returns only after the
 * process prints a line starting with "listening".
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BrowserAssistServer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A server on loopback that keeps what the program sends and answers as a test tells it.
    /// It accepts no login and no card: those stay behind the licence server, which refuses.
    /// </summary>
    internal sealed class FakeServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port; Port reads it back after Start.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Filled by reader threads and emptied by the test thread, so it must be thread safe.
        /// </summary>
        private readonly BlockingCollection<ClientHelper.GameDataEventArgs> received = new BlockingCollection<ClientHelper.GameDataEventArgs>();
        /// <summary>
        /// Set by the accept thread to the latest connection; Reply and Dispose use it.
        /// </summary>
        private TcpClient client;

        public FakeServer()
        {
            this.listener.Start();
            // These are background threads, so they do not keep the test process alive; Stop in
            // Dispose makes AcceptTcpClient throw, which ends the loop silently.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient accepted = this.listener.AcceptTcpClient();
                        this.client = accepted;
                        // The reader captures accepted rather than the field, so a later
                        // connection does not change which stream it reads; a null message or an
                        // error ends it.
                        new Thread(() =>
                        {
                            try
                            {
                                ClientHelper.GameDataEventArgs message;
                                while ((message = SocketMessageProtocol.ReadMessage(accepted.GetStream())) != null)
                                {
                                    this.received.Add(message);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }) { IsBackground = true }.Start();
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)this.listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// The next message the program sent, with its data; the window's messages are pumped
        /// while waiting.
        /// </summary>
        public T Next<T>(SocketMessageProtocol.CommandParams command)
        {
            ClientHelper.GameDataEventArgs message = null;
            // TryTake without a timeout returns at once, so WaitFor repeats it while pumping the
            // window and fails after ten seconds.
            Boxes.WaitFor(() => this.received.TryTake(out message));
            // Messages are taken in arrival order; one with another command fails the test.
            Assert.Equal(command, message.Command);
            return (T)SerializeHelper.Deserialize(message.Data, typeof(T));
        }

        public void Reply(SocketMessageProtocol.CommandParams command, SocketMessageProtocol.ChildParams childCommand, object data)
        {
            // Needs a connection already accepted; Answer calls Next first, and a message there
            // means the client was set.
            SocketMessageProtocol.WriteMessage(this.client.GetStream(), command, childCommand, SerializeHelper.Serialize(data));
        }

        public void Dispose()
        {
            this.listener.Stop();
            if (this.client != null)
            {
                this.client.Close();
            }
        }
    }

    /// <summary>
    /// The licence server stand-in, stubs/LicenceServer, run as its own process.
    /// </summary>
    internal sealed class StandIn : IDisposable
    {
        public readonly int Port;
        private readonly Process process;
        private readonly BlockingCollection<string> output = new BlockingCollection<string>();

        public StandIn(int port)
        {
            this.Port = port;
            // The arguments are the exe path and the port.
            ProcessStartInfo info = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenceServer.exe") + " " + port);
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            this.process = Process.Start(info);
            this.process.OutputDataReceived += (sender, e) =>
            {
                // Null Data marks the end of the output and is skipped.
                if (e.Data != null)
                {
                    this.output.Add(e.Data);
                }
            };
            // Reading starts after the handler is attached, so no line is missed.
            this.process.BeginOutputReadLine();
            // Callers can connect as soon as the constructor returns.
            this.WaitLine("listening");
        }

        public static int FreePort()
        {
            // Binds port 0 and releases it, returning the port the system chose.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Waits for a line of the stand-in's output that starts so.
        /// </summary>
        public void WaitLine(string start)
        {
            string line;
            do
            {
                // Lines that do not start with start are taken and dropped; twenty seconds without
                // a line fails the test.
                Assert.True(this.output.TryTake(out line, 20000), "no line " + start);
            }
            while (!line.StartsWith(start));
        }

        public void Say(string line)
        {
            this.process.StandardInput.WriteLine(line);
            // Flushed so the line reaches the process at once.
            this.process.StandardInput.Flush();
        }

        public void Dispose()
        {
            this.process.Kill();
            // Waits until the killed process has ended.
            this.process.WaitForExit();
        }
    }
}
