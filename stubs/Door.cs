// Stand-in for the Door library, written from its callers in src/: Object reads a control's or an
// event's properties by reflection; Event ties to a named .NET event of a target and raises NewEvent,
// with that event's EventArgs in Data.
namespace Door
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;

    public class Object
    {
        public object Value;

        // The flag of the callers' constructor; this stand-in has no use for it.
        public Object(bool flag)
        {
        }

        public void FromControl(Control control)
        {
            Value = control;
        }

        public object GetProperty(string name)
        {
            return Value.GetType().GetProperty(name).GetValue(Value, null);
        }
    }

    public class Event
    {
        public event EventHandler NewEvent;
        public object Data;

        public Event(object target, string eventName)
        {
            EventInfo ev = target.GetType().GetEvent(eventName);
            MethodInfo raise = GetType().GetMethod("Raise", BindingFlags.NonPublic | BindingFlags.Instance);
            ev.AddEventHandler(target, Delegate.CreateDelegate(ev.EventHandlerType, this, raise));
        }

        private void Raise(object sender, EventArgs e)
        {
            Data = e;
            if (NewEvent != null)
            {
                NewEvent(this, EventArgs.Empty);
            }
        }
    }
}
