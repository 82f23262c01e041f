using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NFC_RFID_Reader.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NFC_RFID_Reader.Tests
{
    /// <summary>
    /// The tag of stubs/vtag.py on the reader "Virtual PCD 00 00", taken away when disposed.
    /// </summary>
    sealed class VirtualTag : IDisposable
    {
        public const string Reader = "Virtual PCD 00 00";
        private readonly Process m_Process;

        public VirtualTag(string text)
        {
            // Climbs five folders from the test output folder to stubs. A different output depth
            // breaks this path.
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "vtag.py");
            // The text goes in as a bare argument, so it must not contain spaces or quotes.
            this.m_Process = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + text) { UseShellExecute = false });
        }

        public void Dispose()
        {
            // Killing the process takes the tag away.
            this.m_Process.Kill();
            this.m_Process.WaitForExit();

            // pcscd asks vpcd for the card a few times a second
            Thread.Sleep(1000);
        }
    }

    /// <summary>
    /// The program started on a thread of its own; the test drives frmMain's own controls.
    /// </summary>
    sealed class RunningApp : IDisposable
    {
        private readonly Thread m_Thread;

        public frmMain Form { get; private set; }

        /// <summary>
        /// Settings as on a first start, or with the reader saved.
        /// </summary>
        public static void ResetSettings(bool connected)
        {
            // each to its default (Mono's Reset only reloads what was saved)
            foreach (SettingsProperty property in Settings.Default.Properties)
            {
                // Each property is converted from its default string, so no value saved by an
                // earlier test survives.
                Settings.Default[property.Name] = TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString((string)property.DefaultValue);
            }

            // Connected skips the first-start state and uses the virtual reader.
            if (connected)
            {
                Settings.Default.FirstTimeUse = false;
                Settings.Default.ReaderConnectionString = VirtualTag.Reader;
            }
        }

        public RunningApp(TcpListener usedPort = null)
        {
            // a port of its own, as the ports of a program that ended are free again (or the one in use, held)
            var listener = usedPort ?? new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Settings.Default.InterfacePort = ((IPEndPoint)listener.LocalEndpoint).Port;
            if (usedPort == null)
            {
                listener.Stop();
            }

            // a start reads the saved settings
            Settings.Default.Save();
            var shown = new ManualResetEventSlim();
            // Application.Run blocks, so the form gets a thread of its own and that thread becomes
            // its UI thread.
            this.m_Thread = new Thread(() =>
            {
                // as Program.Main starts it
                this.Form = new frmMain();
                this.Form.Shown += (sender, e) => shown.Set();
                Application.Run(this.Form);
            });
            this.m_Thread.Start();
            Assert.True(shown.Wait(10000));
        }

        public static T Field<T>(object owner, string field)
        {
            // A wrong field name makes GetField return null, which ends in a
            // NullReferenceException.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public T Get<T>(string field)
        {
            return Field<T>(this.Form, field);
        }

        public T Invoke<T>(Func<T> function)
        {
            // Runs on the UI thread and blocks until done. Lambdas that only set a value must
            // still return one.
            return (T)this.Form.Invoke(function);
        }

        /// <summary>
        /// Clicks a button of frmMain without waiting for what it opens.
        /// </summary>
        public void Click(string button)
        {
            // BeginInvoke, because a click that opens a modal dialog would not return until the
            // dialog closes.
            this.Form.BeginInvoke(new Action(() => this.Get<Button>(button).PerformClick()));
        }

        public Color Light(string label)
        {
            return this.Invoke(() => this.Get<Label>(label).BackColor);
        }

        /// <summary>
        /// Once the reader is connected, a tag holding the text is read until frmMain shows the RFID, then taken away.
        /// </summary>
        public void ReadTag(string text, string rfid)
        {
            Wait.For(() => this.Light("lblStatus") == Color.Green);
            using (new VirtualTag(text))
            {
                Wait.For(() => this.Invoke(() => this.Get<Label>("lblRFID").Text) == rfid);
            }
        }

        /// <summary>
        /// The dialog that frmMain opened, once it is shown.
        /// </summary>
        public T Dialog<T>() where T : Form
        {
            // Null until the dialog is visible, so Wait.For retries.
            return Wait.For(() => this.Invoke(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)));
        }

        public void Dispose()
        {
            this.Invoke(() =>
            {
                // The reader is released before exit so its monitor stops. It is null when the app
                // never created one.
                this.Get<libOmniKey.NFCCardReader>("m_CardReader")?.Release();
                this.Get<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();
                return true;
            });
            // Returns once Application.Run ends.
            this.m_Thread.Join();
        }
    }

    static class Wait
    {
        /// <summary>
        /// Polls every 50 ms, 200 times, for about 10 s in all. A default result (null, false, 0)
        /// means "not yet", so a value that is legitimately default cannot be waited for.
        /// </summary>
        public static T For<T>(Func<T> value)
        {
            for (int i = 0; i < 200; i++)
            {
                T result = value();
                if (!Equals(result, default(T)))
                {
                    return result;
                }

                Thread.Sleep(50);
            }

            throw new TimeoutException();
        }
    }
}
