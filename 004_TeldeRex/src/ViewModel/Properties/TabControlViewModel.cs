/*
 * Pushes a tab control's font size and style down to every tab. This happens once in the
 * constructor and again whenever FontSize, FontStyle or Color changes.
 */
using System.ComponentModel;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ViewModel.Properties
{
    public class TabControlViewModel : UIBaseViewModel
    {
        #region Constructors

        /// <summary>
        /// Accepts any BaseElement, but Control must be a TabControl whose Tabs are all TabItem
        /// objects, or the casts in the update methods throw.
        /// </summary>
        public TabControlViewModel(BaseElement tabControl)
            : base(tabControl)
        {
            UpdateFontSize();
            UpdateFontStyle();
        }

        #endregion Constructors

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "FontSize")
            {
                UpdateFontSize();
            }
            if (e.PropertyName == "FontStyle")
            {
                UpdateFontStyle();
            }
            // A Color change pushes the size and style again but does not copy the colour itself.
            if (e.PropertyName == "Color")
            {
                UpdateFontSize();
                UpdateFontStyle();
            }
        }

        #region Methods

        protected void UpdateFontStyle()
        {
            foreach (TabItem tabPage in ((TabControl)Control).Tabs)
            {
                tabPage.FontStyle = (Control as TabControl).FontStyle;
            }
        }

        protected void UpdateFontSize()
        {
            foreach (TabItem tabPage in ((TabControl)Control).Tabs)
            {
                tabPage.FontSize = (Control as TabControl).FontSize;
            }
        }

        #endregion Methods
    }
}    
