/*
 * Pairs a front and a back page definition under a sheet number. The parameterless constructor
 * leaves the number at 0 and both pages null until the setters fill them. The three-argument
 * constructor, as called by FormularTemplateDefiniton.AddSheetToTemplate, receives the sheet's
 * zero-based position in the template as its number.
 */
using System;

namespace Dorrezo.Evlerio.Beo.Forms
{
    /// <summary>
    /// Represents the definition of a sheet from a <see cref="FormularTemplate"/>.
    /// </summary>
    [Serializable]
    public class FormularTemplateSheetDefinition
    {
        private int _SheetNumber;
        private FormularTemplatePageDefinition _FrontPage;
        private FormularTemplatePageDefinition _BackPage;

        public int SheetNumber
        {
            get { return _SheetNumber; }
            set { _SheetNumber = value; }
        }

        public FormularTemplatePageDefinition FrontPage
        {
            get { return _FrontPage; }
            set { _FrontPage = value; }
        }

        public FormularTemplatePageDefinition BackPage
        {
            get { return _BackPage; }
            set { _BackPage = value; }
        }

        /// <summary>
        /// Creates a definition of a sheet.
        /// </summary>
        public FormularTemplateSheetDefinition()
        {
        }

        /// <summary>
        /// Stores the page references as given; null pages are not rejected here.
        /// </summary>
        public FormularTemplateSheetDefinition(int sheetNumber, FormularTemplatePageDefinition frontPage, FormularTemplatePageDefinition backPage)
        {
            _SheetNumber = sheetNumber;
            _FrontPage = frontPage;
            _BackPage = backPage;
        }
    }
}
