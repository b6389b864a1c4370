/*
 * XML element names that identify form elements, pages, parts and the document. Parsers pass one
 * of them to their base constructor, where it becomes the mapping that CanHandle compares against
 * and Parse uses.
 */
namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    public sealed class FormElementNames
    {
        /// <summary>
        /// Names are compared with culture-aware but case-sensitive InvariantCulture comparison, so
        /// the letter case must match the XML exactly.
        /// </summary>
        public const string TextBox = "ITextbox";
        public const string Label = "ILabel";
        public const string MultilinedTextBox = "IMultiLineTextbox";
        public const string CheckBox = "ICheckbox";
        /// <summary>
        /// CheckBoxXmlParser's flag constructor selects this name in place of CheckBox.
        /// </summary>
        public const string TransparentCheckbox = "ITransparentCheckbox";
        public const string RadioButton = "IRadiobutton";
        public const string TransparentRadioButton = "ITransparentRadiobutton";
        public const string ImageBox = "IImagebox";
        public const string Document = "FormDocument";
        public const string Part = "IPart";
        public const string Page = "IPage";
        public const string DateTimePicker = "IDateTimePicker";
        public const string ComboBox = "ICombobox";
        public const string ListBox = "IListbox";
        public const string DiagnosesSelector = "IDiagnosesSelector";
        public const string MedicationSelector = "IMedicationSelector";
        public const string CodesystemTreeSelector = "ICodesystemTreeSelector";
        public const string Button = "IButton";
        public const string Barcode = "IBarcode";
        public const string InfoProvider = "IInfoProvider";
        public const string Link = "ILink";
        public const string DataGridComboBox = "IDataGridComboBox";
        public const string DataGridView = "IDataGrid";
    }
}
