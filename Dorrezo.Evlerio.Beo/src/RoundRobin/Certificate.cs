/*
 * Holds one certificate as plain data: an id, an optional analyte id, a description, a billing
 * position string and its list of materials. Each property reads and writes only its own field,
 * with no checks or conversion.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.RoundRobin
{
    public class Certificate
    {
        #region Variablen

        private long _Z_ID;
        private  long? _ANALYT_ID;
        private string _Description;
        private string _GOP;
        /// <summary>
        /// Not set by either constructor, so Materials stays null until a caller assigns a list;
        /// check for null before adding to it or iterating it.
        /// </summary>
        private List<Material>  _Materials ;
        #endregion Variablen

        #region Konstruktor

        public Certificate()
        {

        }

        /// <summary>
        /// Sets only the four scalar fields; Materials stays null, as with the parameterless
        /// constructor.
        /// </summary>
        public Certificate(long Z_ID,long? ANALYT_ID,string Description,string GOP)
        {
            _Z_ID = Z_ID;
            _ANALYT_ID = ANALYT_ID;
            _Description = Description;
            _GOP = GOP;
        }

        #endregion Konstruktor

        #region Property's

        /// <summary>
        /// Zertifikatswürfel-ID
        /// </summary>

        public long Z_ID
        {
            get { return _Z_ID; }
            set { _Z_ID = value; }


        }

        /// <summary>
        /// Analyt-ID
        /// </summary>
        public long? ANALYT_ID
        {
            get { return _ANALYT_ID; }
            set { _ANALYT_ID = value; }


        }

        /// <summary>
        /// Beschreibung 
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// Abrechnungsposition(en) kommagetrennt
        /// </summary>
        public string GOP
        {
            get { return _GOP; }
            set { _GOP = value; }
        }

        /// <summary>
        /// Zertifikatswürfelspezifische Materialien
        /// </summary>
        public List<Material>  Materials 
        {
            get { return _Materials ; }
            set { _Materials  = value; }
        }
 
        #endregion Property's
    }
}
