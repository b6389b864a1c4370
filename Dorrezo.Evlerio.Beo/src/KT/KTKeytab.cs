/*
 * Data object for one code/definition entry of a lookup table. It is keyed by a Guid and linked to
 * a stammdatei by a long id, with an Oid string. Every property is a plain get/set.
 */
using System;

namespace Dorrezo.Evlerio.Beo.KT
{
    /// <summary>
    /// Class to represent one row in table KTKeytab.
    /// </summary>
    public class KTKeytab
    {
        #region Fields

        private Guid _KeytabId;
        /// <summary>
        /// Same type, long, as KTStammdatei.StammdateiId, so the two values can be compared
        /// directly.
        /// </summary>
        private long _StammdateiId;
        private string _Oid;
        private string _Code;
        private string _Definition;
        #endregion

        #region .ctor

        public KTKeytab()
        {

        }

        /// <summary>
        /// Only sets the key. StammdateiId starts at 0 and the strings start as null.
        /// </summary>
        public KTKeytab(Guid PrimaryKey)
        : this()
        {
            this._KeytabId = PrimaryKey;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Other name for KeytabId. Both use _KeytabId, so a change through one is seen through the
        /// other.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return _KeytabId; }
            set { _KeytabId = value; }
        }

        public Guid KeytabId
        {
            get
            {
                return _KeytabId;
            }

            set
            {
                _KeytabId = value;
            }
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

        public string Oid
        {
            get
            {
                return _Oid;
            }

            set
            {
                _Oid = value;
            }
        }

        public string Code
        {
            get
            {
                return _Code;
            }

            set
            {
                _Code = value;
            }
        }

        public string Definition
        {
            get
            {
                return _Definition;
            }

            set
            {
                _Definition = value;
            }
        }

        #endregion

    }
}
