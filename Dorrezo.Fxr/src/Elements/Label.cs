using System;
using System.Drawing;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Represents a stateful FormElement of the type string having a custom, DataBinding-capable FormatString.
    /// </summary>
    /// <seealso cref="Dorrezo.Fxr.Elements.StatefulFormElement&lt;String&gt;"/>
    /// <seealso cref="Dorrezo.Fxr.Foundation.IWritable"/>
    /// <seealso cref="Dorrezo.Fxr.Foundation.IReadable"/>
    public class Label : StatefulFormElement<string>
    {
        #region Members

        private string _FormatString;
        private readonly string _DisplayTextProperty = "DisplayText";

        #endregion Members

        #region Construction

        /// <summary>
        /// Initializes a new instance of the Label class.
        /// </summary>
        /// <param name="id">The id. Precondition: id != null.</param>
        public Label([NotNullOrEmptyString("Precondition: id")] string id) : base(id)
        {
        }

        #endregion Construction

        #region Properties

        /// <summary>
        /// Gets or sets the FormatString.
        /// </summary>
        /// <value>The FormatString.</value>
        public string FormatString
        {
            get { return _FormatString; }
            set { _FormatString = value; }
        }

        /// <summary>
        /// Properties to limit the characters set in the Text property
        /// </summary>
        public int MaxCharacters { get; set; }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        /// <seealso cref="Dorrezo.Fxr.Elements.StatefulFormElement&lt;String&gt;.State"/>
        public string Text
        {
            get { return State; }
            set
            {
                
                // With MaxCharacters above zero the text is cut to that length; zero or less means
                // no limit.
                if (MaxCharacters > 0)
                    State = value.CutSafelyAfter(MaxCharacters);
                else
                    State = value;

                // Raised for DisplayText because that value is derived from the text.
                OnPropertyChanged(_DisplayTextProperty);
            }
        }

        /// <summary>
        /// Gets the display text, which is a composition of the Text and the Format attribute if defined.
        /// </summary>
        public string DisplayText
        {
            get
            {
                // The format is applied only when both the format and the text are non-empty;
                // otherwise the raw state is returned, which may be null.
                return (_FormatString.IsNotNullOrEmpty() && State.IsNotNullOrEmpty())
                                                 ? State.Format(_FormatString)
                                                 : State;
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Called when printing a page.
        /// </summary>
        /// <param name="gfx">The graphics object.</param>
        /// <param name="targetRectangle">The target rectangle on the page.</param>
        protected override void OnPrinting(Graphics gfx, RectangleF targetRectangle)
        {

            if (ShouldPrintElement())
                PrintingHelper.PrintText(DisplayText, gfx, Font, targetRectangle);
        }

        private bool ShouldPrintElement()
        {
            // Empty labels are skipped, so no blank text is drawn.
            return (!String.IsNullOrEmpty(Text) && PrintIt);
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

            // A missing key leaves the current text as it is.
            if (value.IsNotNull()) Text = value;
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

            ctx.SetData(Id, (Text.IsNotNull() ? Text : String.Empty));
        }

        #endregion
      
       #region Implementation of IThreadingFriendlyFormElement

        /// <summary>
        /// <see cref="FormElement.Apply{T}(T)"/>
        /// </summary>
        public override void Apply<T>(T value)
        {
            this.ThrowExceptionOnValueNotSupported(value);
            // A value that is not a string becomes null, and that null goes through the Text
            // setter.
            Text = value as string;
        }
        #endregion

        #endregion Methods
    }
}
