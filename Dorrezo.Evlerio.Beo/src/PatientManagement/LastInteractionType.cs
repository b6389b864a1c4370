using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Provides access to the last interaction types of a patient (provided by a Patient History EntryDetail).
    /// </summary>
    public class LastPatientHistoryEntryDates
    {
        private Int32 _LastBPDiast;

        /// <summary>
        /// Gets or sets the last BP diast.
        /// </summary>
        /// <value>The last BP diast.</value>
        public Int32 LastBPDiast
        {
            get { return _LastBPDiast; }
            set { _LastBPDiast = value; }
        }

        private Int32 _LastBPSyst;

        /// <summary>
        /// Gets or sets the last BP syst.
        /// </summary>
        /// <value>The last BP syst.</value>
        public Int32 LastBPSyst
        {
            get { return _LastBPSyst; }
            set { _LastBPSyst = value; }
        }

        private Int32 _LastHeight;

        /// <summary>
        /// Gets or sets the last height.
        /// </summary>
        /// <value>The last height.</value>
        public Int32 LastHeight
        {
            get { return _LastHeight; }
            set { _LastHeight = value; }
        }

        private Int32 _LastWeight;

        /// <summary>
        /// Gets or sets the last weight.
        /// </summary>
        /// <value>The last weight.</value>
        public Int32 LastWeight
        {
            get { return _LastWeight; }
            set { _LastWeight = value; }
        }

        private String _LastSmokerNote;

        /// <summary>
        /// Gets or sets the last smoker note.
        /// </summary>
        /// <value>The last smoker note.</value>
        public String LastSmokerNote
        {
            get { return _LastSmokerNote; }
            set { _LastSmokerNote = value; }
        }


        private DateTime? _LastBPDiastDate;

        /// <summary>
        /// Gets or sets the last BP diast date.
        /// </summary>
        /// <value>The last BP diast date.</value>
        public DateTime? LastBPDiastDate
        {
            get { return _LastBPDiastDate; }
            set { _LastBPDiastDate = value; }
        }

        private DateTime? _LastBPSystDate;

        /// <summary>
        /// Gets or sets the last BP syst date.
        /// </summary>
        /// <value>The last BP syst date.</value>
        public DateTime? LastBPSystDate
        {
            get { return _LastBPSystDate; }
            set { _LastBPSystDate = value; }
        }

        private DateTime? _LastHeightDate;

        /// <summary>
        /// Gets or sets the last height date.
        /// </summary>
        /// <value>The last height date.</value>
        public DateTime? LastHeightDate
        {
            get { return _LastHeightDate; }
            set { _LastHeightDate = value; }
        }

        private DateTime? _LastWeightDate;

        /// <summary>
        /// Gets or sets the last weight date.
        /// </summary>
        /// <value>The last weight date.</value>
        public DateTime? LastWeightDate
        {
            get { return _LastWeightDate; }
            set { _LastWeightDate = value; }
        }

        private DateTime? _LastSmokerNoteDate;

        /// <summary>
        /// Gets or sets the last smoker note date.
        /// </summary>
        /// <value>The last smoker note date.</value>
        public DateTime? LastSmokerNoteDate
        {
            get { return _LastSmokerNoteDate; }
            set { _LastSmokerNoteDate = value; }
        }

        private Double _LastSerumCreatinineLevel;

        /// <summary>
        /// Gets or sets the last serum creatinine level.
        /// </summary>
        /// <value>The last serum creatinine level.</value>
        public Double LastSerumCreatinineLevel
        {
            get { return _LastSerumCreatinineLevel; }
            set { _LastSerumCreatinineLevel = value; }
        }

        private DateTime? _LastSerumCreatinineLevelDate;

        /// <summary>
        /// Gets or sets the last serum creatinine level date.
        /// </summary>
        /// <value>The last serum creatinine level date.</value>
        public DateTime? LastSerumCreatinineLevelDate
        {
            get { return _LastSerumCreatinineLevelDate; }
            set { _LastSerumCreatinineLevelDate = value; }
        }

        private Int32 _LastSerumCreatinineLevelUnit;

        /// <summary>
        /// Gets or sets the last serum creatinine level unit.
        /// </summary>
        /// <value>The last serum creatinine level unit.</value>
        public Int32 LastSerumCreatinineLevelUnit
        {
            // Stored as a number whose meaning is not defined by this class; read
            // LastSerumCreatinineLevel together with it.
            get { return _LastSerumCreatinineLevelUnit; }
            set { _LastSerumCreatinineLevelUnit = value; }
        }

        private DateTime? _LastLaboratoryDate;

        /// <summary>
        /// Gets or sets the laboratory date (e.g. serum creatine level).
        /// </summary>
        /// <value>The laboratory date.</value>
        public DateTime? LastLaboratoryDate
        {
            get { return _LastLaboratoryDate; }
            set { _LastLaboratoryDate = value; }
        }

        /// <summary>
        /// List properties never return null: assigning null replaces the list with an empty one.
        /// </summary>
        private List<LastDMPSerumCreatinine> _LastDMPSerumCreatinineList = new List<LastDMPSerumCreatinine>();

        /// <summary>
        /// Gets or sets the last DMP Serum Creatinine levels (one per unit).
        /// </summary>
        /// <value>The last DMP Serum Creatine level list.</value>
        public List<LastDMPSerumCreatinine> LastDMPSerumCreatinineList
        {
            get { return _LastDMPSerumCreatinineList; }
            set { if (value == null) _LastDMPSerumCreatinineList = new List<LastDMPSerumCreatinine>(); else _LastDMPSerumCreatinineList = value; }
        }

        private List<LastDMPHBA1> _LastDMPHBA1List = new List<LastDMPHBA1>();

        /// <summary>
        /// Gets or sets the last DMP HBA1 levels (one per unit).
        /// </summary>
        public List<LastDMPHBA1> LastDMPHBA1List
        {
            get { return _LastDMPHBA1List; }
            set { if (value == null) _LastDMPHBA1List = new List<LastDMPHBA1>(); else _LastDMPHBA1List = value; }
        }

        private List<LastDMPGFR> _LastDMPGFRList = new List<LastDMPGFR>();

        /// <summary>
        /// Gets or sets the last DMP GFR levels (one per TestIdent).
        /// </summary>
        public List<LastDMPGFR> LastDMPGFRList
        {
            get { return _LastDMPGFRList; }
            set { if (value == null) _LastDMPGFRList = new List<LastDMPGFR>(); else _LastDMPGFRList = value; }
        }

        private List<LastDMPLDL> _LastDMPLDLList = new List<LastDMPLDL>();

        /// <summary>
        /// Gets or sets the last DMP LDL levels (one per TestIdent).
        /// </summary>
        public List<LastDMPLDL> LastDMPLDLList
        {
            get { return _LastDMPLDLList; }
            set { if (value == null) _LastDMPLDLList = new List<LastDMPLDL>(); else _LastDMPLDLList = value; }
        }
    }


    /// <summary>
    /// Holds information of the last DMP HBA1 level (based on the unit of the level).
    /// </summary>
    public class LastDMPHBA1
    {
        private Double _LastDMPHBA1Level;
        
        /// <summary>
        /// Gets or sets the last DMP hba1 level.
        /// </summary>
        public Double LastDMPHBA1Level
        {
            get { return _LastDMPHBA1Level; }
            set { _LastDMPHBA1Level = value; }
        }

        private DateTime _LastDMPHBA1LevelDate;
        
        /// <summary>
        /// Gets or sets the last DMP HBA1 level date.
        /// </summary>
        public DateTime LastDMPHBA1LevelDate
        {
            get { return _LastDMPHBA1LevelDate; }
            set { _LastDMPHBA1LevelDate = value; }
        }

        private String _TestIdent;
        
        /// <summary>
        /// Gets or sets the test ident.
        /// </summary>
        public String TestIdent
        {
            get { return _TestIdent; }
            set { _TestIdent = value; }
        }
    }

    /// <summary>
    /// Holds information of the last DMP GFR level (based on the test ident of the level).
    /// </summary>
    public class LastDMPGFR
    {
        private Double _LastDMPGFRLevel;

        /// <summary>
        /// Gets or sets the last DMP GFR level.
        /// </summary>
        public Double LastDMPGFRLevel
        {
            get { return _LastDMPGFRLevel; }
            set { _LastDMPGFRLevel = value; }
        }

        private DateTime _LastDMPGFRLevelDate;

        /// <summary>
        /// Gets or sets the last DMP GFR level date.
        /// </summary>
        public DateTime LastDMPGFRLevelDate
        {
            get { return _LastDMPGFRLevelDate; }
            set { _LastDMPGFRLevelDate = value; }
        }

        private String _TestIdent;

        /// <summary>
        /// Gets or sets the test ident.
        /// </summary>
        public String TestIdent
        {
            get { return _TestIdent; }
            set { _TestIdent = value; }
        }
    }

    /// <summary>
    /// Holds information of the last DMP LDL level (based on the test ident of the level).
    /// </summary>
    public class LastDMPLDL
    {
        private Double _LastDMPLDLLevel;

        /// <summary>
        /// Gets or sets the last DMP LDL level.
        /// </summary>
        public Double LastDMPLDLLevel
        {
            get { return _LastDMPLDLLevel; }
            set { _LastDMPLDLLevel = value; }
        }

        private DateTime _LastDMPLDLLevelDate;

        /// <summary>
        /// Gets or sets the last DMP LDL level date.
        /// </summary>
        public DateTime LastDMPLDLLevelDate
        {
            get { return _LastDMPLDLLevelDate; }
            set { _LastDMPLDLLevelDate = value; }
        }

        private String _TestIdent;

        /// <summary>
        /// Gets or sets the test ident.
        /// </summary>
        public String TestIdent
        {
            get { return _TestIdent; }
            set { _TestIdent = value; }
        }

        private Int32 _LastDMPLDLLevelUnit;

        /// <summary>
        /// Gets or sets the last DMP LDL level unit.
        /// </summary>
        public Int32 LastDMPLDLLevelUnit
        {
            get { return _LastDMPLDLLevelUnit; }
            set { _LastDMPLDLLevelUnit = value; }
        }
    }
}
