/*
 * Describes a failed card read: the kind of failure from the nested enum, plus a readable
 * explanation raised with it.
 */
using System;

namespace libOmniKey
{
    public class ReadErrorEventArgs : EventArgs
    {
        public enum ReaderError
        {
            CARD_REMOVED,
            INSUFICENT_BYTES,
            INCORRECT_DATA_LENGTH,
            CARD_NOT_RECOGNISED,
            UNKNOWN_ERROR
        }
        public ReaderError ErrorType { get; set; }
        public string Description { get; set; }
    }
}
