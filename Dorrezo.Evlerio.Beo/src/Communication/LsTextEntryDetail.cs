/*
 * Extends the simple text entry detail with a separate short text, which
 * ToPatientRecordStringShort returns in place of the base behaviour. The shorter constructors
 * chain to the three-argument one, passing -1 as the detail id when none is given.
 */
using Dorrezo.Evlerio.Beo.Phr;


namespace Dorrezo.Evlerio.Beo.Communication
{
    public class LsTextEntryDetail : SimpleTextEntryDetail
    {
        #region Fields and Constructor ******************************************

        string shortText;
        public LsTextEntryDetail()
            : this(-1, string.Empty, string.Empty)
        {
        }

        public LsTextEntryDetail(string text, string shortText)
            : this(-1, text, shortText)
        {

        }

        public LsTextEntryDetail(long detailId, string text, string shortText)
            : base(detailId, text)
        {
            // Turning null into an empty string means the short form never returns null.
            if (shortText == null)
                shortText = string.Empty;
            this.shortText = shortText;
        }

        #endregion

        #region Public Overridden Methods ****************************************

        public override string ToPatientRecordStringShort()
        {
            return this.shortText;
        }
        #endregion
    }
}
