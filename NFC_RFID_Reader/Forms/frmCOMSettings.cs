using NFC_RFID_Reader.Properties;

namespace NFC_RFID_Reader
{
    public partial class frmCOMSettings : System.Windows.Forms.Form
    {
        public frmCOMSettings()
        {
            this.InitializeComponent();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            Settings.Default.ComPort = this.cboComPort.Text;
            Settings.Default.PortSpeed = int.Parse(this.cboPortSpeed.Text);
            Settings.Default.ParityBits = this.cboParity.SelectedIndex;
            Settings.Default.DataBits = int.Parse(this.cboDataBits.Text);
            Settings.Default.StopBits = this.cboStopBits.SelectedIndex;
        }

        private void frmCOMSettings_Load(object sender, System.EventArgs e)
        {
            this.cboComPort.Text = Settings.Default.ComPort;
            this.cboPortSpeed.Text = Settings.Default.PortSpeed.ToString();
            this.cboParity.SelectedIndex = Settings.Default.ParityBits;
            this.cboDataBits.Text = Settings.Default.DataBits.ToString();
            this.cboStopBits.SelectedIndex = Settings.Default.StopBits;
        }
    }
}
