// Stand-in for the Infragistics.Shared assembly: written from this project's callers, runs on plain
// Windows Forms under Mono.
using System;

namespace Infragistics.Shared
{
    /// <summary>Describes a property change on a sub object.</summary>
    public class PropChangeInfo
    {
        public PropChangeInfo(object source, object propId, PropChangeInfo trigger)
        {
            Source = source;
            PropId = propId;
            Trigger = trigger;
        }

        public object Source { get; private set; }
        public object PropId { get; private set; }
        public PropChangeInfo Trigger { get; private set; }
    }

    public class SubObjectPropChangeEventArgs : EventArgs
    {
        public SubObjectPropChangeEventArgs(PropChangeInfo info) { ChangeInfo = info; }
        public PropChangeInfo ChangeInfo { get; private set; }
    }

    public delegate void SubObjectPropChangeEventHandler(PropChangeInfo propChange);

    /// <summary>Base of the objects that belong to a control (columns, tools, tabs, nodes ...).</summary>
    public abstract class SubObjectBase
    {
        public object Tag { get; set; }

        public event SubObjectPropChangeEventHandler SubObjectPropChanged;

        protected void NotifyPropChange(object propId)
        {
            SubObjectPropChanged?.Invoke(new PropChangeInfo(this, propId, null));
        }
    }

    /// <summary>A sub object with a key that a collection can find it by.</summary>
    public abstract class KeyedSubObjectBase : SubObjectBase
    {
        public virtual string Key { get; set; }
    }
}
