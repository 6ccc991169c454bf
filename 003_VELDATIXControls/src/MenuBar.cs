/*
 * Hosts a tree of MenuBarItems and acts as the one store for the settings they share. Five of the
 * dependency properties push a change down by walking every item, parents before children, and
 * calling that item's matching Update method. AppearMode, DisappearMode and CloseOnClick have no
 * change callback, so items see their values only when they read them. Items report clicks back
 * through ClickMenuBarItem, which re-raises MenuBarItemClick with the item as sender. Only
 * MenuBarItem entries are visited; any other kind of item, and everything under it, is passed over
 * by the walks.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using VELDATIX.Controls.Enums;

namespace VELDATIX.Controls
{
    /// <summary>
    /// Bar that holds the first-level MenuBarItems. Every item reads its settings through Root, so
    /// a change of a setting is handed on to all items at once.
    /// </summary>
    public class MenuBar : ItemsControl
    {
        #region constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MenuBar()
        {
            // Makes the control pick up the MenuBar style and template from the theme resources;
            // without it the bar would render with the plain ItemsControl look.
            DefaultStyleKey = typeof(MenuBar);
        }

        #endregion

        #region methods

        /// <summary>
        /// Raised with the clicked MenuBarItem as sender.
        /// </summary>
        public event MouseButtonEventHandler MenuBarItemClick;

        /// <summary>
        /// Called by the items rather than by outside code, which is why it is internal; the item
        /// passed in becomes the sender seen by handlers.
        /// </summary>
        internal void ClickMenuBarItem(MenuBarItem item, MouseButtonEventArgs e)
        {
            // With no handler attached the click is dropped and nothing else happens.
            if (MenuBarItemClick != null)
            {
                MenuBarItemClick(item, e);
            }
        }

        /// <summary>
        /// Visits only the direct children of the bar that are MenuBarItems; nested sub items are
        /// not reached. Use RecursiveExecuteAction when a setting matters at every level.
        /// </summary>
        internal void FirstLevelExecuteAction(Action<MenuBarItem> action)
        {
            foreach (MenuBarItem item in Items.OfType<MenuBarItem>())
            {
                action(item);
            }
        }

        /// <summary>
        /// Runs the action on every item, each parent before its children.
        /// </summary>
        internal void RecursiveExecuteAction(Action<MenuBarItem> action)
        {
            RecursiveExecuteAction(Items, action);
        }

        /// <summary>
        /// Depth-first, parent before children: for A with children B and C, where B holds D, the
        /// order is A, B, D, C. Items that are not MenuBarItems are skipped together with
        /// everything beneath them.
        /// </summary>
        private static void RecursiveExecuteAction(ItemCollection items, Action<MenuBarItem> action)
        {
            foreach (MenuBarItem item in items.OfType<MenuBarItem>())
            {
                action(item);
                // item.Items is read only after the action has run on the item, so children added
                // by the action are visited in the same pass.
                RecursiveExecuteAction(item.Items, action);
            }
        }

        #endregion

        #region properties

        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        /// <summary>
        /// Defaults to Horizontal. A property-changed callback does not run for the default value,
        /// so items must read the initial orientation themselves; the callback only covers later
        /// changes.
        /// </summary>
        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register("Orientation", typeof(Orientation), typeof(MenuBar),
            new PropertyMetadata(Orientation.Horizontal, (d, e) => ((MenuBar)d).RecursiveExecuteAction(item => item.UpdateOrientation())));

        /// <summary>
        /// Has no change callback, so a new value is not pushed to items; it takes effect only when
        /// an item next reads it. The default is Hybrid.
        /// </summary>
        public AppearMode AppearMode
        {
            get { return (AppearMode)GetValue(AppearModeProperty); }
            set { SetValue(AppearModeProperty, value); }
        }

        public static readonly DependencyProperty AppearModeProperty =
            DependencyProperty.Register("AppearMode", typeof(AppearMode), typeof(MenuBar), new PropertyMetadata(AppearMode.Hybrid));

        /// <summary>
        /// Like AppearMode, not pushed to items on change. The default is FocusLossAndMouseMove.
        /// </summary>
        public DisappearMode DisappearMode
        {
            get { return (DisappearMode)GetValue(DisappearModeProperty); }
            set { SetValue(DisappearModeProperty, value); }
        }

        public static readonly DependencyProperty DisappearModeProperty =
            DependencyProperty.Register("DisappearMode", typeof(DisappearMode), typeof(MenuBar), new PropertyMetadata(DisappearMode.FocusLossAndMouseMove));

        /// <summary>
        /// Closes every open sub menu after an item was clicked.
        /// </summary>
        public bool CloseOnClick
        {
            get { return (bool)GetValue(CloseOnClickProperty); }
            set { SetValue(CloseOnClickProperty, value); }
        }

        /// <summary>
        /// Defaults to false, so sub menus stay open after a click unless this is set. It has no
        /// change callback.
        /// </summary>
        public static readonly DependencyProperty CloseOnClickProperty =
            DependencyProperty.Register("CloseOnClick", typeof(bool), typeof(MenuBar), new PropertyMetadata(false));

        public bool ShowVerticalSeparator
        {
            get { return (bool)GetValue(ShowVerticalSeparatorProperty); }
            set { SetValue(ShowVerticalSeparatorProperty, value); }
        }

        /// <summary>
        /// The callback walks every level, so sub items are refreshed as well as the first-level
        /// ones.
        /// </summary>
        public static readonly DependencyProperty ShowVerticalSeparatorProperty =
            DependencyProperty.Register("ShowVerticalSeparator", typeof(bool), typeof(MenuBar),
            new PropertyMetadata(false, (d, e) => ((MenuBar)d).RecursiveExecuteAction(item => item.UpdateShowVerticalSeparator())));

        public Brush VerticalSeparatorFill
        {
            get { return (Brush)GetValue(VerticalSeparatorFillProperty); }
            set { SetValue(VerticalSeparatorFillProperty, value); }
        }

        /// <summary>
        /// The default is null, meaning no brush is set until one is assigned; each change is
        /// handed to every item.
        /// </summary>
        public static readonly DependencyProperty VerticalSeparatorFillProperty =
            DependencyProperty.Register("VerticalSeparatorFill", typeof(Brush), typeof(MenuBar),
            new PropertyMetadata(null, (d, e) => ((MenuBar)d).RecursiveExecuteAction(item => item.UpdateVerticalSeparatorFill())));

        /// <summary>
        /// Hides the content column of the first-level items, leaving their headers.
        /// </summary>
        public bool DisableFirstLevelContent
        {
            get { return (bool)GetValue(DisableFirstLevelContentProperty); }
            set { SetValue(DisableFirstLevelContentProperty, value); }
        }

        /// <summary>
        /// The walk reaches all levels rather than only the first-level items, so each item's
        /// update method receives the call whatever its depth.
        /// </summary>
        public static readonly DependencyProperty DisableFirstLevelContentProperty =
            DependencyProperty.Register("DisableFirstLevelContent", typeof(bool), typeof(MenuBar),
            new PropertyMetadata(false, (d, e) => ((MenuBar)d).RecursiveExecuteAction(item => item.UpdateDisableFirstLevelContent())));

        /// <summary>
        /// Duration of each item's "Shown" and "Hidden" animations.
        /// </summary>
        public Duration TransitionDuration
        {
            get { return (Duration)GetValue(TransitionDurationProperty); }
            set { SetValue(TransitionDurationProperty, value); }
        }

        /// <summary>
        /// Defaults to 0.2 seconds (200 ms). A new value is pushed into every item at once.
        /// </summary>
        public static readonly DependencyProperty TransitionDurationProperty =
            DependencyProperty.Register("TransitionDuration", typeof(Duration), typeof(MenuBar),
            new PropertyMetadata(new Duration(TimeSpan.FromSeconds(0.2)), (d, e) => ((MenuBar)d).RecursiveExecuteAction(item => item.UpdateTransitionDuration())));

        public AnimationSequence AnimationSequence
        {
            get { return (AnimationSequence)GetValue(AnimationSequenceProperty); }
            set { SetValue(AnimationSequenceProperty, value); }
        }

        /// <summary>
        /// Defaults to Simultaneously; every item is told of a change through
        /// UpdateAnimationSequence.
        /// </summary>
        public static readonly DependencyProperty AnimationSequenceProperty =
            DependencyProperty.Register("AnimationSequence", typeof(AnimationSequence), typeof(MenuBar),
            new PropertyMetadata(AnimationSequence.Simultaneously, (d, e) => ((MenuBar)d).RecursiveExecuteAction(item => item.UpdateAnimationSequence())));

        #endregion
    }
}
