// Stand-in for the device SDK (not the vendor's code): the TCP connection that the printer, the
// line display and the scanner of this replacement share, with the error codes of its int methods.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace com.citizen.sdk
{
    internal class TcpLink : IDisposable
    {
        // Every int method of this replacement returns 0 on success, else one of these.
        internal const int ErrNotConnected = 1001;
        internal const int ErrConnect = 1002;
        internal const int ErrSend = 1003;
        internal const int ErrNoAnswer = 1004;
        internal const int ErrParameter = 1005;

        private const int ConnectTimeout = 3000;

        // null while not connected; the scanner's reader thread reads it too
        internal volatile TcpClient Client;
        internal Encoding Encoding = Encoding.ASCII;

        internal int Connect(int connectType, string address, int port)
        {
            // Connect type 0 (WiFi) is TCP to address:port; no other type is offered.
            if (connectType != 0) return ErrParameter;
            Close();
            TcpClient client = new TcpClient();
            try
            {
                IAsyncResult connecting = client.BeginConnect(address, port, null, null);
                if (!connecting.AsyncWaitHandle.WaitOne(ConnectTimeout))
                {
                    client.Close();
                    return ErrConnect;
                }
                client.EndConnect(connecting);
            }
            catch (Exception e) when (e is SocketException || e is ArgumentException)
            {
                client.Close();
                return ErrConnect;
            }
            Client = client;
            return 0;
        }

        internal int Disconnect()
        {
            if (Client == null) return ErrNotConnected;
            Close();
            return 0;
        }

        internal int SetEncoding(string name)
        {
            try
            {
                Encoding = Encoding.GetEncoding(name);
                return 0;
            }
            catch (Exception e) when (e is ArgumentException || e is NotSupportedException)
            {
                return ErrParameter;
            }
        }

        // Sends the parts in one write.
        internal int Send(params byte[][] parts)
        {
            TcpClient client = Client;
            if (client == null) return ErrNotConnected;
            MemoryStream data = new MemoryStream();
            foreach (byte[] part in parts) data.Write(part, 0, part.Length);
            try
            {
                client.GetStream().Write(data.GetBuffer(), 0, (int)data.Length);
                return 0;
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                return ErrSend;
            }
        }

        private void Close()
        {
            TcpClient client = Client;
            Client = null;
            if (client != null) client.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
