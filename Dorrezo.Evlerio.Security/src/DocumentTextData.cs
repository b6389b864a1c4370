/*
 * Value record for one document text, with a Validate check and a plain-text rendering for
 * tooltips that strips angle-bracket tags.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;

namespace Dorrezo.Evlerio.Security
{
    [Serializable()]
    public struct DocumentTextData
    {
        public Int64 DocumentTextID;
        public Int64 OwnerPartyID;
        public Int64 DunningStateId;
        public DocumentTextType DocTextType;
        public TypeOfDocument DocType;
        public Int64 ID;
        public string Header;
        public string Salutation;
        public string StartText;
        public string EndText;
        public string DueText;
        public string Greetings;
        public string Footer;

        public static DocumentTextData Default
        {
            get { return new DocumentTextData(); }
        }

        public override string ToString()
        {
            return this.DocumentTextID.ToString();
        }

        /// <summary>
        /// StartText and EndText must be non-empty; the other parts may be null or empty.
        /// </summary>
        internal void Validate()
        {
            if (string.IsNullOrEmpty(this.StartText)) throw new ValidationException("Einleitung darf nicht leer sein");
            if (string.IsNullOrEmpty(this.EndText)) throw new ValidationException("Abschluss darf nicht leer sein");
        }

        /// <summary>
        /// Header and Footer are left out; each of the other five parts goes on its own line, and
        /// each must be non-null for withoutHTML.
        /// </summary>
        internal string asTooltip()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(this.withoutHTML(this.Salutation));
            sb.AppendLine(this.withoutHTML(this.StartText));
            sb.AppendLine(this.withoutHTML(this.DueText));
            sb.AppendLine(this.withoutHTML(this.EndText));
            sb.AppendLine(this.withoutHTML(this.Greetings));

            return sb.ToString();
        }

        /// <summary>
        /// Repeatedly removes every innermost &lt;...&gt; span holding no other angle bracket, so
        /// "a&lt;b&gt;c&lt;/b&gt;" becomes "ac" and "&lt;&lt;b&gt;i&gt;" shrinks to "&lt;i&gt;" and
        /// then to "". The loop stops once nothing matches, as with "a &gt; b &lt; c". A null text
        /// throws on Contains.
        /// </summary>
        internal string withoutHTML(string text)
        {
            string txtResult = text;
            bool found = true;
            while (txtResult.Contains("<") && txtResult.Contains(">") && found == true)
            {
                Match r = Regex.Match(txtResult, @"<([^><]*)>");

                if (!r.Success)
                    found = false;

                for (; r != null && r.Success; r = r.NextMatch())
                {
                    txtResult = txtResult.Replace(r.Value, "");
                }
            }

            return txtResult;
        }


    }
}
