using Dorrezo.Evlerio.Beo.Phr;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
	/// <summary>
	/// Data container of criteria combination on one criteria
	/// </summary>
	/// <remarks>
	/// historically created
	/// </remarks>
	public class PatientCombinedSearchContainer : PatientContainer{
		/// <summary>
		/// The list starts empty and can be replaced with the setter.
		/// </summary>
		private List<PatientCombinedSearchEntry> _Entries;
		
		/// <summary>
		/// Costructor
		/// </summary>
		public PatientCombinedSearchContainer(): base(){
            _Entries = new List<PatientCombinedSearchEntry>();
        }
		
		/// <summary>
		/// Gets and sets entry list
		/// </summary>
        public List<PatientCombinedSearchEntry> Entries{
        	get{
                return _Entries;
            }set{
            	_Entries = value;
            }
        }
	}


	/// <summary>
	/// Stores all the data about the patient and one diagnsosi found in the Record
	/// </summary>
	[DebuggerDisplayAttribute("Entry-> PatientId: {PatientId}, TypeShort: {EntryType.TypeShort}, RowNumber: {RowNumber}, Item: {Item}, Operator: {Operator}, Count: {Count}, Existing: {Existing}")]
    public class PatientCombinedSearchEntry : PatientRecordEntry
    {
    	#region[Constructor]
    	/// <summary>
    	/// Konstruktor
    	/// </summary>
        public PatientCombinedSearchEntry(): base()
        {
        }
        #endregion
	    #region[accessors]
	    /// <summary>
		/// Gets and sets Fits 
	    /// </summary>
        public bool Fits
        {
        	get; 
        	set;
        }

        /// <summary>
        /// Gets and sets RowNumber 
        /// </summary>
        public string RowNumber
        {
        	get; 
        	set; 
        }

        /// <summary>
        /// Gets and sets Item 
        /// </summary>
        public string Item
        {
        	get; 
        	set; 
        }

        /// <summary>
        /// Gets and sets Operator 
        /// </summary>
        public Operator Operator
        {
        	get;
        	set; 
        }

		/// <summary>
		/// Gets and sets count
		/// </summary>
        public Int64 Count
        {
        	get; 
        	set; 
        }

		/// <summary>
		/// Gets and sets Existing 
		/// </summary>
        public Int64 Existing
        {
        	get; 
        	set; 
        }
        #endregion
    }

	/// <summary>
	/// Data container on the list items 
	/// </summary>
	/// <remarks>
	/// histrorically created
	/// </remarks>
    public class PatientCombinedSearchList{
    	#region[ Private fieldvariables]
    	
    	private List<PatientCombinedSearchContainer> _Patients;
		#endregion
		
		#region[Constructor]
	    /// <summary>
	    /// Konstruktor
	    /// </summary>
        public PatientCombinedSearchList()
        {
            // Starts as an empty list, which can be replaced or set to null through the setter.
            _Patients = new List<PatientCombinedSearchContainer>();
        }
        #endregion
        
		#region[ Accessors]
        /// <summary>
        /// gets and sets for list items
        /// </summary>
        public List<PatientCombinedSearchContainer> Patients{
        	get{
                return _Patients;
            }set{
            	_Patients = value;
			}
        }

		/// <summary>
		/// Gets ans sets name
		/// </summary>
        public string Name
        { 
        	get; 
        	set; 
        }

		/// <summary>
		/// Gets and Sets Short 
		/// </summary>
        public string Short
        { 
        	get; 
        	set; 
        }
        
		/// <summary>
		/// Gets and sets EntryType 
		/// </summary>
        public EntryType EntryType
        { 
        	get;
        	set;
        }
        
        /// <summary>
        /// Gets and sets EntryText
        /// </summary>
        public string EntryText
        { 
        	get; 
        	set; 
        }
        #endregion
    }
}
