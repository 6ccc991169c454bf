/*
 * Pairs a warning message with an integer severity, which defaults to 0 when not given; the
 * importer itself uses 0 and 1.
 */
namespace Balsamiq.Importer.Model
{
    /// <summary>
    /// Represents info about an import warning.
    /// </summary>
    public class ImportWarning
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportWarning"/> class.
        /// </summary>
        public ImportWarning(string warning, int severity = 0)
        {
            this.Warning = warning;
            this.Severity = severity;
        }

        /// <summary>
        /// Gets or sets a warning message.
        /// </summary>
        public string Warning { get; set; }

        /// <summary>
        /// Gets or sets the severity.
        /// </summary>
        public int Severity { get; set; }
    }
}
