using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceControlTests
{
    /// <summary>
    /// A device on 127.0.0.1 that a test owns: it records every read, answers DLE EOT 1, 2 and 4
    /// with the bytes in Status, sends scans and can drop the connection.
    /// </summary>
    internal sealed class TestDevice : IDisposable
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly List<string> reads = new List<string>();
        private volatile TcpClient client;

        // Answers to DLE EOT 1, 2 and 4; 0x12 is a printer without error.
        public byte[] Status = { 0x12, 0x12, 0x12 };
        public volatile int Connections;
        public volatile int Closes;

        public TestDevice()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port.ToString(); }
        }

        // Each read as a string of one char per byte.
        public List<string> Reads
        {
            get { lock (reads) return new List<string>(reads); }
        }

        public string Received
        {
            get { return string.Concat(Reads); }
        }

        public void Send(string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            client.GetStream().Write(data, 0, data.Length);
        }

        public void Drop()
        {
            client.Close();
        }

        public void Dispose()
        {
            listener.Stop();
            if (client != null) client.Close();
        }

        private void Serve()
        {
            byte[] buffer = new byte[65536];
            try
            {
                while (true)
                {
                    client = listener.AcceptTcpClient();
                    Connections++;
                    try
                    {
                        NetworkStream stream = client.GetStream();
                        for (int count; (count = stream.Read(buffer, 0, buffer.Length)) > 0; )
                        {
                            lock (reads) reads.Add(Latin1.GetString(buffer, 0, count));
                            if (count == 3 && buffer[0] == 0x10 && buffer[1] == 0x04)
                                stream.WriteByte(Status[Array.IndexOf(new byte[] { 1, 2, 4 }, buffer[2])]);
                        }
                    }
                    catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                    {
                        // dropped by the test
                    }
                    Closes++;
                }
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
                // the listener stopped
            }
        }

        // Answers the next printer search (UDP 9300 on 127.0.0.1, where the SDK replacement asks)
        // with one datagram per answer: name and address, tab-separated.
        public static UdpClient AnswerSearch(params string[] answers)
        {
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 9300));
            new Thread(() =>
            {
                try
                {
                    IPEndPoint asker = null;
                    udp.Receive(ref asker);
                    foreach (string answer in answers)
                    {
                        byte[] data = Encoding.UTF8.GetBytes(answer);
                        udp.Send(data, data.Length, asker);
                    }
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
                {
                    // closed before any search came
                }
            }) { IsBackground = true }.Start();
            return udp;
        }
    }
}
