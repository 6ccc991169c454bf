// Stand-in for Silverlight's UI automation peers: what a screen reader or a test uses to press a button (IInvokeProvider).
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace System.Windows.Automation.Provider
{
    public interface IInvokeProvider
    {
        void Invoke();
    }
}

namespace System.Windows.Automation.Peers
{
    public enum PatternInterface
    {
        Invoke,
        Selection,
        Value,
        RangeValue,
        Scroll,
        ScrollItem,
        ExpandCollapse,
        Grid,
        GridItem,
        MultipleView,
        Window,
        SelectionItem,
        Dock,
        Table,
        TableItem,
        Toggle,
        Transform
    }

    public abstract class AutomationPeer : DependencyObject
    {
        /// <summary>
        /// Only GetPattern exists on peers here, while Silverlight's AutomationPeer also answers
        /// name, control type and other queries.
        /// </summary>
        public virtual object GetPattern(PatternInterface patternInterface)
        {
            return null;
        }
    }

    public class FrameworkElementAutomationPeer : AutomationPeer
    {
        public FrameworkElementAutomationPeer(FrameworkElement owner)
        {
            Owner = owner;
        }

        public UIElement Owner { get; private set; }
    }

    public abstract class ButtonBaseAutomationPeer : FrameworkElementAutomationPeer
    {
        protected ButtonBaseAutomationPeer(ButtonBase owner) : base(owner)
        {
        }
    }

    /// <summary>Invoke presses the button: Click and its Command run, as a mouse click would.</summary>
    public class ButtonAutomationPeer : ButtonBaseAutomationPeer, Provider.IInvokeProvider
    {
        public ButtonAutomationPeer(Button owner) : base(owner)
        {
        }

        public override object GetPattern(PatternInterface patternInterface)
        {
            return patternInterface == PatternInterface.Invoke ? this : base.GetPattern(patternInterface);
        }

        void Provider.IInvokeProvider.Invoke()
        {
            var button = (Button)Owner;
            if (!button.IsEnabled) throw new InvalidOperationException("The element is not enabled.");
            button.PerformClick();
        }
    }
}
