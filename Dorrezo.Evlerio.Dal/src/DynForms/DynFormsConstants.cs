using System.Diagnostics.CodeAnalysis;

namespace Dorrezo.Evlerio.Dal.DynForms
{
    /// <summary>
    /// Defines common DynForms related constants, to resolve issues with
    /// consistent SP names and the likes.
    /// </summary>
    internal sealed class DynFormsConstants
    {
        #region Stored procedure names & Parameters
        /// <summary>
        /// Parameter name for the 'allow different versions' flag.
        /// </summary>
        public const string ParamAllowDifferentVersions = "@AllowDifferentVersions";
        /// <summary>
        /// Parameter name for the form id.
        /// </summary>
        public const string ParamFormId = "@FormId";
        /// <summary>
        /// Parameter name for the form name.
        /// </summary>
        public const string ParamFormName = "@FormName";
        /// <summary>
        /// Parameter name for the valid from date.
        /// </summary>
        public const string ParamValidFrom = "@ValidFrom";
        /// <summary>
        /// Parameter name for the row id.
        /// </summary>
        public const string ParamRowId = "@RowID";
        /// <summary>
        /// Parameter name for the form definition (xml).
        /// </summary>
        public const string ParamFormDef = "@FormDef";
        /// <summary>
        /// Parameter name for the read only flag.
        /// </summary>
        public const string ParamReadOnly = "@ReadOnly";
        /// <summary>
        /// Parameter name for the field name.
        /// </summary>
        public const string ParamFieldName = "@FieldName";
        /// <summary>
        /// Parameter name for a textual value.
        /// </summary>
        public const string ParamValue = "@Value";
        /// <summary>
        /// Parameter name for a binary value.
        /// </summary>
        public const string ParamBinaryValue = "@BinaryValue";
        /// <summary>
        /// Parameter name for the forced delete flag.
        /// </summary>
        public const string ParamForce = "@Force";
        /// <summary>
        /// Parameter name for the printed flag.
        /// </summary>
        public const string ParamPrinted = "@Printed";
        /// <summary>
        /// Parameter name for the Patient id.
        /// </summary>
        public const string ParamPhrId = "@PhrId";
        /// <summary>
        /// Parameter name for the display name.
        /// </summary>
        public const string ParamDisplayName = "@DisplayName";
        /// <summary>
        /// Parameter name for the description.
        /// </summary>
        public const string ParamDescription = "@Description";
        /// <summary>
        /// Parameter name for the locator.
        /// </summary>
        public const string ParamLocator = "@Locator";
        /// <summary>
        /// Parameter name for the publish in UI flag.
        /// </summary>
        public const string ParamPublishInUi = "@PublishInUi";
        /// <summary>
        /// Parameter name for the include template flag.
        /// </summary>
        public const string ParamIncludeTemplate = "@IncludeTemplate";
        /// <summary>
        /// Parameter name for the user id.
        /// </summary>
        public const string ParamUserId = "@UserId";
        /// <summary>
        /// Parameter name for text.
        /// </summary>
        public const string ParamText = "@Text";
        /// <summary>
        /// Parameter name for an id.
        /// </summary>
        public const string ParamId = "@Id";
        /// <summary>
        /// Parameter name for a reference id.
        /// </summary>
        public const string ParamReferenceId = "@ReferenceId";

        /// <summary>
        /// SP name for getting all forms.
        /// </summary>
        public const string SPGetAllForms = "DynForm_GetAllForms";
        /// <summary>
        /// SP name for getting a form definition for the designer.
        /// </summary>
        public const string SPGetFormForDesigner = "DynForm_GetFormForDesigner";
        /// <summary>
        /// SP name for deleting a form.
        /// </summary>
        public const string SPDeleteForm = "DynForm_DeleteForm";
        /// <summary>
        /// SP name for getting a form's newest version.
        /// </summary>
        public const string SPGetNewestForm = "DynForm_GetNewestForm";
        /// <summary>
        /// SP name for getting a record's data.
        /// </summary>
        public const string SPGetRow = "DynForm_GetRow";
        /// <summary>
        /// SP name for getting the template for a record.
        /// </summary>
        public const string SPGetTemplateByRowId = "DynForm_GetTemplateByRowId";
        /// <summary>
        /// SP name for storing a form's definitions.
        /// </summary>
        public const string SPStoreForm = "DynForm_StoreForm";
        /// <summary>
        /// SP name for deleting and preparing a record.
        /// </summary>
        public const string SPDeleteAndPrepareRow = "DynForm_DeleteAndPrepareRow";
        /// <summary>
        /// SP name for inserting textual data.
        /// </summary>
        public const string SPInsertData = "DynForm_InsertData";
        /// <summary>
        /// SP name for inserting binary data.
        /// </summary>
        public const string SPInsertBinaryData = "DynForm_InsertBinaryData";
        /// <summary>
        /// SP name for deleting data.
        /// </summary>
        public const string SPDeleteRow = "DynForm_DeleteRow";
        /// <summary>
        /// SP name for getting row meta data.
        /// </summary>
        public const string SPGetRowMeta = "DynForm_GetRowMeta";
        /// <summary>
        /// SP name for updating row meta data.
        /// </summary>
        public const string SPUpdateRowMeta = "DynForm_UpdateRowMeta";
        /// <summary>
        /// Stored proc for storing a default reference record (non PHR record)
        /// </summary>
        public const string SPStoreDefaultReferenceRecord = "DynForm_StoreDefaultReferenceRecord";
        /// <summary>
        /// Stored proc for loading a default reference record
        /// </summary>
        public const string SPLoadDefaultReferenceRecord = "DynForm_LoadDefaultReferenceRecord";
        #endregion

        #region Result names
        /// <summary>
        /// Result name of the printed value.
        /// </summary>
        public const string ResultPrinted = "Printed";
        /// <summary>
        /// Result name of a form's id.
        /// </summary>
        public const string ResultFormId = "FormId";

        /// <summary>
        /// Result for User id
        /// </summary>
        public const string ResultUserId = "UserId";

        /// <summary>
        /// Result for Id
        /// </summary>
        public const string ResultId = "Id";

        /// <summary>
        /// Result for RecordId
        /// </summary>
        public const string ResultRecordId = "RecordId";

         /// <summary>
        /// Result for Text
        /// </summary>
        public const string ResultText = "Text";

        /// <summary>
        /// Result for DateCreated
        /// </summary>
        public const string ResultDateCreated = "DateCreated";
        #endregion

        /// <summary>
        /// Instance ctor to ensure no external instances are created.
        /// </summary>
        private DynFormsConstants() { }
    }
}
