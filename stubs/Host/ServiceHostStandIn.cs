// A plain stand-in for the remote service host (a server farm with its own database, not rebuilt here).
// It listens on 127.0.0.1, records each call it receives, and answers with what its owner set for the
// operation, else an empty reply. It invents no data.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Zenlanix.Standard;

namespace Zenlanix.Standard.Hosting
{
    /// <summary>
    /// One call as the stand-in received it.
    /// </summary>
    public sealed class ReceivedCall
    {
        private readonly WireValue[] args;

        public ReceivedCall(string service, string operation, WireValue[] args)
        {
            Service = service;
            Operation = operation;
            this.args = args;
        }

        public string Service { get; private set; }
        public string Operation { get; private set; }
        public int ArgumentCount { get { return args.Length; } }

        /// <summary>
        /// The argument at the position, read back as the given type.
        /// </summary>
        public T Argument<T>(int index)
        {
            object value = args[index].ToObject(typeof(T));
            return value == null ? default(T) : (T)value;
        }
    }

    public sealed class ServiceHostStandIn : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Dictionary<string, object> answers = new Dictionary<string, object>();
        private readonly Dictionary<string, Exception> faults = new Dictionary<string, Exception>();
        private readonly List<ReceivedCall> calls = new List<ReceivedCall>();

        public ServiceHostStandIn()
        {
            listener.Start();
            Address = "tcp://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            Task.Run(AcceptLoop);
        }

        /// <summary>
        /// The address to hand to a client: tcp://127.0.0.1:PORT.
        /// </summary>
        public string Address { get; private set; }

        public void SetAnswer(string operation, object value)
        {
            lock (calls)
                answers[operation] = value;
        }

        public void SetFault(string operation, Exception fault)
        {
            lock (calls)
                faults[operation] = fault;
        }

        public ReceivedCall[] Calls
        {
            get { lock (calls) return calls.ToArray(); }
        }

        public ReceivedCall LastCall
        {
            get { lock (calls) return calls.Count == 0 ? null : calls[calls.Count - 1]; }
        }

        private async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            using (BinaryReader r = new BinaryReader(stream, Encoding.UTF8))
            using (BinaryWriter w = new BinaryWriter(stream, Encoding.UTF8))
            {
                string service, operation;
                WireValue[] args = WireFormat.ReadRequest(r, out service, out operation);
                object answer;
                Exception fault;
                lock (calls)
                {
                    calls.Add(new ReceivedCall(service, operation, args));
                    answers.TryGetValue(operation, out answer);
                    faults.TryGetValue(operation, out fault);
                }
                WireFormat.WriteReply(w, answer, fault);
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
