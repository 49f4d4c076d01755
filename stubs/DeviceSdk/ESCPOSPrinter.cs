// Stand-in for the device SDK (not the vendor's code): the receipt printer, driven over TCP with
// ESC/POS commands, and the printer search over UDP on this machine.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace com.citizen.sdk
{
    // One printer that answered the search.
    public class CitizenPrinterInfo
    {
        public string DeviceName { get; set; }
        public string IpAddress { get; set; }
    }

    public class ESCPOSPrinter : IDisposable
    {
        // The search asks this UDP port on 127.0.0.1, where the device stand-in answers.
        private const int SearchPort = 9300;
        // Print head resolution in dots per inch, for the PC-font text.
        private const int DotsPerInch = 203;

        // GS k function B code of each symbology number.
        private static readonly Dictionary<int, byte> BarCodes = new Dictionary<int, byte>
        {
            { 101, 65 }, // UPC-A
            { 106, 67 }, // JAN-13
            { 108, 71 }, // CODABAR
            { 109, 69 }, // CODE 39
            { 111, 73 }, // CODE 128
        };

        private readonly TcpLink link = new TcpLink();
        // Commands collected between TransactionPrint(11) and TransactionPrint(12); null outside.
        private MemoryStream transaction;
        // The answers to DLE EOT 1, 2 and 4 of the last PrinterCheck.
        private byte[] answers = new byte[3];

        public CitizenPrinterInfo[] SearchCitizenPrinter(int connectType, int searchTime, out int result)
        {
            List<CitizenPrinterInfo> found = new List<CitizenPrinterInfo>();
            if (connectType != 0)
            {
                result = TcpLink.ErrParameter;
                return found.ToArray();
            }
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                byte[] query = Encoding.ASCII.GetBytes("SEARCH");
                udp.Send(query, query.Length, new IPEndPoint(IPAddress.Loopback, SearchPort));
                // Each answer is one datagram: the printer's name and address, tab-separated.
                DateTime end = DateTime.Now.AddSeconds(searchTime);
                for (TimeSpan left; (left = end - DateTime.Now) > TimeSpan.Zero; )
                {
                    udp.Client.ReceiveTimeout = Math.Max(1, (int)left.TotalMilliseconds);
                    IPEndPoint from = null;
                    try
                    {
                        string[] answer = Encoding.UTF8.GetString(udp.Receive(ref from)).Split('\t');
                        if (answer.Length == 2) found.Add(new CitizenPrinterInfo { DeviceName = answer[0], IpAddress = answer[1] });
                    }
                    catch (SocketException)
                    {
                        // the time-out at the end of the search
                    }
                }
            }
            result = found.Count > 0 ? 0 : TcpLink.ErrNoAnswer;
            return found.ToArray();
        }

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

        // 11 starts collecting the commands, 12 sends all that was collected in one write.
        public int TransactionPrint(int control)
        {
            switch (control)
            {
                case 11:
                    transaction = new MemoryStream();
                    return 0;
                case 12:
                    byte[] collected = transaction == null ? new byte[0] : transaction.ToArray();
                    transaction = null;
                    return link.Send(collected);
                default:
                    return TcpLink.ErrParameter;
            }
        }

        public int PrintText(string data, int alignment, int attribute, int textSize)
        {
            return Output(new byte[] { 0x1B, 0x61, (byte)alignment, 0x1B, 0x21, (byte)attribute, 0x1D, 0x21, (byte)textSize },
                link.Encoding.GetBytes(data));
        }

        // Draws the text in the font and sends it as a raster image. Style 8 is bold, 256 italic;
        // the ratios scale it in percent.
        public int PrintTextPCFont(string data, int alignment, string fontName, int point, int style, int hRatio, int vRatio)
        {
            FontStyle fontStyle = ((style & 8) != 0 ? FontStyle.Bold : FontStyle.Regular) | ((style & 256) != 0 ? FontStyle.Italic : FontStyle.Regular);
            string text = data.TrimEnd('\r', '\n');
            using (Font font = new Font(fontName, point * DotsPerInch / 72f, fontStyle, GraphicsUnit.Pixel))
            {
                SizeF size;
                using (Bitmap probe = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(probe))
                    size = g.MeasureString(text, font);
                int width = Math.Max(1, (int)Math.Ceiling(size.Width * hRatio / 100));
                int height = Math.Max(1, (int)Math.Ceiling(size.Height * vRatio / 100));
                using (Bitmap image = new Bitmap(width, height))
                {
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        g.Clear(Color.White);
                        g.ScaleTransform(hRatio / 100f, vRatio / 100f);
                        g.DrawString(text, font, Brushes.Black, 0, 0);
                    }
                    return Output(new byte[] { 0x1B, 0x61, (byte)alignment }, Raster(image));
                }
            }
        }

        public int PrintBarCode(string data, int symbology, int height, int width, int alignment, int textPosition)
        {
            byte code;
            if (!BarCodes.TryGetValue(symbology, out code)) return TcpLink.ErrParameter;
            byte[] bars = Encoding.ASCII.GetBytes(symbology == 111 ? "{B" + data : data);
            return Output(new byte[] { 0x1B, 0x61, (byte)alignment, 0x1D, 0x68, (byte)height, 0x1D, 0x77, (byte)width,
                0x1D, 0x48, (byte)textPosition, 0x1D, 0x6B, code, (byte)bars.Length }, bars);
        }

        public int PrintQRCode(string data, int moduleSize, int ecLevel, int alignment)
        {
            byte[] stored = link.Encoding.GetBytes(data);
            int length = stored.Length + 3;
            return Output(new byte[] { 0x1B, 0x61, (byte)alignment,
                0x1D, 0x28, 0x6B, 4, 0, 0x31, 0x41, 0x32, 0,                  // model 2
                0x1D, 0x28, 0x6B, 3, 0, 0x31, 0x43, (byte)moduleSize,         // module size
                0x1D, 0x28, 0x6B, 3, 0, 0x31, 0x45, (byte)ecLevel,            // error correction level
                0x1D, 0x28, 0x6B, (byte)(length % 256), (byte)(length / 256), 0x31, 0x50, 0x30 }, stored,
                new byte[] { 0x1D, 0x28, 0x6B, 3, 0, 0x31, 0x51, 0x30 });     // print
        }

        // A negative type feeds the paper to the cutter and cuts (GS V 66 0); another is sent as GS V type.
        public int CutPaper(int type)
        {
            return Output(type < 0 ? new byte[] { 0x1D, 0x56, 0x42, 0x00 } : new byte[] { 0x1D, 0x56, (byte)type });
        }

        // Asks the printer for its status (DLE EOT 1, 2 and 4) and keeps the answers for Status().
        public int PrinterCheck()
        {
            TcpClient client = link.Client;
            if (client == null) return TcpLink.ErrNotConnected;
            byte[] got = new byte[3];
            byte[] kinds = { 1, 2, 4 };
            try
            {
                NetworkStream stream = client.GetStream();
                stream.ReadTimeout = 3000;
                for (int i = 0; i < kinds.Length; i++)
                {
                    stream.Write(new byte[] { 0x10, 0x04, kinds[i] }, 0, 3);
                    int answer = stream.ReadByte();
                    if (answer < 0) return TcpLink.ErrNoAnswer;
                    got[i] = (byte)answer;
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                return TcpLink.ErrNoAnswer;
            }
            answers = got;
            return 0;
        }

        // 0x10 cover open, 0x20 paper empty, 0x80 offline; 0 = normal.
        public int Status()
        {
            int status = 0;
            if ((answers[1] & 0x04) != 0) status |= 0x10;
            if ((answers[2] & 0x60) != 0) status |= 0x20;
            if ((answers[0] & 0x08) != 0) status |= 0x80;
            return status;
        }

        // Collects the command inside a transaction, else sends it at once.
        private int Output(params byte[][] parts)
        {
            if (link.Client == null) return TcpLink.ErrNotConnected;
            if (transaction == null) return link.Send(parts);
            foreach (byte[] part in parts) transaction.Write(part, 0, part.Length);
            return 0;
        }

        // GS v 0: the image as rows of 1-bit dots, dark pixels set.
        private static byte[] Raster(Bitmap image)
        {
            int rowBytes = (image.Width + 7) / 8;
            byte[] data = new byte[8 + rowBytes * image.Height];
            new byte[] { 0x1D, 0x76, 0x30, 0, (byte)(rowBytes % 256), (byte)(rowBytes / 256),
                (byte)(image.Height % 256), (byte)(image.Height / 256) }.CopyTo(data, 0);
            for (int y = 0; y < image.Height; y++)
                for (int x = 0; x < image.Width; x++)
                    if (image.GetPixel(x, y).GetBrightness() < 0.5f)
                        data[8 + y * rowBytes + x / 8] |= (byte)(0x80 >> (x % 8));
            return data;
        }
    }
}
