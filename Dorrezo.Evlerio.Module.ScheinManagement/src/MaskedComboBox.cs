using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    /// <summary>
    /// <see cref="ComboBox"/> mit einer <see cref="MaskInput"/>
    /// </summary>
    [ToolboxItem(false)]
    public class MaskedComboBox : System.Windows.Forms.ComboBox
    {
        #region Konstruktor

        /// <summary>
        /// The list starts empty, so every non-empty text is masked until values are added.
        /// </summary>
        public MaskedComboBox()
        {
            this.InitializeComponent();

            this._ExcludedValues = new List<ComboBoxItem>();
        }

        /// <summary>
        /// Adding this control to the container lets the container dispose it.
        /// </summary>
        public MaskedComboBox(System.ComponentModel.IContainer container)
        {
            ///
            /// Erforderlich für die Unterstützung des Windows.Forms-Klassenkompositions-Designers
            ///
            container.Add(this);

            this.InitializeComponent();

            this._ExcludedValues = new List<ComboBoxItem>();
        }

        #endregion

        #region Felder
        private string _MaskInput;
        /// <summary>
        /// <see cref="Liste"/> mit abweichenden Values der <see cref="ComboBox"/>
        /// </summary>
        private List<ComboBoxItem> _ExcludedValues;
        #endregion

        #region Properties
        /// <summary>
        /// <see cref="MaskInput"/> der <see cref="ComboBox"/>
        /// </summary>
        [Browsable(true)]
        public string MaskInput
        {
            get { return this._MaskInput; }
            set { this._MaskInput = value; }
        }
        /// <summary>
        /// Gibt an, ob die Eingabemaske für den aktuell eingegebenen Text ausgefüllt ist.
        /// </summary>
        [Browsable(false)]
        public bool MaskCompleted
        {
            // Empty text and text equal to the ComboBoxItem type name always count as not
            // completed.
            get
            {
                if (!this.Text.Equals(typeof(ComboBoxItem).FullName) && !String.IsNullOrEmpty(this.Text))
                {
                    // Create MaskedTextProvider with EditMask and use default prompt char
                    var maskProvider = new System.ComponentModel.MaskedTextProvider(this._MaskInput); 

                    // Set the MaskedTextProvider text
                    int indextest;
                    // MaskInput must be set here, because MaskedTextProvider rejects a null or
                    // empty mask.
                    MaskedTextResultHint hint;
                    // The result of Set is ignored; text that does not fit leaves the mask
                    // incomplete.
                    maskProvider.Set(this.Text, out indextest, out hint);

                    if (maskProvider.MaskCompleted)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// <see cref="ComboBoxItem.Text"/>s, die nicht der <see cref="MaskInput"/> entsprechen
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<ComboBoxItem> ExcludedValues
        {
            get { return this._ExcludedValues; }
            set { this._ExcludedValues = value; }
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Reformats each edit to the mask, showing '_' for open positions.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            if (!this.Text.Equals(typeof(ComboBoxItem).FullName) && !String.IsNullOrEmpty(this.Text))
            {
                // Texts of excluded items are shown as they are, without the mask.
                if (this.IsExcludedValue(this.Text))
                    return;

                // Create MaskedTextProvider with EditMask and use default prompt char
                var maskProvider = new System.ComponentModel.MaskedTextProvider(this._MaskInput);
                // Must match the '_' searched for when placing the caret below.
                maskProvider.PromptChar = '_';
                maskProvider.IncludePrompt = true;

                // Set the MaskedTextProvider text
                int indextest;
                MaskedTextResultHint hint;
                if (maskProvider.Set(this.Text, out indextest, out hint))
                {
                    this.Text = maskProvider.ToDisplayString();
                    // The caret goes to the first open position, or to the end once all are
                    // filled. Example: mask "00-00" and text "1" give "1_-__" with the caret at
                    // index 1.
                    this.SelectionStart = (this.Text.Contains("_")) ? this.Text.IndexOf('_') : this.Text.Length;
                    this.SelectionLength = 0;
                }
                else
                {
                    // The text is non-empty here, so Length - 1 is valid. The character at the
                    // failing position (or else the last one) is removed, and the shortened text
                    // passes through this method again.
                    int removeAt = (indextest >= 0 && indextest < this.Text.Length) ? indextest : this.Text.Length - 1;
                    this.Text = this.Text.Remove(removeAt, 1); // ungültige Eingabe entfernen
                }
            }
        }

        /// <summary>
        /// Compares exactly and case-sensitively with each item's Text.
        /// </summary>
        private bool IsExcludedValue(string text)
        {
            foreach (ComboBoxItem item in this._ExcludedValues)
            {
                if (item.Text.Equals(text))
                    return true;
            }
            return false;
        }
        #endregion

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
