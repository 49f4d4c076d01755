/*
 * Drives a receipt printer, a line display and a scanner through one SDK object each, all created
 * when the form loads and disposed when it closes. Each print or display button reads its own
 * address and port boxes, connects, sends a fixed command sequence and disconnects within the same
 * click. The scanner instead stays connected from its Connect click to its Disconnect click, and
 * in between the SDK reports status codes and scanned bytes through events. Those event handlers
 * check InvokeRequired and marshal onto the UI thread before touching the status and scan-data
 * boxes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
namespace DeviceControlSample1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// All handlers share these three instances, created in Form1_Load and disposed in
        /// Form1_FormClosed; the printer and display are connected and disconnected per click,
        /// while the scanner keeps its connection across clicks.
        /// </summary>
        com.citizen.sdk.ESCPOSPrinter printer;
        com.citizen.sdk.LineDisplay display;
        com.citizen.sdk.Scanner scanner;
        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The combo box is bound to a table whose Value column is typed int, so every handler's
        /// (int)comboBoxType.SelectedValue cast unboxes cleanly; with the single WiFi row, the
        /// interface type passed to every Connect and to the search is 0.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            //Settng the combo box & default
            System.Data.DataTable table = new System.Data.DataTable("ComboBox");

            table.Columns.Add("Display", typeof(string));
            table.Columns.Add("Value", typeof(int));

            table.Rows.Add(new object[] { "WiFi", 0 });

            comboBoxType.DataSource = table;
            comboBoxType.DisplayMember = "Display";
            comboBoxType.ValueMember = "Value";

            // Selecting row 0 here means SelectedValue is set before any button can be clicked, so
            // the handlers never cast a null value.
            comboBoxType.SelectedIndex = 0;

            TxtAddress1.Text = "192.168.1.10";
            TxtAddress2.Text = "192.168.1.10";
            TxtAddress3.Text = "192.168.1.10";
            // Each device has its own port box, so the three devices can share one address and
            // still be told apart by port: 9100, 9200 and 9210 by default.
            TxtPort1.Text = "9100";
            TxtPort2.Text = "9200";
            TxtPort3.Text = "9210";

            // Matches what BtnScannerDisconnect_Click shows, so the status box looks the same
            // before the first connect and after a disconnect.
            TxtStatus.Text = "Stopped";
            TxtStatus.BackColor = Color.LightGray;

            //Settng the control object
            printer = new com.citizen.sdk.ESCPOSPrinter();
            display = new com.citizen.sdk.LineDisplay();
            scanner = new com.citizen.sdk.Scanner();

            //Set the event receiver
            scanner.StatusUpdateEvent += new com.citizen.sdk.StatusUpdateEventHandler(OnStatusUpdateEvent);
            // Both scanner events are subscribed once here rather than in the Connect handler, so
            // repeated Connect clicks do not add duplicate handlers and each scan is shown once.
            scanner.DataEvent += new com.citizen.sdk.DataEventHandler(OnDataEvent);
        }
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // All three objects are disposed whether or not the scanner was disconnected first.
            printer.Dispose();
            display.Dispose();
            scanner.Dispose();
        }

        //Search printer
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            int result = 0;
            int type = (int)comboBoxType.SelectedValue;
            com.citizen.sdk.CitizenPrinterInfo[] printers;

            // The search call blocks the UI thread, so the current cursor is saved and swapped for
            // a wait cursor, then restored as soon as the call returns.
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            printers = printer.SearchCitizenPrinter(type, 5, out result);

            Cursor.Current = cursor;

            // Any nonzero result from the search is treated as failure, and the list dialog is not
            // opened.
            if (result != 0)
            {
                MessageBox.Show("Printer not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Once the modal dialog closes, a non-empty selection is copied into all three
                // address boxes, so printer, display and scanner all point at that one address;
                // the port boxes are left unchanged.
                fSearch dlg = new fSearch();
                //Set printer information to fSearch
                dlg.PrinterList = printers;
                //Display printer list
                dlg.ShowDialog();
                if (dlg.SelectedAddress != "")
                {
                    TxtAddress1.Text = dlg.SelectedAddress;
                    TxtAddress2.Text = dlg.SelectedAddress;
                    TxtAddress3.Text = dlg.SelectedAddress;
                }
                // ShowDialog does not dispose the form it shows, so the dialog is disposed here.
                dlg.Dispose();
            }
        }

        //Print sample
        private void BtnSamplePrint1_Click(object sender, EventArgs e)
        {
            int result;
            int type = (int)comboBoxType.SelectedValue;
            string address = TxtAddress1.Text;
            int port;
            try
            {
                // Empty, non-numeric or too large text lands in the catch below, and nothing is connected.
                port = int.Parse(TxtPort1.Text);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                MessageBox.Show("Port number invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //Printer connect
            result = printer.Connect(type, address, port);

            if (result != 0)
            {
                // A failed Connect returns before any print command is sent, so there is no
                // Disconnect to call on this path.
                MessageBox.Show("Printer Connect Error: " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Set character encoding
            printer.SetEncoding("UTF-8");

            // TransactionPrint(11) and TransactionPrint(12) bracket the print commands, and only
            // the closing call's result is checked; the return values of the calls in between are
            // not.
            printer.TransactionPrint(11);

            printer.PrintText("Device Control Sample 1\n\n", 1, 0, 0);

            printer.PrintText("- Sample Print 1 -\n", 1, 0, 1);

            // Ten repetitions of 1234567890 give a 100-character line.
            printer.PrintText("1234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890\n", 2, 0, 0);

            printer.CutPaper(-4);

            result = printer.TransactionPrint(12);

            //Printer Disconnect
            printer.Disconnect();

            if (result != 0)
            {
                MessageBox.Show("Print Error: " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Print sample receipt
        private void BtnSamplePrint2_Click(object sender, EventArgs e)
        {
            // Uses the same connect, bracketed transaction and disconnect sequence as
            // BtnSamplePrint1_Click, with receipt content in between.
            int result;
            int type = (int)comboBoxType.SelectedValue;
            string address = TxtAddress1.Text;
            int port;
            try
            {
                port = int.Parse(TxtPort1.Text);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                MessageBox.Show("Port number invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //Printer connect
            result = printer.Connect(type, address, port);

            if (result != 0)
            {
                MessageBox.Show("Printer Connect Error: " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Set character encoding
            printer.SetEncoding("UTF-8");

            printer.TransactionPrint(11);

            printer.PrintTextPCFont("ABC Shop\n", 1, "Arial", 25, 264, 100, 100);

            printer.PrintText("\nThank you very much.\nLooking forward to your visit again.\n", 1, 8, 0);

            // DateTime.Now.ToString() uses the current culture, so the printed date and time
            // format follows the PC's regional settings.
            printer.PrintText(DateTime.Now.ToString() + "\n\n", 1, 0, 0);

            // Item amounts are fixed strings: 12.00 + 4.00 + 3.00 + 1.50 + 2.00 = 22.50, plus 1.80
            // tax gives 24.30; the totals below are also literals, so changing an item line does
            // not update them.
            printer.PrintText("1001  Hamburger          4   12.00\n", 1, 0, 0);
            printer.PrintText("1002  French fries       2    4.00\n", 1, 0, 0);
            printer.PrintText("1003  Orange juice       2    3.00\n", 1, 0, 0);
            printer.PrintText("1004  Apple juice        1    1.50\n", 1, 0, 0);
            printer.PrintText("1005  Coke               2    2.00\n", 1, 0, 0);

            // Each label and its amount are printed in separate calls so the label can use a
            // different last argument from the amount; the line break sits at the start of each
            // label string.
            printer.PrintText("\nSub Total  ", 1, 0, 16);
            printer.PrintText("       22.50", 1, 0, 0);
            printer.PrintText("\nTax        ", 1, 0, 16);
            printer.PrintText("        1.80", 1, 0, 0);
            printer.PrintText("\nTotal       24.30\n\n", 1, 0, 16);

            printer.PrintBarCode("100000000012", 106, 80, 4, 1, 2);

            printer.PrintText("\n", 1, 0, 0);

            printer.CutPaper(-4);

            result = printer.TransactionPrint(12);

            //Printer Disconnect
            printer.Disconnect();

            if (result != 0)
            {
                MessageBox.Show("Print Error: " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Barcode print sample
        private void BtnBarcodePrint_Click(object sender, EventArgs e)
        {
            // Unlike the other two print handlers, this one does not call SetEncoding before
            // printing.
            int result;
            int type = (int)comboBoxType.SelectedValue;
            string address = TxtAddress1.Text;
            int port;
            try
            {
                port = int.Parse(TxtPort1.Text);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                MessageBox.Show("Port number invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //Printer connect
            result = printer.Connect(type, address, port);

            if (result != 0)
            {
                MessageBox.Show("Printer Connect Error: " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            printer.TransactionPrint(11);

            // Each symbol is preceded by its printed heading, and the leading blank lines in each
            // following heading separate the blocks.
            printer.PrintText("[ UPC-A ]\n", 0, 0, 0);
            printer.PrintBarCode("123456789012", 101, 100, 3, 0, 2);

            printer.PrintText("\n\n[ JAN-13 ]\n", 0, 0, 0);
            printer.PrintBarCode("123456789012", 106, 100, 3, 0, 2);

            printer.PrintText("\n\n[ CODE 39 ]\n", 0, 0, 0);
            printer.PrintBarCode("ABC123", 109, 100, 3, 0, 2);

            printer.PrintText("\n\n[ CODE 128 ]\n", 0, 0, 0);
            printer.PrintBarCode("ABCD1234", 111, 100, 3, 0, 2);

            printer.PrintText("\n\n[ CODABAR ]\n", 0, 0, 0);
            printer.PrintBarCode("A23456789A", 108, 100, 3, 0, 2);

            printer.PrintText("\n\n[ QR Code ]\n", 0, 0, 0);
            printer.PrintQRCode("http://www.sample-vendor.example/", 6, 49, 0);

            printer.PrintText("\n\n\n", 0, 0, 0);

            printer.CutPaper(-4);

            result = printer.TransactionPrint(12);

            //Printer Disconnect
            printer.Disconnect();

            if (result != 0)
            {
                MessageBox.Show("Print Error: " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Display sample
        private void BtnSampleDisplay1_Click(object sender, EventArgs e)
        {
            // The display follows the same pattern as the printer: connect, send the commands,
            // disconnect, and only then report the result of the last DisplayText call.
            int result;
            int type = (int)comboBoxType.SelectedValue;
            string address = TxtAddress2.Text;
            int port;
            try
            {
                port = int.Parse(TxtPort2.Text);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                MessageBox.Show("Port number invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Display connect
            result = display.Connect(type, address, port);

            if (result != 0)
            {
                MessageBox.Show("LineDisplay Connect Error: " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Set character encoding
            display.SetEncoding("Shift_JIS");

            // Clearing first means no text from an earlier click is left on screen; MoveCursor is
            // then called with (-1, 1) before the second text is written.
            display.ClearDisplay();

            display.DisplayText("New York steak", true);

            display.MoveCursor(-1, 1);

            result = display.DisplayText("$89.99-");

            display.Disconnect();

            if (result != 0)
            {
                MessageBox.Show("LineDisplay Error: " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Display sample
        private void BtnSampleDisplay2_Click(object sender, EventArgs e)
        {
            int result;
            int type = (int)comboBoxType.SelectedValue;
            string address = TxtAddress2.Text;
            int port;
            try
            {
                port = int.Parse(TxtPort2.Text);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                MessageBox.Show("Port number invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Display connect
            result = display.Connect(type, address, port);

            if (result != 0)
            {
                MessageBox.Show("LineDisplay Connect Error: " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Set character encoding
            display.SetEncoding("Shift_JIS");

            // Unlike BtnSampleDisplay1_Click, this places the second text with
            // SetCursorPosition(13, 2) instead of a relative MoveCursor call.
            display.ClearDisplay();

            display.DisplayText("Thank you so much!");

            display.SetCursorPosition(13, 2);

            result = display.DisplayText("$299.99-", true);

            display.Disconnect();

            if (result != 0)
            {
                MessageBox.Show("LineDisplay Error: " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Scanner start
        private void BtnScannerConnect_Click(object sender, EventArgs e)
        {
            // On success the scanner is left connected, so data and status events keep arriving
            // until BtnScannerDisconnect_Click; the status box is not changed here but only when a
            // status event arrives.
            int result;
            int type = (int)comboBoxType.SelectedValue;
            string address = TxtAddress3.Text;
            int port;
            try
            {
                port = int.Parse(TxtPort3.Text);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                MessageBox.Show("Port number invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //Scanner connect
            result = scanner.Connect(type, address, port);

            if (result != 0)
            {
                MessageBox.Show("Scanner Connect Error: " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The scan log is cleared only after a successful connect, so a failed attempt keeps
            // the earlier scans.
            TxtScanData.Text = "";
        }
        //Scanner stop
        private void BtnScannerDisconnect_Click(object sender, EventArgs e)
        {
            int result;
            // If Disconnect fails, the handler returns early and the status box keeps its last
            // value.
            result = scanner.Disconnect();

            if (result != 0)
            {
                MessageBox.Show("Scanner Disconnect Error: " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            TxtStatus.Text = "Stopped";
            TxtStatus.BackColor = Color.LightGray;
        }

        //Receive status update events
        private void OnStatusUpdateEvent(int status)
        {
            // Every status code is traced, but only 2001 and 2002 change the status box; any other
            // code leaves it as it was.
            Trace.WriteLine("Status: " + status);

            switch (status)
            {
                case 2001:
                    ShowStatus("Online", Color.LightGreen);
                    break;
                case 2002:
                    ShowStatus("Offline", Color.LightPink);
                    break;
            }
        }

        //Show processing results for the status
        delegate void SetStatusCallback(string text, Color bgcolor);
        private void ShowStatus(string text, Color bgcolor)
        {
            // When called from an SDK event thread, the method re-enters itself through Invoke;
            // the second call runs on the UI thread and takes the else branch. Invoke blocks the
            // event thread until the update is done.
            if (this.TxtStatus.InvokeRequired)
            {
                SetStatusCallback st = new SetStatusCallback(ShowStatus);
                this.Invoke(st, new object[] { text, bgcolor });
            }
            else
            {
                TxtStatus.Text = text;
                TxtStatus.BackColor = bgcolor;
            }
        }

        //Receive data events
        private void OnDataEvent(byte[] data)
        {
            // Scanned bytes are always decoded as UTF-8, independent of the Shift_JIS and UTF-8
            // settings used for the display and printer; each data event becomes one entry in the
            // log.
            ShowData(System.Text.Encoding.UTF8.GetString(data));
        }
        //Show processing results for the data
        delegate void SetDataCallback(string text);
        private void ShowData(string text)
        {
            if (this.TxtScanData.InvokeRequired)
            {
                SetDataCallback st = new SetDataCallback(ShowData);
                this.Invoke(st, new object[] { text });
            }
            else
            {
                // A line break is added only when the log already has text, so entries are
                // separated without a leading blank line; after a connect clears the box, the
                // first scan starts at the top.
                if (TxtScanData.Text.Length > 0) TxtScanData.AppendText("\r\n");
                TxtScanData.AppendText(text);
            }
        }
    }
}
