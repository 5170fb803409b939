// Stand-in for the Expression Blend SDK that the Windows Phone SDK's apps use:
// System.Windows.Interactivity and Microsoft.Expression.Shapes, with only the members that src/
// and its views use. Nothing draws.
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;

namespace System.Windows.Interactivity
{
    public static class Interaction
    {
        static readonly ConditionalWeakTable<DependencyObject, TriggerCollection> triggers = new ConditionalWeakTable<DependencyObject, TriggerCollection>();

        public static TriggerCollection GetTriggers(DependencyObject obj)
        {
            return triggers.GetValue(obj, nOwner => new TriggerCollection(nOwner));
        }
    }

    /// <summary>
    /// Attaches each trigger added to it to the object that owns it.
    /// </summary>
    public class TriggerCollection : Collection<EventTrigger>
    {
        readonly DependencyObject owner;

        internal TriggerCollection(DependencyObject owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, EventTrigger item)
        {
            base.InsertItem(index, item);
            item.Attach(owner);
        }
    }

    /// <summary>
    /// Invokes its actions with the args of the owner's event named by EventName.
    /// </summary>
    public class EventTrigger : DependencyObject
    {
        public string EventName { get; set; }

        public Collection<TriggerAction> Actions { get; } = new Collection<TriggerAction>();

        internal void Attach(DependencyObject owner)
        {
            foreach (TriggerAction nAction in Actions)
                nAction.Owner = owner;
            EventInfo nEvent = owner.GetType().GetEvent(EventName);
            MethodInfo nHandler = typeof(EventTrigger).GetMethod("OnEvent", BindingFlags.Instance | BindingFlags.NonPublic);
            nEvent.AddEventHandler(owner, Delegate.CreateDelegate(nEvent.EventHandlerType, this, nHandler));
        }

        void OnEvent(object sender, object e)
        {
            foreach (TriggerAction nAction in Actions)
                nAction.CallInvoke(e);
        }
    }

    public abstract class TriggerAction : DependencyObject
    {
        internal DependencyObject Owner;

        protected abstract void Invoke(object parameter);

        internal void CallInvoke(object parameter)
        {
            Invoke(parameter);
        }
    }

    public abstract class TriggerAction<T> : TriggerAction where T : DependencyObject
    {
        protected T AssociatedObject
        {
            get { return (T)Owner; }
        }
    }
}

namespace Microsoft.Expression.Shapes
{
    public class Arc : FrameworkElement
    {
        public double EndAngle { get; set; }
    }
}
