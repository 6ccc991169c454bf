/*
 * Removes one or more controls from a screen as an undoable step: Redo removes the stored elements
 * and Undo adds the same array back. Execute handles a removal sent as a message, deserializing
 * the Command bytes into a BaseElement array of the type named by Type and removing those controls
 * from the screen whose ID matches ScreenId.
 */
using System;
using System.Collections.Generic;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ViewModel.EditorViewModel;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using System.Linq;

namespace TeldeRex.Command
{
    public class RemoveUIControlCommand : CommandBase
    {
        public BaseElement[] Control { get; private set; }
        public ScreenViewModel Screen { get; private set; }

        /// <summary>
        /// Sets IsExecuting, so Undo and Redo return at once; only Execute does work.
        /// </summary>
        public RemoveUIControlCommand()
        {
            IsExecuting = true;
        }
        public RemoveUIControlCommand(ScreenViewModel screen, params BaseElement[] control)
        {
            Screen = screen;
            Control = control;
        }

        public override void Undo()
        {
            if (this.IsExecuting) { return; }
            this.Screen.Add(this.Control);
        }

        public override void Redo()
        {
            if (this.IsExecuting) { return; }
            this.Screen.Remove(this.Control);
        }

        public override void Execute(global::Common.Services.CommandMessage message)
        {
            byte[] serializeObj = message.Command;
            string controlType = message.Type;
            Type type = ControlType.GetTypeOfControl(controlType);

            ScreenViewModel scr = ProjectViewModel.Instance.Model.Items.FirstOrDefault(s => s.ID == message.ScreenId);

            if (scr == null) { return; }

            this.RemoveControls(scr, Serializer.DeSerialize<BaseElement[]>(type, serializeObj));
        }
    }
}
