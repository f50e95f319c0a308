/*
 * Stand-in for the account and licence server, which cannot be had. It listens on 127.0.0.1 at the
 * port given (5680 by default) and, being a licence server, always refuses: every logi, regi,
 * rech, upda and find is answered "failed" with a message saying so, in the reply type the program
 * expects. A line typed on standard input goes to every connected client:
 *   info <text>         a notice
 *   veri <url> [stop]   a new version, or with "stop" the end of this one
 *   logo <text>         a log-out with its message
 * No accounts, no state, no success path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BrowserAssistServer;
using BrowserAssistServer.Data;

namespace LicenceServer
{
    class Program
    {
        private const string Refusal = "授权服务器替身：拒绝一切请求。";

        private static readonly List<NetworkStream> clients = new List<NetworkStream>();

        private static readonly Dictionary<SocketMessageProtocol.CommandParams, Type> replies = new Dictionary<SocketMessageProtocol.CommandParams, Type>
        {
            { SocketMessageProtocol.CommandParams.logi, typeof(TransferLoginData_c) },
            { SocketMessageProtocol.CommandParams.regi, typeof(TransferRegData_c) },
            { SocketMessageProtocol.CommandParams.rech, typeof(TransferRechargeData_c) },
            { SocketMessageProtocol.CommandParams.upda, typeof(TransferUpdateData_c) },
            { SocketMessageProtocol.CommandParams.find, typeof(TransferFindData_c) },
        };

        static void Main(string[] args)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 5680);
            listener.Start();
            Console.WriteLine("listening on " + listener.LocalEndpoint);
            Thread accept = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients)
                    {
                        clients.Add(client.GetStream());
                    }
                    Console.WriteLine("connected " + client.Client.RemoteEndPoint);
                    new Thread(Serve) { IsBackground = true }.Start(client.GetStream());
                }
            });
            accept.IsBackground = true;
            accept.Start();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] parts = line.Trim().Split(new[] { ' ' }, 2);
                string text = parts.Length > 1 ? parts[1] : string.Empty;
                switch (parts[0])
                {
                    case "info":
                        Broadcast(SocketMessageProtocol.CommandParams.info, new TransferMsgData { ShowMsg = text });
                        break;
                    case "veri":
                        string[] ver = text.Split(' ');
                        Broadcast(SocketMessageProtocol.CommandParams.veri, new TransferVerData { UpdateUrl = ver[0], IsStop = ver.Length > 1 && ver[1] == "stop" });
                        break;
                    case "logo":
                        Broadcast(SocketMessageProtocol.CommandParams.logo, new TransferLogOutData_c { ShowMsg = text });
                        break;
                    default:
                        Console.WriteLine("info <text> | veri <url> [stop] | logo <text>");
                        break;
                }
            }
        }

        static void Serve(object state)
        {
            NetworkStream stream = (NetworkStream)state;
            try
            {
                ClientHelper.GameDataEventArgs request;
                while ((request = SocketMessageProtocol.ReadMessage(stream)) != null)
                {
                    Console.WriteLine("refused " + request.Command);
                    TransferMsgData reply = (TransferMsgData)Activator.CreateInstance(replies[request.Command]);
                    reply.ShowMsg = Refusal;
                    Send(stream, request.Command, SocketMessageProtocol.ChildParams.failed, reply);
                }
            }
            catch (IOException)
            {
            }
            lock (clients)
            {
                clients.Remove(stream);
            }
        }

        static void Broadcast(SocketMessageProtocol.CommandParams command, object data)
        {
            lock (clients)
            {
                foreach (NetworkStream stream in clients)
                {
                    try
                    {
                        Send(stream, command, SocketMessageProtocol.ChildParams.success, data);
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }

        static void Send(NetworkStream stream, SocketMessageProtocol.CommandParams command, SocketMessageProtocol.ChildParams childCommand, object data)
        {
            lock (stream)
            {
                SocketMessageProtocol.WriteMessage(stream, command, childCommand, SerializeHelper.Serialize(data));
            }
        }
    }
}
