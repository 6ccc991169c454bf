/*
 * Three event argument types each carry one value to editor event handlers: an element whose
 * properties to show, a screen link id, or an adorner type, set in the constructor and read-only
 * outside the class.
 */
using System;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.ViewModel.EditorViewModel {
    public class ShowPropertyEventArgs : EventArgs {
        public ShowPropertyEventArgs(BaseElement control) {
            Control = control;
        }

        public BaseElement Control { get; private set; }
    }

    public class ScreenChangeEventArgs : EventArgs {
        public ScreenChangeEventArgs(string screenLinkId) {
            // Stored exactly as passed, with no null or empty check.
            ScreenLinkId = screenLinkId;
        }

        public string ScreenLinkId { get; private set; }
    }

    public class AdornerTypeChangeEventArgs : EventArgs {
        public AdornerTypeChangeEventArgs(AdornerType adornerType) {
            AdornerType = adornerType;
        }

        public AdornerType AdornerType { get; private set; }
    }
}
