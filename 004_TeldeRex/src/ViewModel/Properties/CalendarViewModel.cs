/*
 * Sets a calendar's Width to NaN when its Size changes and its Height to NaN when its Columns
 * change; other property changes have no effect here.
 */
using TeldeRex.ObjectModel;
using System.ComponentModel;

namespace TeldeRex.ViewModel.Properties
{
    public class CalendarViewModel : UIBaseViewModel
    {
        private Calendar calendar;
        public CalendarViewModel(Calendar calendar) : base(calendar)
        {
            this.calendar = calendar;
        }

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Size")
            {
                calendar.Width = double.NaN;
            }
            if (e.PropertyName == "Columns")
            {
                calendar.Height = double.NaN;
            }
        }
    }
}
