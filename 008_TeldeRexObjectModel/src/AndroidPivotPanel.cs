/*
 * Builds a pivot-panel item control that starts with a fixed default layout. The constructor only
 * calls the sealed Intialize override. That override sets the inherited controlValue to a fixed
 * literal and replaces itemList with nine Buttons named btn_1 to btn_9, each given the same Color
 * and BackColor values. No property or serialized member is declared here, so everything else
 * comes from ItemsControl.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel.EditorTemplates;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [PropertyTemplate()]
    [ProjectType(ProjectFilterType.Tablet | ProjectFilterType.Mobile | ProjectFilterType.Android)]
    public class AndroidPivotPanel : ItemsControl
    {
        #region constructors

        public AndroidPivotPanel()
        {
            // Intialize is sealed in this class, so no subclass can change what this constructor
            // call runs.
            Intialize();
        }
        #endregion constructors

        #region methods

        protected sealed override void Intialize()
        {
            // Overwrites whatever controlValue held before; the literal is kept exactly as
            // written.
            controlValue = @"shape://android_gg2.xaml/stbt,159,427,74,18|shape://android_gg2.xaml/stbt,157,427,74,18|shape://android_gg2.xaml/stbt,156,426,74,18|shape://android_gg2.xaml/stbt,155,427,74,18|shape://android_gg2.xaml/stbt,152,426,74,18|shape://android_gg2.xaml/stbt,151,426,74,18|shape://android_gg2.xaml/stbt,150,425,74,18|shape://android_gg2.xaml/stbt,149,425,74,18|shape://android_gg2.xaml/stbt,147,425,74,18";
            // A new plain Collection<ButtonBase> replaces the old list, so earlier items are
            // dropped. Unlike an ObservableCollection, later Add or Remove calls on it raise no
            // collection-change events.
            itemList = new Collection<ButtonBase>
            {
                new Button 
                    { 
                        // These buttons set no State, so each keeps the Button default. The
                        // hexadecimal colour literals exceed int.MaxValue, so unchecked is needed
                        // to keep their 32 bits as a negative int.
                        Name = "btn_1",
                        Color = unchecked((int)0xff000000),
                        BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_2",
                        Color = unchecked((int)0xff000000),
                        BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_3",
                        Color = unchecked((int)0xff000000),
                        BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_4",
                        Color = unchecked((int)0xff000000),
                        BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_5",
                        Color = unchecked((int)0xff000000),
                        BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_6",
                        Color = unchecked((int)0xff000000),
                        BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_7",
                        Color = unchecked((int)0xff000000),
                        BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_8",
                        Color = unchecked((int)0xff000000),
                        BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_9",
                        Color = unchecked((int)0xff000000),
                        BackColor = unchecked((int)0xffffffff)
                    }
            };
        }

        #endregion methods
    }
}
