using System;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Interception;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Repreasents the form element ComboBox.
    /// </summary>
    public class ComboBox : CollectionBasedFormElement<string>
    {
        #region Private definitions

        private string _CodesystemNumber;
        private string _CodesystemVersion;

        #endregion

        #region "c'tor"

        public ComboBox(string id) : base(id) { }

        #endregion

        #region "Interfaces"

        /// <summary>
        /// Indicates whether <see cref="ComboBox"/> has something actual selected.
        /// </summary>
        public bool IsSelected { get { return !string.IsNullOrEmpty(SelectedItem); } }

        /// <summary>
        /// Adds the specified item to the collection.
        /// </summary>
        /// <param name="item"></param>
        public override void AddItem(string item)
        {
            Guard.ArgumentNotNullOrEmptyString(item, "item");

            // An ArgumentNullException from the base is swallowed, so the item is silently not
            // added.
            try
            {
                base.AddItem(item);
            }
            catch (ArgumentNullException ex)
            {
                string msg= ex.Message; //due to errors related to codesystem list loading. Add items does not work since the list is null.
            }    
        }

        /// <summary>
        /// Das CodeSystem der verwendeten Combobox
        /// </summary>
        public string CodesystemNumber
        {
            get { return _CodesystemNumber; }
            set { _CodesystemNumber = value; }
        }

        /// <summary>
        /// Das CodeSystem-Version der verwendeten Combobox
        /// </summary>
        public string CodesystemVersion
        {
            get { return _CodesystemVersion; }
            set { _CodesystemVersion = value; }
        }
        private int _MaxChars;

        /// <summary>
        /// Definiert die maximale Länge die von der ComboBox angenommen wird.
        /// </summary>
        public int MaxChars
        {
            get { return _MaxChars; }
            set { _MaxChars = value; }
        }
        private int _DropDownWidth;

        /// <summary>
        /// Die breite der Drop-Down-Liste der Combobox.
        /// </summary>
        public int DropDownWidth
        {
            get { return _DropDownWidth; }
            set { _DropDownWidth = value; }
        }
        private int _DropDownHeight;

        /// <summary>
        /// Die höhe der Drop-Down-Liste der Combobox. Maximale Eintrage sind von der Größe der Liste abhängig.
        /// </summary>
        public int DropDownHeight
        {
            get { return _DropDownHeight; }
            set { _DropDownHeight = value; }
        }

        private ComboBoxStyle _Style;
        /// <summary>
        /// Set or get the style of the ComboBox e.g Simple, DropDown oder DropDownList
        /// </summary>
        public ComboBoxStyle Style
        {
            get { return _Style; }
            set { _Style = value; }
        }

        #endregion

        #region FormElement members

        /// <summary>
        /// Read item from care context
        /// </summary>
        /// <param name="ctx">The input DataContext</param>
        protected override void OnReadState(DataContext ctx)
        {
            base.OnReadState(ctx);

            string data = ctx.GetData(Id);
            // A stored empty string is still assigned and clears the selection.
            if (data.IsNotNull())
                this.SelectedItem = data;
        }

        /// <summary>
        /// Write the selected item to care context.
        /// </summary>
        /// <param name="ctx">The output datacontext</param>
        protected override void OnWriteState(DataContext ctx)
        {
            base.OnWriteState(ctx);
            // Null is written as an empty string, so reading it back gives an empty selection.
            ctx.SetData(Id, SelectedItem.IsNotNull() ? this.SelectedItem : string.Empty);
        }

        /// <summary>
        /// Prints the element.
        /// </summary>
        /// <param name="gfx">The <see cref="System.Drawing.Graphics"/> to be printed.</param>
        /// <param name="targetRectangle">The <see cref="System.Drawing.Rectangle"/> to print the <paramref name="gfx"/> to.</param>
        protected override void OnPrinting(Graphics gfx, RectangleF targetRectangle)
        {           
            if(ShouldPrintElement())
                PrintingHelper.PrintText(SelectedItem, gfx, Font, targetRectangle);
        }

        /// <summary>
        /// Determines whether the elemnt should be printed.
        /// </summary>
        /// <returns></returns>
        private bool ShouldPrintElement()
        {
            // An empty or null selection is never printed.
            return IsSelected && PrintIt;
        }

        /// <summary>
        /// Applies a new value into the form element. The inserted value is shifted into underlying data types apropriatly.
        /// </summary>
        /// <typeparam name="T">Compatible .NET datatypes for state expressed in <see cref="StringTypeConverter"/> .</typeparam>
        /// <param name="value"></param>
        /// <remarks>If inserted value type is not supported by <see cref="StatefulFormElement"/> a <see cref="FormElementException"/> will be thrown. 
        /// Furthermore the stated value is converted into element compatible type.</remarks>
        public override void Apply<T>(T value)
        {
            this.ThrowExceptionOnValueNotSupported(value);

            // Apply adds the value as an item; it does not select it. A non-string value becomes
            // null and is rejected by the guard in AddItem.
            this.AddItem(value as string);
        }
        #endregion
    }
}
