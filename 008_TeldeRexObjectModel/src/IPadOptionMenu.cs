/*
 * Defines a tablet option menu built on MultiLevelItemsControl of ButtonBase and preloaded with
 * fifteen buttons. The constructor sets MultiLine and calls Intialize, which sets the control key
 * and replaces itemsList. Only the first button, Column, starts in the Pressed state; the other
 * fourteen are Normal. ShowBorder is the single extra setting and follows the same compare, store
 * and notify pattern.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using TeldeRex.ObjectModel.Attributes;
using System.Windows;
using TeldeRex.ObjectModel.Helpers;
using System.Runtime.Serialization;
using System.Resources;

namespace TeldeRex.ObjectModel
{
    [ProjectType(ProjectFilterType.IOS | ProjectFilterType.Tablet)]
    [DataContract]
    [EditorType(EditorType.Value)]
    [PropertyTemplate]
    public class IPadOptionMenu : MultiLevelItemsControl<ButtonBase>
    {
        bool mShowBorder;

        public IPadOptionMenu()
            : base()
        {
            MultiLine = true;
            
            Intialize();
        }

        /// <summary>
        /// Not sealed, unlike the other list elements, so a subclass override runs from this
        /// constructor in place of this list. The field filled here is itemsList from the
        /// multi-level base, not itemList.
        /// </summary>
        protected override void Intialize()
        {
            controlValue = "efmn";

            itemsList = new System.Collections.ObjectModel.Collection<ButtonBase>()
            { 
                new Button(){Name = "Column", State = ControlStates.Pressed},
                new Button(){Name = "List Page", State = ControlStates.Normal},
                new Button(){Name = "List Item", State = ControlStates.Normal},
                new Button(){Name = "Text Field", State = ControlStates.Normal},
                new Button(){Name = "Text Area", State = ControlStates.Normal},
                new Button(){Name = "Slider", State = ControlStates.Normal},
                new Button(){Name = "Switch", State = ControlStates.Normal},
                new Button(){Name = "Toggle", State = ControlStates.Normal},
                new Button(){Name = "PickDate", State = ControlStates.Normal},
                new Button(){Name = "Map", State = ControlStates.Normal},
                new Button(){Name = "Identity Card", State = ControlStates.Normal},
                new Button(){Name = "Image", State = ControlStates.Normal},
                new Button(){Name = "Video", State = ControlStates.Normal},
                new Button(){Name = "Hit", State = ControlStates.Normal},
                new Button(){Name = "Action", State = ControlStates.Normal},
            };
        }

        /// <summary>
        /// EmitDefaultValue is true here, so a false border is still written under showborder,
        /// while the other switches in these classes omit their default. mShowBorder is not set in
        /// the constructor, so a new menu starts without a border.
        /// </summary>
        [DataMember(Name = "showborder", EmitDefaultValue = true)]
        [Browsable(true, Order = 19)]
        public bool ShowBorder
        {
            get
            {
                return mShowBorder;
            }
            set
            {
                if (mShowBorder != value)
                {
                    var oldVal = mShowBorder;
                    mShowBorder = value;
                    OnPropertyChanged("ShowBorder", value, oldVal);
                }
            }
        }
    }
}
