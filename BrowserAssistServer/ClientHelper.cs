/*
 * The program's connection to the account server. It connects to HostAddress:HostPort when its
 * MainForm is first shown, or when a message is sent while not connected. A background reader
 * raises ReceiveGameDataHandler for every message that arrives and SocketErrorHandler when a
 * connect fails or the server closes the connection; both are raised on MainForm's thread.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace BrowserAssistServer
{
    /// <summary>
    /// 客户端通讯组件
    /// </summary>
    public class ClientHelper : Component
    {
        #region 事件参数

        /// <summary>
        /// 收到的消息
        /// </summary>
        public class GameDataEventArgs : EventArgs
        {
            /// <summary>
            /// Filled once by the constructor and only read afterwards, through the three getters
            /// below.
            /// </summary>
            private SocketMessageProtocol.CommandParams command;
            private SocketMessageProtocol.ChildParams childCommand;
            private string data;

            public GameDataEventArgs(SocketMessageProtocol.CommandParams command, SocketMessageProtocol.ChildParams childCommand, string data)
            {
                this.command = command;
                this.childCommand = childCommand;
                this.data = data;
            }

            public SocketMessageProtocol.CommandParams Command
            {
                get { return this.command; }
            }

            public SocketMessageProtocol.ChildParams ChildCommand
            {
                get { return this.childCommand; }
            }

            public string Data
            {
                get { return this.data; }
            }
        }

        /// <summary>
        /// 连接错误类型
        /// </summary>
        public enum SocketErrorType
        {
            /// <summary>
            /// ConnectedError comes from SocketConnectedSync when the connect throws; SocketClose
            /// comes from Receive once its read loop ends, for whatever reason.
            /// </summary>
            ConnectedError, SocketClose
        }

        /// <summary>
        /// 连接错误
        /// </summary>
        public class SocketErrorInfo : EventArgs
        {
            private SocketErrorType socketErrorType;

            public SocketErrorInfo(SocketErrorType socketErrorType)
            {
                this.socketErrorType = socketErrorType;
            }

            public SocketErrorType SocketErrorType
            {
                get { return this.socketErrorType; }
            }
        }

        #endregion

        /// <summary>
        /// Raised once for each message that ReadMessage decodes on the reader thread, passed
        /// through Raise so handlers run on MainForm's thread when one is set.
        /// </summary>
        public event EventHandler<GameDataEventArgs> ReceiveGameDataHandler;
        public event EventHandler<SocketErrorInfo> SocketErrorHandler;

        /// <summary>
        /// Guards the assignment of client, so a connect attempt and the reader's cleanup never
        /// change the field at the same time.
        /// </summary>
        private readonly object sync = new object();
        /// <summary>
        /// Null means not connected. SocketConnectedSync sets it and the reader thread clears it,
        /// so other code should copy it to a local before using it.
        /// </summary>
        private TcpClient client;
        private Form mainForm;
        private string hostAddress;
        private int hostPort;
        private string playGame;

        public string HostAddress
        {
            get { return this.hostAddress; }
            set { this.hostAddress = value; }
        }

        public int HostPort
        {
            get { return this.hostPort; }
            set { this.hostPort = value; }
        }

        public string PlayGame
        {
            get { return this.playGame; }
            set { this.playGame = value; }
        }

        public Form MainForm
        {
            get { return this.mainForm; }
            set
            {
                this.mainForm = value;
                // The value must be non-null, because Shown is subscribed straight away; the first
                // connect then starts when the form is first displayed.
                this.mainForm.Shown += new EventHandler(this.mainForm_Shown);
            }
        }

        /// <summary>
        /// Only says whether a client object is held; the socket itself is not probed, so this
        /// stays true until the reader notices the close.
        /// </summary>
        public bool IsConnected
        {
            get { return this.client != null; }
        }

        void mainForm_Shown(object sender, EventArgs e)
        {
            // The TcpClient constructor connects synchronously, so connecting here on a background
            // thread keeps the form responsive while it runs.
            Thread connect = new Thread(this.SocketConnectedSync);
            connect.IsBackground = true;
            connect.Start();
        }

        /// <summary>
        /// 连接服务器并等待结果
        /// </summary>
        public void SocketConnectedSync()
        {
            lock (this.sync)
            {
                // A second caller waits on the lock, then finds the client already set and returns
                // without raising any event.
                if (this.client != null)
                {
                    return;
                }
                try
                {
                    this.client = new TcpClient(this.hostAddress, this.hostPort);
                    // The reader gets this exact instance, so during cleanup it can check that the
                    // field still refers to its own connection.
                    Thread reader = new Thread(this.Receive);
                    reader.IsBackground = true;
                    reader.Start(this.client);
                    return;
                }
                catch (SocketException)
                {
                }
            }
            // Reached only when the connect threw. The event is raised after the lock is released,
            // so a handler invoked on the form's thread cannot wait on a lock this thread holds.
            this.Raise(this.SocketErrorHandler, new SocketErrorInfo(SocketErrorType.ConnectedError));
        }

        /// <summary>
        /// 发送消息，未连接时先连接
        /// </summary>
        public void SendSocketMsg(string data, SocketMessageProtocol.CommandParams command)
        {
            this.SocketConnectedSync();
            // Copied to a local because Receive may set the field to null at any moment.
            TcpClient current = this.client;
            if (current == null)
            {
                // The connect failed and ConnectedError has already been raised, so the message is
                // dropped.
                return;
            }
            try
            {
                // Locking on the client instance lets only one thread at a time write a frame to
                // this stream, so the bytes of two messages cannot mix. The child param is always
                // success.
                lock (current)
                {
                    SocketMessageProtocol.WriteMessage(current.GetStream(), command, SocketMessageProtocol.ChildParams.success, data);
                }
            }
            catch (IOException)
            {
                // 连接已断开，由接收线程报告
            }
        }

        private void Receive(object state)
        {
            TcpClient current = (TcpClient)state;
            try
            {
                GameDataEventArgs message;
                // Ends normally when ReadMessage returns null, which happens when fewer than 4
                // length bytes or fewer than 2 body bytes arrive.
                while ((message = SocketMessageProtocol.ReadMessage(current.GetStream())) != null)
                {
                    this.Raise(this.ReceiveGameDataHandler, message);
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            lock (this.sync)
            {
                // The field is cleared only if it still holds this reader's client, so no other
                // connection is dropped by this cleanup.
                if (this.client == current)
                {
                    this.client = null;
                }
            }
            current.Close();
            // Raised after every end of the loop, whether the server closed the connection or a
            // read threw.
            this.Raise(this.SocketErrorHandler, new SocketErrorInfo(SocketErrorType.SocketClose));
        }

        /// <summary>
        /// 在主窗口线程上引发事件
        /// </summary>
        private void Raise<T>(EventHandler<T> handler, T e) where T : EventArgs
        {
            if (handler == null)
            {
                return;
            }
            // Without a form, or when already on the form's thread, the handler is called directly
            // on the current thread.
            if (this.mainForm == null || !this.mainForm.InvokeRequired)
            {
                handler(this, e);
                return;
            }
            try
            {
                // Invoke blocks the calling thread until the handler finishes on the form's
                // thread. If the form is disposed or has no handle, the exception is swallowed and
                // the event is lost.
                this.mainForm.Invoke(handler, this, e);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
