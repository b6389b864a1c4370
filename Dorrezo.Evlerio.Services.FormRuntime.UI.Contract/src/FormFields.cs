/*
 * Collects the fields of one form under its resolution key, together with its page count, page
 * numbering style and print settings. Add and Contains keep at most one entry per field reference,
 * Exists looks a field up by name, and getPageSuffix turns a page number into the label text that
 * the numbering style calls for. The copy constructor carries over the page count, numbering style
 * and field references of another collection, but not its print area or start page.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;

    using Dorrezo.Common;
    using Dorrezo.Fxr;

    [DebuggerDisplay("FormFields-> FormKey: {FormKey.UniqueName}, Pages: {_Pages}, Type: {_Type}, FieldCount: {Fields.Count}")]
    public class FormFields : IEnumerable<FormField>
    {
        private int _Pages;
        private NumerationType _Type;

        /// <summary>
        /// The copy constructor appends to this list directly, so it does not go through the
        /// duplicate check in Add.
        /// </summary>
        public List<FormField> Fields;

        public FormFields()
        {
            this.Fields = new List<FormField>();
        }

        public FormFields(FormResolutionKey frk)
            : this()
        {
            Guard.ArgumentNotNull(frk, "Form key missing");
            this.FormKey = frk;
            // Defaults when only a key is given: one page with plain numeric labels.
            _Pages = 1;
            _Type = NumerationType.numeric;
        }

        public FormFields(FormResolutionKey frk, int pages, NumerationType type)
            : this(frk)
        {
            Guard.ArgumentNotNull(pages, "page count missing");
            _Pages = pages;
            _Type = type;
        }

        public FormFields(FormResolutionKey frk, FormFields ff)
            : this(frk)
        {
            _Pages = ff.Pages;
            _Type = ff.Type;

            foreach (FormField field in ff.Fields)
            {
                this.Fields.Add(field);
            }
        }

        public FormResolutionKey FormKey { get; set; }

        /// <summary>
        /// How the form is printed ("PDF", "COUPON", "MANPRINT"; empty when not named).
        /// </summary>
        public string PrintArea { get; set; }

        /// <summary>
        /// The first page of the printed form, as the form definition gives it.
        /// </summary>
        public int StartPage { get; set; }

        public int Pages { get { return _Pages; } }

        public NumerationType Type { get { return _Type; } }

        /// <summary>
        /// Page 3 gives "3" when numeric, 64 + 3 = 67 gives "C" when alphanumeric, "AC" with the
        /// leading A, and "2" when numbering starts at zero; any other type gives an empty string.
        /// The number is not range-checked, so the letter styles follow character codes past 26.
        /// </summary>
        public string getPageSuffix(int pageNumber)
        {
            string ret = string.Empty;

            switch (_Type)
            {
                case NumerationType.numeric:
                    ret = pageNumber.ToString();
                    break;
                case NumerationType.alphanumeric:
                    ret = Convert.ToChar(64 + pageNumber).ToString();
                    break;
                case NumerationType.alphanumericLeadingA:
                    ret = "A" + Convert.ToChar(64 + pageNumber).ToString();
                    break;
                case NumerationType.numericStartWithZero:
                    ret = (pageNumber - 1).ToString();
                    break;
                default:
                    break;
            }
            return ret;
        }

        public void Add(FormField field)
        {
            Guard.ArgumentNotNull(field, "field");
            // FormField does not override equality, so this compares references: two distinct
            // fields with the same name are both kept.
            if (!this.Contains(field))
            {
                this.Fields.Add(field);
            }
        }

        public bool Contains(FormField field)
        {
            Guard.ArgumentNotNull(field, "field");
            return this.Fields.Contains(field);
        }

        public bool Exists(string name)
        {
            Guard.ArgumentNotNull(name, "name");
            // Ordinal, case-sensitive comparison; a stored field with a null Name throws here.
            return this.Fields.Exists(p => p.Name.Equals(name));
        }

        public IEnumerator<FormField> GetEnumerator()
        {
            return (IEnumerator<FormField>)this.Fields.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
