/*
 * Defines toolbox control types for the designer: accordion, context menu, link bar and menu bar
 * controls that hold a preset list of buttons, and plain rule, scroll bar and splitter elements
 * that add no members of their own. Attributes tie each type to project platforms, property editor
 * kinds and data-contract serialization. The item-based controls set their display text and
 * default buttons in an overridden Intialize called from the constructor. MenuBar also exposes
 * border and icon settings that raise change notices only when a value actually changes.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [DataContract]
    [PropertyTemplate]
    [EditorType(EditorType.Value)]
    public class Accordion : MultiLevelItemsControl<ButtonBase>
    {
        public Accordion()
        {
            this.MultiLine = true;
            Intialize();
        }

        protected override void Intialize()
        {
            this.controlValue = "Accordion";
            // Three placeholder title buttons give a newly placed accordion visible sections; each
            // call creates a fresh collection, so instances never share items.
            itemsList = new System.Collections.ObjectModel.Collection<ButtonBase>()
            {
                new Button(){Name="Title 1"},
                new Button(){Name="Title 2"},
                new Button(){Name="Title 3"},
            };            
        }

    }

    [ProjectType(ProjectFilterType.Mobile | ProjectFilterType.Tablet | ProjectFilterType.Android)]
    [DataContract]
    [PropertyTemplate]
    [EditorType(EditorType.Value)]
    public class AndroidContextMenu : MultiLevelItemsControl<ButtonBase>
    {
        public AndroidContextMenu()
        {
            this.MultiLine = true;
            Intialize();
        }

        protected override void Intialize()
        {
            this.controlValue = "Context Menu";
            // Same three placeholder titles as the accordion under a Context Menu label; the
            // ProjectType attribute offers this one to mobile, tablet and Android projects instead
            // of desktop and web.
            itemsList = new System.Collections.ObjectModel.Collection<ButtonBase>()
            {
                new Button(){Name="Title 1"},
                new Button(){Name="Title 2"},
                new Button(){Name="Title 3"},
            };
        }

    }



    [PropertyTemplate("Type:UIControlViewModel")]
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [DataContract]
    [EditorType(EditorType.Simple)]
    public class HorizontalRule : BaseElement
    {
        public HorizontalRule() { }
    }

    /// <summary>
    /// Scroll bars derive from ValueControl rather than BaseElement, unlike the rules and splitters
    /// in this file; none of these simple elements declares members of its own.
    /// </summary>
    [DataContract]
    [EditorType(EditorType.Simple)]
    [PropertyTemplate("Type:UIControlViewModel")]
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    public class HorizontalScrollBar : ValueControl
    {
        public HorizontalScrollBar() { }
    }
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [EditorType(EditorType.Simple)]
    [PropertyTemplate("Type:UIControlViewModel")]
    [DataContract]
    public class HorizontalSplitter : BaseElement
    {
        public HorizontalSplitter() { }
    }




    [PropertyTemplate]
    [EditorType(EditorType.Value)]
    [DataContract]
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    public class LinkBar : SelectorControl
    {

        public LinkBar()
            : base()
        {
            // Intialize runs after the base constructor, so the label and items set there are what
            // the new link bar starts with.
            Intialize();
        }

        /// <summary>
        /// Sealed, so classes deriving from LinkBar cannot replace these defaults while the
        /// constructor still calls it. Seeds seven buttons in black on white, with Home in the
        /// Pressed state and the rest Normal, so the bar starts with its first link shown as
        /// chosen.
        /// </summary>
        protected sealed override void Intialize()
        {
            this.controlValue = "Link Bar";
            itemList = new System.Collections.ObjectModel.Collection<ButtonBase>()
            {
                new Button(){Name="Home",State=ControlStates.Pressed,Color=Colors.Black,BackColor=Colors.White},
                new Button(){Name="iPad",State=ControlStates.Normal,Color=Colors.Black,BackColor=Colors.White},
                new Button(){Name="iPhone",State=ControlStates.Normal,Color=Colors.Black,BackColor=Colors.White},
                new Button(){Name="Android",State=ControlStates.Normal,Color=Colors.Black,BackColor=Colors.White},
                new Button(){Name="BB",State=ControlStates.Normal,Color=Colors.Black,BackColor=Colors.White},
                new Button(){Name="Windows Phone",State=ControlStates.Normal,Color=Colors.Black,BackColor=Colors.White},
                new Button(){Name="Desktop",State=ControlStates.Normal,Color=Colors.Black,BackColor=Colors.White},
            };

            var j = "LinkBar";
        }

    }

    [PropertyTemplate]
    [EditorType(EditorType.Value)]
    [DataContract]
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    public class MenuBar : SelectorControl, IIconControl
    {
        public MenuBar()
            : base()
        {
            // Big is the starting icon size; the field is assigned directly, so no change notice
            // fires during construction.
            this.iconSize = IconSizes.Big;
            Intialize();

        }
        /// <summary>
        /// Builds the items from caller-supplied names instead of the defaults: each name becomes a
        /// plain ButtonBase in Normal state, in input order, and duplicates are kept. Intialize is
        /// not called on this path, so controlValue is not set here, and a null sequence throws
        /// when the loop enumerates it.
        /// </summary>
        public MenuBar(IEnumerable<string> buttons)
            : base()
            {
                this.iconSize = IconSizes.Big;
                itemList = new System.Collections.ObjectModel.Collection<ButtonBase>();
                foreach (var item in buttons)
                {
                    itemList.Add(new ButtonBase()
                    {
                        Name = item,
                        State = ControlStates.Normal
                    });
                }
            }



        protected sealed override void Intialize()
        {            
            this.controlValue = "Menu Bar";
            // Default menu: File starts Pressed, while About and MV start Normal.
            itemList = new System.Collections.ObjectModel.Collection<ButtonBase>()
            {
                new Button(){Name="File",State=ControlStates.Pressed},
                new Button(){Name="About",State=ControlStates.Normal},
                new Button(){Name="MV",State=ControlStates.Normal},
                
            };

        var j = "MenuBar";
        }

        private bool showborder;
		[DataMember(EmitDefaultValue = false, Name = "showborder")]
        [Browsable(true, Order = 19)]
        public bool ShowBorder
        {
            get { return showborder; }
            set
            {
                // The guard skips the notice when the value is unchanged, so setting the same
                // value twice raises only one notice.
                if (showborder != value)
                {
                    var old = showborder;
                    showborder = value;
                    
                    OnPropertyChanged("ShowBorder", value, old);
                }
            }
        }

        private string icon;
		[DataMember(EmitDefaultValue = false, Name = "icn")]
        [Browsable(true, Order = 10)]
        public string Icons
        {
            get { return icon; }
            set
            {
                if (icon != value)
                {
                    var old = icon;
                    icon = value;
                    OnPropertyChanged("Icons", value, old);
                    // IconPath is announced as well, so anything bound to it re-reads after the
                    // icon name changes.
                    OnPropertyChanged("IconPath");
                }
            }
        }

        private IconSizes iconSize;
		[DataMember(EmitDefaultValue = false, Name = "icnsz")]
        [Browsable(true, Order = 11)]
        public IconSizes IconSize
        {
            get { return iconSize; }
            set
            {
                if (iconSize != value)
                {
                    var old = iconSize;
                    iconSize = value;
                    OnPropertyChanged("IconSize", value, old);
                    // Like Icons, a size change also refreshes IconPath.
                    OnPropertyChanged("IconPath");
                }
            }
        }
    }



    [PropertyTemplate("Type:UIControlViewModel")]
    [EditorType(EditorType.Simple)]
    [DataContract]
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    public class VerticalRule : BaseElement
    {
        public VerticalRule() { }
    }


    [EditorType(EditorType.Simple)]
    [DataContract]
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [PropertyTemplate("Type:UIControlViewModel")]
    public class VerticalScrollBar : ValueControl
    {
        public VerticalScrollBar() { }
    }




    [PropertyTemplate("Type:UIControlViewModel")]
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [DataContract]
    [EditorType(EditorType.Simple)]
    public class VerticalSplitter : BaseElement
    {
        public VerticalSplitter() { }
    }
}
