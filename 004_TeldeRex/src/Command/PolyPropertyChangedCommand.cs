using System;
using System.Collections.Generic;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel;
using System.Linq;
using TeldeRex.ViewModel.EditorViewModel;

namespace TeldeRex.Command
{
    /// <summary>
    /// Undoes and redoes a change to several properties on one or more objects as a single step, by
    /// replaying each PolyPropertyHolder's old or new values in list order. Execute instead
    /// rebuilds a control from a message: the Type text picks the runtime type, the Command bytes
    /// are deserialized into it, and UpdateControl applies it to the control with ControlId on the
    /// screen matching ScreenId.
    /// </summary>
    public class PolyPropertyChangedCommand : CommandBase
    {
        public List<PolyPropertyHolder> PolyProp { get; private set; }

        /// <summary>
        /// Sets IsExecuting, which makes Undo and Redo return at once; such an instance only serves
        /// Execute.
        /// </summary>
        public PolyPropertyChangedCommand()
        {
            IsExecuting = true;
        }
        public PolyPropertyChangedCommand(List<PolyPropertyHolder> polyProp)
        {
            PolyProp = polyProp;
        }

        public override void Redo()
        {
            if (IsExecuting) { return; }

            foreach (PolyPropertyHolder ph in PolyProp)
            {
                ph.SetNeWValues();
            }
        }

        public override void Execute(global::Common.Services.CommandMessage message)
        {
            byte[] serializeObj = message.Command;
            string controlId = message.ControlId;
            string controlType = message.Type;
            Type type = ControlType.GetTypeOfControl(controlType);

            ScreenViewModel scr = ProjectViewModel.Instance.Model.Items.FirstOrDefault(s => s.ID == message.ScreenId);

            if (scr == null) { return; }

            this.UpdateControl(scr, controlId, Serializer.DeSerialize<BaseElement>(type, serializeObj));
        }

        public override void Undo()
        {
            if (IsExecuting) { return; }

            foreach (PolyPropertyHolder ph in PolyProp)
            {
                ph.SetOldValues();
            }
        }
    }
}
