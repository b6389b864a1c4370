/*
 * A read-only form entry detail holding only an id and a display text, without form data. It
 * reports the DynForm entry type like the dynamic form detail, renders the display text as both
 * full and short record string, and reports itself as never modified and never editable.
 */
using System;
using Dorrezo.Evlerio.Beo.Phr;
using System.Xml.Serialization;


namespace Dorrezo.Evlerio.Beo.FormRuntime
{
    [Serializable]
    public sealed class FormEntryDetail : AbstractPatientRecordEntryDetail
    {
        public FormEntryDetail() {  }

        /// <summary>
        /// Sets both values at once; the parameterless constructor leaves the id 0 and the text
        /// null.
        /// </summary>
        public FormEntryDetail(long id, string displayText)
        {
            m_IdDetail = id;
            m_DisplayText = displayText;
        }

        public sealed override long IdDetail
        {
            get { return m_IdDetail; }
            set { m_IdDetail = value; }
        }

        /// <summary>
        /// Always DynForm; the setter discards assignments, so deserializing a different value has
        /// no effect.
        /// </summary>
        [XmlIgnore()]
        public sealed override SystemEntryType SystemEntryType
        {
            get
            {
                return SystemEntryType.DynForm;
            }
            set
            {
                // do nothing
            }
        }

        public sealed override string ToPatientRecordString()
        {
            return m_DisplayText;
        }

        /// <summary>
        /// Same as the full string, which may be null when no display text was set.
        /// </summary>
        public sealed override string ToPatientRecordStringShort()
        {
            return this.ToPatientRecordString();
        }

        public sealed override void ShowAndEdit()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public sealed override AbstractPatientRecordEntryDetail ParseText(string text)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Always false whatever the text holds.
        /// </summary>
        [XmlIgnore()]
        public sealed override bool IsModified
        {
            get { return false; }
        }

        [XmlIgnore()]
        public sealed override bool Editable
        {
            get { return false; }
        }

        public string DisplayText
        {
            get { return m_DisplayText; }
            set { m_DisplayText = value; }
        }

        #region Private--------------------------------------------------
        private string m_DisplayText;
        private long m_IdDetail;
        #endregion-------------------------------------------------------

    }
}
