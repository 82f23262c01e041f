/*
 * Carries the cleaned card identifier text delivered by a successful read.
 */
using System;

namespace libOmniKey
{
    public class RecordDataEventArgs : EventArgs
    {
        public string RFID {get;set;}
    }
}
