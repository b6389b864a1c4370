using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// Base of the Mutterpass and Kinder-U business objects: raises a change notification per
    /// property and checks the rules a subclass lists in CreateRules.
    /// </summary>
    [Serializable]
    public abstract class BusinessObject : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [NonSerialized]
        private List<Rule> _rules;

        /// <summary>
        /// Whether a value was entered since the object was loaded or last reset; each change
        /// notification sets it, the status methods of a subclass reset or set it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool HasChanges { get; set; }

        /// <summary>
        /// The record entry type the object is filed under; a subclass that is a record entry of
        /// its own fixes it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual Dorrezo.Evlerio.Beo.Phr.SystemEntryType SystemEntryType { get; set; }

        /// <summary>
        /// The rules of this object; a subclass adds its own to those of its base.
        /// </summary>
        protected virtual List<Rule> CreateRules()
        {
            return new List<Rule>();
        }

        public void NotifyChanged(string propertyName)
        {
            HasChanges = true;
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The rules that are broken; with a property name, only the rules of that property.
        /// </summary>
        public List<Rule> GetBrokenRules(string propertyName)
        {
            if (_rules == null)
            {
                _rules = CreateRules();
            }
            List<Rule> broken = new List<Rule>();
            foreach (Rule rule in _rules)
            {
                if ((String.IsNullOrEmpty(propertyName) || rule.PropertyName == propertyName) && !rule.ValidateRule(this))
                {
                    broken.Add(rule);
                }
            }
            return broken;
        }
    }
}
