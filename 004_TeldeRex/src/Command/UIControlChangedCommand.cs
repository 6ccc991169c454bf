/*
 * Records a control's change of position and size so it can be undone and redone, and applies a
 * received change message to a screen. Undo copies Position, Width and Height from OldValue onto
 * Instance, and Redo copies them from NewValue. Both do nothing while IsExecuting is set, which
 * the parameterless constructor does, so an instance built that way only serves Execute. Execute
 * finds the target screen by ID, deserializes the payload for the named control type, and either
 * re-adds a group's members or updates the single control by its ID.
 */
using System;
using Common.Services;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ViewModel.EditorViewModel;
using System.Linq;
using TeldeRex.Controls;

namespace TeldeRex.Command
{
    public class UIControlChangedCommand : CommandBase
    {
        public BaseElement NewValue { get; private set; }
        public BaseElement OldValue { get; private set; }
        public BaseElement Instance { get; private set; }

        /// <summary>
        /// IsExecuting is set here, so Undo and Redo return at once on an instance built for
        /// Execute.
        /// </summary>
        public UIControlChangedCommand()
        {
            IsExecuting = true;
        }

        public UIControlChangedCommand(BaseElement instance, BaseElement newValue, BaseElement oldValue)
        {
            NewValue = newValue;
            OldValue = oldValue;
            Instance = instance;
        }

        public override void Undo()
        {
            if (IsExecuting)
                return;

            // Without an OldValue, undo leaves Instance as it is.
            if (OldValue != null)
            {
                Instance.Position = OldValue.Position;
                Instance.Width = OldValue.Width;
                Instance.Height = OldValue.Height;
            }
        }

        public override void Redo()
        {
            if (IsExecuting)
                return;

            Instance.Position = NewValue.Position;
            Instance.Width = NewValue.Width;
            Instance.Height = NewValue.Height;
        }

        public override void Execute(CommandMessage message)
        {
            var screenId = message.ScreenId;
            var bytes = message.Command;
            var id = message.ControlId;
            var type = message.Type;

            // The message's Type string selects the type the payload bytes are deserialized into.
            var typeControl = ControlType.GetTypeOfControl(type);

            ScreenViewModel currentScreen = ProjectViewModel.Instance.Model.Items.FirstOrDefault(scr => scr.ID == screenId);

            // A message for a screen that is not in the project is ignored.
            if (currentScreen == null)
                return;

            var instanceBaseElement = Serializer.DeSerialize<BaseElement>(typeControl, bytes);

            var group = instanceBaseElement as Group;

            // A group is applied by removing its members and adding them again; any other control
            // is updated in place by the message's ControlId.
            if (group != null)
            {
                RemoveControls(currentScreen, group.Items);
                AddControls(currentScreen, group.Items, true);
            }
            else
                UpdateControl(currentScreen, id, instanceBaseElement);
        }
    }
}
