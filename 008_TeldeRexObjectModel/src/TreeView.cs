/*
 * Tree view control on MultiLevelItemsControl of ButtonBase that fills itself with sample nodes
 * when constructed and has a ShowBorder switch. The constructor turns on MultiLine and then calls
 * Intialize, which sets controlValue and replaces itemsList with new Buttons.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [PropertyTemplate]
    [DataContract]
    [EditorType(EditorType.Value)]
    public class TreeView : MultiLevelItemsControl<ButtonBase>
    {
        private bool _showBorder;

        public TreeView()
        {
            MultiLine = true;
            // Intialize is virtual, so an override in a subclass runs here before the subclass
            // constructor body has run.
            Intialize();
        }

        protected override void Intialize()
        {
            // The text for column 1 goes to controlValue, and columns 2 to 14 become 13 Buttons;
            // each call creates a new collection and drops any items held before.
            controlValue = "TreeNode level 1, Column 1";
            itemsList =  new Collection<ButtonBase>
            {
                new Button{Name="TreeNode level 1, Column 2"},
                new Button{Name="TreeNode level 1, Column 3"},
                new Button{Name="TreeNode level 1, Column 4"},
                new Button{Name="TreeNode level 1, Column 5"},
                new Button{Name="TreeNode level 1, Column 6"},
                new Button{Name="TreeNode level 1, Column 7"},
                new Button{Name="TreeNode level 1, Column 8"},
                new Button{Name="TreeNode level 1, Column 9"},
                new Button{Name="TreeNode level 1, Column 10"},
                new Button{Name="TreeNode level 1, Column 11"},
                new Button{Name="TreeNode level 1, Column 12"},
                new Button{Name="TreeNode level 1, Column 13"},
                new Button{Name="TreeNode level 1, Column 14"},
                
            };
        }



        /// <summary>
        /// EmitDefaultValue is true, so ShowBorder is written as showborder even when it holds its
        /// default of false.
        /// </summary>
        [Browsable(true, Order=19)]
        [DataMember(Name = "showborder", EmitDefaultValue = true)]
        public bool ShowBorder { get { return _showBorder; } set { if (_showBorder != value) { bool oldValue = _showBorder; _showBorder = value; OnPropertyChanged("ShowBorder", value, oldValue); } } }

    }
}
