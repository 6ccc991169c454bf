/*
 * A toolbar button that drives its visual states from mouse events. Elements whose image path
 * contains one of the listed words are parents; all others just flash MouseOver, MouseDown and
 * Normal. A parent either toggles by itself or, in a toggle group, behaves like a radio button.
 * Pressing it calls PressedFree on every other element ever constructed, through a static list
 * filled in the constructor. Two specific images start selected.
 */
#pragma warning disable 108

using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace TeldeRex.LocalControls
{
	public partial class PresentationToolElement : UserControl
	{
        private bool _isUp;

		public PresentationToolElement()
		{
			this.InitializeComponent();
		    // Every instance joins the static list at construction, before it is loaded or
		    // data-bound.
		    _Elements.Add(this);
            Loaded += PresentationTools_Loaded;
		}

        void PresentationTools_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsParent)
            {
                var @this = DataContext as TeldeRex.Misc.ResourceItem;
                if (@this != null)
                {
                    if (@this.ImageUrl.CompareTo("/AdvancedTeldeRex;component/Resources/P12_ER.PNG") == 0 || @this.ImageUrl.CompareTo("/AdvancedTeldeRex;component/Resources/P11_EX.png") == 0)
                    {
                        VisualStateManager.GoToState(this, "SelectedState", true);
                        _isUp = true;
                    }
                }
                // Every parent except the Save image becomes part of the shared toggle group.
                if(@this.ImageUrl.CompareTo("/AdvancedTeldeRex;component/Resources/P13_Save.PNG")!=0)
                IsToggleGroup = true;
            }
            // Detached so the initial state is applied only on the first Loaded.
            Loaded -= PresentationTools_Loaded;
        }
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            if(!IsParent)
                VisualStateManager.GoToState(this, "MouseOver", true);
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            if (!IsParent)
                VisualStateManager.GoToState(this, "Normal", true);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (!IsParent)
            {
                VisualStateManager.GoToState(this, "MouseDown", true);
                return;
            }
            
            if (!IsToggleGroup)
            {
                // Alternates on each press: with _isUp false it goes to MouseDown and sets true,
                // and the next press goes to SelectedState and sets false.
                VisualStateManager.GoToState(this, _isUp ? "SelectedState" : "MouseDown", true);
                _isUp = !_isUp;
                return;
            }
            // A grouped element that is already up ignores further presses, so it stays selected
            // until another element frees it.
            if (!_isUp)
            {
                // PressedFree only resets elements with IsToggleGroup set, so plain and non-group
                // elements in the list are unaffected.
                foreach (var element in _Elements.Where(a => !a.Equals(this)).ToArray())
                {
                    element.PressedFree();
                }
                // _isUp is false on this path, so this always enters SelectedState.
                VisualStateManager.GoToState(this, _isUp ? "MouseDown" : "SelectedState", true);
                _isUp = true;
            }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (!IsParent)
                VisualStateManager.GoToState(this, "Normal", true);
        }

        public bool IsLineVisible
        {
            get; set;
        }

        private bool? _IsParent;

        private bool IsParent
        {
            get
            {
                // Computed on first access and cached, using whatever DataContext holds at that
                // moment. A later DataContext change does not recompute it.
                if (_IsParent == null) _IsParent = CalculateIsParent(); return _IsParent.Value;
            }
        }

        /// <summary>
        /// True only when ImageUrl, a full resource path, contains one of these words, case and all.
        /// </summary>
        private bool CalculateIsParent()
        {
            var properties = new[] {"NEW", "Save", "Template", "Comment", "Edit", "Pencil"};
            var data = DataContext as TeldeRex.Misc.ResourceItem;
            return data !=null && properties.Any(element => data.ImageUrl.Contains(element));
        }

        /// <summary>
        /// Static, so it is shared by all instances across every toolbar.
        /// </summary>
        private static readonly System.Collections.ObjectModel.Collection<PresentationToolElement> _Elements = new System.Collections.ObjectModel.Collection<PresentationToolElement>();

        public bool IsToggleGroup { get; set; }

        public void PressedFree()
        {
            if (IsToggleGroup)
            {
                VisualStateManager.GoToState(this, "Normal", true);
                _isUp = false;
            }
        }
	}
}
