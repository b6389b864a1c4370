/*
 * A plain-text detail for the patient record, with an optional binary payload and a change flag.
 * Setting Text or DataBin raises the flag, and either Saved overload clears it. IsModified reports
 * the flag. Both record strings are just the text. ParseText wraps a given text in a new instance,
 * the entry type is always Other, and the detail is editable. Text is kept non-null throughout.
 */
using System;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.FormRuntime;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Beo.Phr
{
    public class SimpleTextEntryDetail : AbstractPatientRecordEntryDetail
    {
        /// <summary>
        /// -1 is used by every constructor that takes no id.
        /// </summary>
        private Int64 _IdDetail = -1;
        private String _Text;
        private byte[] _DataBin;
        /// <summary>
        /// Starts false, and no constructor sets it, so a freshly built detail reports no changes.
        /// </summary>
        private bool _IsChanged;

        public SimpleTextEntryDetail(String text):this(-1, text, null)
        {
        }

        public SimpleTextEntryDetail(String text,byte[] dataBin)
            : this(-1, text, dataBin)
        {
        }

        public SimpleTextEntryDetail():this(-1,string.Empty,null)
        {
        }

        public SimpleTextEntryDetail(Int64 detailId,String text, byte[] dataBin)
        {
            // A null text becomes an empty string, so ToPatientRecordString never returns null.
            if ( text == null )
                text = String.Empty;
            this._IdDetail = detailId;
            this._Text = text;
            _DataBin = dataBin;
        }

        public SimpleTextEntryDetail(Int64 detailId, String text) : this(detailId, text, null)
        {
        }

        public bool IsChanged
        {
            get { return _IsChanged; }
        }
        /// <summary>
        /// Clears the flag only; the id stays as it is.
        /// </summary>
        public void Saved()
        {
            _IsChanged = false;
        }

        /// <summary>
        /// Tha data
        /// </summary>
        public String Text
        {
            get { return _Text; }
            set
            {
                // Null is stored as an empty string, matching the constructor.
                if ( value == null )
                    _Text = String.Empty;
                else
                    _Text = value;
                // Raised on every assignment, even when the same text is set again.
                _IsChanged = true;
            }
        }

        public byte[] DataBin
        {
            get { return _DataBin; }
            set
            {
                _DataBin = value;
                _IsChanged = true;
            }
        }

        /// <summary>
        /// A negative id throws. The flag is cleared, and the id is only adopted if none is set:
        /// from -1, Saved(5) gives 5, while an existing 3 stays 3.
        /// </summary>
        public void Saved(Int64 id)
        {
            if ( id < 0 )
                throw new ArgumentOutOfRangeException ( "id" );
            _IsChanged = false;
            if ( _IdDetail < 0 )
                _IdDetail = id;
        }

        public override String ToPatientRecordString()
        {
            return _Text;
        }

        public override string ToPatientRecordStringShort()
        {
            return ToPatientRecordString();
        }

        public override AbstractPatientRecordEntryDetail ParseText(String text)
        {
            // Returns a new detail with id -1 and leaves this instance untouched; a null text
            // becomes empty through the constructor chain.
            return new SimpleTextEntryDetail ( text );
        }


        public event ChangedEventHandler Updated;
        /// <summary>
        /// Checks for subscribers before raising Updated.
        /// </summary>
        protected virtual void OnUpdated ( EventArgs e )
        {
            if ( Updated != null )
                Updated ( this, e );
        }

        public override bool IsModified
        {
            // Reports the same flag that the setters raise and Saved clears.
            get { return this.IsChanged; }
        }

        public override bool Editable
        {
            get { return true; }
        }

        public override Int64 IdDetail
        {
            get { return _IdDetail; }
            set { _IdDetail = value; }
        }

        public override void ShowAndEdit()
        {
            // Calling this always throws a plain Exception.
            throw new Exception("The method or operation is not implemented.");
        }

        public override Dorrezo.Evlerio.Beo.Phr.SystemEntryType SystemEntryType
        {
            get
            {
                return SystemEntryType.Other;
            }
            // The setter discards the value, so the type always reads back as Other.
            set
            {

            }
        }

    }//End of Smple
}
