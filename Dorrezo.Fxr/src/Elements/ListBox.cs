using System;
using System.Drawing;
using Dorrezo.Common;
using Dorrezo.Fxr.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Represents a simple ListBox for FormElements with string items.
    /// </summary>
    public class ListBox : CollectionBasedFormElement<String>
    {
        #region Members

        private string _CodesystemNumber;
        private string _CodesystemVersion;
        #endregion Members

        #region Construction

        /// <summary>
        /// Initializes a new instance of the ListBox class.
        /// </summary>
        /// <param name="id">The id. Precondition: id != null.</param>
        public ListBox(string id)
            : base(id)
        {
        }

        #endregion Construction

        #region Properties

        #region Selection

        /// <summary>
        /// Gets a value indicating whether an item of this list box is selected.
        /// </summary>
        /// <value><c>true</c> if selected; otherwise, <c>false</c>.</value>
        public bool Selected
        {
            get { return !String.IsNullOrEmpty(SelectedItem); }
        }

        #endregion

        #endregion Properties

        #region Methods

        #region Overrides of StringCollectionFormElement

        /// <summary>
        /// Adds an item to the collection.
        /// </summary>
        /// <param name="item">The item. Precondition: item != null.</param>
        /// <seealso cref="Dorrezo.Fxr.Elements.StringCollectionFormElement.AddItem"/>
        public override void AddItem([NotNullOrEmptyString("Precondition: item")] string item)
        {
            // Empty items are rejected here, which is stricter than the base collection.
            Guard.ArgumentNotNullOrEmptyString(item, "item");

            base.AddItem(item);
        }

        #endregion

        public string CodesystemNumber
        {
            get { return _CodesystemNumber; }
            set { _CodesystemNumber = value; }
        }

        public string CodesystemVersion
        {
            get { return _CodesystemVersion; }
            set { _CodesystemVersion = value; }
        }
        #region Implementation of IReadable

        /// <summary>
        /// Called when reading element state.
        /// </summary>
        /// <param name="ctx">The context. Precondition: ctx != null.</param>
        protected override void OnReadState(DataContext ctx)
        {
            // ReSharper disable RedundantOverridenMember
            base.OnReadState(ctx);
            // ReSharper restore RedundantOverridenMember

            string value = ctx.GetData(Id);

            // A missing key leaves the current selection unchanged.
            if (value.IsNotNull()) SelectedItem = value;
        }

        #endregion Implementation of IReadable

        #region Implementation of IWritable

        /// <summary>
        /// Called when writing element state.
        /// </summary>
        /// <param name="ctx">The context. Precondition: ctx != null.</param>
        protected override void OnWriteState(DataContext ctx)
        {
            // ReSharper disable RedundantOverridenMember
            base.OnWriteState(ctx);
            // ReSharper restore RedundantOverridenMember

            ctx.SetData(Id, (SelectedItem.IsNotNull() ? SelectedItem : String.Empty));
        }

        #endregion Implementation of IWritable

        #region Implementation of Printable printing

        /// <summary>
        /// Called when printing the element.
        /// </summary>
        /// <param name="gfx">The graphics object.</param>
        /// <param name="targetRectangle">The target rectangle on the page.</param>
        protected override void OnPrinting(Graphics gfx, RectangleF targetRectangle)
        {
            if (ShouldPrintElement())
                PrintingHelper.PrintText(SelectedItem, gfx, Font, targetRectangle);
        }

        private bool ShouldPrintElement()
        {
            // Also prints when only a preselected index is set, in which case SelectedItem may be
            // empty.
            return (Selected || PreSelectedIndex >= 0) && PrintIt;
        }

        #endregion

        #region Implementation of IThreadingFriendlyFormElement

        /// <summary>
        /// <see cref="FormElement.Apply{T}(T)"/>
        /// </summary>
        public override void Apply<T>(T value)
        {
            this.ThrowExceptionOnValueNotSupported(value);
            // Apply adds the value as a new item and leaves the selection unchanged. A value that
            // is not a string becomes null and the guard rejects it.
            AddItem(value as string);
        }

        #endregion

        #endregion Methods
    }
}
