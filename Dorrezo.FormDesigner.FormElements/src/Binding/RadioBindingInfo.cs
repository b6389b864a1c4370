using Dorrezo.FormDesigner.Common;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
    /// <summary>
    /// Info needed by Form Design studio to alias a selection of radio buttons.
    /// </summary>
    public class RadioBindingInfo
    {        
        /// <summary>
        /// Group and value are set once in the constructor and never changed, so the instance is
        /// read-only.
        /// </summary>
        private string _Group;
        private string _Value;
        /// <summary>
        /// Null means the checked state is not specified, as distinct from false.
        /// </summary>
        private bool? _IsChecked;
       
        /// <summary>
        /// Initializes a new instance of the <see cref="RadioBindingInfo"/> class.
        /// </summary>
        /// <param name="group">The group.</param>
        /// <param name="value">The value.</param>
        /// <param name="isChecked">If set to <value>true</value> then this instance is checked.</param>
        public RadioBindingInfo(string group, string value, bool? isChecked)
        {
            // Both group and value must be non-empty; null or empty throws before any field is
            // set.
            Guard.ArgumentNotNullOrEmptyString(group, "group");
            Guard.ArgumentNotNullOrEmptyString(value, "value");
            _Group = group;
            _Value = value;
            _IsChecked = isChecked;
        }

        /// <summary>
        /// Gets the group and is a mandatory parameter.
        /// </summary>
        public string Group
        {
            get
            {
                return _Group;
            }
        }

        /// <summary>
        /// Gets the value and is a mandatory parameter.
        /// </summary>
        public string Value
        {
            get
            {
                return _Value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is checked.
        /// </summary>        
        /// <value><c>true</c> if this instance is checked; otherwise, <c>false</c>.</value>
        public bool? IsChecked
        {
            get
            {
                return _IsChecked;
            }
        }
    }
}
