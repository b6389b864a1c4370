namespace Dorrezo.Evlerio.Module.GDT
{
    /// <summary>
    /// Possible exception types of the GDT application independent of
    /// their error level.
    /// </summary>
    public enum GdtException
    {
        /// <summary>
        /// GDT Transfer Service not initialized.
        /// </summary>
        GdtTransferServiceNotInitializedEx,
        
        /// <summary>
        /// GDT Transfer Service not registred.
        /// </summary>
        GdtTransferServiceNotRegistredEx,
        
        /// <summary>
        /// GDT Transfer Service not started.
        /// </summary>
        GdtTransferServiceNotStartedEx,
        
        /// <summary>
        /// GDT Command Line is empty.
        /// </summary>
        GdtCommandLineEmptyEx,
        
        /// <summary>
        /// GDT Command Line execution failed.
        /// </summary>
        GdtCommandLineFailureEx,
        
        /// <summary>
        /// GDT Import File not found.
        /// </summary>
        GdtImportFileNotFoundEx,
        
        /// <summary>
        /// GDT Patient Record Service not registred.
        /// </summary>
        GdtPatientRecordServiceNotRegistredEx,

        /// <summary>
        /// GDT Forwarding the Gdt procedure failed.
        /// </summary>
        GdtForwardGdtProcedureFailedEx,

        /// <summary>
        /// You have tried to transmit a procedure to Evlerio on an return channel.
        /// It is only allowed to set the transmittet procedure to finished if one
        /// of the procedure is still opended.
        /// </summary>
        GdtNoCommandToFinishEx,

        /// <summary>
        /// The finished procedureName type doesn't match the finished procedure.
        /// </summary>
        GdtFinishedProcedureDontMatchEx,

        /// <summary>
        /// If you have opended a gdt record you can only open a new one if the last
        /// record is finisheds.
        /// </summary>
        GdtLastGdtProcedureNotFinishedEx,

        /// <summary>
        /// Has no description. It is kept in the sequence so that later members keep their
        /// underlying numbers.
        /// </summary>
        GdtUnknownPackageTypeEx,

        GdtEmptyContainerEx,

        GdtPackageTypeNotSupportedEx, 

        /// <summary>
        /// Raised when a patient without an external key lacks a last or first name.
        /// </summary>
        GdtPatientMandatoryPropertiesMissingEx,

        /// <summary>
        /// Has no description. Its position between neighbours fixes its underlying value.
        /// </summary>
        GdtStringToDateTimeFailedEx,
 
        GdtGettingServiceFailedEx,

        /// <summary>
        /// show exception that procedure type is not supported
        /// </summary>
        GdtProcedureTypeNullOrNotSupportedEx,

        /// <summary>
        /// Has no description. Inserting members above it would shift its value and all that
        /// follow.
        /// </summary>
        GdtPatientListIsFilledWithMoreThanOnePatientEx,

        GdtActionCommandNotSupportedEx,

        /// <summary>
        /// New members should be appended after this one to keep existing underlying values stable.
        /// </summary>
        GdtSwitchInputfileAndActionAreEmptyEx,
    }
}
