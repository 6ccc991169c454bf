/*
 * Undoes and redoes a change to one property of one object by writing the stored old or new value
 * through reflection, and also applies control updates received as messages. Execute resolves the
 * control type from the Type text, deserializes the Command bytes into it and hands the result to
 * UpdateControl for the screen whose ID matches ScreenId; when no screen matches, nothing happens.
 */
using System;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel;
using System.Linq;
using TeldeRex.ViewModel.EditorViewModel;

namespace TeldeRex.Command
{
    public class PropertyChangedCommand : CommandBase
    {
        public object NewValue { get; private set; }
        public object OldValue { get; private set; }
        public string PropertyName { get; private set; }
        public object Instance { get; private set; }

        /// <summary>
        /// Sets IsExecuting, so Undo and Redo return at once and the instance only serves Execute.
        /// </summary>
        public PropertyChangedCommand()
        {
            IsExecuting = true;
        }
        public PropertyChangedCommand(object instance, object newValue, object oldValue, string propertyName)
        {
            this.Instance = instance;
            this.NewValue = newValue;
            this.OldValue = oldValue;
            this.PropertyName = propertyName;
        }

        public override void Redo()
        {
            if (this.IsExecuting) { return; }
            this.ChangeValue(this.NewValue);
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
        
        /// <summary>
        /// Sets the old value back in the specific object
        /// </summary>
        public override void Undo()
        {
            if (this.IsExecuting) { return; }
            this.ChangeValue(this.OldValue);
        }

        /// <summary>
        /// General method which sets a a new value in the object
        /// </summary>
        /// <param name="val">The new value to set in the registered Object</param>
        private void ChangeValue(object val)
        {
            // With a null Instance nothing is written; the property is looked up by name on the
            // instance's runtime type, and a name it lacks makes GetProperty return null and the
            // call throw.
            if (this.Instance != null)
            {
                this.Instance.GetType().GetProperty(this.PropertyName).SetValue(this.Instance, val, null);
            }
        }
    }
}
