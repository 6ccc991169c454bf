using Balsamiq.Importer.Model;
using TeldeRex.ObjectModel.Base;
using System.Xml.Linq;

namespace Balsamiq.Importer.Interfaces
{
    /// <summary>
    /// Interface IStaticControlStrategy
    /// </summary>
    public interface IConvertStrategy
    {
        /// <summary>
        /// Gets or sets the mockup info.
        /// </summary>
        /// <value>The mockup info.</value>
        BalsamiqMockupInfo MockupInfo { get; set; }
        
        /// <summary>
        /// Generates the specified element.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>CEBaseControl.</returns>
        BaseElement Generate(XElement element);
    }
}
