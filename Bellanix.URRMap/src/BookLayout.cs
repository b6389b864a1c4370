/***
 * Purpose: Handles all pages present in the book-Elements section of the FormDefinition
 */

using System;

// Page Stuff

namespace Bellanix.URRMap
{
    /// <summary>
    /// Sizes a book sheet can take; BookDimension maps each one to the iTextSharp page of the same
    /// name.
    /// </summary>
    public enum PhysicalPageSize
    {
        A4,
        A5,
        A6
    }

    /// <summary>
    /// BookDimension swaps the base size's width and height for LANDSCAPE and keeps them for
    /// PORTRAIT.
    /// </summary>
    public enum PhysicalPageOrientation
    {
        LANDSCAPE,
        PORTRAIT
    }

    public class BookLayout
    {
        private PhysicalPageSize pageSize;
        private PhysicalPageOrientation pageOrientation;

        /// <summary>
        /// Parses case-insensitively, so "a5" and "A5" both give A5. An unknown name makes
        /// Enum.Parse throw ArgumentException, and a numeric string such as "2" is accepted as the
        /// enum value with that number.
        /// </summary>
        public static PhysicalPageSize ToPhysicalPageSize(string sz)
        {
            return (PhysicalPageSize)Enum.Parse(typeof(PhysicalPageSize), sz, true);
        }

        public static PhysicalPageOrientation ToPhysicalPageOrientation(string ori)
        {
            return (PhysicalPageOrientation)Enum.Parse(typeof(PhysicalPageOrientation), ori, true);
        }

        /// <summary>
        /// Both strings are parsed here, so a bad size or orientation fails the constructor rather
        /// than a later BookDimension call.
        /// </summary>
        public BookLayout(string pagesize, string orientation)
        {
            pageSize = ToPhysicalPageSize(pagesize);
            pageOrientation = ToPhysicalPageOrientation(orientation);
        }

        /// <summary>
        /// Picks the base iTextSharp size, then for landscape builds a new rectangle with the same
        /// lower-left corner and the sides exchanged: A4 at 595 x 842 points becomes 842 x 595.
        /// Both branches return a new rectangle, not the shared PageSize constant.
        /// </summary>
        public iTextSharp.text.Rectangle BookDimension()
        {
            iTextSharp.text.Rectangle pSize;
            switch (pageSize)
            {
                case PhysicalPageSize.A4:
                    pSize = iTextSharp.text.PageSize.A4;
                    break;
                case PhysicalPageSize.A5:
                    pSize = iTextSharp.text.PageSize.A5;
                    break;
                case PhysicalPageSize.A6:
                    pSize = iTextSharp.text.PageSize.A6;
                    break;
                // Any other size falls back to A4.
                default:
                    pSize = iTextSharp.text.PageSize.A4;
                    break;
            }
            iTextSharp.text.Rectangle pageDimension;
            switch (pageOrientation)
            {
                case PhysicalPageOrientation.LANDSCAPE:
                    pageDimension = new iTextSharp.text.Rectangle(pSize.Left, pSize.Bottom,
                      pSize.Left + pSize.Height, pSize.Bottom + pSize.Width);
                    break;
                case PhysicalPageOrientation.PORTRAIT:
                    pageDimension = new iTextSharp.text.Rectangle(pSize);
                    break;
                default:
                    pageDimension = new iTextSharp.text.Rectangle(pSize);
                    break;
            }
            return pageDimension;
        }
    }
}
