/*
 * An undoable command that puts element models onto an editor screen. Local use keeps the screen
 * and elements for undo and redo. The parameterless form is used for incoming command messages:
 * Execute finds the target screen by ID, deserializes the elements and adds those not already
 * present.
 */
using System;
using System.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ViewModel.EditorViewModel;

namespace TeldeRex.Command
{
    /// <summary>
    /// Command to add a UI item to the screen
    /// </summary>
    [Serializable]
    public class AddUIControlCommand : CommandBase
    {
        public BaseElement[] Control { get; private set; }
        public ScreenViewModel Screen { get; private set; }

        /// <summary>
        /// Stores the target screen and elements so Undo removes them and Redo adds them back.
        /// </summary>
        public AddUIControlCommand(ScreenViewModel screen, params BaseElement[] value)
        {
            this.Screen = screen;
            this.Control = value;
        }

        /// <summary>
        /// IsExecuting is set to true here, which turns Undo and Redo into no-ops. Instances built
        /// this way only run Execute.
        /// </summary>
        public AddUIControlCommand()
        {
            this.IsExecuting = true;
        }

        public override void Undo()
        {
            if (IsExecuting)
            {
                return;
            }

            this.Screen.Remove(this.Control);
        }

        public override void Redo()
        {
            if (IsExecuting)
            {
                return;
            }

            this.Screen.Add(this.Control);
        }

        /// <summary>
        /// Returns without effect if no project screen has the message's ScreenId. Passing
        /// ignoreMatch false skips any element whose ID already has a view on that screen.
        /// </summary>
        public override void Execute(global::Common.Services.CommandMessage message)
        {
            var commandMessage = message;
            var commandData = commandMessage.Command;
            string controlType = commandMessage.Type;

            var type = ControlType.GetTypeOfControl(controlType);
            var screen = ProjectViewModel.Instance.Model.Items.FirstOrDefault(scr => scr.ID == commandMessage.ScreenId);

            if (screen == null)
            {
                return;
            }

            var items = Serializer.DeSerialize<BaseElement[]>(type, commandData);
            AddControls(screen, items, false);
        }
    }
}
