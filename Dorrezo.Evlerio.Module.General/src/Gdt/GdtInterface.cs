/*
 * Declares the shared GDT types: a procedure contract that carries an instruction, patient and
 * provider data, search attributes and permanent diagnoses, plus enums naming error cases and
 * package types.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Gdt;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Gdt;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Module.General.Gdt
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Only Type, GdtType, the care-provider and cost-center numbers and the diagnosis list can be
    /// set. ObjectId, Instruction, GdtPatient and SearchAttributes are read-only.
    /// </summary>
    public interface IGdtProcedure
    {
        Guid ObjectId { get; }
        GdtInstruction Instruction { get; }
        ProcedureType Type { get; set; }
        GdtProcedureType GdtType { get; set; }
		Patient GdtPatient { get; }
        IRecordEntrySearchAttributes SearchAttributes { get; }
        string CareProviderLanr { get; set; }
        string CostCenterBsnr { get; set; }
        List<GdtPermanentDiagnosis> GdtPermanentDiagnosis { get; set; }
    }

    /// <summary>
    /// Members take implicit values 0 to 20 in declaration order, so inserting one shifts every
    /// later value.
    /// </summary>
    public enum GdtException
    {
        GdtTransferServiceNotInitializedEx,
GdtTransferServiceNotRegistredEx,
GdtTransferServiceNotStartedEx,
GdtCommandLineEmptyEx,
GdtCommandLineFailureEx,
GdtImportFileNotFoundEx,
GdtPatientRecordServiceNotRegistredEx,
GdtForwardGdtProcedureFailedEx,
GdtNoCommandToFinishEx,
GdtFinishedProcedureDontMatchEx,
GdtLastGdtProcedureNotFinishedEx,
GdtUnknownPackageTypeEx,
GdtEmptyContainerEx,
GdtPackageTypeNotSupportedEx,
GdtPatientMandatoryPropertiesMissingEx,
GdtStringToDateTimeFailedEx,
GdtGettingServiceFailedEx,
GdtProcedureTypeNullOrNotSupportedEx,
GdtPatientListIsFilledWithMoreThanOnePatientEx,
GdtActionCommandNotSupportedEx,
GdtSwitchInputfileAndActionAreEmptyEx
    }

    /// <summary>
    /// Implicit values don't follow the numbers in the names: None is 0, Package6302 is 1 and
    /// Package6301 is 4.
    /// </summary>
    public enum GdtPackageType
    {
        None,
        Package6302,
        Package6310,
        Package6311,
        Package6301
    }
}
