using System;
using System.Windows.Forms;

namespace DeviceControlSample1
{
    /// <summary>
    /// Lists the printers that the search found. The caller sets PrinterList before ShowDialog
    /// and reads SelectedAddress after it: the chosen printer's address, or "" unless a row is
    /// chosen and OK pressed.
    /// </summary>
    public partial class fSearch : Form
    {
        public com.citizen.sdk.CitizenPrinterInfo[] PrinterList { get; set; }
        public string SelectedAddress { get; private set; } = "";

        public fSearch()
        {
            InitializeComponent();
        }

        private void fSearch_Load(object sender, EventArgs e)
        {
            //One row per printer: name and address
            foreach (com.citizen.sdk.CitizenPrinterInfo info in PrinterList)
            {
                LstPrinter.Items.Add(new ListViewItem(new string[] { info.DeviceName, info.IpAddress }));
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (LstPrinter.SelectedItems.Count > 0)
            {
                SelectedAddress = LstPrinter.SelectedItems[0].SubItems[1].Text;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
