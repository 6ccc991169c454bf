using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    /// <summary>
    /// A screen contains only its control list. Controls of any BaseElement subtype are serialized
    /// under the short key "c".
    /// </summary>
    [DataContract]
    public class Screen : BaseElement
    {
        public Screen()
        {
            Controls = new Collection<BaseElement>();
        }

        [DataMember(EmitDefaultValue = false, Name = "c")]
        public Collection<BaseElement> Controls { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is empty.
        /// </summary>
        /// <value><c>true</c> if this instance is empty; otherwise, <c>false</c>.</value>
        public bool IsEmpty
        {
            // A screen whose only controls are FeedBack items counts as empty, and so does a
            // screen with no controls at all.
            get { return Controls.All(item => item is FeedBack); }
        }

        /// <summary>
        /// The screen as the Serializer writes it, e.g. for a template.
        /// </summary>
        public byte[] ToBytes()
        {
            return Serializer.ToBytes(this);
        }
    }
}
