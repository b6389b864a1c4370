using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Common.Validation;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// The state of one form element (or radio group, or part) as a data context keeps it: value,
    /// list items, flags and the error notifications the element carried.
    /// </summary>
    [Serializable]
    public class FormElementInfo : IEquatable<FormElementInfo>
    {
        private IList<object> _Items = new List<object>();
        private NotificationCollection _Notifications = new NotificationCollection();

        public string Id { get; set; }

        public Type Type { get; set; }

        public object Value { get; set; }

        public string BindingKey { get; set; }

        public bool Enabled { get; set; }

        public bool Visible { get; set; }

        public IList<object> Items
        {
            get { return _Items; }
            set { _Items = value ?? new List<object>(); }
        }

        public NotificationCollection Notifications
        {
            get { return _Notifications; }
            set { _Notifications = value ?? new NotificationCollection(); }
        }

        public bool Equals(FormElementInfo other)
        {
            if (ReferenceEquals(other, null))
                return false;
            if (ReferenceEquals(other, this))
                return true;

            return string.Equals(Id, other.Id, StringComparison.Ordinal)
                && Type == other.Type
                && Equals(Value, other.Value)
                && string.Equals(BindingKey, other.BindingKey, StringComparison.Ordinal)
                && Enabled == other.Enabled
                && Visible == other.Visible
                && _Items.SequenceEqual(other._Items)
                && _Notifications.SequenceEqual(other._Notifications);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as FormElementInfo);
        }

        public override int GetHashCode()
        {
            return Id == null ? 0 : StringComparer.Ordinal.GetHashCode(Id);
        }
    }
}
