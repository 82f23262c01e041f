/*
 * A dialog that maps named control characters in two combo boxes to the byte codes stored as
 * PrefixChar and TerminatingChar in application settings. The load handler turns stored codes into
 * list positions, and the OK handler turns positions back into codes. The link is only by index,
 * so the item order in the designer lists must match both switches. The two checkboxes are bound
 * to the settings with immediate updates, so their flags change as they are clicked. The character
 * codes change only when OK is pressed.
 */
using NFC_RFID_Reader.Properties;

namespace NFC_RFID_Reader
{
    public partial class frmDataSettings : System.Windows.Forms.Form
    {
        public frmDataSettings()
        {
            this.InitializeComponent();
        }

        private void radioButton5_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Each block runs only when its checkbox is checked. An unchecked option keeps its
        /// previously stored code.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (this.cbUsePrefix.Checked)
            {
                // Example: index 1 ("STX") stores 0x02. The default branch covers "None" (index 5)
                // and also -1 when nothing is selected, so both store 0x00.
                switch (this.cboPrefix.SelectedIndex)
                {
                    case 0:
                        Settings.Default.PrefixChar = 0x01;
                        break;
                    case 1:
                        Settings.Default.PrefixChar = 0x02;
                        break;
                    case 2:
                        Settings.Default.PrefixChar = 0x09;
                        break;
                    case 3:
                        Settings.Default.PrefixChar = 0x0A;
                        break;
                    case 4:
                        Settings.Default.PrefixChar = 0x0D;
                        break;
                    default:
                        Settings.Default.PrefixChar = 0x00;
                        break;
                }
            }

            // This list differs from the prefix list only in its first two entries: ETX maps to
            // 0x03 and EOT maps to 0x04.
            if (this.cbUseTerminatingChar.Checked)
            {
                switch (this.cboTerminator.SelectedIndex)
                {
                    case 0:
                        Settings.Default.TerminatingChar = 0x03;
                        break;
                    case 1:
                        Settings.Default.TerminatingChar = 0x04;
                        break;
                    case 2:
                        Settings.Default.TerminatingChar = 0x09;
                        break;
                    case 3:
                        Settings.Default.TerminatingChar = 0x0A;
                        break;
                    case 4:
                        Settings.Default.TerminatingChar = 0x0D;
                        break;
                    default:
                        Settings.Default.TerminatingChar = 0x00;
                        break;
                }
            }
        }

        /// <summary>
        /// This is the reverse of the OK mapping. Any code not in the table, including 0x00,
        /// selects index 5 ("None"), so each combo box always opens with a valid selection.
        /// </summary>
        private void frmDataSettings_Load(object sender, System.EventArgs e)
        {
            switch (Settings.Default.PrefixChar)
            {
                case 0x01:
                    this.cboPrefix.SelectedIndex = 0;
                    break;
                case 0x02:
                    this.cboPrefix.SelectedIndex = 1;
                    break;
                case 0x09:
                    this.cboPrefix.SelectedIndex = 2;
                    break;
                case 0x0A:
                    this.cboPrefix.SelectedIndex = 3;
                    break;
                case 0x0D:
                    this.cboPrefix.SelectedIndex = 4;
                    break;
                default:
                    this.cboPrefix.SelectedIndex = 5;
                    break;
            }

            switch (Settings.Default.TerminatingChar)
            {
                case 0x03:
                    this.cboTerminator.SelectedIndex = 0;
                    break;
                case 0x04:
                    this.cboTerminator.SelectedIndex = 1;
                    break;
                case 0x09:
                    this.cboTerminator.SelectedIndex = 2;
                    break;
                case 0x0A:
                    this.cboTerminator.SelectedIndex = 3;
                    break;
                case 0x0D:
                    this.cboTerminator.SelectedIndex = 4;
                    break;
                default:
                    this.cboTerminator.SelectedIndex = 5;
                    break;
            }
        }
    }
}
