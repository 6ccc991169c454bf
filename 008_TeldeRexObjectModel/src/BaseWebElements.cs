/*
 * Declares element types limited to desktop and web projects: a cover flow holding a collection of
 * image strings plus scroll settings, and a horizontal slider with no members of its own.
 * CoverFlow's serialized properties notify only when the value changes, while StorageSizeChanged
 * is not serialized and notifies on every assignment.
 */
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    [DataContract, PropertyTemplate, ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    public class CoverFlow : BaseElement
    {
        #region Declaration

        private ObservableCollection<string> coverFlowImg;
        private bool hasHorizontalScroll;
        private bool storageSizeChanged;

        [DataMember(Name = "cvfimg", EmitDefaultValue = false), Browsable(true, Order = 8)]
        public ObservableCollection<string> CoverFlowImg
        {
            get { return coverFlowImg; }
            set
            {
                // Compares collection references, not contents, so assigning another instance
                // notifies even if the items match, and edits made inside the current collection
                // never pass through this setter.
                if (coverFlowImg != value)
                {
                    ObservableCollection<string> oldValue = coverFlowImg;
                    coverFlowImg = value;
                    OnPropertyChanged(nameof(CoverFlowImg), value, oldValue);
                }
            }
        }


        [DataMember(Name = "hs", EmitDefaultValue = false), Browsable(true, Order = 50)]
        public bool HasHorizontalScroll
        {
            get { return hasHorizontalScroll; }
            set
            {
                if (hasHorizontalScroll != value)
                {
                    hasHorizontalScroll = value;
                    // The setter only reaches here when the value differs, so the old bool is
                    // always the negation of the new one.
                    OnPropertyChanged(nameof(HasHorizontalScroll), value, !value);
                }
            }
        }

        public bool StorageSizeChanged
        {
            get
            {
                return storageSizeChanged;
            }
            set
            {
                storageSizeChanged = value;
                OnPropertyChanged(nameof(storageSizeChanged));
            }
        }

        #endregion
    }
    [DataContract, PropertyTemplate, ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    public class HorizontalSlider : BaseElement
    { }
}
