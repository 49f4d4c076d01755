/*
 * A Windows Forms window that drives three network devices, a receipt printer, a line display and
 * a scanner, each through its own SDK object and its own address and port boxes, while one
 * connection type from the combo box is shared by all three. Form1_Load creates the three objects
 * and Form1_FormClosed disposes them, so every button handler assumes Load has already run. The
 * printer and display handlers call the SDK directly and report its Int32 result, where 0 is
 * success and any other value is shown in a message box. The scanner instead pushes status codes
 * and data through events, and ShowStatus and ShowData pass these to the UI thread through Invoke
 * before touching the text boxes.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using com.citizen.sdk;
using DeviceControlSample1;

namespace DeviceControlSample2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Device objects stay null until Form1_Load and are then shared by every handler for the
        /// life of the form.
        /// </summary>
        private ESCPOSPrinter printer = null;
        private LineDisplay   display = null;
        private Scanner       scanner = null;

        public Form1()
        {
            InitializeComponent();
        }

        // フォームロード時の初期化処理
        private void Form1_Load(object sender, EventArgs e)
        {
            //接続方法ComboBoxの初期化
            DataTable dt = new DataTable("ComboBox");

            // The Value column is typed int because the handlers cast comboBoxType.SelectedValue
            // straight to Int32.
            dt.Columns.Add("Display", typeof(string));
            dt.Columns.Add("Value", typeof(int));

            // With this single row, every search and connect call receives connection type 0.
            dt.Rows.Add("WiFi" , 0);

            comboBoxType.DataSource    = dt;
            comboBoxType.DisplayMember = "Display";
            comboBoxType.ValueMember   = "Value";
            // Selecting index 0 gives SelectedValue a value before any button is pressed, and
            // casting a null SelectedValue to Int32 would throw.
            comboBoxType.SelectedIndex = 0;

            //プリンタアドレスや、ポート番号の初期化
            TxtAddress1.Text = "192.168.1.10";
            // The three devices start on the same address but use separate ports, read from
            // TxtPort1, TxtPort2 and TxtPort3 by the matching connect handlers.
            TxtAddress2.Text = "192.168.1.10";
            TxtAddress3.Text = "192.168.1.10";
            TxtPort1.Text    = "9100";
            TxtPort2.Text    = "9200";
            TxtPort3.Text    = "9210";
            // The scanner events later change this box to Online or Offline, and a successful
            // scanner disconnect sets it back to this state.
            TxtStatus.Text   = "Stopped";
            TxtStatus.BackColor = Color.LightGray;

            //ESCPOSPrinterクラスのインスタンスを作成
            this.printer = new ESCPOSPrinter();

            //LineDisplayクラスのインスタンスを作成
            this.display = new LineDisplay();

            //Scannerクラスのインスタンスを作成
            this.scanner = new Scanner();

            //scaner のOnStatusUpdateEventイベントハンドラを登録
            scanner.StatusUpdateEvent += new StatusUpdateEventHandler(OnStatusUpdateEvent);

            //scanner のOnDataEventイベントハンドラを登録
            scanner.DataEvent   += new DataEventHandler(OnDataEvent);
        }

        //フォームクローズ時の終了処理
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            //切断されているかもしれないが、念の為にDisposeを呼ぶ
            this.printer.Dispose();
            this.display.Dispose();
            this.scanner.Dispose();
        }

        //サーチボタン押下時の処理
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            //プリンタ検索のインスタンスを作成
            CitizenPrinterInfo[] SearchData;
            Int32 Result;
            // The cast relies on the int Value column bound in Form1_Load.
            Int32 ConnectType = (Int32)comboBoxType.SelectedValue;
            //カーソルを待機状態へ
            System.Windows.Forms.Cursor OldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // プリンタを検索する
            SearchData = printer.SearchCitizenPrinter(ConnectType, 5,out Result);
            //カーソルを戻す
            Cursor.Current = OldCursor;

            // Any nonzero result ends the search here, and SearchData is never handed to the
            // dialog.
            if (Result != 0)
            {
                MessageBox.Show("Printer not found.", "Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The dialog only lists SearchData and reports back the address the user picked.
            fSearch dlg = new fSearch();

            dlg.PrinterList = SearchData;
            dlg.ShowDialog();

            // An empty SelectedAddress means nothing was chosen; otherwise the one address goes
            // into all three boxes, so the printer, display and scanner connect to the same host
            // unless the boxes are edited.
            if (dlg.SelectedAddress != "")
            {
                TxtAddress1.Text = dlg.SelectedAddress;
                TxtAddress2.Text = dlg.SelectedAddress;
                TxtAddress3.Text = dlg.SelectedAddress;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after SelectedAddress has been read.
            dlg.Dispose();
        }

        //プリンタ接続ボタンクリック時の処理
        private void BtnPrinterConnect_Click(object sender, EventArgs e)
        {
            Int32 Result;
            Int32 ConnectType = (Int32)comboBoxType.SelectedValue;
            // The printer uses only the first address and port pair.
            String Address    = TxtAddress1.Text;
            Int32  Port       = 0;
            //Port番号をInt型に変換
            try
            {
                // Text that is not a number, such as "abc", or too large for Int32 shows the
                // message and connects nothing.
                Port       = Int32.Parse(TxtPort1.Text);
            }
            catch (System.Exception ex) when (ex is System.FormatException || ex is System.OverflowException)
            {
                MessageBox.Show("Port number invalid.", "Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // ポートを接続する
            Result = printer.Connect(ConnectType, Address, Port);

            // 接続に失敗した場合にはエラーを表示する
            if (Result != 0)
            {
                // The SDK's nonzero code is appended to the message unchanged.
                MessageBox.Show("Printer Connect Error: " + Result, "Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
                //エラー発生時点で戻す
                return;
            }
            MessageBox.Show("Printer Connect Success.", "Success",MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //プリンタ切断ボタンクリック時の処理
        private void BtnPrinterDisconnect_Click(object sender, EventArgs e)
        {
            Int32 Result;

            // ポートを切断する
            Result = printer.Disconnect();

            // 切断に失敗した場合にはエラーを表示する

            if (Result != 0)
            {
                MessageBox.Show("Printer Disconnect Error: " + Result, "Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
                //エラー発生時点で戻す
                return;
            }

            MessageBox.Show("Printer Disconnect Success.", "Success",MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //プリンタ状態ボタンクリック時の処理
        private void BtnPrinterStatus_Click(object sender, EventArgs e)
        {
            // Status() is read only after PrinterCheck() returns 0, and a failed check shows its
            // code without any status lines.
            Int32 Result = printer.PrinterCheck();
            if (0 != Result)
            {
                MessageBox.Show("PrinterCheck() Error : " + Result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            String Msg = "PrinterCheck() : Success\n";

            Int32 Status = printer.Status();

            Msg += "\nStatus() : ";
            if (0 == Status)
            {
                Msg += "\n\t * Normal ( No Error )";
            }
            else
            {
                // Each bit is tested on its own, so several lines can appear together; for
                // example, Status 0x30 gives 0x30 & 0x10 = 0x10 (Cover Open) and 0x30 & 0x20 =
                // 0x20 (Paper Empty), while 0x30 & 0x80 = 0 adds nothing. A nonzero value with
                // none of these three bits set shows only the header.
                if (0 < (Status & 0x10))
                {
                    Msg += "\n\t * Cover Open";
                }
                if (0 < (Status & 0x20))
                {
                    Msg += "\n\t * Paper Empty";
                }

                if (0 < (Status & 0x80))
                {
                    Msg += "\n\t * Printer Offline";
                }
            }
            MessageBox.Show(Msg, "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //プリントボタンクリック時の処理
        private void BtnSamplePrint_Click(object sender, EventArgs e)
        {
            // The encoding is set before the receipt is built so that it applies to the text that
            // follows.
            printer.SetEncoding("UTF-8");

            // The print calls up to TransactionPrint(12) are not checked one by one, and the only
            // result shown comes from that closing call.
            printer.TransactionPrint(11);
            printer.PrintTextPCFont("ABC Shop\n", 1, "Arial", 25, 264, 100, 100);
            printer.PrintText("\nThank you very much.\nLooking forward to your visit again.\n", 1, 8, 0);
            // DateTime.Now.ToString() uses the current culture's date format, so the printed
            // timestamp changes with the machine's regional settings.
            printer.PrintText(DateTime.Now.ToString() + "\n\n", 1, 0, 0);
            printer.PrintText("1001  Hamburger          4   12.00\n", 1, 0, 0);
            printer.PrintText("1002  French fries       2    4.00\n", 1, 0, 0);
            printer.PrintText("1003  Orange juice       2    3.00\n", 1, 0, 0);
            printer.PrintText("1004  Apple juice        1    1.50\n", 1, 0, 0);
            printer.PrintText("1005  Coke               2    2.00\n", 1, 0, 0);
            // Each label starts with a newline and is printed with a last argument of 16, while
            // its amount follows with 0 on the same line.
            printer.PrintText("\nSub Total  " , 1, 0, 16);
            printer.PrintText("       22.50", 1, 0, 0);
            printer.PrintText("\nTax        ", 1, 0, 16);
            printer.PrintText("        1.80", 1, 0, 0);
            // The figures are fixed text: 12.00 + 4.00 + 3.00 + 1.50 + 2.00 = 22.50, and 22.50 +
            // 1.80 = 24.30.
            printer.PrintText("\nTotal       24.30\n\n", 1, 0, 16);
            printer.PrintBarCode("100000000012", 106, 80, 4, 1, 2);
            printer.PrintText("\n", 1, 0, 0);
            printer.CutPaper(-4);

            Int32 Result = printer.TransactionPrint(12);
            if (Result != 0)
            {
                MessageBox.Show("Print Error: " + Result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("Print Success.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //バーコード印刷ボタンクリック時の処理
        private void BtnBarcodePrint_Click(object sender, EventArgs e)
        {
            // Unlike the sample receipt, this sheet sets no encoding of its own before the
            // transaction.
            printer.TransactionPrint(11);
            printer.PrintText("[ UPC-A ]\n", 0, 0, 0);
            printer.PrintBarCode("123456789012", 101, 100, 3, 0, 2);

            printer.PrintText("\n\n[ JAN-13 ]\n", 0, 0, 0);
            // The same twelve digits as the UPC-A sample are sent here with a different type code.
            printer.PrintBarCode("123456789012", 106, 100, 3, 0, 2);

            printer.PrintText("\n\n[ CODE 39 ]\n", 0, 0, 0);
            printer.PrintBarCode("ABC123", 109, 100, 3, 0, 2);

            printer.PrintText("\n\n[ CODE 128 ]\n", 0, 0, 0);
            printer.PrintBarCode("ABCD1234", 111, 100, 3, 0, 2);

            printer.PrintText("\n\n[ CODABAR ]\n", 0, 0, 0);
            printer.PrintBarCode("A23456789A", 108, 100, 3, 0, 2);

            printer.PrintText("\n\n[ QR Code ]\n", 0, 0, 0);
            printer.PrintQRCode("http://www.printer-maker.example/", 6, 49, 0);

            printer.PrintText("\n\n\n", 0, 0, 0);

            printer.CutPaper(-4);
            Int32 Result = printer.TransactionPrint(12);

            if (Result != 0)
            {
                MessageBox.Show("Print Error: " + Result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show("Print Success.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // ディスプレイの接続ボタンクリック時の処理
        private void BtnDisplayConnect_Click(object sender, EventArgs e)
        {
            Int32 Result;
            Int32 ConnectType = (Int32)comboBoxType.SelectedValue;
            String Address    = TxtAddress2.Text;
            Int32  Port       = 0;
            //Port番号をInt型に変換
            try
            {
                // The same parse rule as the printer port applies: non-numeric or out-of-range
                // text shows the message and connects nothing.
                Port       = Int32.Parse(TxtPort2.Text);
            }
            catch (System.Exception ex) when (ex is System.FormatException || ex is System.OverflowException)
            {
                MessageBox.Show("Port number invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //ポートを接続する
            Result = display.Connect(ConnectType,Address,Port);

            // 接続に失敗した場合にはエラーを表示する
            if (Result != 0)
            {
                MessageBox.Show("LineDisplay Connect Error: " + Result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                //エラー発生時点で戻す
                return;
            }

            MessageBox.Show("LineDisplay Connect Success. ", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //ディスプレイ切断ボタンクリック時の処理
        private void BtnDisplayDisconnect_Click(object sender, EventArgs e)
        {
            Int32 Result;
            // ポートを切断する
            Result = display.Disconnect();

            if (Result != 0)
            {
                MessageBox.Show("LineDisplay Disconnect Error: " + Result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show("LineDisplay Disconnect Success.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // ディスプレイ状態ボタンクリック時の処理
        private void BtnDisplayStatus_Click(object sender, EventArgs e)
        {
            // The display check only gives pass or fail; no status bits are read.
            Int32 Result = display.DisplayCheck();

            if (0 != Result)
            {
                MessageBox.Show("DisplayCheck() Error : " + Result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            String Msg = "DisplayCheck() : Success\n";
            MessageBox.Show(Msg, "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // ディスプレイサンプルボタンクリック時の処理
        private void BtnSampleDisplay_Click(object sender, EventArgs e)
        {
            display.SetEncoding("Shift_JIS");
            // Clearing first means the sample text never mixes with earlier content.
            display.ClearDisplay();
            display.DisplayText("Thank you so much!");
            // The second text starts at the position set here, while the first text is written
            // after the clear.
            display.SetCursorPosition(13, 2);
            // Only this last DisplayText result is checked; the encoding, clear, first text and
            // cursor calls above are not tested.
            Int32 Result = display.DisplayText("$299.99-", true);

            if (Result != 0)
            {
                MessageBox.Show("Display Error: " + Result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show("Display Success.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //クリアディスプレイボタンクリック時の処理
        private void BtnClearDisplay_Click(object sender, EventArgs e)
        {
            Int32 Result = display.ClearDisplay();

            if (Result != 0)
            {
                MessageBox.Show("Display Error: " + Result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show("Display Success.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //SCANNER接続ボタンクリック時の処理
        private void BtnScannerConnect_Click(object sender, EventArgs e)
        {
            Int32 Result;
            Int32 ConnectType = (Int32)comboBoxType.SelectedValue;
            String Address    = TxtAddress3.Text;
            Int32  Port       = 0;
            //Port番号をInt型に変換
            try
            {
                Port       = Int32.Parse(TxtPort3.Text);
            }
            catch (System.Exception ex) when (ex is System.FormatException || ex is System.OverflowException)
            {
                MessageBox.Show("Port number invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The scanner uses the third address and port pair, and a successful connect shows no
            // message box.
            Result = scanner.Connect(ConnectType, Address, Port);
            if (Result != 0)
            {
                MessageBox.Show("Scanner Connect Error: " + Result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Clearing the box means only data received after this connect is shown, and
            // ShowData's separator logic then starts again from an empty box.
            TxtScanData.Text = "";
        }

        //SCANNER切断ボタンクリック時の処理
        private void BtnScannerDisconnect_Click(object sender, EventArgs e)
        {
            Int32 Result = scanner.Disconnect();

            if (Result != 0)
            {
                MessageBox.Show("Scanner Disconnect Error: " + Result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The status box is reset only when Disconnect returns 0; on failure it keeps its last
            // Online or Offline state.
            TxtStatus.Text      = "Stopped";
            TxtStatus.BackColor = Color.LightGray;
        }

        // スキャナのステータス更新イベント処理
        private void OnStatusUpdateEvent(Int32 status)
        {
	        // Every code is logged to the trace output, but only 2001 and 2002 change the status
	        // box; any other code is ignored.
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

        //ステータスを表示
        private void ShowStatus(string text, Color bgcolor)
        {
            // When this runs off the UI thread, the method calls itself again through Invoke,
            // which runs it on the control's thread and waits for it to finish before returning.
            if (this.TxtStatus.InvokeRequired)
            {
                SetStatusCallback d = new SetStatusCallback(ShowStatus);
                this.Invoke(d, new object[] { text, bgcolor });
            }
            else
            {
                TxtStatus.Text      = text;
                TxtStatus.BackColor = bgcolor;
            }
        }

        // スキャナのデータ取得イベント処理
        private void OnDataEvent(byte[] data)
        {
            // The scanner bytes are decoded as UTF-8 before display.
            ShowData(Encoding.UTF8.GetString(data));
        }

        //スキャンデータを表示
        private void ShowData(String text)
        {
            // The same Invoke pattern as ShowStatus keeps text box updates on the UI thread.
            if (this.TxtScanData.InvokeRequired)
            {
                SetDataCallback d = new SetDataCallback(ShowData);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                // A separator goes in only before the second and later entries; for example, scans
                // "A" then "B" give "A\r\nB" with no trailing line break.
                if (TxtScanData.Text.Length > 0)
                    TxtScanData.AppendText("\r\n");
                TxtScanData.AppendText(text);
            }
        }
   }
}
