/*
 * Carries a connection failure's message and the exception that caused it.
 */
using System;

namespace libOmniKey
{
    public class ConnectionErrorEventArgs : EventArgs
    {
        public string ErrorDescription { get; set; }
        public Exception ConnectionException { get; set; }
    }
}
