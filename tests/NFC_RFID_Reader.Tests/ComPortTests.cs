using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AxVSPortLib;
using NFC_RFID_Reader.Properties;
using Xunit;

namespace NFC_RFID_Reader.Tests
{
    /// <summary>
    /// COM output: the port that frmMain creates or attaches at start, and the COM Settings dialog.
    /// </summary>
    public class ComPortTests
    {
        /// <summary>
        /// The stub port's file. It is deleted in the constructor so a previous run's output cannot
        /// count and the first start must create the port.
        /// </summary>
        private readonly string m_PortFile = Path.Combine(Path.GetTempPath(), "COMTEST");

        public ComPortTests()
        {
            // The reader is saved and output goes only to the COM port.
            RunningApp.ResetSettings(true);
            Settings.Default.SendDataNone = false;
            Settings.Default.SendDataToCommPort = true;
            Settings.Default.ComPort = "COMTEST";
            File.Delete(this.m_PortFile);
        }

        [Fact]
        public void ReadsGoToThePortCreatedAtStartAndAttachedAtTheNext()
        {
            Settings.Default.PortSpeed = 19200;
            Settings.Default.UsePrefixChar = true;
            Settings.Default.PrefixChar = 0x02;
            Settings.Default.UseTerminatingChar = true;
            Settings.Default.TerminatingChar = 0x0D;
            using (var app = new RunningApp())
            {
                Assert.Equal(Color.Green, app.Light("lblComPort"));
                Assert.Equal(19200, app.Get<AxVSPortAx>("axVSPortAx1").Baudrate);
                app.ReadTag("0000001234567890", "1234567890");

                using (var port = new StreamReader(new FileStream(this.m_PortFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    // The prefix 0x02 and terminator 0x0D wrap the RFID. The stub opens the file
                    // with FileShare.ReadWrite, so it can be read while the app holds it.
                    Assert.Equal("\u00021234567890\r", port.ReadToEnd());
                }
            }

            // The second start finds the file and attaches to it instead of creating it.
            using (var app = new RunningApp())
            {
                Assert.Equal(Color.Green, app.Light("lblComPort"));
                // Clearing the ports deletes the file and turns the light red.
                app.Click("btnClearPorts");
                Wait.For(() => app.Light("lblComPort") == Color.Red);
                Assert.False(File.Exists(this.m_PortFile));
            }
        }

        [Fact]
        public void ComSettingsOKStoresAndCancelKeeps()
        {
            using (var app = new RunningApp())
            {
                app.Click("btnComSettings");
                var dialog = app.Dialog<frmCOMSettings>();
                // Dialog controls belong to the app's thread. The lambda returns true because
                // Invoke needs a value.
                app.Invoke(() =>
                {
                    RunningApp.Field<ComboBox>(dialog, "cboComPort").Text = "COM7";
                    RunningApp.Field<ComboBox>(dialog, "cboPortSpeed").Text = "115200";
                    // The selected index is what is stored, so index 2 is expected as 2 below.
                    RunningApp.Field<ComboBox>(dialog, "cboParity").SelectedIndex = 2;
                    RunningApp.Field<ComboBox>(dialog, "cboDataBits").Text = "7";
                    RunningApp.Field<ComboBox>(dialog, "cboStopBits").SelectedIndex = 2;
                    RunningApp.Field<Button>(dialog, "btnOK").PerformClick();
                    return true;
                });
                Wait.For(() => !dialog.Visible);
                Assert.Equal(new object[] { "COM7", 115200, 2, 7, 2 }, new object[] { Settings.Default.ComPort, Settings.Default.PortSpeed, Settings.Default.ParityBits, Settings.Default.DataBits, Settings.Default.StopBits });

                app.Click("btnComSettings");
                dialog = app.Dialog<frmCOMSettings>();
                app.Invoke(() =>
                {
                    // On reopening, the dialog shows the saved speed. Cancel must leave that speed
                    // stored.
                    Assert.Equal("115200", RunningApp.Field<ComboBox>(dialog, "cboPortSpeed").Text);
                    RunningApp.Field<ComboBox>(dialog, "cboPortSpeed").Text = "1200";
                    RunningApp.Field<Button>(dialog, "btnCancel").PerformClick();
                    return true;
                });
                Wait.For(() => !dialog.Visible);
                Assert.Equal(115200, Settings.Default.PortSpeed);
            }
        }
    }
}
