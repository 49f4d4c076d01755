/*
 * Drives program 1's window against a TestDevice on a loopback port and checks the exact bytes
 * each print or display button sends and the dialogs it shows. Run is the shared path: it opens
 * Form1, points one port box at a fresh device, clicks, and waits until the device has seen the
 * connection close, so every check runs after the click's connect, send and disconnect. The error
 * tests instead use a port with nothing listening or a port text that is no number, and read the
 * dialog notes that Ui.Click collects.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DeviceControlSample1;
using Xunit;

namespace DeviceControlTests
{
    /// <summary>
    /// Program 1: each print or display button connects, sends and disconnects in one click.
    /// </summary>
    public class Sample1Tests
    {
        // Clicks the button against a device of its own and returns what the device got once the
        // program has disconnected.
        private static TestDevice Run(string port, string button)
        {
            TestDevice device = new TestDevice();
            using (Form form = Ui.Open(typeof(Form1)))
            {
                Ui.Set(form, port, device.Port);
                // An empty list means the click opened no modal window, so nothing was reported.
                Assert.Empty(Ui.Click(form, button));
                // Closes counts ended connections on the device; once it reaches 1 the program has
                // disconnected and Reads holds all it sent.
                Assert.True(Ui.WaitFor(() => device.Closes == 1));
            }
            // Disposing stops the listener, while the recorded reads stay readable through the
            // returned device.
            device.Dispose();
            return device;
        }

        [Fact]
        public void SamplePrint1_PrintsTheLinesAndCutsInOneTransaction()
        {
            TestDevice printer = Run("TxtPort1", "BtnSamplePrint1");
            // A single element means the device got all the bytes in one read: centred title,
            // centred text at size 1, a right-aligned line of 100 digits, then the cut.
            Assert.Equal(new[] {
                Expect.Text(1, 0, 0) + "Device Control Sample 1\n\n" +
                Expect.Text(1, 0, 1) + "- Sample Print 1 -\n" +
                Expect.Text(2, 0, 0) + string.Concat(Enumerable.Repeat("1234567890", 10)) + "\n" +
                "\u001DVB\u0000" }, printer.Reads);
        }

        [Fact]
        public void SamplePrint2_PrintsTheReceiptInOneTransaction()
        {
            TestDevice printer = Run("TxtPort1", "BtnSamplePrint2");
            Assert.Single(printer.Reads);
            Expect.Receipt(printer.Received);
        }

        [Fact]
        public void BarcodePrint_PrintsEveryBarcodeAndTheQRCode()
        {
            Expect.Barcodes(Run("TxtPort1", "BtnSamplePrint3").Received, "http://www.sample-vendor.example/");
        }

        [Fact]
        public void SampleDisplay1_ShowsTheSteakAndItsPriceFlushRight()
        {
            Assert.Equal("\u000C\u001Fr\u0001New York steak\u001Fr\u0000\b\n$89.99-",
                Run("TxtPort2", "BtnSampleDisplay1").Received);
        }

        [Fact]
        public void SampleDisplay2_ShowsTheThanksAndThePriceAtColumn13Row2()
        {
            Assert.Equal("\u000CThank you so much!\u001F$\u000D\u0002\u001Fr\u0001$299.99-\u001Fr\u0000",
                Run("TxtPort2", "BtnSampleDisplay2").Received);
        }

        [Fact]
        public void PortThatIsNotANumber_IsReportedAndConnectsNothing()
        {
            using (TestDevice printer = new TestDevice())
            using (Form form = Ui.Open(typeof(Form1)))
            {
                Ui.Set(form, "TxtPort1", "91O0");
                Assert.Equal(new[] { "Error: Port number invalid." }, Ui.Click(form, "BtnSamplePrint1"));
                // Gives the device's accept thread time to count any connection before the count
                // is checked.
                Thread.Sleep(200);
                Assert.Equal(0, printer.Connections);
            }
        }

        [Fact]
        public void NoDeviceAtTheAddress_GivesEachDevicesConnectError()
        {
            // Port 0 lets the system pick a free port; stopping the listener right away leaves
            // that port with nothing listening, so each connect there fails.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            string port = ((IPEndPoint)closed.LocalEndpoint).Port.ToString();
            closed.Stop();
            using (Form form = Ui.Open(typeof(Form1)))
            {
                Ui.Set(form, "TxtScanData", "old scan");
                foreach (string box in new[] { "TxtPort1", "TxtPort2", "TxtPort3" }) Ui.Set(form, box, port);
                Assert.Matches("^Error: Printer Connect Error: [1-9][0-9]*$", Ui.Click(form, "BtnSamplePrint1").Single());
                Assert.Matches("^Error: LineDisplay Connect Error: [1-9][0-9]*$", Ui.Click(form, "BtnSampleDisplay1").Single());
                Assert.Matches("^Error: Scanner Connect Error: [1-9][0-9]*$", Ui.Click(form, "BtnScannerConnect").Single());
                // The failed scanner connect must leave the scan box and the status text as they
                // were.
                Assert.Equal("old scan", Ui.Text(form, "TxtScanData"));
                Assert.Equal("Stopped", Ui.Text(form, "TxtStatus"));
            }
        }

        [Fact]
        public void SearchPrinter_WithNoAnswer_SaysNotFoundAndKeepsTheAddresses()
        {
            using (Form form = Ui.Open(typeof(Form1)))
            {
                Assert.Equal(new[] { "Error: Printer not found." }, Ui.Click(form, "BtnSearch"));
                Assert.Equal("127.0.0.1", Ui.Text(form, "TxtAddress1"));
            }
        }
    }
}
