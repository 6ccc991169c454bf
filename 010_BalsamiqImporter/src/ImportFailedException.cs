/*
 * Signals an import that cannot continue at all, with Reason holding the same text as the
 * exception message.
 */
using System;

namespace Balsamiq.Importer
{
    public class ImportFailedException : Exception
    {
        public ImportFailedException(string reason, Exception innerException)
            : base(reason, innerException)
        {
            this.Reason = reason;
        }

        public ImportFailedException(string reason)
            : this(reason, null)
        {
        }

        public string Reason { get; private set; }
    }
}
