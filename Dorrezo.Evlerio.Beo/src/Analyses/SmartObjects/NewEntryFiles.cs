using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects{
	/// <summary>
	/// Storage for new Entryfiles
	/// </summary>
	/// <remarks>
	/// historically created
	/// </remarks>
	public class NewEntryFiles{
	
		#region[Private fieldvariables]
		/// <summary>
		/// Both lists are created once and have no setters, so callers fill them in place.
		/// </summary>
		private List<NewEntryFilesPatientContainer> _Patients;
		private List<EntryFile> _EntryFiles;
		#endregion

		#region[Constructor]
		/// <summary>
		/// Konstruktor
		/// </summary>
		public NewEntryFiles(){
        	// Starts with empty lists, so they can be read before anything is added.
        	_Patients = new List<NewEntryFilesPatientContainer>();
            _EntryFiles = new List<EntryFile>();
        }
        #endregion
		
		#region[Accessors]

		/// <summary>
		/// Gets patientlist
		/// </summary>
        public List<NewEntryFilesPatientContainer> Patients{
        	get{
                return _Patients;
            }
        }
        
        /// <summary>
        /// gets entrylist
        /// </summary>
        public List<EntryFile> EntryFiles{
        	get{
                return _EntryFiles;
            }
        }
        #endregion
	 }

	/// <summary>
	/// Patient data container with list of EntryFiles
	/// </summary>
	/// <remarks>
	/// historically created
	/// </remarks>
    public class NewEntryFilesPatientContainer : PatientContainer, IPatientContainer{
    	
    	#region[Private fieldvariables]
		private List<EntryFile> _EntryFiles;
		#endregion
		
		#region[Constructor]
		/// <summary>
		/// Konstruktor
		/// </summary>
        public NewEntryFilesPatientContainer(): base(){
        	// Starts empty, but the setter allows the list to be replaced or set to null.
        	_EntryFiles = new List<EntryFile>();
		}
        #endregion
		
		#region[Accessors]
		/// <summary>
		/// gets and sets the entrylist
		/// </summary>
        public List<EntryFile> EntryFiles{
        	get{ 
               return _EntryFiles;
			}
            set{
            	_EntryFiles = value;
			}
        }
        #endregion
	}
	
	
	/// <summary>
	/// Data container for the file
	/// </summary>
	/// <remarks>
	/// historically created
	/// </remarks>
    [System.Xml.Serialization.XmlTypeAttribute("EntryFileSmartObject")]
    public class EntryFile
    {
        #region[Accessors]
    	/// <summary>
    	/// Gets and setsd EntryFile index
    	/// </summary>
        public long IDEntryFile
        { 
        	get; 
        	set; 
        }
        
        /// <summary>
        /// Gets and sets patient Id
        /// </summary>
        public long PatientId 
        {
        	get; 
        	set; 
        }

        /// <summary>
        /// Gets and sets updatedate
        /// </summary>
        public System.DateTime Updated 
        {
        	get; 
        	set; 
        }

        /// <summary>
        /// Gets and sets EntryTypeLong 
        /// </summary>
        public string EntryTypeLong
        {
        	get; 
        	set; 
        }
   
		/// <summary>
		/// Gets and sets DetailTextLong
		/// </summary>
        public string DetailTextLong 
        {
        	get; 
        	set; 
        }

		/// <summary>
		/// Gets and sets FileDescription 
		/// </summary>
        public string FileDescription 
        {
        	get; 
        	set; 
        }

		/// <summary>
		/// Gets and sets IsRead 
		/// </summary>
        public bool IsRead
        {
        	get; 
        	set; 
        }
        #endregion
        #region[CreatedBy]
        /// <summary>
        /// Constructor
        /// </summary>
        public EntryFile()
        {

        }
        #endregion
    }
}
