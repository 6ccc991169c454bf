// Stand-in for Silverlight's element triggers: an EventTrigger on Loaded begins its storyboards.
using System.Collections.Generic;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace System.Windows
{
    public abstract class TriggerBase : DependencyObject
    {
    }

    public class TriggerCollection : PresentationFrameworkCollection<TriggerBase>
    {
    }

    public abstract class TriggerAction : DependencyObject
    {
        internal abstract void Invoke();
    }

    public class TriggerActionCollection : PresentationFrameworkCollection<TriggerAction>
    {
    }

    [ContentProperty("Actions")]
    public class EventTrigger : TriggerBase
    {
        private readonly TriggerActionCollection actions = new TriggerActionCollection();

        public RoutedEvent RoutedEvent { get; set; }

        public TriggerActionCollection Actions
        {
            get { return actions; }
        }
    }
}
