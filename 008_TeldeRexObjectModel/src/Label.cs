/*
 * Declares a simple label control for desktop and web projects whose only addition hides BackColor
 * from the property browser; the override forwards get and set to the base unchanged.
 */
using System;
using System.Windows;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
    /// <summary>
    /// Label
    /// </summary>
    [EditorType(TeldeRex.ObjectModel.EditorType.Simple)]
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [PropertyTemplate("Type:UIControlViewModel")]
    [DataContract]
    public class Label : StateControl
    {
        public Label()
            : base()
        {
        }

        [Browsable(false)]
        public override int BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }
    }
}
