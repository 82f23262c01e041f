/*
 * Tests drive the reader app through a RunningApp harness: each resets stored settings, starts the
 * app, then polls with Wait.For until form size, reader list, TCP connection or status light
 * colours reach the expected state. One test passes a TcpListener to RunningApp and closes the
 * resulting message box from a background task. Another runs two starts in a row, saving in the
 * first and reloading settings for the second.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using NFC_RFID_Reader.Properties;
using Xunit;

namespace NFC_RFID_Reader.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartListsReadersAndServesTCP()
        {
            RunningApp.ResetSettings(false);
            // Turning on TCP sending is what makes the app accept the client connection tested
            // below.
            Settings.Default.SendDataNone = false;
            Settings.Default.SendToTCP = true;

            // as under a debugger: a control set off the UI thread throws
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                using (var app = new RunningApp())
                using (var client = new TcpClient())
                {
                    Assert.StartsWith("Valbelio NFC Tag Reader V: ", app.Form.Text);
                    // Size is read on the UI thread through Invoke and polled until the first
                    // start reaches its maximum size.
                    Wait.For(() => app.Invoke(() => app.Form.Size) == app.Form.MaximumSize);
                    Assert.True(app.Invoke(() => app.Get<ComboBox>("cboReaders").Items.Contains(VirtualTag.Reader)));
                    client.Connect(IPAddress.Loopback, Settings.Default.InterfacePort);
                    // The app's m_ClientConnection field is polled until it holds the accepted
                    // client.
                    Assert.NotNull(Wait.For(() => app.Get<TcpClient>("m_ClientConnection")));
                    Assert.Equal(Color.Green, app.Light("lblComPort"));
                }
            }
            finally
            {
                // Restoring the flag in finally keeps later tests free of the cross-thread check
                // even if an assertion fails.
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        [Fact]
        public async Task AUsedTCPPortIsToldAndTheReaderStillConnects()
        {
            RunningApp.ResetSettings(true);
            var used = new TcpListener(IPAddress.Any, 0);
            var message = Task.Run(() =>
            {
                // The message box shows up as a second open form, and it is closed through Invoke
                // on its own thread.
                var box = Wait.For(() => Application.OpenForms.Count > 1 ? Application.OpenForms[1] : null);
                box.Invoke(new Action(box.Close));
            });
            using (var app = new RunningApp(used))
            {
                // Awaiting here makes sure the box appeared and was closed before the status is
                // checked.
                await message;
                Wait.For(() => app.Light("lblStatus") == Color.Green);
            }

            used.Stop();
        }

        [Fact]
        public void AfterSaveTheNextStartIsSmallAndConnected()
        {
            RunningApp.ResetSettings(false);
            using (var app = new RunningApp())
            {
                app.Invoke(() => app.Get<ComboBox>("cboReaders").SelectedItem = VirtualTag.Reader);
                app.Click("btnConnect");
                Wait.For(() => app.Light("lblStatus") == Color.Green);
                app.Click("btnSave");
                // Waiting for FirstTimeUse to clear ensures the save finished before the second
                // start reads settings.
                Wait.For(() => !Settings.Default.FirstTimeUse);
            }

            // the next start reads what the first one saved
            Settings.Default.Reload();
            using (var app = new RunningApp())
            {
                // Unlike the first start, a start after saving is expected to settle at minimum
                // size.
                Wait.For(() => app.Invoke(() => app.Form.Size) == app.Form.MinimumSize);
                Wait.For(() => app.Light("lblStatus") == Color.Green);
            }
        }
    }
}
