// Stand-in for the PC/SC wrapper package PCSC, written from what libOmniKey's NFCCardReader calls.
// It does the real work through the machine's PC/SC service, pcsc-lite (libpcsclite.so.1).
using System;
using System.Runtime.InteropServices;
using System.Threading;
using PCSC.Exceptions;

namespace PCSC
{
    public enum SCardScope
    {
        System = 2
    }

    public enum SCardShareMode
    {
        Shared = 2
    }

    [Flags]
    public enum SCardProtocol
    {
        T0 = 1,
        T1 = 2
    }

    /// <summary>
    /// pcsc-lite's calls. Its DWORD and LONG are C's unsigned long and long, the size of a pointer on Linux.
    /// </summary>
    internal static class PCSCLite
    {
        private const string Lib = "libpcsclite.so.1";

        [StructLayout(LayoutKind.Sequential)]
        internal struct ReaderState
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string Reader;
            public IntPtr UserData;
            public IntPtr CurrentState;
            public IntPtr EventState;
            public IntPtr AtrLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
            public byte[] Atr;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct IoRequest
        {
            public IntPtr Protocol;
            public IntPtr PciLength;
        }

        [DllImport(Lib)]
        internal static extern IntPtr SCardEstablishContext(IntPtr scope, IntPtr reserved1, IntPtr reserved2, out IntPtr context);

        [DllImport(Lib)]
        internal static extern IntPtr SCardReleaseContext(IntPtr context);

        [DllImport(Lib)]
        internal static extern IntPtr SCardListReaders(IntPtr context, string groups, byte[] readers, ref IntPtr length);

        [DllImport(Lib)]
        internal static extern IntPtr SCardGetStatusChange(IntPtr context, IntPtr timeout, [In, Out] ReaderState[] states, IntPtr count);

        [DllImport(Lib)]
        internal static extern IntPtr SCardCancel(IntPtr context);

        [DllImport(Lib)]
        internal static extern IntPtr SCardConnect(IntPtr context, string reader, IntPtr shareMode, IntPtr protocols, out IntPtr card, out IntPtr activeProtocol);

        [DllImport(Lib)]
        internal static extern IntPtr SCardDisconnect(IntPtr card, IntPtr disposition);

        [DllImport(Lib)]
        internal static extern IntPtr SCardTransmit(IntPtr card, ref IoRequest sendPci, byte[] send, IntPtr sendLength, IntPtr receivePci, byte[] receive, ref IntPtr receiveLength);

        [DllImport(Lib)]
        private static extern IntPtr pcsc_stringify_error(IntPtr error);

        internal const uint SCARD_S_SUCCESS = 0;
        internal const uint SCARD_E_CANCELLED = 0x80100002;
        internal const uint SCARD_E_TIMEOUT = 0x8010000A;
        internal const uint SCARD_E_NO_READERS_AVAILABLE = 0x8010002E;
        internal const uint SCARD_STATE_PRESENT = 0x20;

        /// <summary>
        /// The call's result as pcsc-lite's 32-bit code; throws a PCSCException unless it is a success or one of the codes allowed.
        /// </summary>
        internal static uint Check(IntPtr result, params uint[] allowed)
        {
            uint code = unchecked((uint)result.ToInt64());
            if (code != SCARD_S_SUCCESS && Array.IndexOf(allowed, code) < 0)
            {
                throw new PCSCException(Marshal.PtrToStringAnsi(pcsc_stringify_error(result)) + " (0x" + code.ToString("X8") + ")");
            }

            return code;
        }
    }

    public class SCardContext : IDisposable
    {
        internal IntPtr Handle;

        internal SCardContext(SCardScope scope)
        {
            PCSCLite.Check(PCSCLite.SCardEstablishContext((IntPtr)scope, IntPtr.Zero, IntPtr.Zero, out this.Handle));
        }

        public string[] GetReaders()
        {
            IntPtr length = IntPtr.Zero;
            if (PCSCLite.Check(PCSCLite.SCardListReaders(this.Handle, null, null, ref length), PCSCLite.SCARD_E_NO_READERS_AVAILABLE) != 0)
            {
                return new string[0];
            }

            byte[] names = new byte[length.ToInt64()];
            PCSCLite.Check(PCSCLite.SCardListReaders(this.Handle, null, names, ref length));
            return System.Text.Encoding.UTF8.GetString(names).Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public void Dispose()
        {
            PCSCLite.SCardReleaseContext(this.Handle);
        }
    }

    public class ContextFactory
    {
        public static readonly ContextFactory Instance = new ContextFactory();

        public SCardContext Establish(SCardScope scope)
        {
            return new SCardContext(scope);
        }
    }
}

namespace PCSC.Exceptions
{
    public class PCSCException : Exception
    {
        public PCSCException(string message) : base(message)
        {
        }
    }
}

namespace PCSC.Monitoring
{
    public class CardStatusEventArgs : EventArgs
    {
    }

    public interface ISCardMonitor : IDisposable
    {
        event EventHandler<CardStatusEventArgs> CardInserted;
        event EventHandler<CardStatusEventArgs> CardRemoved;
        event EventHandler<CardStatusEventArgs> Initialized;
        event EventHandler<PCSCException> MonitorException;
        void Start(string readerName);
    }

    public class MonitorFactory
    {
        public static readonly MonitorFactory Instance = new MonitorFactory();

        public ISCardMonitor Create(SCardScope scope)
        {
            return new SCardMonitor(scope);
        }
    }

    /// <summary>
    /// Watches one reader on a thread of its own with SCardGetStatusChange until it is disposed.
    /// </summary>
    internal class SCardMonitor : ISCardMonitor
    {
        private readonly SCardScope m_Scope;
        private SCardContext m_Context;
        private volatile bool m_Disposed;

        public event EventHandler<CardStatusEventArgs> CardInserted;
        public event EventHandler<CardStatusEventArgs> CardRemoved;
        public event EventHandler<CardStatusEventArgs> Initialized;
        public event EventHandler<PCSCException> MonitorException;

        internal SCardMonitor(SCardScope scope)
        {
            this.m_Scope = scope;
        }

        public void Start(string readerName)
        {
            this.m_Context = new SCardContext(this.m_Scope);
            new Thread(() => this.Watch(readerName)) { IsBackground = true }.Start();
        }

        private void Watch(string readerName)
        {
            var states = new[] { new PCSCLite.ReaderState { Reader = readerName, Atr = new byte[33] } };
            bool first = true;
            try
            {
                while (true)
                {
                    // a wait of a second at a time, so that the runtime can end the thread when the program ends
                    uint code = PCSCLite.Check(PCSCLite.SCardGetStatusChange(this.m_Context.Handle, (IntPtr)1000, states, (IntPtr)1), PCSCLite.SCARD_E_CANCELLED, PCSCLite.SCARD_E_TIMEOUT);
                    if (code == PCSCLite.SCARD_E_CANCELLED || this.m_Disposed)
                    {
                        break;
                    }

                    if (code == PCSCLite.SCARD_E_TIMEOUT)
                    {
                        continue;
                    }

                    bool wasPresent = (states[0].CurrentState.ToInt64() & PCSCLite.SCARD_STATE_PRESENT) != 0;
                    bool isPresent = (states[0].EventState.ToInt64() & PCSCLite.SCARD_STATE_PRESENT) != 0;
                    states[0].CurrentState = states[0].EventState;
                    if (first)
                    {
                        first = false;
                        this.Initialized?.Invoke(this, new CardStatusEventArgs());
                    }
                    else if (isPresent && !wasPresent)
                    {
                        this.CardInserted?.Invoke(this, new CardStatusEventArgs());
                    }
                    else if (wasPresent && !isPresent)
                    {
                        this.CardRemoved?.Invoke(this, new CardStatusEventArgs());
                    }
                }
            }
            catch (PCSCException exception)
            {
                if (!this.m_Disposed)
                {
                    this.MonitorException?.Invoke(this, exception);
                }
            }
            finally
            {
                this.m_Context.Dispose();
            }
        }

        public void Dispose()
        {
            this.m_Disposed = true;
            if (this.m_Context != null)
            {
                PCSCLite.SCardCancel(this.m_Context.Handle);
            }
        }
    }
}

namespace PCSC.Iso7816
{
    public enum IsoCase
    {
        Case2Short = 2
    }

    public class CommandApdu
    {
        public byte CLA { get; set; }
        public byte INS { get; set; }
        public byte P1 { get; set; }
        public byte P2 { get; set; }
        public int Le { get; set; }

        /// <summary>
        /// Both arguments are ignored here, and ToArray always builds the case 2 short form from
        /// the header and Le. The package's CommandApdu, by contrast, formats and checks the
        /// command according to the case and protocol it is given.
        /// </summary>
        public CommandApdu(IsoCase isoCase, SCardProtocol protocol)
        {
        }

        /// <summary>
        /// Case 2 short: the header and Le, 256 written as 0.
        /// </summary>
        internal byte[] ToArray()
        {
            return new byte[] { this.CLA, this.INS, this.P1, this.P2, unchecked((byte)this.Le) };
        }
    }

    public class Response
    {
        private readonly byte[] m_Data;

        internal Response(byte[] data)
        {
            this.m_Data = data;
        }

        /// <summary>
        /// The data before the status word, null when the card sent none.
        /// </summary>
        public byte[] GetData()
        {
            return this.m_Data.Length > 0 ? this.m_Data : null;
        }
    }

    public class IsoReader : IDisposable
    {
        private readonly SCardContext m_Context;
        private readonly bool m_ReleaseContextOnDispose;
        private IntPtr m_Card;

        public SCardProtocol ActiveProtocol { get; private set; }

        public IsoReader(SCardContext context, string readerName, SCardShareMode mode, SCardProtocol protocol, bool releaseContextOnDispose)
        {
            this.m_Context = context;
            this.m_ReleaseContextOnDispose = releaseContextOnDispose;
            IntPtr active;
            PCSCLite.Check(PCSCLite.SCardConnect(context.Handle, readerName, (IntPtr)mode, (IntPtr)protocol, out this.m_Card, out active));
            this.ActiveProtocol = (SCardProtocol)active.ToInt64();
        }

        /// <summary>
        /// The stub sends the command once, keeps only the bytes before the status word and drops
        /// SW1 and SW2. The package's IsoReader instead returns a Response that carries the status
        /// word, and it follows a 61xx answer with GET RESPONSE to collect the rest of the data.
        /// </summary>
        public Response Transmit(CommandApdu apdu)
        {
            var pci = new PCSCLite.IoRequest { Protocol = (IntPtr)this.ActiveProtocol, PciLength = (IntPtr)(2 * IntPtr.Size) };
            byte[] command = apdu.ToArray();
            byte[] received = new byte[258];
            IntPtr length = (IntPtr)received.Length;
            PCSCLite.Check(PCSCLite.SCardTransmit(this.m_Card, ref pci, command, (IntPtr)command.Length, IntPtr.Zero, received, ref length));
            if (length.ToInt64() < 2)
            {
                throw new PCSCException("The card's answer holds no status word.");
            }

            byte[] data = new byte[length.ToInt64() - 2];
            Array.Copy(received, data, data.Length);
            return new Response(data);
        }

        public void Dispose()
        {
            PCSCLite.SCardDisconnect(this.m_Card, IntPtr.Zero);
            if (this.m_ReleaseContextOnDispose)
            {
                this.m_Context.Dispose();
            }
        }
    }
}
