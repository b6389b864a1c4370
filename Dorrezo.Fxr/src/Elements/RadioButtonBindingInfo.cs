using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Represents a class to transfer or get state of a RadioButton from a binding (see IBinding).
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class allows radio button elements to exchange state via the underlying binding.
    /// Prior to this release, the radio button state was a simple yes/no flag. Because each
    /// radio button is, for lack of better terms, an island - it had no way of knowing if it
    /// was the button to be checked (turned on) or not. As such, each radio button emitted
    /// a "yes" or no "<b>1</b>" or <b>0</b> value for the checked state. This worked fine
    /// for what is now default behavior, the last radio button always wins, it fell apart
    /// with external tools as it looks from the outside at a group of elements (like looking
    /// at a radio button where in a real UI a single radio button must be set).
    /// </para>
    /// <para>
    /// Calling to <see cref="IBinding.GetState"/> will translate an internal instance method
    /// that transforms state information to a xml fragment that looks very much like what the
    /// output of an HTML input radio button element will look like:
    /// <code>
    /// <![CDATA[<input type="radio" CHECKED="CHECKED" NAME="rgMarked" value="1" supveryd="true" /> ]]>
    /// </code>
    /// <para>
    /// <strong>PLEASE NOTE</strong> that this is for example purposes only - we have no plans to include all
    /// the attributes henceforth placed within a <b>form</b>'s markup fxr form instances for RadioButton.
    /// </para>
    /// </para>
    /// </remarks>
    public sealed class RadioButtonBindingInfo
    {
        #region Instance Members

        private string _Value;
        private string _Group;
        private bool _Checked;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadioButtonBindingInfo"/> class.
        /// </summary>
        /// <param name="state">if set to <b>true</b> [state].</param>
        /// <param name="group">The name of the <c>RadioButton</c>'s grouping.</param>
        /// <param name="value">The value.</param>
        public RadioButtonBindingInfo(bool state, string group, string value)
        {
            // Group and value must be non-empty at construction, but the setters below accept any
            // value, null included.
            Guard.ArgumentNotNullOrEmptyString(group, "group");
            Guard.ArgumentNotNullOrEmptyString(value, "value");

            // Only the state is stored here; whether the other buttons in the group are unchecked
            // is not handled by this class.
            _Checked = state;
            _Group = group;
            _Value = value;
        }

        /// <summary>
        /// Gets or sets the "check state" of a radio button
        /// (<b>true</b> is checked; <b>false</b> is NOT checked).
        /// </summary>
        /// <value>
        /// <b>true</b> if the instance is checked; otherwise, <b>false</b>.
        /// </value>
        public bool Checked
        {
            get { return _Checked; }
            set {  _Checked = value;  }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        /// <summary>
        /// Gets or sets the group.
        /// </summary>
        /// <value>The group.</value>
        public string Group
        {
            get { return _Group; }
            set { _Group = value; }
        }

        #endregion
    }
}
