/*
 * Control text view with no logic of its own: its constructor selects the TextInputView style, and
 * its overrides region is empty.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.Resources;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.TEXT_BASIC)]
    public class TextInputView : UIControlTextView 
    {

        public TextInputView()
        {
            this.DefaultStyleKey = typeof(TextInputView);
        }



        #region overrides

       

        

       

        #endregion
    }
}
