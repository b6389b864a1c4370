/*
 * Data object for one identifier entry tied to a stammsatz. It has a Guid key, the identifier
 * string, an optional validity window and two nullable flags, and every member is a plain get/set
 * with no checks.
 */
using System;

namespace Dorrezo.Evlerio.Beo.KT
{
    /// <summary>
    /// Class representing one row in table KTIk
    /// </summary>
    public class KTIk
    {
        private Guid _IkId;
        private Guid _StammsatzId;
        private string _Ik;  
        private DateTime? _GueltigkeitszeitraumIkAnfang;
        private DateTime? _GueltigkeitszeitraumIkEnde;
        /// <summary>
        /// Nullable, so null (not known) is kept separate from false.
        /// </summary>
        private bool? _AbrechnungsIk;
        //Copyfield from Kostentraegerstammdatei
        private bool? _Temporaer;

        #region .ctor

        public KTIk()
        {
        }
        /// <summary>
        /// Only sets the key. All other fields keep their defaults: Guid.Empty, null string and
        /// null nullables.
        /// </summary>
        public KTIk(Guid PrimaryKey)
        : this()
        {
            this._IkId = PrimaryKey;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Another name for IkId. Both read and write _IkId, so setting either one changes the
        /// other.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return _IkId; }
            set { _IkId = value; }
        }
        public Guid IkId
        {
            get
            {
                return _IkId;
            }

            set
            {
                _IkId = value;
            }
        }
        public Guid StammsatzId
        {
            get
            {
                return _StammsatzId;
            }

            set
            {
                _StammsatzId = value;
            }
        }
        public string Ik
        {
            get
            {
                return _Ik;
            }

            set
            {
                _Ik = value;
            }
        }
        /// <summary>
        /// Anfang and Ende are stored separately. Nothing here checks that Anfang comes before
        /// Ende, and either one may be null.
        /// </summary>
        public DateTime? GueltigkeitszeitraumIkAnfang
        {
            get
            {
                return _GueltigkeitszeitraumIkAnfang;
            }

            set
            {
                _GueltigkeitszeitraumIkAnfang = value;
            }
        }
        public DateTime? GueltigkeitszeitraumIkEnde
        {
            get
            {
                return _GueltigkeitszeitraumIkEnde;
            }

            set
            {
                _GueltigkeitszeitraumIkEnde = value;
            }
        }
        public bool? AbrechnungsIk
        {
            get
            {
                return _AbrechnungsIk;
            }

            set
            {
                _AbrechnungsIk = value;
            }
        }
        #endregion

        #region Sonstiges (copied from KT)
        /// <summary>
        /// Only holds whatever the builder of the object assigns. No code here copies the value
        /// from the source record or keeps it in step with it.
        /// </summary>
        public bool? Temporaer
        {
            get
            {
                return _Temporaer;
            }

            set
            {
                _Temporaer = value;
            }
        }
        #endregion
    }
}
