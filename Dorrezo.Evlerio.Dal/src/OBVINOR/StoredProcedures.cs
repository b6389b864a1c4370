namespace Dorrezo.Evlerio.Dal.OBVINOR
{
    /// <summary>
    /// The class is named StoredProcedures rather than after its OBVINOR namespace.
    /// </summary>
    public static class StoredProcedures
    {
        public const string OBVINORCertificateSetValues = "OBVINORCertificate_Save";
        public const string OBVINORCertificateGetValues = "OBVINORCertificate_Get";
        public const string OBVINORDocumentSetValues = "OBVINORDocument_Save";
        /// <summary>
        /// Document and its data are saved by separate procedures.
        /// </summary>
        public const string OBVINORDocumentDataSetValues = "OBVINORDocumentData_Save";
        public const string OBVINORDocumentGetValues = "OBVINORDocument_Get";
        public const string OBVINORImportedDocumentSetValues = "OBVINORImportedDocument_Save";
        public const string OBVINORImportedDocumentGetValues = "OBVINORImportedDocument_Get";
        /// <summary>
        /// The only procedure here with the OBVINOR_ prefix.
        /// </summary>
        public const string SetOBVINORParticipation = "OBVINOR_SetOBVINORParticipation";
    }
}
