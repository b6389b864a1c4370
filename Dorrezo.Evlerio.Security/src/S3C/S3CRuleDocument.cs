using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.S3C {

    /// <summary>
    /// Ein Dokument oder ein Dokumentenverweis ohne Text.
    /// </summary>
    [DebuggerDisplay(@"S3CRuleDocument -> Ord: {Ord}, Text: {Text}, Modal: {Modal}, ShortText: {ShortText}, Title: {Title}, Author: {Author}, URL: {URL}")]
    [Serializable()]
    public class S3CRuleDocument : S3CRuleText {

        public String Author { get; set; }
        public String ShortText { get; set; }
        /// <summary>
        /// Title is only another name for Text, so setting one changes the other.
        /// </summary>
        public String Title { get { return Text; } set { Text = value; } }
        public String URL { get; set; }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="S3CRuleDocument"/>-Klasse.
        /// </summary>
        public S3CRuleDocument() {
        }   // S3CRuleDocument()

        public new S3CRuleDocument Clone() {
            // base.Clone creates an S3CRuleDocument for any non-alternatives instance, so this
            // cast yields a document. Shared fields come from the base; only the document fields
            // are set here.
            S3CRuleDocument result = base.Clone() as S3CRuleDocument;
            result.Author = Author;
            result.ShortText = ShortText;
            result.Title = Title;
            result.URL = URL;
            return result;
        }   // Clone()

    }   // class S3CRuleDocument

}   // namespace Dorrezo.Evlerio.Security.S3C
