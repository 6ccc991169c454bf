/*
 * Property view model for a search box; its handler only resets Height to double.NaN when Value
 * changes, and no other property triggers anything.
 */
using System.ComponentModel;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class SearchViewModel : UIBaseViewModel
    {
        #region Field and Properties

        private Search search;

        #endregion

        public SearchViewModel(Search search) : base(search) 
        {          
            this.search = search;
        }

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == ExPropertyName.Value)
            {
                search.Height = double.NaN;
            }
        }
    }
}
