// Stand-in for the Indy UDP components (IdUDPServer, IdUDPClient, IdSocketHandle and their bases):
// UDP over System.Net.Sockets. A text goes out one byte per character, as the receivers read it,
// and OnUDPRead is raised on the thread that activated the server (the UI thread in the program).
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Borland.Vcl;

namespace IdBaseComponent
{
    public class TIdBaseComponent : TComponent
    {
        public TIdBaseComponent(System.ComponentModel.Component AOwner) : base(AOwner) { }
    }
}

namespace IdComponent
{
    public class TIdComponent : IdBaseComponent.TIdBaseComponent
    {
        public TIdComponent(System.ComponentModel.Component AOwner) : base(AOwner) { }
    }
}

namespace IdSocketHandle
{
    /// <summary>The socket a datagram came in on; the program does not read it.</summary>
    public class TIdSocketHandle
    {
    }
}

namespace IdUDPBase
{
    public abstract class TIdUDPBase : IdComponent.TIdComponent
    {
        protected UdpClient FSocket;
        public TIdUDPBase(System.ComponentModel.Component AOwner) : base(AOwner) { }

        public bool Active
        {
            get { return FSocket != null; }
            set
            {
                if (value == Active) return;
                if (value) FSocket = Open();
                else { UdpClient socket = FSocket; FSocket = null; socket.Close(); }
            }
        }

        protected abstract UdpClient Open();

        /// <summary>One byte per character, as the receivers read it.</summary>
        protected static byte[] ToBytes(string AText)
        {
            byte[] bytes = new byte[AText.Length];
            for (int i = 0; i < bytes.Length; i++) bytes[i] = (byte)AText[i];
            return bytes;
        }

        protected override void Destroy() { Active = false; }
    }
}

namespace IdUDPServer
{
    public delegate void TUDPReadEvent(object Sender, byte[] AData, IdSocketHandle.TIdSocketHandle ABinding);

    /// <summary>Listens on DefaultPort while Active and raises OnUDPRead for each datagram.</summary>
    public class TIdUDPServer : IdUDPBase.TIdUDPBase
    {
        public int DefaultPort;
        public TUDPReadEvent OnUDPRead;
        public TIdUDPServer(System.ComponentModel.Component AOwner) : base(AOwner) { }

        protected override UdpClient Open()
        {
            UdpClient socket = new UdpClient(new IPEndPoint(IPAddress.Any, DefaultPort));
            SynchronizationContext context = SynchronizationContext.Current;
            Thread reader = new Thread(() => Listen(socket, context));
            reader.IsBackground = true;
            reader.Start();
            return socket;
        }

        private void Listen(UdpClient ASocket, SynchronizationContext AContext)
        {
            while (true)
            {
                IPEndPoint peer = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try { data = ASocket.Receive(ref peer); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                // The handle passed to OnUDPRead is an empty object, and the sender's address read
                // into peer is dropped. In Indy, the handle is the socket binding, and it gives
                // the sender's PeerIP and PeerPort.
                IdSocketHandle.TIdSocketHandle binding = new IdSocketHandle.TIdSocketHandle();
                if (AContext != null) AContext.Post(state => Raise(data, binding), null);
                else Raise(data, binding);
            }
        }

        private void Raise(byte[] AData, IdSocketHandle.TIdSocketHandle ABinding)
        {
            if (OnUDPRead != null && Active) OnUDPRead(this, AData, ABinding);
        }
    }
}

namespace IdUDPClient
{
    public class TIdUDPClient : IdUDPBase.TIdUDPBase
    {
        public TIdUDPClient(System.ComponentModel.Component AOwner) : base(AOwner) { }

        protected override UdpClient Open()
        {
            UdpClient socket = new UdpClient();
            socket.EnableBroadcast = true;
            return socket;
        }

        public void Send(string AHost, int APort, string AData)
        {
            byte[] bytes = ToBytes(AData);
            FSocket.Send(bytes, bytes.Length, AHost, APort);
        }

        public void Broadcast(string AData, int APort)
        {
            byte[] bytes = ToBytes(AData);
            FSocket.Send(bytes, bytes.Length, new IPEndPoint(IPAddress.Broadcast, APort));
        }
    }
}
