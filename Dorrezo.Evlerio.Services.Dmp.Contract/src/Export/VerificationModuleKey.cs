/*
 * Holds an indication and a quarter string as a key, with value equality and an ordering over both
 * parts. Equals and GetHashCode use the same two fields, so keys work in hashed collections, while
 * CompareTo sorts by quarter first and indication second. Both properties are settable, so
 * changing a key after storing it in a hashed or sorted collection changes its hash or position.
 */
namespace Dorrezo.Evlerio.Services.Dmp.Contract.Export
{
    public class VerificationModuleKey : System.IComparable
    {
        private DmpIndication _Indication;

        private System.String _Quarter;

        /// <summary>
        /// Leaves the quarter null until the properties are set.
        /// </summary>
        public VerificationModuleKey()
        {
        }

        public VerificationModuleKey(DmpIndication indication, System.String quarter)
        {
            _Indication = indication;
            _Quarter = quarter;
        }

        public DmpIndication DMPIndication
        {
            get { return _Indication; }
            set { _Indication = value; }
        }

        public System.String DMPQuarter
        {
            get { return _Quarter; }
            set { _Quarter = value; }
        }

        #region Overrides 
        /// <summary>
        /// Hash code built from the same values that Equals compares.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return _Indication.GetHashCode() ^ (_Quarter == null ? 0 : _Quarter.GetHashCode());
        }

        /// <summary>
        /// default override
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(System.Object obj)
        {
            if (obj is VerificationModuleKey)
            {
                VerificationModuleKey duKey = (VerificationModuleKey)obj;
                // The quarter match is ordinal and case-sensitive, and two null quarters count as
                // equal.
                if(_Indication == duKey.DMPIndication && System.String.CompareOrdinal(_Quarter, duKey.DMPQuarter) ==0 )
                {
                   return true;
                }
            }
            return false;
        }
        #endregion

        public int CompareTo(object obj)
        {
            if (obj is VerificationModuleKey)
            {
                VerificationModuleKey duKey = (VerificationModuleKey)obj;
                // Ordinal order puts "Q1" before "Q2" but "q1" after "Q2", since lowercase code
                // points are higher; a null quarter sorts before any non-null one.
                int result = System.String.CompareOrdinal(this._Quarter, duKey.DMPQuarter);
                if (result != 0)
                {
                    return result;
                }
                // The indication only breaks ties between equal quarters, using its default
                // comparer.
                return System.Collections.Generic.Comparer<DmpIndication>.Default.Compare(this._Indication, duKey.DMPIndication);
            }
            // Any other object, including null, ranks below this key.
            return 1;
        }


    }
}
