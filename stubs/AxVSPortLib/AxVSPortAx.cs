// Stand-in for the virtual serial port ActiveX control AxVSPortLib.AxVSPortAx, written from what frmMain calls.
// In place of a driver's port, a created port is a plain file named after the port in the system's temp folder.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace AxVSPortLib
{
    public class _IVSPortAxEvents_OnRINGEvent
    {
    }

    public class _IVSPortAxEvents_OnOpenCloseEvent
    {
    }

    public delegate void _IVSPortAxEvents_OnRINGEventHandler(object sender, _IVSPortAxEvents_OnRINGEvent e);

    public delegate void _IVSPortAxEvents_OnOpenCloseEventHandler(object sender, _IVSPortAxEvents_OnOpenCloseEvent e);

    public class AxVSPortAx : Control, ISupportInitialize
    {
        private string m_PortFile;
        private StreamWriter m_Port;

        public event _IVSPortAxEvents_OnRINGEventHandler OnRING;
        public event _IVSPortAxEvents_OnOpenCloseEventHandler OnOpenClose;

        public AxHost.State OcxState { get; set; }
        public int Baudrate { get; set; }
        public int Parity { get; set; }
        public int Databits { get; set; }
        public int StopBits { get; set; }
        public int ControlHandShake { get; set; }
        public int FlowReplace { get; set; }

        public bool IsOpened
        {
            get { return this.m_Port != null; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Opens a port that is already created; false when there is none of that name.
        /// </summary>
        public bool Attach(string port)
        {
            if (!File.Exists(Path.Combine(Path.GetTempPath(), port)))
            {
                return false;
            }

            this.Open(port);
            return true;
        }

        public void CreatePort(string port)
        {
            this.Open(port);
        }

        /// <summary>
        /// A file has no RING line: nothing to set.
        /// </summary>
        public void SetRING(bool ring)
        {
        }

        public void WriteStr(string text)
        {
            this.m_Port.Write(text);
        }

        /// <summary>
        /// Closes and removes the port.
        /// </summary>
        public void ResetBus()
        {
            this.Close();
            if (this.m_PortFile != null)
            {
                File.Delete(this.m_PortFile);
            }
        }

        private void Open(string port)
        {
            this.Close();
            this.m_PortFile = Path.Combine(Path.GetTempPath(), port);
            this.m_Port = new StreamWriter(new FileStream(this.m_PortFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)) { AutoFlush = true };
            this.OnOpenClose?.Invoke(this, new _IVSPortAxEvents_OnOpenCloseEvent());
        }

        private void Close()
        {
            if (this.m_Port != null)
            {
                this.m_Port.Dispose();
                this.m_Port = null;
                this.OnOpenClose?.Invoke(this, new _IVSPortAxEvents_OnOpenCloseEvent());
            }
        }
    }
}
