/*
 * Maps group names to RadioGroup objects, creating a group the first time a name is seen and
 * adding later buttons to it. Enumeration yields the groups, not the buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Elements {
    public class RadioGroupCollection : IEnumerable<RadioGroup> {
        private readonly IDictionary<string, RadioGroup> _Groups = new Dictionary<string, RadioGroup>();

        public void Add(RadioButton radiobutton) {
            Guard.ArgumentNotNull(radiobutton, "radiobutton");
            if(!(String.IsNullOrEmpty(radiobutton.Group))) {
                // A new group is built and given the button before the lookup. It is stored only
                // when the name is new; otherwise the button is registered with the existing group
                // and the new one is dropped.
                RadioGroup group = new RadioGroup(radiobutton.Group);
                group.RegisterMember(radiobutton);

                if(Contains(radiobutton.Group))
                    _Groups[radiobutton.Group].RegisterMember(radiobutton);
                else
                    _Groups.Add(group.GroupName, group);
            }
        }

        public bool Contains(string name) {
            // Guard throws for a null or empty name, and Add checks for that before calling here.
            Guard.ArgumentNotNullOrEmptyString(name, "name");
            return _Groups.ContainsKey(name);
        }

        public int Count {
            get { return _Groups.Count; }
        }

        #region IEnumerable<RadioGroup> Members

        public IEnumerator<RadioGroup> GetEnumerator() {
            // Order follows the dictionary's values and is not guaranteed to match the order in
            // which groups were added.
            return _Groups.Values.GetEnumerator();
        }
        #endregion
        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
        #endregion
    }
}
