/*
 * Data object for one row holding two long values, Ukv and Okv, and a description for each. Ukv
 * also serves as the key. Apart from that key alias the properties are plain get/set.
 */
namespace Dorrezo.Evlerio.Beo.KT
{
    /// <summary>
    /// Class to represent one row in table KTKvBereich.
    /// </summary>
    public class KTKvBereich
    {       
        #region Fields
        
        private long _Ukv;
        /// <summary>
        /// Independent of Ukv. Nothing here checks how Okv and Ukv relate, for example which one is
        /// larger.
        /// </summary>
        private long _Okv;
        private string _DescriptionUkv;
        private string _DescriptionOkv;

        #endregion  

        #region .ctor

        public KTKvBereich()
        {
        }

        /// <summary>
        /// Sets the key through the Ukv property, which writes the same _Ukv field that PrimaryKey
        /// reads.
        /// </summary>
        public KTKvBereich(long PrimaryKey)
        : this()
        {
            this.Ukv = PrimaryKey;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Alias for Ukv. Setting PrimaryKey to 5 makes Ukv return 5 as well.
        /// </summary>
        public long PrimaryKey {
            get { return _Ukv;}
            set { _Ukv = value;}
        }

        public long Ukv
        {
            get
            {
                return _Ukv;
            }

            set
            {
                _Ukv = value;
            }
        }

        public long Okv
        {
            get
            {
                return _Okv;
            }

            set
            {
                _Okv = value;
            }
        }

        public string DescriptionUkv
        {
            get
            {
                return _DescriptionUkv;
            }

            set
            {
                _DescriptionUkv = value;
            }
        }

        public string DescriptionOkv
        {
            get
            {
                return _DescriptionOkv;
            }

            set
            {
                _DescriptionOkv = value;
            }
        }
        #endregion


    }
}
