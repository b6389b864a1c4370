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
    public abstract class BusinessObject : Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail, INotifyPropertyChanged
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
        public override Dorrezo.Evlerio.Beo.Phr.SystemEntryType SystemEntryType { get; set; }

        /// <summary>The id of the object's row, when it is filed as a record entry detail.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public override long IdDetail { get { return Id ?? -1; } set { Id = value; } }

        /// <summary>The id of the object's document row; null while it is not saved.</summary>
        public long? Id { get; set; }

        public override string ToPatientRecordString() { return SystemEntryType.ToString(); }

        public override string ToPatientRecordStringShort() { return ToPatientRecordString(); }

        /// <summary>The Mutterpass and Kinder-U objects open in their own forms, not from the record entry.</summary>
        public override void ShowAndEdit() { throw new NotSupportedException(); }

        public override Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail ParseText(string text) { throw new NotSupportedException(); }

        /// <summary>Whether a value was entered since loading (HasChanges).</summary>
        public override bool IsModified { get { return HasChanges; } }

        public override bool Editable { get { return true; } }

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
