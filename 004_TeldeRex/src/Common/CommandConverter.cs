/*
 * Turns editor commands into CommandMessage objects. GetCommandMessage fills CommandType and
 * ScreenId for every kind, then each overload sets the payload bytes, ControlId, Type and
 * ControlName its own way. ScreenId is read from the project's selected screen, so a screen must
 * be selected when any overload runs. The poly-property overload returns one message per entry,
 * and the others return one message each.
 */
using Common.Services;
using TeldeRex.Command;
using TeldeRex.ObjectModel;
using System.Linq;
using TeldeRex.ViewModel.EditorViewModel;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.Common
{
    public static class CommandConverter
    {
        /// <summary>
        /// CommandType is the command's runtime type name, and ScreenId is the ID of the screen
        /// selected at the moment of conversion.
        /// </summary>
        private static CommandMessage GetCommandMessage(CommandBase command)
        {
            return new CommandMessage
                       {
                           CommandType = command.GetType().ToString(),
                           ScreenId = ProjectViewModel.Instance.Model.SelectedItem.ID
                       };
        }
        
        public static CommandMessage ToMessage(LayeringCommand command)
        {
            CommandMessage message = GetCommandMessage(command);
            // Layering sends no payload; its two indexes travel in Type, so Index 3 and Index2 5
            // give "3_5".
            var arg = string.Format("{0}_{1}", command.Index, command.Index2);
            message.Command = new byte[0];
            // The control ID and name come from the item selected on the selected screen, not from
            // the command.
            message.ControlId = ProjectViewModel.Instance.Model.SelectedItem.SelectedItem.UIControl.ID;
            message.Type = arg;
            message.ControlName = ProjectViewModel.Instance.Model.SelectedItem.SelectedItem.GetType().FullName;
            return message;
        }
        
        public static CommandMessage[] ToMessage(PolyPropertyChangedCommand command)
        {
            var result = new System.Collections.Generic.List<CommandMessage>();

            // Each entry gets its own message carrying its serialized instance; ControlName is the
            // collection's type, so every message in the batch has the same ControlName.
            foreach (var pol in command.PolyProp)
            {
                var message = GetCommandMessage(command);
                var bytes = Serializer.ToBytes(pol.Instance);

                message.Command = bytes;
                message.ControlId = ((BaseElement)pol.Instance).ID;
                // Type here is the entry's own type name, not the type of the instance it wraps.
                message.Type = pol.GetType().FullName;
                message.ControlName = command.PolyProp.GetType().ToString();

                result.Add(message);
            }

            return result.ToArray();
        }

        public static CommandMessage ToMessage(PropertyChangedCommand command)
        {
            var message = GetCommandMessage(command);
            var bytes = Serializer.ToBytes(command.Instance);
            message.Command = bytes;
            message.ControlId = ((BaseElement)command.Instance).ID;
            message.Type = command.Instance.GetType().FullName;
            message.ControlName = command.Instance.GetType().ToString();

            return message;
        }

        public static CommandMessage ToMessage(UIControlChangedCommand command)
        {
            var message = GetCommandMessage(command);
            // Only NewValue is serialized, so the receiver gets the new geometry and never the old
            // one.
            var bytes = Serializer.ToBytes(command.NewValue);
            message.Command = bytes;
            message.ControlId = command.NewValue.ID;
            message.Type = command.NewValue.GetType().FullName;
            message.ControlName = command.NewValue.GetType().ToString();
            return message;
        }

        public static CommandMessage ToMessage(AddUIControlCommand command)
        {
            var message = GetCommandMessage(command);
            // With controls present the control list is serialized; with an empty list the whole
            // screen is sent instead.
            var bytes = command.Control.Any() ? Serializer.ToBytes(command.Control) : Serializer.ToBytes(command.Screen);
            message.Command = bytes;
            message.ControlId = string.Empty; //because it is unimportant here
            // Type is the collection's type name in both cases.
            message.Type = command.Control.GetType().FullName;
            // ControlName is the first control's type, or the collection's type when the list is
            // empty.
            message.ControlName = command.Control.Any() ? command.Control.First().GetType().ToString() : command.Control.GetType().ToString();
            return message;
        }

        public static CommandMessage ToMessage(RemoveUIControlCommand command)
        {
            var message = GetCommandMessage(command);
            // Removal always serializes the control list, even when it is empty.
            var bytes = Serializer.ToBytes(command.Control);

            var controlName = command.Control.Any() ? command.Control.First().GetType().ToString() : command.Control.GetType().ToString();

            message.Command = bytes;
            message.ControlId = string.Empty; //because it is unimportant here
            message.Type = command.Control.GetType().FullName;
            message.ControlName = controlName;
            return message;
        }
    }
}
