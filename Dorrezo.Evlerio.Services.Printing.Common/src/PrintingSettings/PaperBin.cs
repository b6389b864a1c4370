/*
 * Pairs a paper bin's display name with its numeric bin number, both plain settable properties.
 * ToString yields only the name, so lists that display these objects show names rather than
 * numbers.
 */
namespace Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings
{
    /// <summary>
    /// Zuordnung von PaperBinName und PaperBinNumber
    /// </summary>
    public class PaperBin
    {
        #region Fields (2) 

        private string _PaperBinName;
        /// <summary>
        /// Stored as a short, so only bin numbers from -32768 to 32767 fit.
        /// </summary>
        private short _PaperBinNumber;

        #endregion Fields 

        #region Constructors (1) 

        public PaperBin()
        {
        }

        #endregion Constructors 

        #region Properties (2) 

        public string PaperBinName
        {
            get { return _PaperBinName; }
            set { _PaperBinName = value; }
        }

        public short PaperBinNumber
        {
            get { return _PaperBinNumber; }
            set { _PaperBinNumber = value; }
        }
        #endregion Properties 
        #region Methods (1) 

        /// <summary>
        /// Returns PaperBinName unchanged, so a bin whose name was never set returns null rather
        /// than an empty string.
        /// </summary>
        public override string ToString()
        {
            return PaperBinName;
        }


        #endregion Methods 
    }
}
