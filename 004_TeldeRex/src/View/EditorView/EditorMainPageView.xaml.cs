using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Common.IServices;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.Helpers;
using TeldeRex.ViewModel.Base;
using TeldeRex.ViewModel.EditorViewModel;

namespace TeldeRex.View.EditorView
{
    /// <summary>
    /// The editor page: menu bar, toolbox, screen list, the canvas of the selected screen,
    /// property panel and presentation tools. Its DataContext is the EditorMainPageViewModel.
    /// </summary>
    public partial class EditorMainPageView : Page
    {
        private readonly Dictionary<string, EditorModeView> _screens = new Dictionary<string, EditorModeView>();
        private bool _joined;

        public EditorMainPageView()
        {
            // The project view model is made first: the toolbox reads the project while the page
            // is built. Only the first page's call takes effect.
            new ProjectViewModel(this);
            InitializeComponent();
            // The search filters the toolbox's tabs.
            SearchTool.DataContext = Tools;
        }

        /// <summary>
        /// The holder of the selected screen's canvas (its ScreenHolder is the ScreenView).
        /// </summary>
        public EditorModeView SelectedScreen { get; private set; }

        /// <summary>
        /// One holder for each screen shown so far, by screen ID.
        /// </summary>
        public Dictionary<string, EditorModeView> Screens
        {
            get { return _screens; }
        }

        /// <summary>
        /// Switches between editing and presenting; a read-only project (a reviewer's, a public link) stays presented, as
        /// its load left it.
        /// </summary>
        public void SwitchMode()
        {
            if (ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadedProjectInformation.IsReadOnly)
                return;
            var viewMode = ProjectViewModel.Instance.ViewMode;
            viewMode.ModeType = viewMode.ModeType == ModeType.Presentation ? ModeType.Editor : ModeType.Presentation;
        }

        private void PageLoaded(object sender, RoutedEventArgs e)
        {
            // The page can load again after navigation; it is joined to the project view model
            // only once.
            if (!_joined && ProjectViewModel.Instance.Model.MainScreen == this)
            {
                _joined = true;
                var screens = ProjectViewModel.Instance.Model;
                screens.ShowPropertyHandler += ScreensShowPropertyHandler;
                screens.SelectScreenChanged += ScreensSelectScreenChanged;
                ShowSelectedScreen();
            }

            var viewModel = DataContext as BaseViewModel;
            if (viewModel != null && viewModel.PageLoadedCommand.CanExecute(this))
            {
                viewModel.PageLoadedCommand.Execute(this);
            }
        }

        /// <summary>
        /// F1 shows the help overlay over the editor.
        /// </summary>
        private void PageKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F1)
            {
                HelpScreen.Show();
            }
        }

        private void ScreensShowPropertyHandler(object sender, ShowPropertyEventArgs e)
        {
            PropertyView.AttachProperty(Creator.CreateInstance(e.Control));
        }

        private void ScreensSelectScreenChanged(object sender, EventArgs e)
        {
            ShowSelectedScreen();
        }

        /// <summary>
        /// A screen gets its holder the first time it is selected and the host shows that holder
        /// alone; the holders of screens no longer in the project are dropped.
        /// </summary>
        private void ShowSelectedScreen()
        {
            var items = ProjectViewModel.Instance.Model.Items;
            foreach (var id in _screens.Keys.ToList())
            {
                if (!items.Contains((ScreenViewModel)_screens[id].DataContext))
                {
                    ScreensHost.Children.Remove(_screens[id]);
                    _screens.Remove(id);
                }
            }

            var selectedItem = ProjectViewModel.Instance.Model.SelectedItem;
            if (selectedItem == null)
            {
                return;
            }

            EditorModeView holder;
            if (!_screens.TryGetValue(selectedItem.ID, out holder) || holder.DataContext != selectedItem)
            {
                if (holder != null)
                {
                    ScreensHost.Children.Remove(holder);
                }
                holder = new EditorModeView { DataContext = selectedItem };
                _screens[selectedItem.ID] = holder;
            }

            // Only the selected holder is in the tree, so its screen view loads again on each switch.
            ScreensHost.Children.Clear();
            ScreensHost.Children.Add(holder);
            SelectedScreen = holder;
        }
    }
}
