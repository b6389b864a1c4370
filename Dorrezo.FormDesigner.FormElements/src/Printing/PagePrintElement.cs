using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dorrezo.FormDesigner.Common;

using Dorrezo.FormDesigner.FormElements.Printing;
using Dorrezo.FormDesigner.FormElements.Localization;
using Dorrezo.FormDesigner.FormElements.Serializer;
using System.Drawing.Printing;

namespace Dorrezo.FormDesigner.FormElements.Printing
{
    /// <summary>
    /// Required PrintElements in order to print out a page.
    /// </summary>
    [Serializable]
    public sealed class PagePrintElement
    {
        #region Properties
        /// <summary>
        /// The list is created empty, so a new instance never returns null here unless null is
        /// assigned through the setter.
        /// </summary>
        private List<AbstractPrintElement> _PrintElements = new List<AbstractPrintElement>();

        /// <summary>
        /// Gets or sets the print elements.
        /// </summary>
        /// <value>The print elements.</value>
        public List<AbstractPrintElement> PrintElements
        {
            get { return _PrintElements; }
            // The setter stores the caller's list reference as is, so later changes to that list
            // show up in this page.
            set { _PrintElements = value; }
        }
        #endregion
    }
}
