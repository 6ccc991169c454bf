using Balsamiq.Importer.Model;
using TeldeRex.ObjectModel;
using System.IO;

namespace Balsamiq.Importer.Interfaces
{
    /// <summary>
    /// Interface that defines an import strategy for static controls
    /// </summary>
    public interface IImportStrategy
    {
        /// <summary>
        /// Imports the specified stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <returns>Screen.</returns>
        Screen Import(Stream stream);

        /// <summary>
        /// Gets the import result.
        /// </summary>
        ImportResult Result { get; }
    }
}
