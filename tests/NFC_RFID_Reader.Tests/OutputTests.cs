using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NFC_RFID_Reader.Properties;
using Xunit;

namespace NFC_RFID_Reader.Tests
{
    /// <summary>
    /// A read tag's RFID through frmMain to each output, connected to the reader saved in the settings.
    /// </summary>
    public class OutputTests
    {
        private const string RFID = "1234567890";

        public OutputTests()
        {
            RunningApp.ResetSettings(true);
        }

        /// <summary>
        /// Waits until the app has accepted the client, so the read is not sent before a client
        /// exists.
        /// </summary>
        private static TcpClient ConnectClient(RunningApp app)
        {
            var client = new TcpClient();
            client.Connect(IPAddress.Loopback, Settings.Default.InterfacePort);
            Wait.For(() => app.Get<TcpClient>("m_ClientConnection"));
            return client;
        }

        [Fact]
        public void TCPClientGetsTheRFIDInTheTextFormat()
        {
            using (var app = new RunningApp())
            {
                app.Click("btnTextFormat");
                var format = app.Dialog<frmDataSettings>();
                app.Invoke(() =>
                {
                    RunningApp.Field<CheckBox>(format, "cbUsePrefix").Checked = true;
                    RunningApp.Field<ComboBox>(format, "cboPrefix").SelectedIndex = 1;
                    RunningApp.Field<CheckBox>(format, "cbUseTerminatingChar").Checked = true;
                    RunningApp.Field<ComboBox>(format, "cboTerminator").SelectedIndex = 4;
                    RunningApp.Field<Button>(format, "btnOK").PerformClick();
                    return app.Get<RadioButton>("rbTCP").Checked = true;
                });
                using (var client = ConnectClient(app))
                {
                    app.ReadTag("000000" + RFID, RFID);
                    var received = new byte[64];
                    // A missing send fails after 5 s. The single Read expects the whole message in
                    // one piece.
                    client.ReceiveTimeout = 5000;
                    Assert.Equal("\u0002" + RFID + "\r", Encoding.ASCII.GetString(received, 0, client.GetStream().Read(received, 0, received.Length)));
                }
            }
        }

        [Fact]
        public void NoneSendsNothing()
        {
            using (var app = new RunningApp())
            using (var client = ConnectClient(app))
            {
                app.ReadTag("000000" + RFID, RFID);
                // Allows time for a send that must not happen.
                Thread.Sleep(500);
                Assert.Equal(0, client.Available);
            }
        }

        [Fact]
        public void ClipboardHoldsTheRFID()
        {
            using (var app = new RunningApp())
            {
                app.Invoke(() => app.Get<RadioButton>("rbSendToClipboard").Checked = true);
                app.ReadTag("000000" + RFID, RFID);
                Assert.Equal(RFID, app.Invoke(() => Clipboard.GetText()));
            }
        }

        [Fact]
        public void KeyboardTypesTheRFIDIntoTheFocusedTextBox()
        {
            using (var app = new RunningApp())
            {
                var box = app.Invoke(() =>
                {
                    app.Get<RadioButton>("rbSendToKeyboard").Checked = true;
                    // A second form on the app's thread takes focus, so the typed keys land in its
                    // box.
                    var other = new Form();
                    var text = new TextBox();
                    other.Controls.Add(text);
                    other.Show();
                    other.Activate();
                    text.Focus();
                    return text;
                });
                app.ReadTag("000000" + RFID, RFID);
                Wait.For(() => app.Invoke(() => box.Text) == RFID);
            }
        }

        [Fact]
        public void SessionFileGrowsALineWithTheComment()
        {
            // A fresh empty temp file, so exactly one line is expected.
            Settings.Default.SessionFile = Path.GetTempFileName();
            using (var app = new RunningApp())
            {
                app.Invoke(() =>
                {
                    app.Get<CheckBox>("cbSaveSession").Checked = true;
                    app.Get<CheckBox>("cbUserComment").Checked = true;
                    return app.Get<TextBox>("txtComment").Text = "note";
                });
                app.ReadTag("000000" + RFID, RFID);
            }

            // Read after the app has exited. The line is comma-separated: it starts with the date
            // and ends with the RFID and the comment.
            string line = Assert.Single(File.ReadAllLines(Settings.Default.SessionFile));
            Assert.StartsWith(DateTime.Now.ToShortDateString() + ",", line);
            Assert.EndsWith("," + RFID + ",note", line);
        }
    }
}
