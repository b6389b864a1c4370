#region Using

using System;
using System.Collections.Generic;

using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Gdt;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Gdt;

#endregion // Using

namespace Dorrezo.Evlerio.Module.General.Gdt
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// The concrete implementation of a GDT procedure.
    /// </summary>
    public class GdtProcedure : IGdtProcedure
    {
        #region Private Member
        /// <summary>
        /// The import parameters must not be null. Type, GdtType and ObjectId read and write
        /// through them.
        /// </summary>
        private GdtImportParameter _ImportParams = null;
        private StructuredDataCollection _GdtData = null;
        private Patient _GdtPatient = null;
        private GdtInstruction _GdtInstruction = GdtInstruction.Undefined;
        private IRecordEntrySearchAttributes _SearchAttributes = null;
        private List<GdtPermanentDiagnosis> _PermanentDiagnosis = null;
        #endregion Private Member

        #region Konstruktor
        /// <summary>
        /// Drag ctor.
        /// </summary>
        /// <param name="importParams">The <see cref="GdtImportParameter"/> containing the import parameters of this procedure.</param>
        /// <param name="gdtData">The <see cref="StructuredDataCollection"/> containing the GDT data this procedure works on.</param>
        /// <param name="patient">The <see cref="Patient"/> importer for working on patients.</param>
        /// <param name="permanentDiagnosis">List of the <see cref="GdtPermanentDiagnosis"/>.</param>
        /// <param name="searchAttributes">The <see cref="IRecordEntrySearchAttributes"/> the GDT package contains.</param>
        public GdtProcedure(GdtImportParameter importParams,
            StructuredDataCollection gdtData,
            Patient patient,
            List<GdtPermanentDiagnosis> permanentDiagnosis,
            IRecordEntrySearchAttributes searchAttributes)
        {
            // Keeps the given references and list as passed. GdtPermanentDiagnosis returns this
            // same list.
            this._ImportParams = importParams;
            this._GdtData = gdtData;
            this._GdtPatient = patient;
            this._SearchAttributes = searchAttributes;
            this._PermanentDiagnosis = permanentDiagnosis;

            // The instruction is fixed once, from the package type at construction. It is not
            // recomputed later.
            DefineGdtInstruction();
        }
        #endregion Konstruktor

        #region Private Methoden
        /// <summary>
        /// Defines the GDT instruction for this import.
        /// </summary>
        private void DefineGdtInstruction()
        {
            GdtDataReader reader = new GdtDataReader(_GdtData);
            
            // Only the package type decides the instruction. No other field is read here.
            switch (reader.PackageType)
            {
                // 6311 -> "Neukennung eines Patientenstamms"
                case (GdtPackageType.Package6311):
                    // 6311 gives the patient a new identifier.
                    this._GdtInstruction = GdtInstruction.ChangeIdentifier;
                    break;
            
                // 6302 -> "Patient ausgewaehlt" oder "Patient ist angemeldet"
                case (GdtPackageType.Package6302):

                // 6301 -> "Patientenstammdatensatz"
                case (GdtPackageType.Package6301):

                // 6310 -> "Termin zuweisen"
                case (GdtPackageType.Package6310):
                    // The empty case labels fall through, so 6302, 6301 and 6310 all just show the
                    // patient.
                    this._GdtInstruction = GdtInstruction.ShowPatient;
                    break;

                default:
                    // Every other package type leaves the instruction Undefined. The procedure
                    // then performs nothing of its own.
                    this._GdtInstruction = GdtInstruction.Undefined;
                    break;
            }
        }
        #endregion Private Methoden

        #region Implementation: IGdtProcedure
        /// <summary>
        /// Gets the import parameter.
        /// </summary>
        public GdtImportParameter ImportParams
        {
            get { return this._ImportParams; }
        }

        /// <summary>
        /// Gets the GDT data this procedure should use.
        /// </summary>
        public StructuredDataCollection GdtData
        {
            get { return this._GdtData; }
        }

        /// <summary>
        /// Gets or sets the type of the procedure which is about to carried out.
        /// </summary>
        public ProcedureType Type
        {
            // Writing Type changes the Action of the shared import parameters, so all holders of
            // them see the change.
            get { return this._ImportParams.Action; }
            set { this._ImportParams.Action = value; }
        }

        /// <summary>
        /// Gets or sets the GDT type of the procedure which is about to carried out.
        /// </summary>
        public GdtProcedureType GdtType
        {
            get { return this._ImportParams.Type; }
            // Uses the ImportParams property, so it writes to the same object as the field.
            set { this.ImportParams.Type = value; }
        }

        /// <summary>
        /// Gets the unique ID of this procedure.
        /// </summary>
        public Guid ObjectId
        {
            get { return this._ImportParams.ObjectId; }
        }

        /// <summary>
        /// Gets an instance of patient information.
        /// </summary>
        public Patient GdtPatient
        {
            get { return this._GdtPatient; }
        }

        /// <summary>
        /// Gets the GDT instruction.
        /// </summary>
        public GdtInstruction Instruction
        {
            get { return this._GdtInstruction; }
        }
        
        /// <summary>
        /// <see cref="SearchAttributes"/>
        /// </summary>
        public IRecordEntrySearchAttributes SearchAttributes
        {
            get { return this._SearchAttributes; }
        }

        /// <summary>
        /// <see cref="CareProviderLanr"/>
        /// </summary>
        public String CareProviderLanr { get; set; }

        /// <summary>
        /// <see cref="CostCenterBsnr"/>
        /// </summary>
        public String CostCenterBsnr { get; set; }

        /// <summary>
        /// <see cref="GdtPermanentDiagnosis"/>
        /// </summary>
        public List<GdtPermanentDiagnosis> GdtPermanentDiagnosis
        {
            get { return this._PermanentDiagnosis; }
            // Replaces the list passed to the constructor.
            set { this._PermanentDiagnosis = value; }
        }
        #endregion Implementation: IGdtProcedure
    }
}
