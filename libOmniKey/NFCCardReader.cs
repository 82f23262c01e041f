/*
 * Watches one PC/SC smart card reader and turns its monitor callbacks into this class's events.
 * Connect or StartMonitor starts a monitor on the stored reader name. Its initialization, insert,
 * removal and exception callbacks are relayed as Connected, DevicePresent, DeviceRemoved and
 * ConnectionError. On insert, four blocks are read from the card at once and decoded as UTF-8
 * text. That text is stripped to letters and digits with leading zeros removed, then raised as
 * RecordDataRecieved, or ReadError on failure. m_ReaderName and m_Monitor are shared by every
 * step, so the reader name must be set before the monitor starts.
 */
using libOmniKey;
using PCSC;
using PCSC.Iso7816;
using PCSC.Monitoring;
using System;

namespace libOmniKey
{
    public class NFCCardReader
    {
        private ISCardMonitor m_Monitor;
        private string m_ReaderName;
        /// <summary>
        /// Text gathered from the card blocks during one read; it is reset to empty at the start of
        /// each read.
        /// </summary>
        private string m_ReadBuffer;
        public event System.EventHandler<RecordDataEventArgs> RecordDataRecieved;
        public event System.EventHandler<ConnectionErrorEventArgs> ConnectionError;
        public event System.EventHandler<ReadErrorEventArgs> ReadError;
        public event System.Action Connected;
        public event System.Action NotConnected;
        public event System.Action DevicePresent;
        public event System.Action DeviceRemoved;
        
        public NFCCardReader()
        {
            
        }

        /// <summary>
        /// Stores the reader name so StartMonitor can be called without Connect; the parameterless
        /// constructor leaves it null, and StartMonitor then only raises NotConnected.
        /// </summary>
        public NFCCardReader(string SelectedReader)
        {
            m_ReaderName = SelectedReader;
        }

        /// <summary>
        /// Opens a short-lived system-scope context just to list reader names, echoes them to the
        /// console and returns them; these are the names Connect expects.
        /// </summary>
        public string[] GetConnectedReaders()
        {
            string[] readerNames;
            using (var context = ContextFactory.Instance.Establish(SCardScope.System))
            {
                Console.WriteLine("Currently connected readers: ");
                readerNames = context.GetReaders();
                foreach (var readerName in readerNames)
                {
                    Console.WriteLine("\t" + readerName);
                }
            }

            return readerNames;
        }
      
        /// <summary>
        /// Switches monitoring to readerName; when a monitor already exists it is disposed before
        /// StartMonitor replaces the field with a new one.
        /// </summary>
        public void Connect(string readerName)
        {
            //Monitor is null - connect and start new monitor
            if (m_Monitor == null)
            {
                m_ReaderName = readerName;
                StartMonitor();
            }
            else
            {
                m_Monitor.Dispose();
                m_ReaderName = readerName;
                StartMonitor();
            }
        }

        public void Release()
        {
            // Disposes the current monitor if there is one; the field keeps its reference
            // afterwards.
            m_Monitor?.Dispose();
        }

        public void StartMonitor()
        {
            // With no reader name there is nothing to watch, so only NotConnected is raised and no
            // monitor is created.
            if (string.IsNullOrEmpty(m_ReaderName))
            {
                OnNotConnected();
            }
            else
            {
                var monitorFactory = MonitorFactory.Instance;
                // Handlers are attached before Start so that events raised as monitoring begins,
                // such as Initialized, reach them.
                m_Monitor = monitorFactory.Create(SCardScope.System);

                //Monitor Events
                m_Monitor.CardInserted += M_Monitor_CardInserted;  
                m_Monitor.CardRemoved += M_Monitor_CardRemoved;
                m_Monitor.Initialized += M_Monitor_Initialized;
                m_Monitor.MonitorException += M_Monitor_MonitorException;

                m_Monitor.Start(m_ReaderName);
            } 
        }

        private void M_Monitor_CardRemoved(object sender, CardStatusEventArgs e)
        {
            Console.WriteLine("Card Removed");
            OnDeviceRemoved();
        }

        private void M_Monitor_MonitorException(object sender, PCSC.Exceptions.PCSCException exception)
        {
            // Prefers the inner exception's message, falling back to the PCSC exception's own; the
            // full exception is kept for listeners.
            var conErr = new ConnectionErrorEventArgs()
            {
                ErrorDescription = exception.InnerException?.Message ?? exception.Message,
                ConnectionException = exception
            };
            OnConnectionError(conErr);
        }

        private void M_Monitor_Initialized(object sender, CardStatusEventArgs e)
        {
            OnConnect();
        }

        /// <summary>
        /// DevicePresent is raised before reading, so listeners learn of the card even when the
        /// read fails; the read runs synchronously inside this handler.
        /// </summary>
        private void M_Monitor_CardInserted(object sender, CardStatusEventArgs e)
        {
            Console.WriteLine("Card Inserted");
            OnDevicePresent();
            ReadCardData();
        }

        private void ReadCardData()
        { 
            //connect to the card and read the unique Identifyer.
            m_ReadBuffer = "";
            // A new context is opened for each read and released when the read ends; a failure
            // while establishing it happens outside the try and is not turned into ReadError.
            using (var context = ContextFactory.Instance.Establish(SCardScope.System))
            {    
                try
                {
                    // Connects in shared mode with protocol T1 to the same reader the monitor
                    // watches.
                    var isoReader = new IsoReader(context,
                    m_ReaderName,
                    SCardShareMode.Shared,
                    SCardProtocol.T1,
                    false);

                    //Read blocks 3 to 6 of the tag
                    for (int i = 3; i < 7; i++)
                    {
                        // CLA 0xFF with INS 0xB0 is the PC/SC read binary command handled by the
                        // reader; P2 carries the block number i.
                        var apduReadBlock = new CommandApdu(IsoCase.Case2Short, isoReader.ActiveProtocol)
                        {
                            CLA = 0xff,
                            INS = 0xB0,
                            P1 = 0x00,
                            P2 = Convert.ToByte(i),
                            Le = 0
                        };

                        var response = isoReader.Transmit(apduReadBlock);
                        // Each block's bytes are appended in block order; a block with no data
                        // ends the read with INSUFICENT_BYTES, and no record is raised.
                        if(response.GetData() != null)
                        {
                            m_ReadBuffer += System.Text.Encoding.UTF8.GetString(response.GetData());
                        }
                        else
                        {
                            OnReadError(ReadErrorEventArgs.ReaderError.INSUFICENT_BYTES, " Error Decoding Byte [" + i + "]. Byte data is Null.");
                            isoReader.Dispose();
                            return;
                        }
                    }

                    CleanAndSend(m_ReadBuffer);
                    isoReader.Dispose();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.GetType() + " " + ex.Message);
                    // Any exception from connecting or transmitting is logged and reported as
                    // UNKNOWN_ERROR, and no record is raised.
                    OnReadError(ReadErrorEventArgs.ReaderError.UNKNOWN_ERROR, ex.Message);
                }
            }
        }

        private void CleanAndSend(string record)
        {
            // The length is checked on the raw decoded text, before non-alphanumeric characters
            // are removed, so separators and padding count toward the 16.
            if (record.Length < 16)
            {
                OnReadError(ReadErrorEventArgs.ReaderError.INCORRECT_DATA_LENGTH, "Incorrect data length.  Expexted: 16, Recieved: " + record.Length);
            }
            else
            {

                var eventArgs = new RecordDataEventArgs();

                string cleanData = "";
                // Example: raw "0000-0000-1A2B-3C" (17 characters) passes the check, keeps
                // "000000001A2B3C", and TrimStart then gives "1A2B3C".
                foreach (var item in record)
                {
                    if (Char.IsLetterOrDigit(item))
                    {
                        cleanData += item;
                    }
                }
                cleanData = cleanData.TrimStart('0');
                eventArgs.RFID = cleanData;
                OnRecordRecieved(eventArgs);               
            } 
        }
        /// <summary>
        /// Packs the error kind and text into ReadErrorEventArgs and raises ReadError only when a
        /// listener is subscribed.
        /// </summary>
        protected virtual void OnReadError(ReadErrorEventArgs.ReaderError readErrorType, string readErrorDescription)
        {
            var eventArgs = new ReadErrorEventArgs()
            {
                ErrorType = readErrorType,
                Description = readErrorDescription
            };
            ReadError?.Invoke(this, eventArgs);
        }
      
        protected virtual void OnDevicePresent()
        {
            DevicePresent?.Invoke();
        }

        protected virtual void OnDeviceRemoved()
        {
            DeviceRemoved?.Invoke();
        }

        protected virtual void OnNotConnected()
        {
            NotConnected?.Invoke();
        }

        /// <summary>
        /// Raised from the monitor's Initialized callback, not directly by Connect.
        /// </summary>
        protected virtual void OnConnect()
        {
            Connected?.Invoke();
        }

        protected virtual void OnConnectionError(ConnectionErrorEventArgs conErr)
        {
            ConnectionError?.Invoke(this, conErr);
           
        }

        /// <summary>
        /// Carries the cleaned identifier produced by CleanAndSend.
        /// </summary>
        protected virtual void OnRecordRecieved(RecordDataEventArgs e)
        {
            RecordDataRecieved?.Invoke(this, e);
        }
    }
}
