/*
 * Runs a tray-resident window that connects to an NFC card reader, shows each tag ID it reads and
 * forwards that ID to the output picked with the radio buttons: keystrokes, the clipboard, a
 * virtual COM port or a TCP client. It can also append the ID to a CSV session file. Load starts a
 * TCP listener, connects the reader and, when COM output is chosen, opens the port. Reader events
 * then drive the status labels, and a record event stores the ID in m_Record and runs SendData on
 * the UI thread. Output choices live in application settings, written by the radio handlers and
 * saved on close, Save and the settings dialogs.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Net;
using libOmniKey;
using System.Net.Sockets;
using System.Timers;

namespace NFC_RFID_Reader
{
    /// <summary>
    /// Summary description for frmMain.
    /// </summary>
    public class frmMain : System.Windows.Forms.Form
    {

        #region Private Classes

        /// <summary>
        /// Created and subscribed in ConnectToReader, so it stays null until Load runs;
        /// btnConnect_Click checks for null for that reason.
        /// </summary>
        NFCCardReader m_CardReader;

        /// <summary>
        /// Server object for TCP Connection
        /// </summary>
        
        TcpListener m_Server;

        /// <summary>
        /// Client socket for TCP 
        /// </summary>
        TcpClient m_ClientConnection;

        /// <summary>
        /// Data Stream for the TCP/IP connection
        /// </summary>
        NetworkStream m_TCPStream;

        /// <summary>
        /// The current NFC record read in
        /// </summary>
        string m_Record;

        #endregion

        #region Buttons and options




        #endregion
        /// <summary>
        /// Close item for the notify icon's own ContextMenu, built in the constructor rather than
        /// by the designer.
        /// </summary>
        MenuItem m_mnuClose;

        /// <summary>
        /// Gets set when application is closing. Used so the form is not cancelled when clicking exit button.
        /// </summary>
        bool m_IsClosing = false;

        /// <summary>
        /// Owns the tooltips, notify icon and context menu strip that InitializeComponent creates
        /// with this container, so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public frmMain()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Runs after InitializeComponent so the version is appended to the designer-set title
            // rather than being overwritten by it.
            this.Text += " V: " + Application.ProductVersion;

            m_mnuClose = new MenuItem("Close");
            m_mnuClose.Click += new EventHandler(M_mnuClose_Click);
            // The notify icon gets a separate ContextMenu holding only Close; the form itself uses
            // contextMenuMain with Hide and Exit.
            this.notifyIcon.ContextMenu = new ContextMenu();
            this.notifyIcon.ContextMenu.MenuItems.Add(m_mnuClose);

            // Upgrade user settings to save user settings between versions
            if (NFC_RFID_Reader.Properties.Settings.Default.CallUpgrade == true )
            {
                // Copies values saved by an earlier build into the current settings store.
                // CallUpgrade is then cleared and saved, so the upgrade runs only while that flag
                // is still true.
                NFC_RFID_Reader.Properties.Settings.Default.Upgrade();
                NFC_RFID_Reader.Properties.Settings.Default.CallUpgrade = false;
                NFC_RFID_Reader.Properties.Settings.Default.Save();
                
            }
        }

        private void M_mnuClose_Click(object sender, EventArgs e)
        {
            // Must be set before Application.Exit. Exit raises FormClosing, and
            // frmMain_FormClosing would otherwise cancel the close and just minimize.
            m_IsClosing = true;
            Application.Exit();
        }

        private void SetCommentsField()
        {
            // The comment box is shown only when both session saving and user comments are on.
            // Unchecking either one hides it and disables it.
            if (cbSaveSession.Checked == true && cbUserComment.Checked == true)
            {
                this.txtComment.Visible = true;
                this.txtComment.Enabled = true;
            }
            else
            {
                this.txtComment.Visible = false;
                this.txtComment.Enabled = false;
            }
        }

        /// <summary>
        /// Creates the card reader, fills the reader list and connects to the saved reader
        /// </summary>
        private void ConnectToReader()
        {
            
            // All handlers are attached before GetReaderList and Connect, so events raised during
            // the first connection attempt are already handled.
            m_CardReader = new NFCCardReader();
            m_CardReader.Connected += new Action(M_CardReader_Connected);
            m_CardReader.NotConnected += new Action(M_CardReader_NotConnected);
            m_CardReader.RecordDataRecieved += M_CardReader_RecordDataRecieved;
            m_CardReader.DevicePresent += M_CardReader_DevicePresent;
            m_CardReader.DeviceRemoved += M_CardReader_DeviceRemoved;
            m_CardReader.ReadError += M_CardReader_ReadError;
            m_CardReader.ConnectionError += M_CardReader_ConnectionError;

            this.GetReaderList();

            // On first use the form opens at full size so the settings can be filled in, and no
            // connection is tried. Otherwise it opens collapsed and connects to the saved reader
            // string. btnSave_Click clears FirstTimeUse.
            if (NFC_RFID_Reader.Properties.Settings.Default.FirstTimeUse == true)
            {
                    this.Size = this.MaximumSize;
            }
            else
            {
                this.Size = this.MinimumSize;
                m_CardReader.Connect(NFC_RFID_Reader.Properties.Settings.Default.ReaderConnectionString);
            }

           
        }

        private void StartCOMPort()
        {
            try
            {
                        // Attach returns true when the configured port already exists; in that
                        // case only the status label is refreshed. Otherwise the port is created
                        // and its line settings are copied from the saved settings.
                        if (axVSPortAx1.Attach(NFC_RFID_Reader.Properties.Settings.Default.ComPort) == true)
                        {
                            // do not need to open the port - it's already open
                            axVSPortAx1.SetRING(true);
                            this.SetComPortStatus();
                        }

                        else
                        {
                            // create port
                            // use virtual port (globally registered on PC for VSPE )

                            axVSPortAx1.CreatePort(NFC_RFID_Reader.Properties.Settings.Default.ComPort);                      

                            // configure serial port from the saved settings
                            axVSPortAx1.Baudrate = NFC_RFID_Reader.Properties.Settings.Default.PortSpeed;
                            // Parity, data bits and stop bits come straight from settings, which
                            // frmCOMSettings edits; the values are not validated here.
                            axVSPortAx1.Parity = NFC_RFID_Reader.Properties.Settings.Default.ParityBits;
                            axVSPortAx1.Databits = NFC_RFID_Reader.Properties.Settings.Default.DataBits;
                            axVSPortAx1.StopBits = NFC_RFID_Reader.Properties.Settings.Default.StopBits;
                            axVSPortAx1.ControlHandShake = 1;
                            axVSPortAx1.FlowReplace = 64;
 
                        }
                           


                
            }
            catch (Exception e)
            {
                // Any failure while attaching, creating or configuring the port is reported in a
                // message box and does not stop the rest of Load.
                System.Windows.Forms.MessageBox.Show("Error creating  COM Port. " + e.Message);
            }
        }

        private void StartTCPServer()
        {
           try
           {
               // Listens on every local interface at the configured port. The listener itself is
               // passed as the async state, and HandleConnection runs when a client connects.
               this.m_Server = new TcpListener(IPAddress.Any, NFC_RFID_Reader.Properties.Settings.Default.InterfacePort);
               this.m_Server.Start();
               // Only one accept is queued here; HandleConnection queues the next one each time a
               // client arrives.
               this.m_Server.BeginAcceptTcpClient(HandleConnection, this.m_Server);
           }
           catch (Exception e)
           {
               System.Windows.Forms.MessageBox.Show("Error starting TCP server. " + e.Message);
           }
        }

        /// <summary>
        /// Runs on a thread-pool thread, so the label change is marshalled with Invoke. The green
        /// light reuses lblComPort, and it is set only when TCP output is the chosen output.
        /// </summary>
        private void HandleConnection(IAsyncResult result)
        {
            if (NFC_RFID_Reader.Properties.Settings.Default.SendToTCP == true)
            {
                lblComPort.Invoke(new MethodInvoker(() => { lblComPort.BackColor = Color.Green; }));
            }
            // The next accept is queued before this one completes, so the server keeps listening.
            // When a later client connects, it replaces m_ClientConnection and m_TCPStream, so
            // only the most recent client receives data.
            this.m_Server.BeginAcceptTcpClient(HandleConnection, this.m_Server);
            m_ClientConnection = m_Server.EndAcceptTcpClient(result);

            // Get stream from connection and store for sending data

            m_TCPStream = m_ClientConnection.GetStream();
            
            

        }
        /// <summary>
        /// Timer callback that reuses SetComPortStatus to refresh the COM indicator.
        /// </summary>
        private void M_ComPortMonitorTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.SetComPortStatus();
        }

        /// <summary>
        /// Green while the port control reports IsOpened, red otherwise. It is also called from the
        /// port's open/close event and after Attach succeeds.
        /// </summary>
        private void SetComPortStatus()
        {
            if (axVSPortAx1.IsOpened == true)
            {
                lblComPort.BackColor = Color.Green;
            }
            else
            {
                lblComPort.BackColor = Color.Red;
            }
        }

        private void M_CardReader_ReadError(object sender, ReadErrorEventArgs e)
        {
            // Turns the ID label red and shows READ ERROR. The description goes only to the
            // console.
            lblRFID.Invoke(new MethodInvoker(() => {
                lblRFID.BackColor = System.Drawing.Color.Red;
                lblRFID.Text = "READ ERROR";
            }));
            Console.WriteLine("Read Error: " + e.Description);
            
        }

        private void M_CardReader_ConnectionError(object sender, ConnectionErrorEventArgs e)
        {
            // Shows the error, then re-enables the reader list and refills it on the UI thread, so
            // the user can pick another reader and press Connect.
            System.Windows.Forms.MessageBox.Show("Error connection to Reader. " + e.ErrorDescription);
            this.lblStatus.BackColor = Color.Red;
            cboReaders.Invoke(new MethodInvoker(() => {
                this.cboReaders.Enabled = true;
                this.GetReaderList();
            }));
        }

        private void GetReaderList()
        {
            // Clears the list first, so repeated calls after connection errors do not duplicate
            // entries. The combo text is left as typed, which keeps the saved connection string
            // selectable.
            cboReaders.Items.Clear();
            
            // Get list of connected readers
            foreach (string item in m_CardReader.GetConnectedReaders())
            {
                Console.WriteLine(item);
                cboReaders.Items.Add(item);
            }

           
        }

        private void M_CardReader_DeviceRemoved()
        {
            // Marks the tag as gone: device light red, ID label back to the neutral colour and
            // emptied.
            this.lblDevice.BackColor = Color.Red;
            this.lblRFID.BackColor = SystemColors.Control;
            lblRFID.Invoke(new MethodInvoker(() => { this.lblRFID.Text = ""; }));
        }

        private void M_CardReader_DevicePresent()
        {
            // A new tag empties m_Record before any record event, so nothing from the previous tag
            // is resent.
            this.ClearBuffer();
            this.lblDevice.BackColor = Color.Green;
        }

        private void ClearBuffer()
        {
          
            this.m_Record = "";
            
        }

        /// <summary>
        /// Stores the tag ID before switching threads. SendData then runs inside Invoke because
        /// SendKeys and the clipboard must be used from the UI thread.
        /// </summary>
        private void M_CardReader_RecordDataRecieved(object sender, RecordDataEventArgs e)
        {
            m_Record = e.RFID;
            lblRFID.Invoke(new MethodInvoker(() => {
                lblRFID.BackColor = System.Drawing.Color.Aquamarine;
                lblRFID.Text = e.RFID;
                this.SendData();
            }));
         
        }

        /// <summary>
        /// Adds the optional prefix and terminator characters, each stored in settings as a
        /// character code. For example, with PrefixChar 35 and TerminatingChar 13 both enabled,
        /// "04A1" becomes "#04A1" followed by a carriage return; with both off, the text is
        /// returned unchanged.
        /// </summary>
        private String FormatOutputString(String message)
        {

            // put in Bool variables to turn prefix and terminating data on and off
            if (NFC_RFID_Reader.Properties.Settings.Default.UsePrefixChar == true)
            {
               
                Char prefix = (char)NFC_RFID_Reader.Properties.Settings.Default.PrefixChar;
                message = "" + prefix + message;
            }

            if (NFC_RFID_Reader.Properties.Settings.Default.UseTerminatingChar == true)
            {
                Char terminate = (char)NFC_RFID_Reader.Properties.Settings.Default.TerminatingChar;
                message = message + terminate;
            }

            return message;

        }
        /// <summary>
        /// Checks each output flag in turn. Because the radio buttons leave only one flag true, a
        /// record normally goes to one output. The session file is written in addition to it and
        /// receives the raw ID without prefix or terminator.
        /// </summary>
        private void SendData()
        {
            // The comment box is disabled while output is sent, and re-enabled at the end, so
            // keystrokes sent by SendKeys are not typed into it.
            this.txtComment.Enabled = false;
            if (NFC_RFID_Reader.Properties.Settings.Default.SendDataToKeyboard == true)
            {
                SendKeys.Send(this.FormatOutputString(m_Record ));

            }

            if (NFC_RFID_Reader.Properties.Settings.Default.SendDataToClipboard == true)
            {
                Clipboard.SetText(this.FormatOutputString(m_Record));
            }

            if (NFC_RFID_Reader.Properties.Settings.Default.SendDataToCommPort == true)
            {
                
                this.SendDataToCommPort (this.FormatOutputString(m_Record));
            }

            if (NFC_RFID_Reader.Properties.Settings.Default.SendToTCP == true)
            {

                SendDataToTCPClient(this.FormatOutputString(m_Record));
            }

            if (NFC_RFID_Reader.Properties.Settings.Default.SaveSessionFile == true)
            {
                AppendSessionFile(m_Record);
            }

            this.txtComment.Enabled = true;
        }
        /// <summary>
        /// Shows a red reader light and lets the user pick a reader again; the Invoke repeats the
        /// enable on the UI thread.
        /// </summary>
        private void M_CardReader_NotConnected()
        {
            this.lblStatus.BackColor = Color.Red;
            cboReaders.Enabled = true;
            cboReaders.Invoke(new MethodInvoker(() => {
                this.cboReaders.Enabled = true;
            }));
        }

        private void M_CardReader_Connected()
        {
            this.lblStatus.BackColor = Color.Green;
        }

        /// <summary>
        /// Toggles between the designer's MinimumSize of 393 by 98, which shows only the status
        /// strip, and MaximumSize of 393 by 373, which also shows the settings. Any size other than
        /// the minimum expands to the minimum.
        /// </summary>
        private void btnMinMax_Click(object sender, System.EventArgs e)
        {
            if (this.Size == this.MinimumSize)
            {
                this.Size = this.MaximumSize;
            }
            else
            {
                this.Size = this.MinimumSize;
            }
        }

        /// <summary>
        /// Besides ending first-use mode, this saves every pending setting, including the output
        /// choice and the reader string.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Disable first start mode
            NFC_RFID_Reader.Properties.Settings.Default.FirstTimeUse = false;
            NFC_RFID_Reader.Properties.Settings.Default.Save();
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // The reader string is stored before connecting, so a failed attempt still leaves it
            // as the saved choice; it is persisted on the next settings Save.
            NFC_RFID_Reader.Properties.Settings.Default.ReaderConnectionString = this.cboReaders.Text;
            if (m_CardReader != null)
            {

                m_CardReader.Connect(this.cboReaders.Text);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog fd = new SaveFileDialog();
            fd.Filter = "Comma Seperated File |*.csv";

            fd.ShowDialog();
            // A cancelled dialog leaves FileName empty, so the stored session path is kept.
            if (fd.FileName != "")
            {
                NFC_RFID_Reader.Properties.Settings.Default.SessionFile = fd.FileName;

                NFC_RFID_Reader.Properties.Settings.Default.Save();
            }
        }

        private void SendDataToTCPClient(String data)
        {
            try
            {
                // Sends only while the last accepted client still reports Connected. Otherwise it
                // warns and turns lblComPort red, which doubles as the TCP status light.
                if (m_ClientConnection != null && m_ClientConnection.Connected ==true)
                {
                    // Text is encoded with the system's default ANSI code page, so a terminator
                    // character such as 13 goes out as a single byte.
                    byte[] strBytes = System.Text.Encoding.Default.GetBytes(data);
                    
                    
                        // Writes the whole buffer with no length prefix or delimiter beyond any
                        // terminator added by FormatOutputString.
                        m_TCPStream.Write(strBytes, 0, strBytes.Length);
                    
                }

                else
                {
                    System.Windows.Forms.MessageBox.Show("TCP Connection to client is not established.", " TCP/IP Error", MessageBoxButtons.OKCancel);
                    lblComPort.BackColor = Color.Red;
                }
            }

            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Error Sending Data. " + e.Message);
                lblComPort.BackColor = Color.Red;
            }

        }

        private void SendDataToCommPort(String data)
        {
            try
            {
                // Writes the already-formatted string to the port control; any failure only shows
                // a message.
                axVSPortAx1.WriteStr(data);

                
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Error Sending Data. " + e.Message);
            }
        }

        private void AppendSessionFile(string record)
        {
            string sessionLine;

            // cbUserComment.Enabled is bound to SaveSessionFile, so the comment column is added
            // only when comments are ticked and session saving is on.
            if (cbUserComment.Checked == true && cbUserComment.Enabled == true)
            {
                // Line layout is date, time, ID and optional comment, separated by commas. Date
                // and time use the current culture's short formats, and a comma inside the comment
                // adds an extra column.
                sessionLine = DateTime.Now.ToShortDateString() + "," + DateTime.Now.ToShortTimeString() + "," + record + "," + this.txtComment.Text;
            }
            else
            {
                sessionLine = DateTime.Now.ToShortDateString() + "," + DateTime.Now.ToShortTimeString() + "," + record;
            }

            try
            {
                // Opens the file in append mode, creating it if missing, and closes it after each
                // line.
                using (StreamWriter w = File.AppendText(NFC_RFID_Reader.Properties.Settings.Default.SessionFile ))
                {
                    
                    w.WriteLine(sessionLine);
                   
                    

                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Error writing session file. " + e.Message);
            }
   
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            toolTipCOM.SetToolTip(lblComPort, "COM Port connection status.");
            toolTipReader.SetToolTip(lblDevice, "NFC Tag detection status.");
            toolTipReadStatus.SetToolTip(lblStatus, "NFC Reader connection status.");

            // Checking a radio button here fires its CheckedChanged handler, which writes the
            // current radio states back into settings. Since only one saved flag is true, the
            // result matches the stored choice.
            this.SetRadioButtons();
            
            this.SetCommentsField();
   
            // The TCP listener is started whatever the output choice, with its own error handling,
            // so a port clash does not stop the reader from connecting.
            this.StartTCPServer();

            try
            {
                // Connect to OmniKey reader
                this.ConnectToReader();
                // The COM port is created only when COM output is selected at startup; choosing
                // that option later does not open it until the next start.
                if (NFC_RFID_Reader.Properties.Settings.Default.SendDataToCommPort == true)
                {
                    // Start the comm port
                    this.StartCOMPort();
                }
                

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error connecting to Reader. Please check Omnikey 5022 reader is connected to the PC and restart the application. " + ex.Message);

            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Settings are saved on every close attempt, including when the user only hides the
            // window to the tray.
            NFC_RFID_Reader.Properties.Settings.Default.Save();
            if (m_IsClosing == false)
            {
                // Without m_IsClosing the close is cancelled and the window is minimized, so the
                // reader keeps running from the tray.
                e.Cancel = true;
                this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            }
        }

        private void cbSaveSession_CheckedChanged(object sender, EventArgs e)
        {
            SetCommentsField();
        }

        private void cboReaders_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the selection updates the stored reader string without connecting; Connect
            // uses the combo text.
            NFC_RFID_Reader.Properties.Settings.Default.ReaderConnectionString = this.cboReaders.Text;
        }

        private void cbUserComment_CheckedChanged(object sender, EventArgs e)
        {
            SetCommentsField();
        }

        private void btnComSettings_Click(object sender, EventArgs e)
        {
            frmCOMSettings comSet = new frmCOMSettings();
            comSet.TopMost = true;
            
            // The dialog edits the settings directly, so OK only needs to save them.
            if (comSet.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                NFC_RFID_Reader.Properties.Settings.Default.Save();
            }
        }

        private void btnTextFormat_Click(object sender, EventArgs e)
        {
            frmDataSettings frmData = new frmDataSettings();
            frmData.TopMost = true;

            if (frmData.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                NFC_RFID_Reader.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// The five settings are copied to the five buttons in a fixed order.
        /// </summary>
        private  void SetRadioButtons()
        {
            rbNone.Checked = NFC_RFID_Reader.Properties.Settings.Default.SendDataNone;
            rbSendToKeyboard.Checked = NFC_RFID_Reader.Properties.Settings.Default.SendDataToKeyboard;
            rbSendToClipboard.Checked = NFC_RFID_Reader.Properties.Settings.Default.SendDataToClipboard;
            rbUseComPort.Checked = NFC_RFID_Reader.Properties.Settings.Default.SendDataToCommPort;
            rbTCP.Checked = NFC_RFID_Reader.Properties.Settings.Default.SendToTCP;
        }

        /// <summary>
        /// Copies all five button states at once, so the flag for the previously chosen output
        /// becomes false in the same step.
        /// </summary>
        private void ChangeOutputSettings()
        {
            NFC_RFID_Reader.Properties.Settings.Default.SendDataNone = rbNone.Checked;
            NFC_RFID_Reader.Properties.Settings.Default.SendDataToKeyboard = rbSendToKeyboard.Checked;
            NFC_RFID_Reader.Properties.Settings.Default.SendDataToClipboard = rbSendToClipboard.Checked;
            NFC_RFID_Reader.Properties.Settings.Default.SendDataToCommPort = rbUseComPort.Checked;
            NFC_RFID_Reader.Properties.Settings.Default.SendToTCP = rbTCP.Checked;
        }

        private void rbSendToKeyboard_CheckedChanged(object sender, EventArgs e)
        {
           
                // CheckedChanged also fires on the button being unchecked. Acting only on the
                // checked one avoids a write while no button is selected; the same guard is used
                // in the other radio handlers.
                if (rbSendToKeyboard.Checked == true)
                {
                    ChangeOutputSettings();
                }
        }

        private void rbSendToClipboard_CheckedChanged(object sender, EventArgs e)
        {
            
                if (rbSendToClipboard.Checked == true)
                {
                    ChangeOutputSettings();
                }
            
        }

        private void rbUseComPort_CheckedChanged(object sender, EventArgs e)
        {
        
                if (rbUseComPort.Checked == true)
                {
                    ChangeOutputSettings();
                }
            
        }

        private void rbNone_CheckedChanged(object sender, EventArgs e)
        {
            if (rbNone.Checked == true)
            {
                ChangeOutputSettings();
            }
        
        }

        private void rbTCP_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTCP.Checked == true)
            {
                ChangeOutputSettings();
            }
        }

        private void axVSPortAx1_OnOpenClose(object sender, AxVSPortLib._IVSPortAxEvents_OnOpenCloseEvent e)
        {
            // Keeps the COM light in step whenever the port control reports an open or close.
            SetComPortStatus();

        }

        private void btnClearPorts_Click(object sender, EventArgs e)
        {
            axVSPortAx1.ResetBus();
        }

        private void axVSPortAx1_OnRING(object sender, AxVSPortLib._IVSPortAxEvents_OnRINGEvent e)
        {
            // A ring signal on the port is only announced with a message box.
            MessageBox.Show("Ring");
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the tray icon restores a window that was minimized by closing or by
            // Hide.
            this.WindowState = FormWindowState.Normal;
        }

        private void hideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the tray Close item: the flag must be set before Exit so FormClosing lets
            // the window close.
            m_IsClosing = true;
            Application.Exit();
        }

        private void allwaysOnTopToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {

            // Persists settings when the always-on-top option changes; that option is bound to the
            // form's TopMost.
            NFC_RFID_Reader.Properties.Settings.Default.Save();
        }

        private void allwaysOnTopToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the designer container is disposed here; the card reader, TCP listener and
            // client are not released in this method.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.btnMinMax = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.grpOptions = new System.Windows.Forms.GroupBox();
            this.grpSession = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.cbSaveSession = new System.Windows.Forms.CheckBox();
            this.cbUserComment = new System.Windows.Forms.CheckBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpDataOptions = new System.Windows.Forms.GroupBox();
            this.btnClearPorts = new System.Windows.Forms.Button();
            this.axVSPortAx1 = new AxVSPortLib.AxVSPortAx();
            this.rbTCP = new System.Windows.Forms.RadioButton();
            this.rbUseComPort = new System.Windows.Forms.RadioButton();
            this.btnTextFormat = new System.Windows.Forms.Button();
            this.btnComSettings = new System.Windows.Forms.Button();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.rbSendToClipboard = new System.Windows.Forms.RadioButton();
            this.rbSendToKeyboard = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cboReaders = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblComPort = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.lblDevice = new System.Windows.Forms.Label();
            this.lblRFID = new System.Windows.Forms.Label();
            this.toolTipCOM = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipReader = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipReadStatus = new System.Windows.Forms.ToolTip(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grpOptions.SuspendLayout();
            this.grpSession.SuspendLayout();
            this.grpDataOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axVSPortAx1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.contextMenuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMinMax
            // 
            this.btnMinMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMinMax.Location = new System.Drawing.Point(316, 8);
            this.btnMinMax.Name = "btnMinMax";
            this.btnMinMax.Size = new System.Drawing.Size(43, 43);
            this.btnMinMax.TabIndex = 1;
            this.btnMinMax.Text = "...";
            this.btnMinMax.UseVisualStyleBackColor = true;
            this.btnMinMax.Click += new System.EventHandler(this.btnMinMax_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.BackColor = System.Drawing.Color.Red;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatus.Location = new System.Drawing.Point(290, 8);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(20, 14);
            this.lblStatus.TabIndex = 2;
            // 
            // grpOptions
            // 
            this.grpOptions.Controls.Add(this.grpSession);
            this.grpOptions.Controls.Add(this.btnConnect);
            this.grpOptions.Controls.Add(this.btnSave);
            this.grpOptions.Controls.Add(this.grpDataOptions);
            this.grpOptions.Controls.Add(this.label1);
            this.grpOptions.Controls.Add(this.cboReaders);
            this.grpOptions.Location = new System.Drawing.Point(6, 61);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(365, 271);
            this.grpOptions.TabIndex = 3;
            this.grpOptions.TabStop = false;
            this.grpOptions.Text = "Settings";
            // 
            // grpSession
            // 
            this.grpSession.Controls.Add(this.checkBox1);
            this.grpSession.Controls.Add(this.cbSaveSession);
            this.grpSession.Controls.Add(this.cbUserComment);
            this.grpSession.Controls.Add(this.btnSelect);
            this.grpSession.Location = new System.Drawing.Point(5, 173);
            this.grpSession.Margin = new System.Windows.Forms.Padding(2);
            this.grpSession.Name = "grpSession";
            this.grpSession.Padding = new System.Windows.Forms.Padding(2);
            this.grpSession.Size = new System.Drawing.Size(358, 72);
            this.grpSession.TabIndex = 16;
            this.grpSession.TabStop = false;
            this.grpSession.Text = "Session";
            // 
            // cbSaveSession
            // 
            this.cbSaveSession.AutoSize = true;
            this.cbSaveSession.Checked = global::NFC_RFID_Reader.Properties.Settings.Default.SaveSessionFile;
            this.cbSaveSession.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::NFC_RFID_Reader.Properties.Settings.Default, "SaveSessionFile", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbSaveSession.Location = new System.Drawing.Point(5, 18);
            this.cbSaveSession.Name = "cbSaveSession";
            this.cbSaveSession.Size = new System.Drawing.Size(91, 17);
            this.cbSaveSession.TabIndex = 9;
            this.cbSaveSession.Text = "Save Session";
            this.cbSaveSession.UseVisualStyleBackColor = true;
            this.cbSaveSession.CheckedChanged += new System.EventHandler(this.cbSaveSession_CheckedChanged);
            // 
            // cbUserComment
            // 
            this.cbUserComment.AutoSize = true;
            this.cbUserComment.Checked = global::NFC_RFID_Reader.Properties.Settings.Default.UserComment;
            this.cbUserComment.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::NFC_RFID_Reader.Properties.Settings.Default, "UserComment", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbUserComment.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", global::NFC_RFID_Reader.Properties.Settings.Default, "SaveSessionFile", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.cbUserComment.Enabled = global::NFC_RFID_Reader.Properties.Settings.Default.SaveSessionFile;
            this.cbUserComment.Location = new System.Drawing.Point(5, 35);
            this.cbUserComment.Name = "cbUserComment";
            this.cbUserComment.Size = new System.Drawing.Size(132, 17);
            this.cbUserComment.TabIndex = 12;
            this.cbUserComment.Text = "Enable comments field";
            this.cbUserComment.UseVisualStyleBackColor = true;
            this.cbUserComment.CheckedChanged += new System.EventHandler(this.cbUserComment_CheckedChanged);
            // 
            // btnSelect
            // 
            this.btnSelect.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", global::NFC_RFID_Reader.Properties.Settings.Default, "SaveSessionFile", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.btnSelect.Enabled = global::NFC_RFID_Reader.Properties.Settings.Default.SaveSessionFile;
            this.btnSelect.Location = new System.Drawing.Point(272, 12);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(82, 23);
            this.btnSelect.TabIndex = 11;
            this.btnSelect.Text = "Select...";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(273, 10);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(82, 23);
            this.btnConnect.TabIndex = 13;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(280, 248);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(83, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpDataOptions
            // 
            this.grpDataOptions.Controls.Add(this.btnClearPorts);
            this.grpDataOptions.Controls.Add(this.axVSPortAx1);
            this.grpDataOptions.Controls.Add(this.rbTCP);
            this.grpDataOptions.Controls.Add(this.rbUseComPort);
            this.grpDataOptions.Controls.Add(this.btnTextFormat);
            this.grpDataOptions.Controls.Add(this.btnComSettings);
            this.grpDataOptions.Controls.Add(this.rbNone);
            this.grpDataOptions.Controls.Add(this.rbSendToClipboard);
            this.grpDataOptions.Controls.Add(this.rbSendToKeyboard);
            this.grpDataOptions.Location = new System.Drawing.Point(4, 39);
            this.grpDataOptions.Name = "grpDataOptions";
            this.grpDataOptions.Size = new System.Drawing.Size(358, 135);
            this.grpDataOptions.TabIndex = 5;
            this.grpDataOptions.TabStop = false;
            this.grpDataOptions.Text = "Data Options";
            // 
            // btnClearPorts
            // 
            this.btnClearPorts.Location = new System.Drawing.Point(273, 72);
            this.btnClearPorts.Name = "btnClearPorts";
            this.btnClearPorts.Size = new System.Drawing.Size(82, 23);
            this.btnClearPorts.TabIndex = 21;
            this.btnClearPorts.Text = "Clear COM Ports";
            this.btnClearPorts.UseVisualStyleBackColor = true;
            this.btnClearPorts.Click += new System.EventHandler(this.btnClearPorts_Click);
            // 
            // axVSPortAx1
            // 
            this.axVSPortAx1.Enabled = true;
            this.axVSPortAx1.Location = new System.Drawing.Point(224, 42);
            this.axVSPortAx1.Name = "axVSPortAx1";
            this.axVSPortAx1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx1.OcxState")));
            this.axVSPortAx1.Size = new System.Drawing.Size(32, 32);
            this.axVSPortAx1.TabIndex = 20;
            this.axVSPortAx1.OnRING += new AxVSPortLib._IVSPortAxEvents_OnRINGEventHandler(this.axVSPortAx1_OnRING);
            this.axVSPortAx1.OnOpenClose += new AxVSPortLib._IVSPortAxEvents_OnOpenCloseEventHandler(this.axVSPortAx1_OnOpenClose);
            // 
            // rbTCP
            // 
            this.rbTCP.AutoSize = true;
            this.rbTCP.Location = new System.Drawing.Point(5, 86);
            this.rbTCP.Margin = new System.Windows.Forms.Padding(2);
            this.rbTCP.Name = "rbTCP";
            this.rbTCP.Size = new System.Drawing.Size(139, 17);
            this.rbTCP.TabIndex = 19;
            this.rbTCP.Text = "Send Output to  TCP/IP";
            this.rbTCP.UseVisualStyleBackColor = true;
            this.rbTCP.CheckedChanged += new System.EventHandler(this.rbTCP_CheckedChanged);
            // 
            // rbUseComPort
            // 
            this.rbUseComPort.AutoSize = true;
            this.rbUseComPort.Location = new System.Drawing.Point(5, 65);
            this.rbUseComPort.Margin = new System.Windows.Forms.Padding(2);
            this.rbUseComPort.Name = "rbUseComPort";
            this.rbUseComPort.Size = new System.Drawing.Size(146, 17);
            this.rbUseComPort.TabIndex = 18;
            this.rbUseComPort.Text = "Send Output to COM Port";
            this.rbUseComPort.UseVisualStyleBackColor = true;
            this.rbUseComPort.CheckedChanged += new System.EventHandler(this.rbUseComPort_CheckedChanged);
            // 
            // btnTextFormat
            // 
            this.btnTextFormat.Location = new System.Drawing.Point(272, 13);
            this.btnTextFormat.Name = "btnTextFormat";
            this.btnTextFormat.Size = new System.Drawing.Size(82, 23);
            this.btnTextFormat.TabIndex = 17;
            this.btnTextFormat.Text = "Text Format";
            this.btnTextFormat.UseVisualStyleBackColor = true;
            this.btnTextFormat.Click += new System.EventHandler(this.btnTextFormat_Click);
            // 
            // btnComSettings
            // 
            this.btnComSettings.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", global::NFC_RFID_Reader.Properties.Settings.Default, "SendDataToCommPort", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.btnComSettings.Enabled = global::NFC_RFID_Reader.Properties.Settings.Default.SendDataToCommPort;
            this.btnComSettings.Location = new System.Drawing.Point(271, 42);
            this.btnComSettings.Name = "btnComSettings";
            this.btnComSettings.Size = new System.Drawing.Size(82, 23);
            this.btnComSettings.TabIndex = 15;
            this.btnComSettings.Text = "COM Settings";
            this.btnComSettings.UseVisualStyleBackColor = true;
            this.btnComSettings.Click += new System.EventHandler(this.btnComSettings_Click);
            // 
            // rbNone
            // 
            this.rbNone.AutoSize = true;
            this.rbNone.Location = new System.Drawing.Point(6, 108);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(51, 17);
            this.rbNone.TabIndex = 7;
            this.rbNone.Text = "None";
            this.rbNone.UseVisualStyleBackColor = true;
            this.rbNone.CheckedChanged += new System.EventHandler(this.rbNone_CheckedChanged);
            // 
            // rbSendToClipboard
            // 
            this.rbSendToClipboard.AutoSize = true;
            this.rbSendToClipboard.Location = new System.Drawing.Point(6, 42);
            this.rbSendToClipboard.Name = "rbSendToClipboard";
            this.rbSendToClipboard.Size = new System.Drawing.Size(119, 17);
            this.rbSendToClipboard.TabIndex = 6;
            this.rbSendToClipboard.Text = " Output to Clipboard";
            this.rbSendToClipboard.UseVisualStyleBackColor = true;
            this.rbSendToClipboard.CheckedChanged += new System.EventHandler(this.rbSendToClipboard_CheckedChanged);
            // 
            // rbSendToKeyboard
            // 
            this.rbSendToKeyboard.AutoSize = true;
            this.rbSendToKeyboard.Location = new System.Drawing.Point(6, 19);
            this.rbSendToKeyboard.Name = "rbSendToKeyboard";
            this.rbSendToKeyboard.Size = new System.Drawing.Size(148, 17);
            this.rbSendToKeyboard.TabIndex = 5;
            this.rbSendToKeyboard.Text = "Output to Keyboard Buffer";
            this.rbSendToKeyboard.UseVisualStyleBackColor = true;
            this.rbSendToKeyboard.CheckedChanged += new System.EventHandler(this.rbSendToKeyboard_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Select Reader: ";
            // 
            // cboReaders
            // 
            this.cboReaders.FormattingEnabled = true;
            this.cboReaders.Location = new System.Drawing.Point(87, 13);
            this.cboReaders.Name = "cboReaders";
            this.cboReaders.Size = new System.Drawing.Size(173, 21);
            this.cboReaders.TabIndex = 0;
            this.cboReaders.SelectedIndexChanged += new System.EventHandler(this.cboReaders_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblComPort);
            this.groupBox1.Controls.Add(this.txtComment);
            this.groupBox1.Controls.Add(this.lblDevice);
            this.groupBox1.Controls.Add(this.lblRFID);
            this.groupBox1.Controls.Add(this.lblStatus);
            this.groupBox1.Controls.Add(this.btnMinMax);
            this.groupBox1.Location = new System.Drawing.Point(9, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(362, 56);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // lblComPort
            // 
            this.lblComPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblComPort.BackColor = System.Drawing.Color.Red;
            this.lblComPort.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblComPort.Location = new System.Drawing.Point(290, 36);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new System.Drawing.Size(20, 14);
            this.lblComPort.TabIndex = 5;
            // 
            // txtComment
            // 
            this.txtComment.Enabled = false;
            this.txtComment.Location = new System.Drawing.Point(3, 31);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(281, 20);
            this.txtComment.TabIndex = 4;
            this.txtComment.Visible = false;
            // 
            // lblDevice
            // 
            this.lblDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDevice.BackColor = System.Drawing.Color.Red;
            this.lblDevice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDevice.Location = new System.Drawing.Point(290, 22);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(20, 14);
            this.lblDevice.TabIndex = 3;
            // 
            // lblRFID
            // 
            this.lblRFID.BackColor = System.Drawing.SystemColors.Control;
            this.lblRFID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRFID.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRFID.Location = new System.Drawing.Point(3, 8);
            this.lblRFID.Name = "lblRFID";
            this.lblRFID.Size = new System.Drawing.Size(281, 20);
            this.lblRFID.TabIndex = 1;
            this.lblRFID.Text = "           ";
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "Valbelio NFC Reader";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // contextMenuMain
            // 
            this.contextMenuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hideToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.contextMenuMain.Name = "contextMenuMain";
            this.contextMenuMain.Size = new System.Drawing.Size(100, 54);
            // 
            // hideToolStripMenuItem
            // 
            this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            this.hideToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.hideToolStripMenuItem.Text = "Hide";
            this.hideToolStripMenuItem.Click += new System.EventHandler(this.hideToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(150, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = global::NFC_RFID_Reader.Properties.Settings.Default.AllwaysOnTop;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::NFC_RFID_Reader.Properties.Settings.Default, "AllwaysOnTop", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBox1.Location = new System.Drawing.Point(5, 52);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(169, 17);
            this.checkBox1.TabIndex = 13;
            this.checkBox1.Text = "Set Window to Always on Top";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 334);
            this.ContextMenuStrip = this.contextMenuMain;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpOptions);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Opacity", global::NFC_RFID_Reader.Properties.Settings.Default, "Opacity", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("TopMost", global::NFC_RFID_Reader.Properties.Settings.Default, "AllwaysOnTop", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(393, 373);
            this.MinimumSize = new System.Drawing.Size(393, 98);
            this.Name = "frmMain";
            this.Opacity = global::NFC_RFID_Reader.Properties.Settings.Default.Opacity;
            this.Text = "Valbelio NFC Tag Reader";
            this.TopMost = global::NFC_RFID_Reader.Properties.Settings.Default.AllwaysOnTop;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.grpOptions.ResumeLayout(false);
            this.grpOptions.PerformLayout();
            this.grpSession.ResumeLayout(false);
            this.grpSession.PerformLayout();
            this.grpDataOptions.ResumeLayout(false);
            this.grpDataOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axVSPortAx1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        #endregion

        private Button btnMinMax;
        private Label lblStatus;
        private GroupBox grpOptions;
        private GroupBox grpDataOptions;
        private RadioButton rbNone;
        private RadioButton rbSendToClipboard;
        private RadioButton rbSendToKeyboard;
        private Label label1;
        private ComboBox cboReaders;
        private Button btnSave;
        private GroupBox groupBox1;
        /// <summary>
        /// Shows the last tag ID: aquamarine on a good read, red on a read error, cleared when the
        /// tag is removed.
        /// </summary>
        private Label lblRFID;
        /// <summary>
        /// Tag presence light: green when a device is present, red when it is removed.
        /// </summary>
        private Label lblDevice;
        private Button btnConnect;
        /// <summary>
        /// Visible and enabled only when SetCommentsField finds both session saving and comments
        /// ticked. Its text becomes the fourth column of each session line.
        /// </summary>
        private TextBox txtComment;
        /// <summary>
        /// Shared status light: shows the COM port's open state and, when TCP output is chosen,
        /// goes green on a client connection and red on a send failure.
        /// </summary>
        private Label lblComPort;
        private GroupBox grpSession;
        private CheckBox cbSaveSession;
        private CheckBox cbUserComment;
        private Button btnSelect;
        private RadioButton rbUseComPort;
        private Button btnTextFormat;
        private Button btnComSettings;
        private RadioButton rbTCP;
        /// <summary>
        /// Serial-port control used by StartCOMPort, SendDataToCommPort and the COM status light.
        /// </summary>
        private AxVSPortLib.AxVSPortAx axVSPortAx1;
        private Button btnClearPorts;
        private ToolTip toolTipCOM;
        private ToolTip toolTipReader;
        private ToolTip toolTipReadStatus;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenuMain;
        private ToolStripMenuItem hideToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem exitToolStripMenuItem;
        /// <summary>
        /// Two-way bound to the AllwaysOnTop setting, which the form's TopMost is also bound to, so
        /// ticking it changes the window at once.
        /// </summary>
        private CheckBox checkBox1;
    }
}
