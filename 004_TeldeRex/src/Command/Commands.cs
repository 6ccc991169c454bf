using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls.Primitives;

namespace TeldeRex.Command
{
    // The class used to expose the Command as an attached property.
    public static class Commands
    {
        // Private dependency property used to store the CommandHolder in the DependencyObject.
        private static readonly DependencyProperty CommandHolderProperty =
            DependencyProperty.RegisterAttached("CommandHolder", typeof(CommandHolder), typeof(Commands), null);

        // The attached property used to set an ICommand on a ButtonBase.
        public static readonly DependencyProperty CommandProperty = DependencyProperty.RegisterAttached("Command",
            typeof(ICommand), typeof(Commands), new PropertyMetadata(OnSetCommandCallback));

        /// <summary>
        /// Reads the command stored by the attached property; null when none has been set on this
        /// button.
        /// </summary>
        public static ICommand GetCommand(ButtonBase buttonBase)
        {
            return (ICommand) buttonBase.GetValue(CommandProperty);
        }

        public static void SetCommand(ButtonBase buttonBase, ICommand value)
        {
            buttonBase.SetValue(CommandProperty, value);
        }

        // The attached property used to set the CommandParameter for the Command on a ButtonBase.
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.RegisterAttached(
            "CommandParameter", typeof(object), typeof(Commands), null);

        public static object GetCommandParameter(ButtonBase buttonBase)
        {
            return buttonBase.GetValue(CommandParameterProperty);
        }

        public static void SetCommandParameter(ButtonBase buttonBase, object value)
        {
            buttonBase.SetValue(CommandParameterProperty, value);
        }

        // Called when a new Command is set.
        private static void OnSetCommandCallback(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs eventArgs)
        {
            // Only ButtonBase targets are wired up; setting the property on any other element
            // stores the value but hooks nothing.
            ButtonBase buttonBase = dependencyObject as ButtonBase;
            if (buttonBase != null)
            {
                // The old holder is unhooked before the new one is attached, so a button never
                // keeps handlers for two commands at once.
                if (eventArgs.OldValue != null)
                {
                    // Assumes a holder was stored when the old command was set, which HookCommand
                    // always does for a ButtonBase.
                    UnhookCommand(buttonBase, (ICommand)eventArgs.OldValue);
                }

                if (eventArgs.NewValue != null)
                {
                    HookCommand(buttonBase, (ICommand)eventArgs.NewValue);
                }
            }
        }

        /// <summary>
        /// Creates one holder per assignment; the holder is what owns the Click and
        /// CanExecuteChanged subscriptions.
        /// </summary>
        private static void HookCommand(ButtonBase buttonBase, ICommand command)
        {
            CommandHolder commandHolder = new CommandHolder(buttonBase, command);
            commandHolder.Hook();

            // Attach a CommandHolder to the ButtonBase. The CommandHolder must be stored because the Command and
            // the button are only weakly referenced by the CommandHolder.
            buttonBase.SetValue(CommandHolderProperty, commandHolder);
        }

        /// <summary>
        /// The holder is read back from the private property, because the handlers to remove were
        /// registered on that instance.
        /// </summary>
        private static void UnhookCommand(ButtonBase buttonBase, ICommand command)
        {
            CommandHolder commandHolder = (CommandHolder)buttonBase.GetValue(CommandHolderProperty);
            commandHolder.Unhook();

            // Clearing the slot drops the last strong reference to the holder, so it can be
            // collected with its handlers.
            buttonBase.ClearValue(CommandHolderProperty);
        }

        // A helper class for the command that encapsulates the event handlers.
        private class CommandHolder
        {
            // The CommandHolder must only weakly reference the ButtonBase. Otherwise if XAML is used in a simple
            // DataTemplate then the CommandHolder (which is stored on the DependencyObject) would prevent garbage
            // collection and cause a memory leak.
            private readonly WeakReference buttonBaseReference;

            // The Command can be strongly referenced because the CommandHolder is stored in the ButtonBase as a private
            // property so if the ButtonBase gets garbage collected the CommandHolder gets garbage collected too.
            private readonly ICommand command;

            /// <summary>
            /// The button is wrapped in a weak reference here; only the command is kept strongly.
            /// </summary>
            public CommandHolder(ButtonBase buttonBase, ICommand command)
            {
                // Init private variables.
                this.buttonBaseReference = new WeakReference(buttonBase);
                this.command = command;
            }

            /// <summary>
            /// Does nothing if the button has already been collected, so no handler is registered
            /// on a dead target.
            /// </summary>
            public void Hook()
            {
                // Get the ButtonBase that the command is hooked up to.
                ButtonBase buttonBase = GetButtonBase();
                if (buttonBase != null)
                {
                    // Hook up to the ButtonBase events.
                    buttonBase.Click += OnButtonBaseClick;

                    // Hook up to the Command events.
                    this.command.CanExecuteChanged += OnCanExecuteChanged;

                    // Sets IsEnabled right away, so the button reflects CanExecute before the
                    // first CanExecuteChanged arrives.
                    UpdateButtonBaseState(buttonBase);
                }
            }

            /// <summary>
            /// The command subscription is always removed, even when the button is gone, so the
            /// command no longer keeps this holder alive.
            /// </summary>
            public void Unhook()
            {
                // Unhook from the Command events.
                this.command.CanExecuteChanged -= OnCanExecuteChanged;

                // Unhook the ButtonBase Click event if the ButtonBase is still around.
                ButtonBase buttonBase = GetButtonBase();
                if (buttonBase != null)
                {
                    buttonBase.Click -= OnButtonBaseClick;
                }
            }

            /// <summary>
            /// A command event arriving after the button was collected removes the holder's own
            /// subscription instead of updating state.
            /// </summary>
            private void OnCanExecuteChanged(object sender, EventArgs eventArgs)
            {
                ButtonBase buttonBase = GetButtonBase();
                if (buttonBase != null)
                {
                    UpdateButtonBaseState(buttonBase);
                }
                else
                {
                    Unhook();
                }
            }

            private void UpdateButtonBaseState(ButtonBase buttonBase)
            {
                // Uses the current CommandParameter, so a parameter set after the command is only
                // seen on the next CanExecuteChanged.
                buttonBase.IsEnabled = this.command.CanExecute(buttonBase.GetValue(CommandParameterProperty));
            }

            /// <summary>
            /// Static, so the Click delegate holds no reference back to the holder.
            /// </summary>
            private static void OnButtonBaseClick(object sender, EventArgs eventArgs)
            {
                // Get the DependencyObject on which this event handler was registered.
                DependencyObject dependencyObject = (DependencyObject)sender;

                // Use this private attached property to get the Command. We can't use the captured this.Command because
                // then we'd end up strongly referencing the command. It's not necessary to worry about whether 
                // dependencyObject is of the correct type because this event handler is only registered on the
                // specified type.
                ICommand command = (ICommand)dependencyObject.GetValue(CommandProperty);

                // Also get the CommandParameter. This is not captured either because it can change dynamically. Using
                // CommandParameter separately allows it's value to change dynamically while still allowing us to remove
                // the event handlers when the Command changes.
                object commandParameter = dependencyObject.GetValue(CommandParameterProperty);
                // Execute is called even when CanExecute is false; only the button's IsEnabled
                // guards against that.
                command.Execute(commandParameter);
            }

            /// <summary>
            /// Returns null once the button has been garbage collected; every caller checks for
            /// that.
            /// </summary>
            private ButtonBase GetButtonBase()
            {
                return this.buttonBaseReference.Target as ButtonBase;
            }
        }
    }
}
