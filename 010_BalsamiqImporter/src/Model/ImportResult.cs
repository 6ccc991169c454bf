/*
 * Collects the outcome of one import: a success flag and an ordered list of warnings for controls
 * that were skipped. Successful starts false and is set only after every control has been
 * processed, so a thrown ImportFailedException leaves it false.
 */
using System.Collections.Generic;

namespace Balsamiq.Importer.Model
{
    /// <summary>
    /// Represents info about the result of an import operation.
    /// </summary>
    public class ImportResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportResult"/> class.
        /// </summary>
        public ImportResult()
        {
            this.Successful = false;

            // Defaults
            this.Warnings = new List<ImportWarning>();
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ImportResult"/> was successful.
        /// </summary>
        /// <value>
        /// <c>true</c> if successful; otherwise, <c>false</c>.
        /// </value>
        public bool Successful { get; set; }

        /// <summary>
        /// Gets or sets a list of messages for warnings when successful was otherwise true.
        /// </summary>
        public List<ImportWarning> Warnings { get; set; }

        /// <summary>
        /// Gets a total count of warnings.
        /// </summary>
        public int WarningCount
        {
            // Counted live from the list, so replacing Warnings changes the count.
            get { return this.Warnings.Count; }
        }

        /// <summary>
        /// Adds an import warning to current import result
        /// </summary>
        /// <param name="warning"></param>
        public void AddWarning(ImportWarning warning)
        {
            this.Warnings.Add(warning);
        }

        /// <summary>
        /// Adds an import warning to current import result
        /// </summary>
        /// <param name="warningMessage"></param>
        /// <param name="severity"></param>
        public void AddWarning(string warningMessage, int severity = 0)
        {
            // Wraps the message and severity in an ImportWarning and appends it. The importer uses
            // severity 0 for a missing controlTypeID and 1 for an unknown or unconvertible type.
            this.AddWarning(new ImportWarning(warningMessage, severity));
        }
    }
}
