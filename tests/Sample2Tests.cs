/*
 * Checks program 2, where the printer and display stay connected between clicks. Connected opens
 * Form1, points one port box at a TestDevice and clicks the matching connect button, expecting
 * exactly one success dialog; each test then clicks actions on that open window and checks the
 * single dialog note and the bytes the device read. A dialog can report before the device has read
 * everything, so print and display tests wait on Received before comparing it. The status tests
 * rely on the device answering DLE EOT queries with its Status bytes, and the search test answers
 * the program's UDP search through TestDevice.AnswerSearch.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DeviceControlSample2;
using Xunit;

namespace DeviceControlTests
{
    /// <summary>
    /// Program 2: connect once with its own button, then act; every action reports.
    /// </summary>
    public class Sample2Tests
    {
        // Program 2's window with the printer or display connected to the device.
        private static Form Connected(TestDevice device, string port, string connect, string success)
        {
            // The returned form stays open and connected; the caller disposes it.
            Form form = Ui.Open(typeof(Form1));
            Ui.Set(form, port, device.Port);
            // The note must match to the character, including the trailing space in the display's
            // success message.
            Assert.Equal(new[] { "Success: " + success }, Ui.Click(form, connect));
            return form;
        }

        [Fact]
        public void PrinterConnectAndDisconnect_Report()
        {
            using (TestDevice printer = new TestDevice())
            using (Form form = Connected(printer, "TxtPort1", "BtnPrinterConnect", "Printer Connect Success."))
            {
                Assert.Equal(1, printer.Connections);
                Assert.Equal(new[] { "Success: Printer Disconnect Success." }, Ui.Click(form, "BtnPrinterDisconnect"));
                Assert.True(Ui.WaitFor(() => printer.Closes == 1));
            }
        }

        [Fact]
        public void PrinterStatus_AsksThePrinterAndReportsNormal()
        {
            using (TestDevice printer = new TestDevice())
            using (Form form = Connected(printer, "TxtPort1", "BtnPrinterConnect", "Printer Connect Success."))
            {
                // With the default Status of 0x12 for each query the program reports Normal.
                Assert.Equal(new[] { "Success: PrinterCheck() : Success\n\nStatus() : \n\t * Normal ( No Error )" },
                    Ui.Click(form, "BtnPrinterStatus"));
                // Since connecting, the device read nothing but the three queries DLE EOT 1, 2 and
                // 4.
                Assert.Equal("\u0010\u0004\u0001\u0010\u0004\u0002\u0010\u0004\u0004", printer.Received);
            }
        }

        [Fact]
        public void PrinterStatus_ListsEachErrorThePrinterReports()
        {
            using (TestDevice printer = new TestDevice())
            using (Form form = Connected(printer, "TxtPort1", "BtnPrinterConnect", "Printer Connect Success."))
            {
                // The three bytes answer DLE EOT 1, 2 and 4 in that order; this set must give
                // Cover Open and Paper Empty, in that order.
                printer.Status = new byte[] { 0x12, 0x16, 0x72 };
                Assert.Equal(new[] { "Success: PrinterCheck() : Success\n\nStatus() : \n\t * Cover Open\n\t * Paper Empty" },
                    Ui.Click(form, "BtnPrinterStatus"));
                // Changing Status between clicks on the same connection changes the next answers;
                // this set gives only Printer Offline.
                printer.Status = new byte[] { 0x1A, 0x12, 0x12 };
                Assert.Equal(new[] { "Success: PrinterCheck() : Success\n\nStatus() : \n\t * Printer Offline" },
                    Ui.Click(form, "BtnPrinterStatus"));
            }
        }

        [Fact]
        public void SamplePrint_PrintsTheReceiptAndReports()
        {
            using (TestDevice printer = new TestDevice())
            using (Form form = Connected(printer, "TxtPort1", "BtnPrinterConnect", "Printer Connect Success."))
            {
                Assert.Equal(new[] { "Success: Print Success." }, Ui.Click(form, "BtnSamplePrint"));
                // The success dialog can close before the device has read the data, so the test
                // waits for the cut command that ends the receipt.
                Assert.True(Ui.WaitFor(() => printer.Received.EndsWith("\u001DVB\u0000")));
                // The whole receipt still has to arrive in a single read.
                Assert.Single(printer.Reads);
                Expect.Receipt(printer.Received);
            }
        }

        [Fact]
        public void BarcodePrint_PrintsEveryBarcodeAndReports()
        {
            using (TestDevice printer = new TestDevice())
            using (Form form = Connected(printer, "TxtPort1", "BtnPrinterConnect", "Printer Connect Success."))
            {
                Assert.Equal(new[] { "Success: Print Success." }, Ui.Click(form, "BtnBarcodePrint"));
                Assert.True(Ui.WaitFor(() => printer.Received.EndsWith("\u001DVB\u0000")));
                Expect.Barcodes(printer.Received, "http://www.printer-maker.example/");
            }
        }

        [Fact]
        public void DisplayConnectAndDisconnect_Report()
        {
            using (TestDevice display = new TestDevice())
            using (Form form = Connected(display, "TxtPort2", "BtnDisplayConnect", "LineDisplay Connect Success. "))
            {
                Assert.Equal(new[] { "Success: LineDisplay Disconnect Success." }, Ui.Click(form, "BtnDisplayDisconnect"));
                Assert.True(Ui.WaitFor(() => display.Closes == 1));
            }
        }

        [Fact]
        public void DisplayStatus_SucceedsWhileTheDisplayIsThere()
        {
            using (TestDevice display = new TestDevice())
            using (Form form = Connected(display, "TxtPort2", "BtnDisplayConnect", "LineDisplay Connect Success. "))
            {
                Assert.Equal(new[] { "Success: DisplayCheck() : Success\n" }, Ui.Click(form, "BtnDisplayStatus"));
                // Closes the device's side of the connection; WaitFor with a false condition just
                // pumps the UI thread for about 300 ms so the program can notice before the next
                // status check.
                display.Drop();
                Ui.WaitFor(() => false, 300);
                // The error code is matched as any positive number, not a fixed value.
                Assert.Matches("^Error: DisplayCheck\\(\\) Error : [1-9][0-9]*$", Ui.Click(form, "BtnDisplayStatus").Single());
            }
        }

        [Fact]
        public void SampleDisplay_ShowsTheThanksAndReports()
        {
            using (TestDevice display = new TestDevice())
            using (Form form = Connected(display, "TxtPort2", "BtnDisplayConnect", "LineDisplay Connect Success. "))
            {
                Assert.Equal(new[] { "Success: Display Success." }, Ui.Click(form, "BtnSampleDisplay"));
                // Waits for the last command of the sample, then compares the full string once it
                // has all arrived.
                Assert.True(Ui.WaitFor(() => display.Received.EndsWith("\u001Fr\u0000")));
                Assert.Equal("\u000CThank you so much!\u001F$\u000D\u0002\u001Fr\u0001$299.99-\u001Fr\u0000", display.Received);
            }
        }

        [Fact]
        public void ClearDisplay_ClearsAndReports()
        {
            using (TestDevice display = new TestDevice())
            using (Form form = Connected(display, "TxtPort2", "BtnDisplayConnect", "LineDisplay Connect Success. "))
            {
                // BtnSampleDisplay2 clears the display: the device must read only a form feed.
                Assert.Equal(new[] { "Success: Display Success." }, Ui.Click(form, "BtnSampleDisplay2"));
                Assert.True(Ui.WaitFor(() => display.Received == "\u000C"));
            }
        }

        [Fact]
        public void ActionsWhileNotConnected_ReportTheirErrors()
        {
            using (Form form = Ui.Open(typeof(Form1)))
            {
                // Each button is clicked on a window that never connected; Item2 is a regex
                // fragment, so its parentheses are escaped, and each click must show exactly one
                // error note ending in a positive number.
                foreach (Tuple<string, string> action in new[] {
                    Tuple.Create("BtnPrinterDisconnect", "Printer Disconnect Error: "),
                    Tuple.Create("BtnPrinterStatus", "PrinterCheck\\(\\) Error : "),
                    Tuple.Create("BtnSamplePrint", "Print Error: "),
                    Tuple.Create("BtnBarcodePrint", "Print Error: "),
                    Tuple.Create("BtnDisplayDisconnect", "LineDisplay Disconnect Error: "),
                    Tuple.Create("BtnDisplayStatus", "DisplayCheck\\(\\) Error : "),
                    Tuple.Create("BtnSampleDisplay", "Display Error: "),
                    Tuple.Create("BtnSampleDisplay2", "Display Error: ") })
                {
                    Assert.Matches("^Error: " + action.Item2 + "[1-9][0-9]*$", Ui.Click(form, action.Item1).Single());
                }
            }
        }

        [Fact]
        public void SearchPrinter_CancelOrOkWithNoneChosen_KeepsTheAddresses()
        {
            using (Form form = Ui.Open(typeof(Form1)))
            {
                // Two answers to the modal search dialog: choosing the first listed printer and
                // then Cancel, and OK with no printer chosen.
                foreach (Action<Form> answer in new Action<Form>[] {
                    dialog => { ((ListView)dialog.Controls["LstPrinter"]).Items[0].Selected = true; ((Button)dialog.Controls["BtnCancel"]).PerformClick(); },
                    dialog => ((Button)dialog.Controls["BtnOK"]).PerformClick() })
                {
                    using (TestDevice.AnswerSearch("Printer A\t127.0.0.9"))
                        Ui.Click(form, "BtnSearch", answer);
                    Assert.Equal("127.0.0.1", Ui.Text(form, "TxtAddress1"));
                }
            }
        }
    }
}
