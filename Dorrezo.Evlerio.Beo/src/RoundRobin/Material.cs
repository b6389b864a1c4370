/*
 * Holds one material entry as plain data: an id, an optional material id and a description, each
 * kept in its own field and returned unchanged by its property.
 */
namespace Dorrezo.Evlerio.Beo.RoundRobin
{
    public class Material
    {
        #region Variablen

        private long _M_ID;
        private long? _Material_ID;
        private string _Description;

        #endregion Variablen

        public Material()
        {

        }

        #region Konstruktor

        /// <summary>
        /// Copies the three arguments into their fields without checks; a null Material_ID is kept
        /// as null.
        /// </summary>
        public Material(long M_ID, long? Material_ID, string Description)
        {
            _M_ID = M_ID;
            _Material_ID = Material_ID;
            _Description = Description;
        }

        #endregion Konstruktor

        #region Property's

        /// <summary>
        /// Materialwürfel-ID ( ab 1 )
        /// </summary>
        public long M_ID
        {
            get { return _M_ID; }
            set { _M_ID = value; }
        }

        /// <summary>
        /// Material_ID
        /// </summary>
        public long? Material_ID
        {
            get { return _Material_ID; }
            set { _Material_ID = value; }
        }

        /// <summary>
        /// Beschreibung des Material
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        #endregion Property's
    }
}
