/*
 * Serializable data object for one stammdatei. It has a long key, document id and version strings,
 * and three optional dates: the start and end of the validity window and the creation date. Every
 * property is a plain get/set, with PrimaryKey as a second name for StammdateiId.
 */
using System;

namespace Dorrezo.Evlerio.Beo.KT
{
    /// <summary>
    /// Class representing one row in table KTStammdatei
    /// </summary>
    [Serializable]
    public class KTStammdatei
    {
        #region Private Fields

        /// <summary>
        /// Field for StammdateiId
        /// </summary>
        private long _StammdateiId;
        /// <summary>
        /// Filed for DocumentationId
        /// </summary>
        private string _DokumentId;
        /// <summary>
        /// Filed for Versionsnummer
        /// </summary>
        private string _Versionsnr;
        /// <summary>
        /// Filed for GueltigkeitszeitraumKtdbAnfang
        /// </summary>
        private DateTime? _GueltigkeitszeitraumKtdbAnfang;
        /// <summary>
        /// Filed for GueltigkeitszeitraumKtdbEnde
        /// </summary>
        private DateTime? _GueltigkeitszeitraumKtdbEnde;
        /// <summary>
        /// Filed for Erstellungsdatum
        /// </summary>
        private DateTime? _Erstellungsdatum;
        #endregion

        #region .ctor

        public KTStammdatei()
        {
        }
        /// <summary>
        /// Only sets the key. All strings and dates stay null until assigned.
        /// </summary>
        public KTStammdatei(long PrimaryKey)
        : this()
        {
            this._StammdateiId = PrimaryKey;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Alias for StammdateiId. Both use _StammdateiId, so writing 42 through one reads back as
        /// 42 through the other.
        /// </summary>
        public long PrimaryKey
        {
            get { return _StammdateiId; }
            set { _StammdateiId = value; }
        }
        public long StammdateiId
        {
            get
            {
                return _StammdateiId;
            }

            set
            {
                _StammdateiId = value;
            }
        }
        /// <summary>
        /// A string, so it may hold values that are not numbers.
        /// </summary>
        public string DokumentId
        {
            get
            {
                return _DokumentId;
            }

            set
            {
                _DokumentId = value;
            }
        }
        public string Versionsnr
        {
            get
            {
                return _Versionsnr;
            }

            set
            {
                _Versionsnr = value;
            }
        }
        /// <summary>
        /// Null when no start is known. Nothing here checks it against
        /// GueltigkeitszeitraumKtdbEnde, so any order of the two dates is accepted.
        /// </summary>
        public DateTime? GueltigkeitszeitraumKtdbAnfang
        {
            get
            {
                return _GueltigkeitszeitraumKtdbAnfang;
            }

            set
            {
                _GueltigkeitszeitraumKtdbAnfang = value;
            }
        }
        public DateTime? GueltigkeitszeitraumKtdbEnde
        {
            get
            {
                return _GueltigkeitszeitraumKtdbEnde;
            }

            set
            {
                _GueltigkeitszeitraumKtdbEnde = value;
            }
        }
        /// <summary>
        /// Nullable like the range dates. Null means no creation date was set.
        /// </summary>
        public DateTime? Erstellungsdatum
        {
            get
            {
                return _Erstellungsdatum;
            }

            set
            {
                _Erstellungsdatum = value;
            }
        }
        #endregion
    }
}
