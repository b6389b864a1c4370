/*
 * A collection of check boxes that can report whether any of them is checked.
 */
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Util
{
    #region CheckBoxCollection
    /// <summary>
    /// Defines a collection type for checkbox type elements
    /// </summary>
    public class CheckBoxCollection : FormElementCollection<CheckBox>
    {
        public CheckBoxCollection()
        {
        }

        public CheckBoxCollection(CheckBox[] elements) : base(elements) 
        {
        }

        /// <summary>
        /// The scan stops at the first checked box. An empty collection gives false.
        /// </summary>
        public bool IsOneChecked
        {
            get
            {
                foreach (CheckBox c in this)
                {
                    if (c.Checked)
                        return true;
                }

                return false;
            }
        }
    }
    #endregion group CheckBoxCollection
}
