/*
 * Looks up a view factory by the exact runtime type of the page's view model in a fixed table, and
 * builds and binds a new view on each conversion.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using TeldeRex.View.DashboardView;
using TeldeRex.ViewModel.DashboardViewModel;

namespace TeldeRex.Converters
{
    /// <summary>
    /// The view of a page's view model, with the model as its data context: what a page's content host shows for
    /// its current page. A model with no view shows nothing.
    /// </summary>
    public class PageViewConverter : IValueConverter
    {
        /// <summary>
        /// Keys match exact types only, so a subclass of a listed view model finds no entry; a new
        /// page needs its view model and view factory added here.
        /// </summary>
        private static readonly Dictionary<Type, Func<FrameworkElement>> Views = new Dictionary<Type, Func<FrameworkElement>>
        {
            { typeof(DashboardViewModel), () => new DashboardView() },
            { typeof(TeldeRex.ViewModel.StoreViewModel.StoreViewModel), () => new TeldeRex.View.StoreView.StoreView() },
            { typeof(ProfileViewModel), () => new ProfileView() },
            { typeof(ProjectMainPageViewModel), () => new ProjectMainPageView() },
            { typeof(OverviewViewModel), () => new OverviewView() },
            { typeof(MembersViewModel), () => new MembersView() },
            { typeof(SettingsViewModel), () => new SettingsView() },
            { typeof(SubversionViewModel), () => new SubversionView() }
        };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Func<FrameworkElement> view;
            // Null and unlisted types both give null instead of an error.
            if (value == null || !Views.TryGetValue(value.GetType(), out view))
                return null;
            // Each call makes a new view instance, even for the same model.
            FrameworkElement page = view();
            // The view's bindings then resolve against this page's view model.
            page.DataContext = value;
            return page;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only: no view is ever turned back into a model.
            throw new NotSupportedException();
        }
    }
}
