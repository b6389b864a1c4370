/*
 * Base for a rule's text items: an order key, text, a modal flag, a kind of info, keywords and a
 * color, plus members from S3CBaseInformation. Clone copies these into a new instance, and
 * DecodedHTMLText presents Text with HTML entities decoded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;

namespace Dorrezo.Evlerio.Security.S3C {
    [DebuggerDisplay(@"S3CRuleText -> Ord: {Ord}, Text: {Text}, Modal: {Modal}, KindOfInfo:{KindOfInfo}")]
    [Serializable()]
    public class S3CRuleText : S3CBaseInformation {

        public Int32 Ord { get; set; }
        public String Text { get; set; }
        public String DecodedHTMLText {
            get {
                return DecodeHTML(Text);
            }
        }
        public Boolean Modal { get; set; }
        public S3CKindOfInfo KindOfInfo { get; set; }
        /// <summary>
        /// Alle Keywords der Regel
        /// </summary>
        public List<String> KeyWords { get; set; }
        public String Color { get; set; }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="S3CRuleText"/>-Klasse.
        /// </summary>
        public S3CRuleText() {
            // Ord 999999 places items without an explicit order last; KindOfInfo defaults to Hint.
            Ord = 999999;
            KeyWords = new List<String>();
            KindOfInfo = S3CKindOfInfo.Hint;
        }   // S3CRuleText()

        public virtual S3CRuleText Clone() {
            // Builds an S3CRuleAlternatives for that type and an S3CRuleDocument for anything
            // else, including a plain S3CRuleText. The derived Clone methods rely on this for
            // their cast. KeyWords gets a new list holding the same strings.
            S3CRuleText result = this is S3CRuleAlternatives ? (S3CRuleText)new S3CRuleAlternatives() : new S3CRuleDocument();
            result.Color = Color;
            result.Date = Date;
            result.ID = ID;
            result.KeyWords = new List<String>(KeyWords);
            result.KindOfInfo = KindOfInfo;
            result.Modal = Modal;
            result.Ord = Ord;
            result.Quantity = Quantity;
            result.Text = Text;
            return result;
        }   // Clone()

        /// <summary>
        /// Methode zur Aufbereitung des Textes
        /// </summary>
        internal string DecodeHTML(String text) {
            // Null and empty text are returned unchanged, and if HtmlDecode throws, the raw text
            // is used. For example, "x &amp; y" becomes "x & y", and each line feed then becomes
            // Environment.NewLine.
            if (String.IsNullOrEmpty(text))
                return text;
            String res;
            try {
                res = HttpUtility.HtmlDecode(text);
            } catch {
                res = text;
            }
            return res?.Replace("\n", Environment.NewLine);
        }   // DecodeHTML()

    }   // class S3CRuleText

}   // namespace Dorrezo.Evlerio.Security.S3C
