/*
 * Data object for one place search name belonging to a stammsatz. It is keyed by its own Guid and
 * also carries a nullable flag and an identifier string, with every property a plain get/set.
 */
using System;

namespace Dorrezo.Evlerio.Beo.KT
{
    /// <summary>
    /// Class representing one row in table KTOrtssuchname
    /// </summary>
    public class KTOrtssuchname
    {
        private Guid _OrtssuchnameId;
        private Guid _StammsatzId;
        private string _Ortssuchname;
        /// <summary>
        /// Nullable, so an unknown value stays null and is not reported as false.
        /// </summary>
        private bool? _Temporaer;
        /// <summary>
        /// A string copy. It is not a Guid link to a KTIk row.
        /// </summary>
        private string _Ik;

        #region .ctor

        public KTOrtssuchname()
        {
        }
        /// <summary>
        /// Only sets the key. StammsatzId stays Guid.Empty until it is assigned.
        /// </summary>
        public KTOrtssuchname(Guid PrimaryKey)
        : this()
        {
            this._OrtssuchnameId = PrimaryKey;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Alias for OrtssuchnameId. Both read and write _OrtssuchnameId.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return _OrtssuchnameId; }
            set { _OrtssuchnameId = value; }
        }
        public Guid OrtssuchnameId
        {
            get
            {
                return _OrtssuchnameId;
            }

            set
            {
                _OrtssuchnameId = value;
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
        public string Ortssuchname
        {
            get
            {
                return _Ortssuchname;
            }

            set
            {
                _Ortssuchname = value;
            }
        }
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
        #endregion
    }

}
