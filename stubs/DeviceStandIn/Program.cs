// Stand-in for the devices (not a device emulator): for each address given (default 127.0.0.1)
// it listens as the receipt printer (TCP 9100), the line display (TCP 9200) and the barcode
// scanner (TCP 9210), answers the printer search of the SDK replacement (UDP 9300 on 127.0.0.1),
// and writes what each device receives. The printer answers DLE EOT n with the status that
// --cover-open, --paper-empty and --offline set. Each line typed on standard input goes to
// every connected scanner as one scan.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    internal static class Program
    {
        private const int SearchPort = 9300;

        // Answers to DLE EOT 1 (printer), 2 (offline cause) and 4 (paper); 0x12 is normal.
        private static readonly Dictionary<byte, byte> Status = new Dictionary<byte, byte> { { 1, 0x12 }, { 2, 0x12 }, { 4, 0x12 } };
        private static readonly List<NetworkStream> Scanners = new List<NetworkStream>();

        private static void Main(string[] args)
        {
            List<string> addresses = args.Where(a => !a.StartsWith("--")).ToList();
            if (addresses.Count == 0) addresses.Add("127.0.0.1");
            if (args.Contains("--offline")) Status[1] |= 0x08;
            if (args.Contains("--cover-open")) Status[2] |= 0x04;
            if (args.Contains("--paper-empty")) Status[4] |= 0x60;

            foreach (string address in addresses)
            {
                Listen("printer", address, 9100);
                Listen("display", address, 9200);
                Listen("scanner", address, 9210);
            }
            UdpClient search = new UdpClient(new IPEndPoint(IPAddress.Loopback, SearchPort));
            Start(() => AnswerSearch(search, addresses));
            Console.WriteLine("Listening on " + string.Join(", ", addresses) + "; type a line to scan it.");

            for (string line; (line = Console.ReadLine()) != null; )
            {
                byte[] scan = Encoding.UTF8.GetBytes(line + "\r\n");
                lock (Scanners)
                {
                    foreach (NetworkStream scanner in Scanners)
                    {
                        try
                        {
                            scanner.Write(scan, 0, scan.Length);
                        }
                        catch (IOException)
                        {
                            // that scanner is going away
                        }
                    }
                }
            }
            // Standard input has ended: the devices stay until the program is stopped.
            Thread.Sleep(Timeout.Infinite);
        }

        private static void Start(ThreadStart work)
        {
            new Thread(work) { IsBackground = true }.Start();
        }

        private static void Listen(string device, string address, int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Parse(address), port);
            listener.Start();
            Start(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Start(() => Serve(device + " " + address + ": ", client));
                }
            });
        }

        private static void Serve(string prefix, TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            bool scanner = prefix.StartsWith("scanner");
            if (scanner) lock (Scanners) Scanners.Add(stream);
            Console.WriteLine(prefix + "connected");
            byte[] buffer = new byte[65536];
            try
            {
                for (int count; (count = stream.Read(buffer, 0, buffer.Length)) > 0; )
                {
                    Console.WriteLine(prefix + Show(buffer, count).Replace("\n", "\n" + prefix));
                    // A status request comes alone in one write.
                    if (count == 3 && buffer[0] == 0x10 && buffer[1] == 0x04 && Status.ContainsKey(buffer[2]))
                        stream.WriteByte(Status[buffer[2]]);
                }
            }
            catch (IOException)
            {
            }
            if (scanner) lock (Scanners) Scanners.Remove(stream);
            client.Close();
            Console.WriteLine(prefix + "disconnected");
        }

        // Printable ASCII and line feeds as text, every other byte as hex: <1D 56 42 00>.
        private static string Show(byte[] data, int count)
        {
            StringBuilder text = new StringBuilder();
            bool inHex = false;
            for (int i = 0; i < count; i++)
            {
                byte b = data[i];
                bool plain = b == 0x0A || (b >= 0x20 && b < 0x7F);
                if (inHex && plain) text.Append('>');
                if (!plain) text.Append(inHex ? " " : "<").Append(b.ToString("X2"));
                else text.Append((char)b);
                inHex = !plain;
            }
            return inHex ? text.Append('>').ToString() : text.ToString();
        }

        // One answer per address: the printer's name and address, tab-separated.
        private static void AnswerSearch(UdpClient search, List<string> addresses)
        {
            while (true)
            {
                IPEndPoint asker = null;
                search.Receive(ref asker);
                Console.WriteLine("search from " + asker);
                for (int i = 0; i < addresses.Count; i++)
                {
                    byte[] answer = Encoding.UTF8.GetBytes("Receipt Printer " + (i + 1) + "\t" + addresses[i]);
                    search.Send(answer, answer.Length, asker);
                }
            }
        }
    }
}
