using System;
using System.Drawing;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Interception;

namespace Dorrezo.Fxr.Elements
{
    ///<summary>
    /// Represents one page in a print document.
    ///</summary>
    public class Page : StrongTypedComposite<Part>
    {
        ///<summary>
        /// Initializes a new instance of the Page class.
        ///</summary>
        ///<param name="id">the id</param>
        public Page([NotNullOrEmptyString("Precondition: id")] string id)
            : base(id)
        {
            // Registers the form print interceptor point for every page.
            AddInterceptorPoint(new InterceptorPoint(FormInterceptorPoints.FormPrint.ToString()));
        }

        #region Properties

        /// <summary>
        /// Gets the number of this (base for 1)
        /// </summary>
        public int Number
        {
            // One-based position in the parent Document, or -1 when the page is not inside a
            // document.
            get
            {
                int number = -1;
                Document doc = Parent as Document;
                if (null != doc)
                {
                    number = doc.IndexOf(this);
                    ++number;
                }
                return number;
            }

        }

        /// <summary>
        /// Returns the size of this page
        /// </summary>
        public Size Size
        {
            get
            {
                Size result = Size.Empty;
                // A page takes its size from its first part and is Size.Empty when it has no
                // parts.
                if (Count > 0) result = this[0].Size;
                return result;
            }

        }

        /// <summary>
        /// Gets or sets if the page should be visible
        /// </summary>
        public bool Visible
        {
            get
            {
                // Reads only the first part; a part that is null counts as visible. Setting the
                // value applies it to every part.
                Part part = this[0];
                return (part != null ? part.Visible : true);
            }
            set
            {
                this.ForEach(delegate(Component component) { if (component is Part) (component as Part).Visible = value; });
            }
        }

        /// <summary>
        /// Gets or sets if the page should be enabled.
        /// The value of enabled is overridable by parts, i.e.
        /// a page may be set to enabled = false but an part having enabled = true will be editable.
        /// </summary>
        public bool Enabled
        {
            // Reads only the first part; setting the value applies it to every part.
            get
            {
                Part part = this[0];
                return (part != null ? part.Enabled : true);
            }
            set
            {
                this.ForEach(delegate(Component component) { if (component is Part) (component as Part).Enabled = value; });
            }
        }

        /// <summary>
        /// Gets the identifying value.
        /// </summary>
        /// <value>The identifying value.</value>
        public override object IdentifyingValue
        {
            // Identified by its page number, which changes if the page moves within the document.
            get { return Number; }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Reads the form elements state for the page and part.
        /// </summary>
        /// <param name="ctx">Precondition: ctx != null</param>
        public void ReadState([NotNull("Precondition: ctx")] DataContext ctx)
        {
            Guard.ArgumentNotNull(ctx, "ctx");

            // Only Part components read state; other children are passed over.
            this.ForEach(delegate(Component component) { if (component is Part) (component as Part).ReadState(ctx); });
        }

        /// <summary>
        /// Writes the form elements state for the page and part.
        /// </summary>
        /// <param name="ctx">Precondition: ctx != null</param>
        public void WriteState([NotNull("Precondition: ctx")] DataContext ctx)
        {
            Guard.ArgumentNotNull(ctx, "ctx");
            this.ForEach(delegate(Component component) { if (component is Part) (component as Part).WriteState(ctx); });
        }

        #endregion Methods
    }
}
