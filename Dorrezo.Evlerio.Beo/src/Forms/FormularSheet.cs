/*
 * Models one printed sheet of a form instance as a front page and a back page, plus the IDs that
 * link it to its template, template sheet and instance. The page setters stamp each page with its
 * side, so a page's IsFrontPage flag matches the slot it was placed in, including when the sheet
 * is filled through these setters on deserialization.
 */
using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Forms
{
    /// <summary>
    /// A single sheet of a <see cref="FormularInstance"/>, containing a front page and a back page.
    /// </summary>
    [XmlType("FormularSheet")]
    [Serializable]
    public class FormularSheet
    {
        private FormularPage _FrontPage;
        private FormularPage _BackPage;
        private long _FormularTemplateID;
        private int _SheetNumber;
        private long _FormularInstanceID;
        private long _FormularTemplateSheetID;
        private long _FormularInstanceSheetID;

        /// <summary>
        /// The front page of the sheet
        /// </summary>
        [XmlElement("FrontPage")]
        public FormularPage FrontPage
        {
            get { return _FrontPage; }

            set
            {
                _FrontPage = value;
                // Dereferences value, so assigning null throws NullReferenceException; this flag
                // is what tells the page which side it is.
                _FrontPage.IsFrontPage = true;
            }
        }

        /// <summary>
        /// The backside of the sheet
        /// </summary>
        [XmlElement("BackPage")]
        public FormularPage BackPage
        {
            get { return _BackPage; }

            set
            {
                _BackPage = value;
                // Same as FrontPage: null fails at the dereference, and the page is marked as a
                // back side.
                _BackPage.IsFrontPage = false;
            }
        }

        public long FormularTemplateID
        {
            get { return _FormularTemplateID; }

            set { _FormularTemplateID = value; }
        }

        public long FormularTemplateSheetID
        {
            get { return _FormularTemplateSheetID; }

            set { _FormularTemplateSheetID = value; }
        }
        
        public long FormularInstanceSheetID
        {
            get { return _FormularInstanceSheetID; }

            set { _FormularInstanceSheetID = value; }
        }
        
        public long FormularInstanceID
        {
            get { return _FormularInstanceID; }

            set { _FormularInstanceID = value; }
        }
        
        [XmlElement("SheetNumber")]
        public int SheetNumber
        {
            get { return _SheetNumber; }

            set { _SheetNumber = value; }
        }
    }
}
