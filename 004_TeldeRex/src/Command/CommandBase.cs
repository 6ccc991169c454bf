/*
 * Base class for editor commands, giving undo, redo and execute hooks plus helpers that change a
 * screen's control views. Controls are matched by the ID on each view's UIControl. Update replaces
 * the view in place or adds the element. Remove drops the first matching view. Add can skip
 * elements already shown.
 */
using System.Collections.Generic;
using System.Linq;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ViewModel.EditorViewModel;
using TeldeRex.Extensions;
using TeldeRex.ViewModel;

namespace TeldeRex.Command
{
    /// <summary>
    /// Abstract command
    /// </summary>
    public abstract class CommandBase
    {
        /// <summary>
        /// Set by subclasses. AddUIControlCommand uses it to make Undo and Redo no-ops on instances
        /// built for Execute.
        /// </summary>
        public bool IsExecuting { protected set; get; }

        public abstract void Undo();
        public abstract void Redo();
        public abstract void Execute(global::Common.Services.CommandMessage message);

        /// <summary>
        /// Replaces each view whose control ID matches at the same index, keeping its position in
        /// the list. If no view matches, the element is added through screen.Add instead.
        /// </summary>
        protected void UpdateControl(ScreenViewModel screen, string controlId, BaseElement control)
        {
            bool wasAdded = true;

            for (int i = 0; i < screen.Controls.Count(); i++)
            {
                if (screen.Controls[i].UIControl.ID == controlId)
                {
                    wasAdded = false;

                    screen.Controls.RemoveAt(i);
                    screen.Controls.Insert(i, control.CreateView());
                }
            }

            if (wasAdded)
            {
                screen.Add(control);
            }
        }

        /// <summary>
        /// Removes only the first view matching each element's ID. Elements with no view on the
        /// screen are skipped.
        /// </summary>
        protected void RemoveControls(ScreenViewModel screen, IEnumerable<BaseElement> controls)
        {
            foreach (var control in controls)
            {
                var view = screen.Controls.FirstOrDefault(x => x.UIControl.ID == control.ID);

                if (view != null)
                {
                    screen.Controls.Remove(view);
                }
            }
        }

        /// <summary>
        /// With ignoreMatch true, every element gets a new view. With false, each element is
        /// checked, so for example elements A and B, where A is already shown, add only B.
        /// </summary>
        protected void AddControls(ScreenViewModel screen, IEnumerable<BaseElement> controls, bool ignoreMatch = true)
        {
            bool canAdd = true;

            foreach (var control in controls)
            {
                if (!ignoreMatch)
                {
                    var frame = screen.Controls.FirstOrDefault(x => x.UIControl.ID == control.ID);
                    canAdd = frame == null;
                }

                if (canAdd)
                {
                    screen.Controls.Add(control.CreateView());
                }
            }
        }
    }
}
