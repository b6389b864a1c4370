namespace Dorrezo.Evlerio.Dal.Text;

/// <summary>
/// Contains all sp names used in the text dll.
/// </summary>
public static class StoredProcedures
{
    #region TextCategory

    /// <summary>
    /// Stored Procedure for TextCategory_SetValues
    /// </summary>
    public const string TextCategorySetValues = "TextCategory_SetValues";

    /// <summary>
    /// Stored Procedure for TextCategory_GetValues
    /// </summary>
    public const string TextCategoryGetValues = "TextCategory_GetValues";

    /// <summary>
    /// Stored Procedure for TextCategory_Delete
    /// </summary>
    public const string TextCategoryDelete = "TextCategory_Delete";

    #endregion

    #region TextData

    /// <summary>
    /// Stored Procedure for TextData_SetValues
    /// </summary>
    public const string TextDataSetValues = "TextData_SetValues";

    /// <summary>
    /// Stored Procedure for TextData_GetValues
    /// </summary>
    public const string TextDataGetValues = "TextData_GetValues";

    /// <summary>
    /// Stored Procedure for TextData_Delete
    /// </summary>
    public const string TextDataDelete = "TextData_Delete";

    #endregion

    #region DataReference

    /// <summary>
    /// Stored Procedure for DataReference_SetValues
    /// </summary>
    public const string DataReference_SetValues = "DataReference_SetValues";

    /// <summary>
    /// Stored Procedure for DataReference_Delete
    /// </summary>
    public const string DataReference_Delete = "DataReference_Delete";

    #endregion

    #region PatientWriting

    /// <summary>
    /// Stored Procedure for PatientWriting_SetValues
    /// </summary>
    public const string PatientWritingSetValues = "PatientWriting_SetValues";

    /// <summary>
    /// Stored Procedure for PatientWriting_GetValues
    /// </summary>
    public const string PatientWritingGetValues = "PatientWriting_GetValues";

    /// <summary>
    /// Stored Procedure for PatientWriting_Delete
    /// </summary>
    public const string PatientWritingDelete = "PatientWriting_Delete";

    #endregion

    #region TextChain

    /// <summary>
    /// Stored Procedure for TextChain_SetValues
    /// </summary>
    public const string TextChainSetValues = "TextChain_SetValues";

    /// <summary>
    /// Stored Procedure for TextChain_GetValues
    /// </summary>
    public const string TextChainGetValues = "TextChain_GetValues";

    /// <summary>
    /// Stored Procedure for TextChain_Delete
    /// </summary>
    public const string TextChainDelete = "TextChain_Delete";

    #endregion

    #region TextChainEntry

    /// <summary>
    /// Stored Procedure for TextChainEntry_SetValues
    /// </summary>
    public const string TextChainEntrySetValues = "TextChainEntry_SetValues";

    /// <summary>
    /// Stored Procedure for TextChainEntry_GetValues
    /// </summary>
    public const string TextChainEntryGetValues = "TextChainEntry_GetValues";

    /// <summary>
    /// Stored Procedure for TextChainEntry_Delete
    /// </summary>
    public const string TextChainEntryDelete = "TextChainEntry_Delete";

    #endregion
}
