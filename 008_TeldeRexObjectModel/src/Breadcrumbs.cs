/*
 * Defines a breadcrumb control for desktop and web projects whose constructor fills in a default
 * value string and a list of seven buttons through the inherited selector fields. Intialize does
 * the filling, and it is sealed, so the call from the constructor always runs this body rather
 * than one from a further subclass. Selection only forwards to the base and adds no behavior of
 * its own.
 */
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
    /// <summary>
    /// Breadcrumbs
    /// </summary>
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [DataContract]
    [PropertyTemplate]
    [EditorType(TeldeRex.ObjectModel.EditorType.Value)]
    public class Breadcrumbs : SelectorControl
    {
        public Breadcrumbs()
            : base()
        {
            Intialize();
        }

        protected override sealed void Intialize()
        {
            // The default value is a pipe-separated string of four segments, kept in the inherited
            // controlValue field.
            this.controlValue = "Telderex|DNNPerformance|SpeedCheck|Speed";
            itemList = new System.Collections.ObjectModel.Collection<ButtonBase>
            {
                new Button
                {
                    // Only this first button starts Pressed; the other six start Normal, and all
                    // seven use black text on white.
                    Name="Telderex",State=ControlStates.Pressed, 
                    Color = Colors.Black,
                    BackColor = Colors.White
                },
                new Button{Name="About", State=ControlStates.Normal,
                    Color = Colors.Black,
                    BackColor = Colors.White,//white bakcground color
                },
                new Button{Name="Bonus", State=ControlStates.Normal,
                    Color = Colors.Black,
                    BackColor = Colors.White,//white bakcground color
                },
                new Button{Name="Fans", State=ControlStates.Normal,
                    Color = Colors.Black,
                    BackColor = Colors.White,//white bakcground color
                },
                new Button{Name="Contact", State=ControlStates.Normal,
                    Color = Colors.Black,
                    BackColor = Colors.White,//white bakcground color
                },
                new Button{Name="Repo", State=ControlStates.Normal,
                    Color = Colors.Black,
                    BackColor = Colors.White,//white bakcground color
                },
                new Button{Name="Store", State=ControlStates.Normal,
                    Color = Colors.Black,
                    BackColor = Colors.White,//white bakcground color
                },
            };
            var j = "Telderex";
        }

        /// <summary>
        /// Overriding only to call the base leaves get and set behavior unchanged.
        /// </summary>
        public override string Selection
        {
            get
            {
                return base.Selection;
            }
            set
            {
                base.Selection = value;
            }
        }
    }
}
