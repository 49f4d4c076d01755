/*
 * Runs each test once for each of the two programs' main forms and checks that they behave alike:
 * the default connection fields on start, the printer search filling the address boxes, the
 * scanner's scan text and status changes, and closing the scanner connection when the form closes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DeviceControlTests
{
    /// <summary>
    /// The jobs that both programs do alike: start, Search Printer, the scanner and closing.
    /// </summary>
    public class BothProgramsTests
    {
        /// <summary>
        /// Each theory below runs twice, once per form type here.
        /// </summary>
        public static readonly TheoryData<Type> Programs = new TheoryData<Type>
        {
            typeof(DeviceControlSample1.Form1),
            typeof(DeviceControlSample2.Form1),
        };

        /// <summary>
        /// The address boxes for the printer, display and scanner, which the search fills with one
        /// chosen address.
        /// </summary>
        private static readonly string[] Addresses = { "TxtAddress1", "TxtAddress2", "TxtAddress3" };

        [Theory, MemberData(nameof(Programs))]
        public void Start_ShowsTheDefaults(Type program)
        {
            using (Form form = (Form)Activator.CreateInstance(program))
            {
                form.Show();
                Assert.Equal("WiFi", Ui.Text(form, "comboBoxType"));
                Assert.All(Addresses, box => Assert.Equal("192.168.1.10", Ui.Text(form, box)));
                Assert.Equal(new[] { "9100", "9200", "9210" }, new[] { "TxtPort1", "TxtPort2", "TxtPort3" }.Select(box => Ui.Text(form, box)));
                Assert.Equal("Stopped", Ui.Text(form, "TxtStatus"));
                Assert.Equal(Color.LightGray, form.Controls["TxtStatus"].BackColor);
            }
        }

        [Theory, MemberData(nameof(Programs))]
        public void SearchPrinter_ListsEveryPrinterAndTheOneChosenFillsTheAddresses(Type program)
        {
            // Two search answers in the tab-separated name and address form that
            // SearchCitizenPrinter splits; each becomes one row of the printer list.
            using (TestDevice.AnswerSearch("Printer A\t127.0.0.1", "Printer B\t127.0.0.2"))
            using (Form form = Ui.Open(program))
            {
                string[] listed = null;
                Ui.Click(form, "BtnSearch", dialog =>
                {
                    ListView list = (ListView)dialog.Controls["LstPrinter"];
                    listed = list.Items.Cast<ListViewItem>().Select(row => row.Text + " " + row.SubItems[1].Text).ToArray();
                    list.Items[1].Selected = true;
                    ((Button)dialog.Controls["BtnOK"]).PerformClick();
                });
                Assert.Equal(new[] { "Printer A 127.0.0.1", "Printer B 127.0.0.2" }, listed);
                Assert.All(Addresses, box => Assert.Equal("127.0.0.2", Ui.Text(form, box)));
            }
        }

        [Theory, MemberData(nameof(Programs))]
        public void Scanner_ShowsScansOnlineOfflineAndStopped(Type program)
        {
            using (TestDevice scanner = new TestDevice())
            using (Form form = Ui.Open(program))
            {
                Ui.Set(form, "TxtPort3", scanner.Port);
                Ui.Set(form, "TxtScanData", "old scan");
                Assert.Empty(Ui.Click(form, "BtnScannerConnect"));
                Assert.Equal("Online", Ui.Text(form, "TxtStatus"));
                Assert.Equal("", Ui.Text(form, "TxtScanData"));

                // Two CR/LF-ended lines are two scans; the expected text joins them with CR/LF and
                // has no trailing line break.
                scanner.Send("4901234567894\r\nABC-123\r\n");
                Assert.True(Ui.WaitFor(() => Ui.Text(form, "TxtScanData") == "4901234567894\r\nABC-123"));

                // Disconnect closes the connection and no Offline follows it.
                Assert.Empty(Ui.Click(form, "BtnScannerDisconnect"));
                Assert.True(Ui.WaitFor(() => scanner.Closes == 1));
                // The pause lets a late Offline from the reader thread appear before Stopped is
                // checked; Scanner.Read raises none once Disconnect has cleared the link.
                Ui.WaitFor(() => false, 300);
                Assert.Equal("Stopped", Ui.Text(form, "TxtStatus"));
                Assert.Equal(Color.LightGray, form.Controls["TxtStatus"].BackColor);

                // The device going away turns it Offline.
                Assert.Empty(Ui.Click(form, "BtnScannerConnect"));
                // Waiting for the second connection makes Drop close the one the form now holds,
                // not the earlier one.
                Assert.True(Ui.WaitFor(() => scanner.Connections == 2));
                scanner.Drop();
                Assert.True(Ui.WaitFor(() => Ui.Text(form, "TxtStatus") == "Offline"));
                Assert.Equal(Color.LightPink, form.Controls["TxtStatus"].BackColor);
            }
        }

        [Theory, MemberData(nameof(Programs))]
        public void Closing_ClosesTheOpenScannerConnection(Type program)
        {
            using (TestDevice scanner = new TestDevice())
            using (Form form = Ui.Open(program))
            {
                Ui.Set(form, "TxtPort3", scanner.Port);
                Assert.Empty(Ui.Click(form, "BtnScannerConnect"));
                // Closing the form must close the open scanner connection, so the device sees
                // exactly one close.
                form.Close();
                Assert.True(Ui.WaitFor(() => scanner.Closes == 1));
            }
        }
    }
}
