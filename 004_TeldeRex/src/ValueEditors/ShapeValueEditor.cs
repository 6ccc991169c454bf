/*
 * Shows a shape choice as six icon toggle buttons in a vertical wrap panel, and keeps it in step
 * with a PropertyItem whose Value holds a Shapes value. Button index i stands for one shape, and
 * that index mapping is written out again in every switch and in the order array, so all of them
 * must agree. Clicks go through OnToggleButtonChecked, which makes the buttons act as a radio
 * group that cannot be left empty, and then writes the choice to Property.Value. Changes from
 * outside arrive through OnPropertyPropertyChanged or UpdateEditor, which set the buttons with
 * their handlers detached so the refresh is not written back.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using TeldeRex.Misc;
using TeldeRex.ObjectModel;
using System.ComponentModel;


namespace TeldeRex.ValueEditors
{
    public class ShapeValueEditor : ValueEditorBase
    {
        /// <summary>
        /// The shape last chosen or loaded, with zero replaced by line; the handler compares the
        /// buttons against it to tell a new pick from a repeat, and it is the value written to
        /// Property.Value.
        /// </summary>
        private Shapes _CurrentValue;
        private readonly WrapPanel _valuePanel;
        /// <summary>
        /// Icon paths by button index, so IconUri[i] is shown on Buttons[i].
        /// </summary>
        private readonly string[] IconUri;
        /// <summary>
        /// Index to shape: 0 line, 1 point, 2 rectangle, 3 textblock, 4 llines, 5 profile.
        /// </summary>
        protected Collection<ToggleButton> Buttons;
        protected Collection<IconPresenter> Icons;

        #region Constructor

        public ShapeValueEditor(TextBlock label, PropertyItem property)
            : base(label, property)
        {
            IconUri = new string[6] {"Images/AlignContainerLeft.png", "Images/verticalAlignCenter.png", "Images/AlignContainerright.png", "Images/AlignContainerTop.png", "Images/horAlignCenter.png", "Images/AlignContainerbottom.png" };

            Buttons = new Collection<ToggleButton>();
            Icons = new Collection<IconPresenter>();
            // The count of six must match the length of IconUri and the six shapes that the
            // switches handle.
            for (int i = 0; i < 6; i++)
            {
                Icons.Add(new IconPresenter() { Source = IconUri[i] });
                Buttons.Add(new ToggleButton() { Content = Icons[i], Width = 21, Height = 21, Style = Application.Current.Resources["FPSSQEPSToggleButton"] as Style, Margin = new Thickness(0, 0, 2, 0), VerticalAlignment = System.Windows.VerticalAlignment.Center });
            }
            
            // The unboxing cast requires Value to hold a Shapes; the subscription lets changes
            // made elsewhere reach the buttons.
            _CurrentValue = (Shapes)property.Value;
            property.PropertyChanged += OnPropertyPropertyChanged;

            _valuePanel = new WrapPanel();
            _valuePanel.Orientation = System.Windows.Controls.Orientation.Vertical;
            
            Content = _valuePanel;

            // An unset value of zero is shown and stored as line, and so is each later write from
            // this editor.
            if (_CurrentValue == 0)
            {
                _CurrentValue = Shapes.line;
            }

            // IsChecked is set before the handlers are attached further down, so this first check
            // neither runs OnToggleButtonChecked nor writes back; a value outside the six leaves
            // every button unchecked.
            switch (_CurrentValue)
            {
                case Shapes.line:
                    Buttons[0].IsChecked = true;
                    break;
                case Shapes.point:
                    Buttons[1].IsChecked = true;
                    break;
                 case Shapes.rectangle:
                    Buttons[2].IsChecked = true;
                    break;
                case Shapes.textblock:
                    Buttons[3].IsChecked = true;
                    break;
                case Shapes.llines:
                    Buttons[4].IsChecked = true;
                    break;
                case Shapes.profile:
                    Buttons[5].IsChecked = true;
                    break;
                default:
                    break;
            }

            // Buttons are added in index order and stack downward, and the wrap panel moves on to
            // a new column when it runs out of height.
            foreach (ToggleButton btn in Buttons)
            {
                _valuePanel.Children.Add(btn);
                btn.Checked += OnToggleButtonChecked;
                btn.Unchecked += OnToggleButtonChecked;
            }

        }
        #endregion

        #region method [OnToggleButtonChecked]

        /// <summary>
        /// One handler serves Checked and Unchecked for all six buttons. Example: current is point
        /// and the user checks button 2, so current becomes rectangle and buttons 0, 1, 3, 4 and 5
        /// are cleared; clearing button 1 raises Unchecked and re-enters here, but that nested call
        /// finds current already equal to rectangle, takes no branch and only writes rectangle.
        /// </summary>
        void OnToggleButtonChecked(object sender,RoutedEventArgs e)
        {
            // All buttons off means the user clicked the active button off; re-checking it raises
            // Checked and re-enters this method, which then takes no branch, so the group is never
            // left empty.
            if (Buttons[0].IsChecked == false && Buttons[1].IsChecked == false && Buttons[2].IsChecked == false && Buttons[3].IsChecked == false && Buttons[4].IsChecked == false && Buttons[5].IsChecked == false)
            {
                switch(_CurrentValue)
                {
                    case Shapes.line:
                        Buttons[0].IsChecked = true;
                        break;
                    case Shapes.point:
                        Buttons[1].IsChecked = true;
                        break;
                    case Shapes.rectangle:
                        Buttons[2].IsChecked = true;
                        break;
                    case Shapes.textblock:
                        Buttons[3].IsChecked = true;
                        break;
                    case Shapes.llines:
                        Buttons[4].IsChecked = true;
                        break;
                    case Shapes.profile:
                        Buttons[5].IsChecked = true;
                        break;
                    default:
                        break;
                        
                }
            }

            // A branch runs only for a checked button that differs from the current value. The
            // current value is set before the other buttons are cleared because each clear
            // re-enters this method, and the nested call must already see the new value.
            if (Buttons[0].IsChecked == true && _CurrentValue != Shapes.line)
            {
                _CurrentValue = Shapes.line;

                Buttons[1].IsChecked = false;
                Buttons[2].IsChecked = false;
                Buttons[3].IsChecked = false;
                Buttons[4].IsChecked = false;
                Buttons[5].IsChecked = false;
            }
            else if (Buttons[1].IsChecked == true && _CurrentValue != Shapes.point)
            {
                _CurrentValue = Shapes.point;

                Buttons[0].IsChecked = false;
                Buttons[2].IsChecked = false;
                Buttons[3].IsChecked = false;
                Buttons[4].IsChecked = false;
                Buttons[5].IsChecked = false;
            }
            else if (Buttons[2].IsChecked == true && _CurrentValue != Shapes.rectangle)
            {
                _CurrentValue = Shapes.rectangle;

                Buttons[0].IsChecked = false;
                Buttons[1].IsChecked = false;
                Buttons[3].IsChecked = false;
                Buttons[4].IsChecked = false;
                Buttons[5].IsChecked = false;
            }
            else if (Buttons[3].IsChecked == true && _CurrentValue != Shapes.textblock)
            {
                _CurrentValue = Shapes.textblock;

                Buttons[0].IsChecked = false;
                Buttons[1].IsChecked = false;
                Buttons[2].IsChecked = false;
                Buttons[4].IsChecked = false;
                Buttons[5].IsChecked = false;
            }
            else if (Buttons[4].IsChecked == true && _CurrentValue != Shapes.llines)
            {
                _CurrentValue = Shapes.llines;

                Buttons[0].IsChecked = false;
                Buttons[1].IsChecked = false;
                Buttons[2].IsChecked = false;
                Buttons[3].IsChecked = false;
                Buttons[5].IsChecked = false;
            }
            else if (Buttons[5].IsChecked == true && _CurrentValue != Shapes.profile)
            {
                _CurrentValue = Shapes.profile;

                Buttons[0].IsChecked = false;
                Buttons[1].IsChecked = false;
                Buttons[2].IsChecked = false;
                Buttons[3].IsChecked = false;
                Buttons[4].IsChecked = false;
            }

            // This runs on every call, nested ones included, so one click can write the same value
            // several times.
            Property.Value = _CurrentValue;
        }

        #endregion

        #region method [OnPropertyPropertyChanged]

        /// <summary>
        /// Keeps the local copy in step when the property changes elsewhere; the buttons are
        /// refreshed with their handlers detached so the refresh does not write back.
        /// </summary>
        void OnPropertyPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Notifications for other property names are ignored.
            if (e.PropertyName == "Value")
            {
                Shapes value = (Shapes)Property.Value;
                // Zero is mapped to line here as well, so it compares equal to a default that was
                // set earlier.
                if (value == 0)
                {
                    value = Shapes.line;
                }
                // An unchanged value returns at once, so if the write in OnToggleButtonChecked
                // raises this event, the buttons are not rebuilt.
                if (value == _CurrentValue)
                {
                    return;
                }
                _CurrentValue = value;

                // Each entry must sit at the same index as its button; a value not in this list
                // leaves every button unchecked.
                Shapes[] order = { Shapes.line, Shapes.point, Shapes.rectangle, Shapes.textblock, Shapes.llines, Shapes.profile };
                for (int i = 0; i < Buttons.Count; i++)
                {
                    // While the handlers are detached, setting IsChecked cannot reach
                    // OnToggleButtonChecked, and so it cannot write Property.Value again.
                    Buttons[i].Checked -= OnToggleButtonChecked;
                    Buttons[i].Unchecked -= OnToggleButtonChecked;
                    Buttons[i].IsChecked = order[i] == _CurrentValue;
                    Buttons[i].Checked += OnToggleButtonChecked;
                    Buttons[i].Unchecked += OnToggleButtonChecked;
                }
            }
        }
        #endregion

        /// <summary>
        /// Reloads the editor from the given property and puts it in place of the current one.
        /// </summary>
        public override void UpdateEditor(TextBlock label, PropertyItem property)
        {
            base.UpdateEditor(label, property);
            _CurrentValue = (Shapes)property.Value;

            // Without this, clearing the checked button would hit the all-off branch of
            // OnToggleButtonChecked, which would re-check a button and write to Property.
            foreach (ToggleButton btn in Buttons)
            {
                btn.Checked -= OnToggleButtonChecked;
                btn.Unchecked -= OnToggleButtonChecked;
            }

            foreach (ToggleButton btn in Buttons)
            {
                btn.IsChecked = false;
            }

            if (_CurrentValue == 0)
            {
                _CurrentValue = Shapes.line;
            }

            switch (_CurrentValue)
            {
                case Shapes.line:
                    Buttons[0].IsChecked = true;
                    break;
                case Shapes.point:
                    Buttons[1].IsChecked = true;
                    break;
                case Shapes.rectangle:
                    Buttons[2].IsChecked = true;
                    break;
                case Shapes.textblock:
                    Buttons[3].IsChecked = true;
                    break;
                case Shapes.llines:
                    Buttons[4].IsChecked = true;
                    break;
                case Shapes.profile:
                    Buttons[5].IsChecked = true;
                    break;
                default:
                    break;
            }

            foreach (ToggleButton btn in Buttons)
            {
                btn.Checked += OnToggleButtonChecked;
                btn.Unchecked += OnToggleButtonChecked;
            }

            // Removing the handler before adding it keeps a single subscription when the same
            // property is passed in again.
            property.PropertyChanged -= OnPropertyPropertyChanged; ;
            property.PropertyChanged += OnPropertyPropertyChanged;
        }
    }
}
