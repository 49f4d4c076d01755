// Stand-in for the device SDK (not the vendor's code): the barcode scanner, read over TCP by a
// background thread; each CR/LF-ended line is one scan.
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace com.citizen.sdk
{
    public delegate void StatusUpdateEventHandler(int status);
    public delegate void DataEventHandler(byte[] data);

    public class Scanner : IDisposable
    {
        private const int Online = 2001;
        private const int Offline = 2002;

        private readonly TcpLink link = new TcpLink();

        public event StatusUpdateEventHandler StatusUpdateEvent;
        public event DataEventHandler DataEvent;

        public int Connect(int connectType, string address, int port)
        {
            int result = link.Connect(connectType, address, port);
            if (result != 0) return result;
            TcpClient client = link.Client;
            new Thread(() => Read(client)) { IsBackground = true }.Start();
            StatusUpdateEvent?.Invoke(Online);
            return 0;
        }

        // Closes without waiting for the reader: it ends by itself and raises nothing after this.
        public int Disconnect()
        {
            return link.Disconnect();
        }

        public void Dispose()
        {
            link.Dispose();
        }

        // Raises DataEvent per scan and Offline when the device closes; silent once this
        // connection is no longer the current one.
        private void Read(TcpClient client)
        {
            MemoryStream line = new MemoryStream();
            byte[] buffer = new byte[1024];
            try
            {
                NetworkStream stream = client.GetStream();
                for (int count; (count = stream.Read(buffer, 0, buffer.Length)) > 0; )
                {
                    for (int i = 0; i < count; i++)
                    {
                        if (buffer[i] != '\r' && buffer[i] != '\n')
                            line.WriteByte(buffer[i]);
                        else if (line.Length > 0)
                        {
                            if (link.Client == client) DataEvent?.Invoke(line.ToArray());
                            line.SetLength(0);
                        }
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                // closed by Disconnect or lost
            }
            if (link.Client == client) StatusUpdateEvent?.Invoke(Offline);
        }
    }
}
