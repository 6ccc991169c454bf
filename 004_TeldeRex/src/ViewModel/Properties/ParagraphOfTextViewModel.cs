/*
 * Property view model for a paragraph of text whose state list is cut down to two entries.
 */
using System.Collections.Generic;
using TeldeRex.Common;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class ParagraphOfTextViewModel : UIControlViewModel
    {
        public ParagraphOfTextViewModel(ParagraphOfText paragraphOfText)
            : base(paragraphOfText)
        {
        }

        protected override IEnumerable<EnumValue<ControlStates>> CreateStatesCore()
        {
            // Offers just Enabled and Disabled, in that order, labelled from ExProperties.Text.
            List<EnumValue<ControlStates>> states = new List<EnumValue<ControlStates>>();

            states.Add(new EnumValue<ControlStates> { DisplayName = ExProperties.Text.Enabled, Value = ControlStates.Enabled });

            states.Add(new EnumValue<ControlStates> { DisplayName = ExProperties.Text.Disabled, Value = ControlStates.Disabled });

            return states;
        }
    }
}
