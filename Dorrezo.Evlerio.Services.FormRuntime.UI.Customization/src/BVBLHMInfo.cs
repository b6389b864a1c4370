using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.RemedyData;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization
{
    /// <summary>
    /// Holds the remedy prescription values used for the form header: flags, the info text for the
    /// upper header, the acute event time frame, the diagnosis group and the acute event note text.
    /// All are plain settable properties with no checks, so any of them may be null or unset.
    /// </summary>
    public class BVBLHMInfo
    {       
        /// <summary>
        /// Gets or sets the bvblhm.
        /// </summary>
        /// <value>
        /// The bvblhm.
        /// </value>
        public BVBLHMFlags BVBLHM { get; set; }
        /// <summary>
        /// Gets or sets the information string for upper header (Aktutereignis, FLHM, Spezigründe)
        /// </summary>
        /// <value>
        /// The information string for PSG/FLHM.
        /// </value>
        public string InfoStringForPSGFLHM { get; set; }

        /// <summary>
        /// Gets or sets the maximum time frame for akut events.
        /// </summary>
        /// <value>
        /// The maximum time frame for akut events.
        /// </value>
        public heilmittelZeitraum_akutereignis MaxTimeFrameAkutEvent { get; set; }

        /// <summary>
        /// Gets or sets the diagnose gruppe (needed for LHM2012)
        /// </summary>
        /// <value>
        /// The diagnose gruppe.
        /// </value>
        public Dorrezo.Evlerio.Beo.Remedy.diagnosegruppe DiagnoseGruppe { get; set; }

        /// <summary>
        /// Gets or sets the akut ereignis hinweistext.
        /// </summary>
        /// <value>
        /// The akut ereignis hinweistext.
        /// </value>
        public string AkutEreignisHinweistext { get; set; }
    }
}
