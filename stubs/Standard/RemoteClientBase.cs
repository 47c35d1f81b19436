// Replaces the absent framework (Zenlanix.Standard): the client side of a remote service call.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Zenlanix.Standard
{
    /// <summary>
    /// The base of every client: each call goes to the remote service named by ServiceTypeClassName.
    /// </summary>
    public abstract class RemoteClientBase
    {
        private static readonly ConcurrentDictionary<string, Type> knownTypes = new ConcurrentDictionary<string, Type>();

        private readonly TransferChannelBase channel;

        protected RemoteClientBase(string[] servers) : this(servers, null) { }

        protected RemoteClientBase(string[] servers, TransferChannelBase channel)
        {
            ServerAddresses = servers;
            this.channel = channel ?? new TcpTransferChannel();
        }

        protected abstract string ServiceTypeClassName { get; }

        public string[] ServerAddresses { get; private set; }

        /// <summary>
        /// The host this client speaks for, where the owner sets one.
        /// </summary>
        public string ClientHost { get; set; }

        /// <summary>
        /// Makes the types known to the transport, so that it can rebuild them from the wire;
        /// registering again is allowed.
        /// </summary>
        public static void RegisterKnownTypes(IEnumerable<Type> types)
        {
            foreach (Type t in types)
                knownTypes[t.FullName] = t;
        }

        public static Type FindKnownType(string fullname)
        {
            Type t;
            return knownTypes.TryGetValue(fullname, out t) ? t : null;
        }

        protected T Invoke_<T>(string operation, params object[] args)
        {
            object value = channel.Invoke(ServerAddresses, ServiceTypeClassName, operation, args, typeof(T));
            return value == null ? default(T) : (T)value;
        }

        protected void Invoke_(string operation, params object[] args)
        {
            channel.Invoke(ServerAddresses, ServiceTypeClassName, operation, args, typeof(object));
        }

        protected Task<T> InvokeAsync_<T>(string operation, params object[] args)
        {
            return Task.Run(() => Invoke_<T>(operation, args));
        }
    }

    /// <summary>
    /// Carries one call to a server and brings back its reply.
    /// </summary>
    public abstract class TransferChannelBase
    {
        public abstract object Invoke(string[] servers, string service, string operation, object[] args, Type returntype);
    }

    /// <summary>
    /// The default channel: a TCP connection to the first server address (tcp://host:port) that accepts.
    /// </summary>
    public class TcpTransferChannel : TransferChannelBase
    {
        public override object Invoke(string[] servers, string service, string operation, object[] args, Type returntype)
        {
            using (TcpClient client = Connect(servers))
            using (NetworkStream stream = client.GetStream())
            using (BinaryWriter w = new BinaryWriter(stream, Encoding.UTF8, true))
            using (BinaryReader r = new BinaryReader(stream, Encoding.UTF8, true))
            {
                WireFormat.WriteRequest(w, service, operation, args);
                return WireFormat.ReadReply(r, returntype);
            }
        }

        private static TcpClient Connect(string[] servers)
        {
            foreach (string server in servers ?? new string[0])
            {
                Uri uri = new Uri(server);
                TcpClient client = new TcpClient();
                try
                {
                    client.Connect(uri.Host, uri.Port);
                    return client;
                }
                catch (SocketException)
                {
                    client.Dispose();
                }
            }
            throw new RemoteFaultException("No server accepted the connection: " + string.Join(", ", servers ?? new string[0]));
        }
    }

    /// <summary>
    /// A fault raised by the business rules of a service.
    /// </summary>
    public class BusinessException : Exception
    {
        public BusinessException(string message) : base(message) { }
    }

    /// <summary>
    /// Any other fault of a remote call, carrying the server's message.
    /// </summary>
    public class RemoteFaultException : Exception
    {
        public RemoteFaultException(string message) : base(message) { }
    }
}
