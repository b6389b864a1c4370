/*
 * Holds radio buttons, can group them by Group name into a RadioGroupCollection, and reports
 * whether any button is checked.
 */
namespace Dorrezo.Fxr.Elements {
    public class RadioButtonCollection : FormElementCollection<RadioButton> {
        public RadioButtonCollection() { ;}
        public RadioButtonCollection(RadioButton[] components) : base(components){;}

        public RadioGroupCollection GroupBy() {
            RadioGroupCollection groups = new RadioGroupCollection();
            // Buttons with a null or empty Group are skipped by RadioGroupCollection.Add and
            // appear in no group.
            foreach(RadioButton button in this) {
                groups.Add(button);
            }            
            return groups;
        }

        /// <summary>
        /// An empty collection returns false.
        /// </summary>
        public bool IsOneChecked {
            get {
                foreach(RadioButton button in this) {
                    if(button.Checked) return true;
                }
                return false;
            }
        }
    }
}
