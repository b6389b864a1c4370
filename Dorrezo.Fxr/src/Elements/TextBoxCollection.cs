using Dorrezo.Common;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// a collection for TextBoxes
    /// </summary>
    public class TextBoxCollection : FormElementCollection<TextBox>
    {
        ///<summary>
        /// Initializes a new instance of the TextBoxCollection class
        ///</summary>
        public TextBoxCollection()
            : base(){}

        /// <summary>
        /// The elements are copied, so later changes to the source sequence are not seen.
        /// </summary>
        public TextBoxCollection(TextBox[] elements) : base(elements) { }

        /// <summary>
        /// Returns true, if and only if all TextBoxes have Text
        /// </summary>
        public bool AllHaveText
        {
            get
            {
                foreach (TextBox element in this)
                {
                    // True for an empty collection.
                    if (string.IsNullOrEmpty(element.Text)) return false;
                }
                return true;
            }
        }
    }
}
