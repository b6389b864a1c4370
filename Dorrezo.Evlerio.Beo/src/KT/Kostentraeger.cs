/*
 * Aggregate for one cost carrier. It holds its KTStammsatz together with its lists of KTIk,
 * KTAbrechnungsbereich and KTOrtssuchname records. All four members are plain get/set and start as
 * null, so the code that builds an instance must fill each one.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.KT
{
    /// <summary>
    /// Class representing a Kostentraeger
    /// </summary>
    public class Kostentraeger
    {
        /// <summary>
        /// Field for property Stammsatz
        /// </summary>
        private KTStammsatz _KTStammsatz;
        /// <summary>
        /// Filed for property Iks
        /// </summary>
        private List<KTIk> _KTIk;
        /// <summary>
        /// Filed for Abrechnungsbereiche
        /// </summary>
        private List<KTAbrechnungsbereich> _KTAbrechnungsbereich;
        /// <summary>
        /// Field fpr ORtSuchnamen
        /// </summary>
        private List<KTOrtssuchname> _KTOrtssuchname;

        #region Properties

        /// <summary>
        /// Null until assigned. Nothing here checks that the child lists belong to this stammsatz,
        /// for example by matching StammsatzId.
        /// </summary>
        public KTStammsatz Stammsatz
        {
            get { return this._KTStammsatz; }
            set { this._KTStammsatz = value; }
        }
        /// <summary>
        /// Returns the stored list itself, not a copy. It stays null, not empty, until a caller
        /// assigns a list.
        /// </summary>
        public List<KTIk> IK
        {
            get
            {
                return _KTIk;
            }

            set
            {
                _KTIk = value;
            }
        }

        /// <summary>
        /// Same behaviour as IK: a null default, and the list is shared by reference with callers.
        /// </summary>
        public List<KTAbrechnungsbereich> AbrechnungsbereichKT
        {
            get
            {
                return _KTAbrechnungsbereich;
            }

            set
            {
                _KTAbrechnungsbereich = value;
            }
        }
        /// <summary>
        /// Null until assigned. Any KTOrtssuchname entries are not checked against Stammsatz here.
        /// </summary>
        public List<KTOrtssuchname> OrtssuchnameKT
        {
            get
            {
                return _KTOrtssuchname;
            }

            set
            {
                _KTOrtssuchname = value;
            }
        }
        #endregion
    }
}
