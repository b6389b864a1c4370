/*
 * Holds per-job print options; the constructor sets one copy, one page and the order time, while
 * PrintDate starts at DateTime.MinValue.
 */
using System;

namespace Dorrezo.Evlerio.Services.Printing.Common.CentralPrint
{
    public class CentralPrintProperties : IPrintDocumentProperties
    {
        private String _Comment;
        private int _Copies;
        private int _NumberOfPages;
        private DateTime _DateOfOrder;
        private String _PrintRange;
	    private string _ForBackward;


        #region Public properties

        public String Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }

        /// <summary>
        /// Default: 1
        /// </summary>
        public int Copies
        {
            get { return _Copies; }
            set { _Copies = value; }
        }

		
        public String PrintRange
        {
            get { return _PrintRange; }
            set { _PrintRange = value; }
        }


        public int NumberOfPages
        {
            get { return _NumberOfPages; }
            set { _NumberOfPages = value; }
        }

        /// <summary>
        /// Default: DateTime.Now;
        /// </summary>
        public DateTime DateOfOrder
        {
            get { return _DateOfOrder; }
            set { _DateOfOrder = value; }
        }

	    public string ForBackward
	    {
		    get { return _ForBackward; }
		    set { _ForBackward = value; }
	    }

	    public DateTime PrintDate
	    {
		    get { return _PrintDate; }
		    set { _PrintDate = value; }
	    }

	    #endregion


        /// <summary>
        /// The field initializer runs before the constructor body, so PrintDate reads
        /// DateTime.MinValue until a caller sets it; the constructor does not touch it.
        /// </summary>
        private DateTime _PrintDate = DateTime.MinValue;

        public CentralPrintProperties() 
        {
            // Init default values
            Copies = 1;
            NumberOfPages = 1;
            // DateTime.Now is local time captured when the object is built, so the order date is
            // the creation time, not the time the document is printed.
            DateOfOrder = DateTime.Now;
        }
    }
}
