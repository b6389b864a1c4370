/*
 * Holds the barcode fields of one form page: BarcodeField adds a length and date-format settings
 * to a form field, and BarcodeFields keeps such fields in its own list along with the page number
 * and the position and size of the barcode area. Add skips a field reference already held, so
 * copying one collection into another through the copy constructor keeps each field once.
 * Enumeration, through both the generic and the non-generic interface, walks this list in
 * insertion order.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    using Dorrezo.Common;
    using Dorrezo.Fxr;

    public class BarcodeField : FormField
    {
        public int FieldLength { get; set; }

        public string DateFormatHint { get; set; }

        public string DateOutputFormat { get; set; }
    }

    public class BarcodeFields : FormFields, IEnumerable<BarcodeField>
    {
        public int PageNumber { get; set; }

        /// <summary>
        /// Hides the inherited Fields list with a separate one; Add, Contains and enumeration here
        /// use this list, while members taken over from FormFields, such as Exists, read the base
        /// list.
        /// </summary>
        public new List<BarcodeField> Fields { get; set; }

        /// <summary>
        /// One barcode box of a form: its area and place on the page, the template field that
        /// holds its content and the field it is named by.
        /// </summary>
        public BarcodeFields()
        {
            this.Fields = new List<BarcodeField>();
        }

        public string BarcodeArea { get; set; }

        public int BarcodeLeft { get; set; }

        public int BarcodeTop { get; set; }

        public int BarcodeWidth { get; set; }

        public int BarcodeHeight { get; set; }

        public string Templatefield { get; set; }

        public string FieldName { get; set; }

        public string AreaType { get; set; }

        public BarcodeFields(FormResolutionKey frk, int pageNumber)
        {
            this.Fields = new List<BarcodeField>();
            this.FormKey = frk;
            this.PageNumber = pageNumber;
        }

        public BarcodeFields(FormResolutionKey frk, BarcodeFields bf)
            : this(frk, bf.PageNumber)
        {
            // Only the page number and the field references are carried over; the area, position,
            // template field and naming properties of the source stay unset here.
            foreach (BarcodeField field in bf.Fields)
            {
                this.Add(field);
            }
        }

        public void Add(BarcodeField field)
        {
            Guard.ArgumentNotNull(field, "barcodefield");
            if (!this.Contains(field))
            {
                this.Fields.Add(field);
            }
        }

        public bool Contains(BarcodeField field)
        {
            Guard.ArgumentNotNull(field, "barcodefield");
            return this.Fields.Contains(field);
        }

        public new IEnumerator<BarcodeField> GetEnumerator()
        {
            return (IEnumerator<BarcodeField>)this.Fields.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
