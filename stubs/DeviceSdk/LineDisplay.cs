// Stand-in for the device SDK (not the vendor's code): the customer line display (20 columns x
// 2 rows), driven over TCP with customer-display commands.
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace com.citizen.sdk
{
    public class LineDisplay : IDisposable
    {
        private readonly TcpLink link = new TcpLink();

        public int Connect(int connectType, string address, int port)
        {
            return link.Connect(connectType, address, port);
        }

        public int Disconnect()
        {
            return link.Disconnect();
        }

        public void Dispose()
        {
            link.Dispose();
        }

        public int SetEncoding(string encoding)
        {
            return link.SetEncoding(encoding);
        }

        public int ClearDisplay()
        {
            return link.Send(new byte[] { 0x0C });
        }

        // Reverse text is wrapped in US r 1 / US r 0.
        public int DisplayText(string data, bool reverse = false)
        {
            byte[] text = link.Encoding.GetBytes(data);
            if (!reverse) return link.Send(text);
            return link.Send(new byte[] { 0x1F, 0x72, 1 }, text, new byte[] { 0x1F, 0x72, 0 });
        }

        // Moves the cursor relative to where it is: HT/BS per column right/left, LF/US LF per row down/up.
        public int MoveCursor(int columns, int rows)
        {
            List<byte> moves = new List<byte>();
            for (int i = 0; i < Math.Abs(columns); i++) moves.Add(columns > 0 ? (byte)0x09 : (byte)0x08);
            for (int i = 0; i < Math.Abs(rows); i++) moves.AddRange(rows > 0 ? new byte[] { 0x0A } : new byte[] { 0x1F, 0x0A });
            return link.Send(moves.ToArray());
        }

        // US $ column row, both counted from 1.
        public int SetCursorPosition(int column, int row)
        {
            return link.Send(new byte[] { 0x1F, 0x24, (byte)column, (byte)row });
        }

        // 0 while connected and the display has not closed the connection.
        public int DisplayCheck()
        {
            TcpClient client = link.Client;
            if (client == null) return TcpLink.ErrNotConnected;
            Socket socket = client.Client;
            bool closed = socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0;
            return closed ? TcpLink.ErrNotConnected : 0;
        }
    }
}
