using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceControlSample2
{
partial class Form1
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>

    private void InitializeComponent()
    {
        this.BtnBarcodePrint = new System.Windows.Forms.Button();
        this.BtnScannerDisconnect = new System.Windows.Forms.Button();
        this.BtnSampleDisplay2 = new System.Windows.Forms.Button();
        this.BtnScannerConnect = new System.Windows.Forms.Button();
        this.BtnSampleDisplay = new System.Windows.Forms.Button();
        this.BtnSamplePrint = new System.Windows.Forms.Button();
        this.TxtScanData = new System.Windows.Forms.TextBox();
        this.TxtStatus = new System.Windows.Forms.TextBox();
        this.TxtPort3 = new System.Windows.Forms.TextBox();
        this.TxtPort2 = new System.Windows.Forms.TextBox();
        this.BtnPrinterStatus = new System.Windows.Forms.Button();
        this.TxtAddress3 = new System.Windows.Forms.TextBox();
        this.TxtAddress2 = new System.Windows.Forms.TextBox();
        this.TxtPort1 = new System.Windows.Forms.TextBox();
        this.TxtAddress1 = new System.Windows.Forms.TextBox();
        this.label7 = new System.Windows.Forms.Label();
        this.BtnSearch = new System.Windows.Forms.Button();
        this.label5 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.comboBoxType = new System.Windows.Forms.ComboBox();
        this.label4 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label9 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.BtnPrinterDisconnect = new System.Windows.Forms.Button();
        this.BtnPrinterConnect = new System.Windows.Forms.Button();
        this.BtnDisplayConnect = new System.Windows.Forms.Button();
        this.BtnDisplayDisconnect = new System.Windows.Forms.Button();
        this.BtnDisplayStatus = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // BtnBarcodePrint
        // 
        this.BtnBarcodePrint.Location = new System.Drawing.Point(212, 100);
        this.BtnBarcodePrint.Name = "BtnBarcodePrint";
        this.BtnBarcodePrint.Size = new System.Drawing.Size(110, 23);
        this.BtnBarcodePrint.TabIndex = 11;
        this.BtnBarcodePrint.Text = "Barcode Print";
        this.BtnBarcodePrint.UseVisualStyleBackColor = true;
        this.BtnBarcodePrint.Click += new System.EventHandler(this.BtnBarcodePrint_Click);
        // 
        // BtnScannerDisconnect
        // 
        this.BtnScannerDisconnect.Location = new System.Drawing.Point(314, 257);
        this.BtnScannerDisconnect.Name = "BtnScannerDisconnect";
        this.BtnScannerDisconnect.Size = new System.Drawing.Size(90, 23);
        this.BtnScannerDisconnect.TabIndex = 26;
        this.BtnScannerDisconnect.Text = "Disconnect";
        this.BtnScannerDisconnect.UseVisualStyleBackColor = true;
        this.BtnScannerDisconnect.Click += new System.EventHandler(this.BtnScannerDisconnect_Click);
        // 
        // BtnSampleDisplay2
        // 
        this.BtnSampleDisplay2.Location = new System.Drawing.Point(212, 193);
        this.BtnSampleDisplay2.Name = "BtnSampleDisplay2";
        this.BtnSampleDisplay2.Size = new System.Drawing.Size(110, 23);
        this.BtnSampleDisplay2.TabIndex = 20;
        this.BtnSampleDisplay2.Text = "Clear Display";
        this.BtnSampleDisplay2.UseVisualStyleBackColor = true;
        this.BtnSampleDisplay2.Click += new System.EventHandler(this.BtnClearDisplay_Click);
        // 
        // BtnScannerConnect
        // 
        this.BtnScannerConnect.Location = new System.Drawing.Point(235, 257);
        this.BtnScannerConnect.Name = "BtnScannerConnect";
        this.BtnScannerConnect.Size = new System.Drawing.Size(76, 23);
        this.BtnScannerConnect.TabIndex = 25;
        this.BtnScannerConnect.Text = "Connect";
        this.BtnScannerConnect.UseVisualStyleBackColor = true;
        this.BtnScannerConnect.Click += new System.EventHandler(this.BtnScannerConnect_Click);
        // 
        // BtnSampleDisplay
        // 
        this.BtnSampleDisplay.Location = new System.Drawing.Point(96, 193);
        this.BtnSampleDisplay.Name = "BtnSampleDisplay";
        this.BtnSampleDisplay.Size = new System.Drawing.Size(110, 23);
        this.BtnSampleDisplay.TabIndex = 19;
        this.BtnSampleDisplay.Text = "Sample Display";
        this.BtnSampleDisplay.UseVisualStyleBackColor = true;
        this.BtnSampleDisplay.Click += new System.EventHandler(this.BtnSampleDisplay_Click);
        // 
        // BtnSamplePrint
        // 
        this.BtnSamplePrint.Location = new System.Drawing.Point(96, 100);
        this.BtnSamplePrint.Name = "BtnSamplePrint";
        this.BtnSamplePrint.Size = new System.Drawing.Size(110, 23);
        this.BtnSamplePrint.TabIndex = 10;
        this.BtnSamplePrint.Text = "Sample Print";
        this.BtnSamplePrint.UseVisualStyleBackColor = true;
        this.BtnSamplePrint.Click += new System.EventHandler(this.BtnSamplePrint_Click);
        // 
        // TxtScanData
        // 
        this.TxtScanData.Location = new System.Drawing.Point(26, 327);
        this.TxtScanData.Multiline = true;
        this.TxtScanData.Name = "TxtScanData";
        this.TxtScanData.ReadOnly = true;
        this.TxtScanData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.TxtScanData.Size = new System.Drawing.Size(378, 108);
        this.TxtScanData.TabIndex = 30;
        // 
        // TxtStatus
        // 
        this.TxtStatus.Location = new System.Drawing.Point(70, 286);
        this.TxtStatus.Name = "TxtStatus";
        this.TxtStatus.ReadOnly = true;
        this.TxtStatus.Size = new System.Drawing.Size(80, 19);
        this.TxtStatus.TabIndex = 28;
        // 
        // TxtPort3
        // 
        this.TxtPort3.Location = new System.Drawing.Point(182, 259);
        this.TxtPort3.Name = "TxtPort3";
        this.TxtPort3.Size = new System.Drawing.Size(44, 19);
        this.TxtPort3.TabIndex = 24;
        // 
        // TxtPort2
        // 
        this.TxtPort2.Location = new System.Drawing.Point(182, 166);
        this.TxtPort2.Name = "TxtPort2";
        this.TxtPort2.Size = new System.Drawing.Size(44, 19);
        this.TxtPort2.TabIndex = 15;
        // 
        // BtnPrinterStatus
        // 
        this.BtnPrinterStatus.Location = new System.Drawing.Point(26, 100);
        this.BtnPrinterStatus.Name = "BtnPrinterStatus";
        this.BtnPrinterStatus.Size = new System.Drawing.Size(64, 23);
        this.BtnPrinterStatus.TabIndex = 9;
        this.BtnPrinterStatus.Text = "Status";
        this.BtnPrinterStatus.UseVisualStyleBackColor = true;
        this.BtnPrinterStatus.Click += new System.EventHandler(this.BtnPrinterStatus_Click);
        // 
        // TxtAddress3
        // 
        this.TxtAddress3.Location = new System.Drawing.Point(26, 259);
        this.TxtAddress3.Name = "TxtAddress3";
        this.TxtAddress3.Size = new System.Drawing.Size(150, 19);
        this.TxtAddress3.TabIndex = 22;
        // 
        // TxtAddress2
        // 
        this.TxtAddress2.Location = new System.Drawing.Point(26, 166);
        this.TxtAddress2.Name = "TxtAddress2";
        this.TxtAddress2.Size = new System.Drawing.Size(150, 19);
        this.TxtAddress2.TabIndex = 13;
        // 
        // TxtPort1
        // 
        this.TxtPort1.Location = new System.Drawing.Point(182, 73);
        this.TxtPort1.Name = "TxtPort1";
        this.TxtPort1.Size = new System.Drawing.Size(44, 19);
        this.TxtPort1.TabIndex = 6;
        // 
        // TxtAddress1
        // 
        this.TxtAddress1.Location = new System.Drawing.Point(26, 73);
        this.TxtAddress1.Name = "TxtAddress1";
        this.TxtAddress1.Size = new System.Drawing.Size(150, 19);
        this.TxtAddress1.TabIndex = 4;
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Location = new System.Drawing.Point(180, 244);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(26, 12);
        this.label7.TabIndex = 23;
        this.label7.Text = "Port";
        // 
        // BtnSearch
        // 
        this.BtnSearch.Location = new System.Drawing.Point(143, 10);
        this.BtnSearch.Name = "BtnSearch";
        this.BtnSearch.Size = new System.Drawing.Size(103, 23);
        this.BtnSearch.TabIndex = 2;
        this.BtnSearch.Text = "Search Printer";
        this.BtnSearch.UseVisualStyleBackColor = true;
        this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Location = new System.Drawing.Point(180, 150);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(26, 12);
        this.label5.TabIndex = 14;
        this.label5.Text = "Port";
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(24, 243);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(92, 12);
        this.label6.TabIndex = 21;
        this.label6.Text = "Scanner Address";
        // 
        // comboBoxType
        // 
        this.comboBoxType.FormattingEnabled = true;
        this.comboBoxType.Location = new System.Drawing.Point(51, 12);
        this.comboBoxType.Name = "comboBoxType";
        this.comboBoxType.Size = new System.Drawing.Size(82, 20);
        this.comboBoxType.TabIndex = 1;
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(24, 150);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(109, 12);
        this.label4.TabIndex = 12;
        this.label4.Text = "LineDisplay Address";
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(180, 58);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(26, 12);
        this.label3.TabIndex = 5;
        this.label3.Text = "Port";
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.Location = new System.Drawing.Point(24, 312);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(54, 12);
        this.label9.TabIndex = 29;
        this.label9.Text = "ScanData";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(24, 57);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(85, 12);
        this.label2.TabIndex = 3;
        this.label2.Text = "Printer Address";
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Location = new System.Drawing.Point(24, 289);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(38, 12);
        this.label8.TabIndex = 27;
        this.label8.Text = "Status";
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(24, 15);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(21, 12);
        this.label1.TabIndex = 0;
        this.label1.Text = "I/F";
        // 
        // BtnPrinterDisconnect
        // 
        this.BtnPrinterDisconnect.Location = new System.Drawing.Point(314, 71);
        this.BtnPrinterDisconnect.Name = "BtnPrinterDisconnect";
        this.BtnPrinterDisconnect.Size = new System.Drawing.Size(90, 23);
        this.BtnPrinterDisconnect.TabIndex = 8;
        this.BtnPrinterDisconnect.Text = "Disconnect";
        this.BtnPrinterDisconnect.UseVisualStyleBackColor = true;
        this.BtnPrinterDisconnect.Click += new System.EventHandler(this.BtnPrinterDisconnect_Click);
        // 
        // BtnPrinterConnect
        // 
        this.BtnPrinterConnect.Location = new System.Drawing.Point(235, 71);
        this.BtnPrinterConnect.Name = "BtnPrinterConnect";
        this.BtnPrinterConnect.Size = new System.Drawing.Size(76, 23);
        this.BtnPrinterConnect.TabIndex = 7;
        this.BtnPrinterConnect.Text = "Connect";
        this.BtnPrinterConnect.UseVisualStyleBackColor = true;
        this.BtnPrinterConnect.Click += new System.EventHandler(this.BtnPrinterConnect_Click);
        // 
        // BtnDisplayConnect
        // 
        this.BtnDisplayConnect.Location = new System.Drawing.Point(235, 164);
        this.BtnDisplayConnect.Name = "BtnDisplayConnect";
        this.BtnDisplayConnect.Size = new System.Drawing.Size(76, 23);
        this.BtnDisplayConnect.TabIndex = 16;
        this.BtnDisplayConnect.Text = "Connect";
        this.BtnDisplayConnect.UseVisualStyleBackColor = true;
        this.BtnDisplayConnect.Click += new System.EventHandler(this.BtnDisplayConnect_Click);
        // 
        // BtnDisplayDisconnect
        // 
        this.BtnDisplayDisconnect.Location = new System.Drawing.Point(314, 164);
        this.BtnDisplayDisconnect.Name = "BtnDisplayDisconnect";
        this.BtnDisplayDisconnect.Size = new System.Drawing.Size(90, 23);
        this.BtnDisplayDisconnect.TabIndex = 17;
        this.BtnDisplayDisconnect.Text = "Disconnect";
        this.BtnDisplayDisconnect.UseVisualStyleBackColor = true;
        this.BtnDisplayDisconnect.Click += new System.EventHandler(this.BtnDisplayDisconnect_Click);
        // 
        // BtnDisplayStatus
        // 
        this.BtnDisplayStatus.Location = new System.Drawing.Point(26, 193);
        this.BtnDisplayStatus.Name = "BtnDisplayStatus";
        this.BtnDisplayStatus.Size = new System.Drawing.Size(64, 23);
        this.BtnDisplayStatus.TabIndex = 18;
        this.BtnDisplayStatus.Text = "Status";
        this.BtnDisplayStatus.UseVisualStyleBackColor = true;
        this.BtnDisplayStatus.Click += new System.EventHandler(this.BtnDisplayStatus_Click);
        // 
        // Form1
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(431, 450);
        this.Controls.Add(this.BtnDisplayDisconnect);
        this.Controls.Add(this.BtnPrinterDisconnect);
        this.Controls.Add(this.BtnDisplayConnect);
        this.Controls.Add(this.BtnPrinterConnect);
        this.Controls.Add(this.BtnBarcodePrint);
        this.Controls.Add(this.BtnScannerDisconnect);
        this.Controls.Add(this.BtnSampleDisplay2);
        this.Controls.Add(this.BtnScannerConnect);
        this.Controls.Add(this.BtnSampleDisplay);
        this.Controls.Add(this.BtnSamplePrint);
        this.Controls.Add(this.TxtScanData);
        this.Controls.Add(this.TxtStatus);
        this.Controls.Add(this.TxtPort3);
        this.Controls.Add(this.TxtPort2);
        this.Controls.Add(this.BtnDisplayStatus);
        this.Controls.Add(this.BtnPrinterStatus);
        this.Controls.Add(this.TxtAddress3);
        this.Controls.Add(this.TxtAddress2);
        this.Controls.Add(this.TxtPort1);
        this.Controls.Add(this.TxtAddress1);
        this.Controls.Add(this.label7);
        this.Controls.Add(this.BtnSearch);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.label6);
        this.Controls.Add(this.comboBoxType);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.label9);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.label8);
        this.Controls.Add(this.label1);
        this.Name = "Form1";
        this.Text = "Device Control Sample 2";
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
        this.Load += new System.EventHandler(this.Form1_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    // UI制御用のデリゲート
    delegate void SetDataCallback(String text);
    delegate void SetStatusCallback(String text, Color bgcolor);
    
    #endregion

    private Button BtnBarcodePrint;
    private TextBox TxtScanData;
    private Button BtnScannerDisconnect;
    private TextBox TxtStatus;
    private Button BtnSampleDisplay2;
    private TextBox TxtPort3;
    private Button BtnScannerConnect;
    private Button BtnSampleDisplay;
    private Button BtnSamplePrint;
    private Button BtnPrinterStatus;
    private TextBox TxtPort2;
    private TextBox TxtAddress3;
    private TextBox TxtAddress2;
    private TextBox TxtPort1;
    private TextBox TxtAddress1;
    private Label label7;
    private Button BtnSearch;
    private Label label5;
    private Label label6;
    private ComboBox comboBoxType;
    private Label label4;
    private Label label3;
    private Label label9;
    private Label label2;
    private Label label8;
    private Label label1;
    private Button BtnDisplayDisconnect;
    private Button BtnPrinterDisconnect;
    private Button BtnDisplayConnect;
    private Button BtnPrinterConnect;
    private Button BtnDisplayStatus;
}
}
