/*
 * Declares map, navigator and playback element types with no members of their own, plus a progress
 * bar built on ValueControl that uses the UIControlViewModel property template and a simple
 * editor. Its one added property, PointVisibility, starts true and notifies only on a change.
 */
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    [DataContract, PropertyTemplate, ProjectType(ProjectFilterType.All)]
    public class MapNavigator : BaseElement
    {

    }

    [DataContract, PropertyTemplate, ProjectType(ProjectFilterType.All)]
    public class StreetMap : BaseElement
    {

    }
    [DataContract, PropertyTemplate, ProjectType(ProjectFilterType.All)]
    public class PlayBack : BaseElement
    {

    }

    [DataContract, PropertyTemplate("Type:UIControlViewModel"), EditorType(EditorType.Simple), ProjectType(ProjectFilterType.All)]
    public class ProgressBar : ValueControl
    {
        private bool pointVisibility;
        [DataMember(Name = "pvs", EmitDefaultValue = false), Browsable(true, Order = 5)]
        public bool PointVisibility
        {
            get { return pointVisibility; }
            set
            {
                if (pointVisibility != value)
                {
                    bool oldValue = pointVisibility;
                    pointVisibility = value;
                    OnPropertyChanged(nameof(PointVisibility), pointVisibility, oldValue);
                }
            }
        }

        public ProgressBar()
        {
            // Set through the field, so construction raises no notification; with EmitDefaultValue
            // false, a later false value is left out of serialized output.
            pointVisibility = true;
        }
    }
}
