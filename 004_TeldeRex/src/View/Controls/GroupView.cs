/*
 * Shows a Group model's items as child views collected in Controls, and keeps the two sides in
 * step. Setting UIControl rebuilds Controls from Group.Items, and IsTemplate is pushed down to
 * every child view. The Group's PropertyChanged handler copies selection to the items and scales
 * child sizes when the group is resized. AddControl and RemoveControl move a view into or out of
 * both Controls and Group.Items, converting its position between outer and group-relative
 * coordinates.
 */
namespace TeldeRex.View.Controls
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using TeldeRex.Controls;
    using TeldeRex.Extensions;
    using TeldeRex.ObjectModel;
    using TeldeRex.ObjectModel.Base;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Image)]
    public class GroupView : UIBaseTextView
    {
        private bool isFirstLoad;
        /// <summary>
        /// Group size seen at the last handled change; resize ratios are measured against it.
        /// </summary>
        private double oldWidth;
        private double oldHeight;

        public static readonly DependencyProperty ControlsProperty =
        DependencyProperty.Register("Controls", typeof(ObservableCollection<Control>), typeof(GroupView), new PropertyMetadata(null));

        public GroupView()
        {
            this.DefaultStyleKey = this.GetType();
            this.isFirstLoad = true;
            // Bindings without an explicit source resolve against the view itself, such as a
            // template binding to Controls.
            this.DataContext = this;
            this.Controls = new ObservableCollection<Control>();
        }

        #region Overrides

        public override BaseElement UIControl
        {
            get
            {
                return base.UIControl;
            }

            set
            {
                base.UIControl = value;

                // The value must be a Group, because the Group property casts to it; the child
                // views are rebuilt from its items on every set.
                this.Controls.Clear();
                foreach (var item in this.Group.Items)
                {
                    this.Controls.Add(item.CreateView());
                }
            }
        }

        public override Visibility IsTemplate
        {
            get
            {
                return base.IsTemplate;
            }

            set
            {
                base.IsTemplate = value;

                foreach (var item in this.Controls.OfType<UIBaseView>())
                {
                    item.IsTemplate = value;
                }
            }
        }

        #endregion

        #region Methods

        protected override void AttachUIControl(BaseElement control)
        {
            base.AttachUIControl(control);

            // Subscribes to the attached Group so that selection and resize changes reach the
            // children.
            this.Group.PropertyChanged += this.OnPropertyChanged;
        }

        #endregion

        #region Event Handlers

        void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSelected")
            {
                foreach (var item in Group.Items)
                {
                    item.IsSelected = Group.IsSelected;
                }
            }

            // While inner items may not change, this only records the current size, so a later
            // resize scales from this size rather than an older one; the selection copy above has
            // already run.
            if (!Group.CanChageInnerItems)
            {
                oldWidth = Group.Width;
                oldHeight = Group.Height;

                return;
            }

            if (e.PropertyName == "Width" || e.PropertyName == "Height")
            {
                // Ratio of new size to last size: going from 200 to 300 gives 1.5, so a 40-wide
                // child becomes 60. With no recorded size the ratio is 1, and 0/0 gives NaN, which
                // is reset to 1 below.
                double ratioX = (Group.Width / (oldWidth > 0 ? oldWidth : Group.Width));
                double ratioY = (Group.Height / (oldHeight > 0 ? oldHeight : Group.Height));

                if (double.IsNaN(ratioX))
                    ratioX = 1;

                if (double.IsNaN(ratioY))
                    ratioY = 1;

                // Every entry must be a UIBaseView or Cast throws; a child that cannot resize on
                // an axis keeps that dimension.
                foreach (var control in this.Controls.Cast<UIBaseView>())
                {
                    var item = control.UIControl;

                    if (control.CanResizeWidth)
                        item.Width *= ratioX;

                    if (control.CanResizeHeight)
                        item.Height *= ratioY;
                }

                oldWidth = Group.Width;
                oldHeight = Group.Height;
            }
        }

        #endregion

        #region Properties

        public TeldeRex.ObjectModel.Group Group
        {
            get { return (ObjectModel.Group)UIControl; }
        }

        #endregion

        public void AddControl(UIBaseView control)
        {
            // Converts the view's position to group-relative coordinates: with the group at
            // (100,50), a view at (130,70) becomes (30,20).
            control.X -= this.X;
            control.Y -= this.Y;

            this.Controls.Add(control);
            this.Group.Items.Add(control.UIControl);
        }

        public void RemoveControl(UIBaseView control)
        {
            // Reverses AddControl's offset, restoring outer coordinates before the view leaves
            // both collections.
            control.X += this.X;
            control.Y += this.Y;

            this.Controls.Remove(control);
            this.Group.Items.Remove(control.UIControl);
        }

        public IList<UIBaseView> RemoveControls()
        {
            // Copies the list first, because RemoveControl removes from Controls, which cannot
            // change while it is being enumerated; the returned views carry outer coordinates.
            var controls = this.Controls.Cast<UIBaseView>().ToList();

            foreach (var control in controls)
            {
                this.RemoveControl(control);
            }

            return controls;
        }

        public void Subscribe()
        {
            // Adds the handler only while isFirstLoad is false and then sets the flag, so repeated
            // calls add it at most once until the flag is cleared; the constructor starts the flag
            // at true.
            if (!this.isFirstLoad)
            {
                this.Group.PropertyChanged += OnPropertyChanged;
                this.isFirstLoad = true;
            }
        }

        public ObservableCollection<Control> Controls
        {
            get { return (ObservableCollection<Control>)GetValue(ControlsProperty); }
            set { SetValue(ControlsProperty, value); }
        }
    }
}
