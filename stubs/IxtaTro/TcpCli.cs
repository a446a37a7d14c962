// Stand-in for the maker's utility library (not served by any registry): its TCP client.
// Only the members the code calls. Connect runs in the background: it raises ConnectedServer or
// ConnectedServerFailed, then reads the stream and raises ReceivedDatagram for each chunk read
// (raw bytes; the caller reassembles its frames), DisConnectedServer with ExitType.Normal when the
// server closes the connection, and OnSocketError when the socket fails. Send writes bytes.
using System;
using System.Net.Sockets;
using System.Threading;

namespace IxtaTro.TCPFrameWork
{
    public delegate void NetEvent(object sender, NetEventArgs e);

    public delegate void NetEventConnectServerFail(object sender, Exception e);

    public class NetEventArgs : EventArgs
    {
        private readonly Session client;

        public NetEventArgs(Session client)
        {
            this.client = client;
        }

        public Session Client
        {
            get { return client; }
        }
    }

    public class Session
    {
        public enum ExitType
        {
            Normal,
            ExceptionExit
        }

        public byte[] DatagramByte { get; set; }

        public ExitType TypeOfExit { get; set; }

        public SocketError SocketError { get; set; }
    }

    public class TcpCli
    {
        private const int ReceiveBufferSize = 8192;

        private Socket socket;
        private volatile bool connected;
        private volatile bool closing;
        private readonly object sendLock = new object();

        public event NetEvent ConnectedServer;
        public event NetEvent ConnectedTestServer;
        public event NetEventConnectServerFail ConnectedServerFailed;
        public event NetEvent DisConnectedServer;
        public event NetEvent ReceivedDatagram;
        public event NetEvent OnSocketError;

        /// <summary>
        /// The datagram resolver. The code only sets null: received chunks are handed on raw.
        /// </summary>
        public object Resovlver { get; set; }

        public bool IsConnected
        {
            get { return connected; }
        }

        public void Connect(string ip, int port)
        {
            Thread thread = new Thread(() => Run(ip, port));
            thread.IsBackground = true;
            thread.Start();
        }

        public void Send(byte[] datagram)
        {
            Socket s = socket;
            if (s == null || !connected)
                throw new InvalidOperationException("TcpCli is not connected.");
            lock (sendLock)
            {
                s.Send(datagram);
            }
        }

        public void Close()
        {
            closing = true;
            connected = false;
            Socket s = socket;
            if (s != null)
            {
                try
                {
                    s.Shutdown(SocketShutdown.Both);
                }
                catch (SocketException)
                {
                }
                s.Close();
            }
        }

        private void Run(string ip, int port)
        {
            Session session = new Session();
            try
            {
                Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket = s;
                s.Connect(ip, port);
                connected = true;
            }
            catch (Exception e)
            {
                if (socket != null)
                    socket.Close();
                if (ConnectedServerFailed != null)
                    ConnectedServerFailed(this, e);
                return;
            }
            if (ConnectedServer != null)
                ConnectedServer(this, new NetEventArgs(session));

            byte[] buffer = new byte[ReceiveBufferSize];
            while (true)
            {
                int read;
                try
                {
                    read = socket.Receive(buffer);
                }
                catch (Exception e)
                {
                    if (closing)
                        return;
                    connected = false;
                    SocketException se = e as SocketException;
                    session.SocketError = se != null ? se.SocketErrorCode : SocketError.SocketError;
                    session.TypeOfExit = Session.ExitType.ExceptionExit;
                    socket.Close();
                    if (OnSocketError != null)
                        OnSocketError(this, new NetEventArgs(session));
                    return;
                }
                if (read == 0)
                {
                    if (closing)
                        return;
                    connected = false;
                    session.TypeOfExit = Session.ExitType.Normal;
                    socket.Close();
                    if (DisConnectedServer != null)
                        DisConnectedServer(this, new NetEventArgs(session));
                    return;
                }
                byte[] datagram = new byte[read];
                Array.Copy(buffer, datagram, read);
                session.DatagramByte = datagram;
                if (ReceivedDatagram != null)
                    ReceivedDatagram(this, new NetEventArgs(session));
            }
        }
    }
}
