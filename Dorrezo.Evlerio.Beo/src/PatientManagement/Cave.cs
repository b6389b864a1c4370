/*
 * Holds one CAVE note for a patient. It keeps a normal text and a separate sensitive text, plus
 * the patient id and the note's own id. When no note id is supplied, the id is -1.
 */
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
	/// <summary>
    /// Test CAVE.
    /// </summary>
    public class Cave
    {
        private long _PatientID;
        private string _Text;
        private string _SensitiveText;
        /// <summary>
        /// -1 is the id left by both the parameterless constructor and the three-argument
        /// constructor.
        /// </summary>
        private long _CaveID = -1;

        public long PatientID
        {
            get
            {
                return _PatientID;
            }
            set
            {
                _PatientID = value;
            }
        }

		public string Text
		{
			get
			{
				return _Text;
			}
			set
			{
				_Text = value;
			}
		}
		public string SensitiveText
		{
			get
			{
				return _SensitiveText;
			}
			set
			{
				_SensitiveText = value;
			}
		}
        public long CaveID
        {
            get
            {
                return _CaveID;
            }
            set
            {
                _CaveID = value;
            }
        }

       public Cave( long caveID, long patientID, string caveText, string sensitiveText)
        {
            this._CaveID = caveID;
            this._PatientID = patientID;
            this._Text = caveText;
            this._SensitiveText = sensitiveText;
        }

        /// <summary>
        /// Passes -1 as the note id, so the result matches a note built with the full constructor
        /// and an id of -1.
        /// </summary>
        public Cave(long patientID, string caveText, string sensitiveText):this(-1, patientID, caveText,sensitiveText)
		{
		}

        /// <summary>
        /// Leaves both texts null and the patient id 0; only the note id keeps its -1 default.
        /// </summary>
        public Cave()
        {
        }

    }//End of Cave
}
