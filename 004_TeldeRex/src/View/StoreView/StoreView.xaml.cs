/*
 * Code-behind for a store view that fills the category and order lists from two enums, then sends
 * searches and the first data load to the StoreViewModel in DataContext.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TeldeRex.ObjectModel.ProjectEnums;
using TeldeRex.ViewModel.StoreViewModel;

namespace TeldeRex.View.StoreView
{
    public partial class StoreView : UserControl
    {
        public StoreView()
        {
            InitializeComponent();
            foreach (var category in Enum.GetValues(typeof(GalleryTemplateCategory)))
                Category.Items.Add(category);
            foreach (var order in Enum.GetValues(typeof(GalleryOrderParameter)))
                Order.Items.Add(order);
        }

        private void TextBoxKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                ((StoreViewModel)DataContext).Search(SearchTextBox.Text);
            }
        }

        private void LayoutRootLoaded(object sender, RoutedEventArgs e)
        {
            // The height is cut to an int before integer division, so ActualHeight 800 gives 704 /
            // 66 = 10. PageSize is set before GetDefaulData so the first load uses it.
            var itemsByPage = (int) (ActualHeight - 96)/66;
            ((StoreViewModel) DataContext).PageSize = itemsByPage;
            ((StoreViewModel)DataContext).GetDefaulData();
        }
    }
}
