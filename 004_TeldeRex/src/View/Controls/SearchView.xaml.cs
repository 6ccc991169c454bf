/*
 * Information-category text view whose only code picks the SearchView style as its default style
 * key.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.INFORMATION)]
    public class SearchView : UIBaseTextView
    {
        #region overrides

        public SearchView()
        {
            this.DefaultStyleKey = typeof(SearchView);
        }

       
        #endregion
    }
}
