namespace Dorrezo.Evlerio.Security
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), CompilerGenerated, DebuggerNonUserCode]
    internal class SR
    {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal SR()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("Dorrezo.Evlerio.Security.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string DB_Message_AbrechnungsartMustBeSpecified
        {
            get
            {
                return ResourceManager.GetString("DB_Message_AbrechnungsartMustBeSpecified", resourceCulture);
            }
        }

        internal static string DB_Message_AlreadyAssigned
        {
            get
            {
                return ResourceManager.GetString("DB_Message_AlreadyAssigned", resourceCulture);
            }
        }

        internal static string DB_Message_AlreadyExists
        {
            get
            {
                return ResourceManager.GetString("DB_Message_AlreadyExists", resourceCulture);
            }
        }

        internal static string DB_Message_CountAbrechnungsart
        {
            get
            {
                return ResourceManager.GetString("DB_Message_CountAbrechnungsart", resourceCulture);
            }
        }

        internal static string DB_Message_CountChars
        {
            get
            {
                return ResourceManager.GetString("DB_Message_CountChars", resourceCulture);
            }
        }

        internal static string DB_Message_CountLines
        {
            get
            {
                return ResourceManager.GetString("DB_Message_CountLines", resourceCulture);
            }
        }

        internal static string DB_Message_InvalidChar
        {
            get
            {
                return ResourceManager.GetString("DB_Message_InvalidChar", resourceCulture);
            }
        }

        internal static string DB_Message_InvalidValue
        {
            get
            {
                return ResourceManager.GetString("DB_Message_InvalidValue", resourceCulture);
            }
        }

        internal static string DB_Message_KVBereichMustBeIdentical
        {
            get
            {
                return ResourceManager.GetString("DB_Message_KVBereichMustBeIdentical", resourceCulture);
            }
        }

        internal static string DB_Message_MaxChars
        {
            get
            {
                return ResourceManager.GetString("DB_Message_MaxChars", resourceCulture);
            }
        }

        internal static string DB_Message_MinChars
        {
            get
            {
                return ResourceManager.GetString("DB_Message_MinChars", resourceCulture);
            }
        }

        internal static string DB_Message_NotEmpty
        {
            get
            {
                return ResourceManager.GetString("DB_Message_NotEmpty", resourceCulture);
            }
        }

        internal static string DB_Message_NotEmptyWhenSelected
        {
            get
            {
                return ResourceManager.GetString("DB_Message_NotEmptyWhenSelected", resourceCulture);
            }
        }

        internal static string DB_Message_Numeric
        {
            get
            {
                return ResourceManager.GetString("DB_Message_Numeric", resourceCulture);
            }
        }

        internal static string DB_Message_VersorgungsauftragAlreadyExists
        {
            get
            {
                return ResourceManager.GetString("DB_Message_VersorgungsauftragAlreadyExists", resourceCulture);
            }
        }

        internal static string DB_MessagePart_AbrechnungsartBG
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_AbrechnungsartBG", resourceCulture);
            }
        }

        internal static string DB_MessagePart_AbrechnungsartGesetzlich
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_AbrechnungsartGesetzlich", resourceCulture);
            }
        }

        internal static string DB_MessagePart_AbrechnungsartIV
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_AbrechnungsartIV", resourceCulture);
            }
        }

        internal static string DB_MessagePart_AbrechnungsartPrivat
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_AbrechnungsartPrivat", resourceCulture);
            }
        }

        internal static string DB_MessagePart_BankAccountingCantDeleted
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_BankAccountingCantDeleted", resourceCulture);
            }
        }

        internal static string DB_MessagePart_BGAbrechnungsnummer
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_BGAbrechnungsnummer", resourceCulture);
            }
        }

        internal static string DB_MessagePart_CareProviderName
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_CareProviderName", resourceCulture);
            }
        }

        internal static string DB_MessagePart_City
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_City", resourceCulture);
            }
        }

        internal static string DB_MessagePart_CostCenterAnnex
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_CostCenterAnnex", resourceCulture);
            }
        }

        internal static string DB_MessagePart_Description
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_Description", resourceCulture);
            }
        }

        internal static string DB_MessagePart_DocumentTextCantDeleted
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_DocumentTextCantDeleted", resourceCulture);
            }
        }

        internal static string DB_MessagePart_DunningStateCantDeleted
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_DunningStateCantDeleted", resourceCulture);
            }
        }

        internal static string DB_MessagePart_FirstName
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_FirstName", resourceCulture);
            }
        }

        internal static string DB_MessagePart_HFTemplateCantDeleted
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_HFTemplateCantDeleted", resourceCulture);
            }
        }

        internal static string DB_MessagePart_IKAbrechnungsnummer
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_IKAbrechnungsnummer", resourceCulture);
            }
        }

        internal static string DB_MessagePart_KVAbrechnungsnummer
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_KVAbrechnungsnummer", resourceCulture);
            }
        }

        internal static string DB_MessagePart_LastName
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_LastName", resourceCulture);
            }
        }

        internal static string DB_MessagePart_NameAffix
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_NameAffix", resourceCulture);
            }
        }

        internal static string DB_MessagePart_Password
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_Password", resourceCulture);
            }
        }

        internal static string DB_MessagePart_Phone
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_Phone", resourceCulture);
            }
        }

        internal static string DB_MessagePart_Postcode
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_Postcode", resourceCulture);
            }
        }

        internal static string DB_MessagePart_Praxisart
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_Praxisart", resourceCulture);
            }
        }

        internal static string DB_MessagePart_Street
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_Street", resourceCulture);
            }
        }

        internal static string DB_MessagePart_SurgeryStamp
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_SurgeryStamp", resourceCulture);
            }
        }

        internal static string DB_MessagePart_Token
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_Token", resourceCulture);
            }
        }

        internal static string DB_MessagePart_VersorgungsauftragEBMCode
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_VersorgungsauftragEBMCode", resourceCulture);
            }
        }

        internal static string DB_MessagePart_VersorgungsbereichEBMCode
        {
            get
            {
                return ResourceManager.GetString("DB_MessagePart_VersorgungsbereichEBMCode", resourceCulture);
            }
        }

        internal static string Message_AbrechnungsartMustBeSpecified
        {
            get
            {
                return ResourceManager.GetString("Message_AbrechnungsartMustBeSpecified", resourceCulture);
            }
        }

        internal static string Message_AlreadyAssigned
        {
            get
            {
                return ResourceManager.GetString("Message_AlreadyAssigned", resourceCulture);
            }
        }

        internal static string Message_AlreadyExists
        {
            get
            {
                return ResourceManager.GetString("Message_AlreadyExists", resourceCulture);
            }
        }

        internal static string Message_CountAbrechnungsart
        {
            get
            {
                return ResourceManager.GetString("Message_CountAbrechnungsart", resourceCulture);
            }
        }

        internal static string Message_CountChars
        {
            get
            {
                return ResourceManager.GetString("Message_CountChars", resourceCulture);
            }
        }

        internal static string Message_CountLines
        {
            get
            {
                return ResourceManager.GetString("Message_CountLines", resourceCulture);
            }
        }

        internal static string Message_InvalidChar
        {
            get
            {
                return ResourceManager.GetString("Message_InvalidChar", resourceCulture);
            }
        }

        internal static string Message_InvalidValue
        {
            get
            {
                return ResourceManager.GetString("Message_InvalidValue", resourceCulture);
            }
        }

        internal static string Message_KVAbrechnungsnummerMustNotBeZero
        {
            get
            {
                return ResourceManager.GetString("Message_KVAbrechnungsnummerMustNotBeZero", resourceCulture);
            }
        }

        internal static string Message_KVBereichMustBeIdentical
        {
            get
            {
                return ResourceManager.GetString("Message_KVBereichMustBeIdentical", resourceCulture);
            }
        }

        internal static string Message_LKZNameOrBeschreibungMustBeSpecified
        {
            get
            {
                return ResourceManager.GetString("Message_LKZNameOrBeschreibungMustBeSpecified", resourceCulture);
            }
        }

        internal static string Message_MaxChars
        {
            get
            {
                return ResourceManager.GetString("Message_MaxChars", resourceCulture);
            }
        }

        internal static string Message_MinChars
        {
            get
            {
                return ResourceManager.GetString("Message_MinChars", resourceCulture);
            }
        }

        internal static string Message_NotEmpty
        {
            get
            {
                return ResourceManager.GetString("Message_NotEmpty", resourceCulture);
            }
        }

        internal static string Message_NotEmptyWhenSelected
        {
            get
            {
                return ResourceManager.GetString("Message_NotEmptyWhenSelected", resourceCulture);
            }
        }

        internal static string Message_Numeric
        {
            get
            {
                return ResourceManager.GetString("Message_Numeric", resourceCulture);
            }
        }

        internal static string Message_UserIsDeactive
        {
            get
            {
                return ResourceManager.GetString("Message_UserIsDeactive", resourceCulture);
            }
        }

        internal static string Message_VersorgungsauftragAlreadyExists
        {
            get
            {
                return ResourceManager.GetString("Message_VersorgungsauftragAlreadyExists", resourceCulture);
            }
        }

        internal static string MessagePart_AbrechnungsartBG
        {
            get
            {
                return ResourceManager.GetString("MessagePart_AbrechnungsartBG", resourceCulture);
            }
        }

        internal static string MessagePart_AbrechnungsartGesetzlich
        {
            get
            {
                return ResourceManager.GetString("MessagePart_AbrechnungsartGesetzlich", resourceCulture);
            }
        }

        internal static string MessagePart_AbrechnungsartIV
        {
            get
            {
                return ResourceManager.GetString("MessagePart_AbrechnungsartIV", resourceCulture);
            }
        }

        internal static string MessagePart_AbrechnungsartPrivat
        {
            get
            {
                return ResourceManager.GetString("MessagePart_AbrechnungsartPrivat", resourceCulture);
            }
        }

        internal static string MessagePart_AccountingModeAlreadyExists
        {
            get
            {
                return ResourceManager.GetString("MessagePart_AccountingModeAlreadyExists", resourceCulture);
            }
        }

        internal static string MessagePart_BGAbrechnungsnummer
        {
            get
            {
                return ResourceManager.GetString("MessagePart_BGAbrechnungsnummer", resourceCulture);
            }
        }

        internal static string MessagePart_BSNR
        {
            get
            {
                return ResourceManager.GetString("MessagePart_BSNR", resourceCulture);
            }
        }

        internal static string MessagePart_City
        {
            get
            {
                return ResourceManager.GetString("MessagePart_City", resourceCulture);
            }
        }

        internal static string MessagePart_Description
        {
            get
            {
                return ResourceManager.GetString("MessagePart_Description", resourceCulture);
            }
        }

        internal static string MessagePart_FirstName
        {
            get
            {
                return ResourceManager.GetString("MessagePart_FirstName", resourceCulture);
            }
        }

        internal static string MessagePart_IKAbrechnungsnummer
        {
            get
            {
                return ResourceManager.GetString("MessagePart_IKAbrechnungsnummer", resourceCulture);
            }
        }

        internal static string MessagePart_KVAbrechnungsnummer
        {
            get
            {
                return ResourceManager.GetString("MessagePart_KVAbrechnungsnummer", resourceCulture);
            }
        }

        internal static string MessagePart_LastName
        {
            get
            {
                return ResourceManager.GetString("MessagePart_LastName", resourceCulture);
            }
        }

        internal static string MessagePart_LKZ
        {
            get
            {
                return ResourceManager.GetString("MessagePart_LKZ", resourceCulture);
            }
        }

        internal static string MessagePart_Loginname
        {
            get
            {
                return ResourceManager.GetString("MessagePart_Loginname", resourceCulture);
            }
        }

        internal static string MessagePart_MediID
        {
            get
            {
                return ResourceManager.GetString("MessagePart_MediID", resourceCulture);
            }
        }

        internal static string MessagePart_Name
        {
            get
            {
                return ResourceManager.GetString("MessagePart_Name", resourceCulture);
            }
        }

        internal static string MessagePart_Organisation
        {
            get
            {
                return ResourceManager.GetString("MessagePart_Organisation", resourceCulture);
            }
        }

        internal static string MessagePart_OrganisationToken
        {
            get
            {
                return ResourceManager.GetString("MessagePart_OrganisationToken", resourceCulture);
            }
        }

        internal static string MessagePart_Password
        {
            get
            {
                return ResourceManager.GetString("MessagePart_Password", resourceCulture);
            }
        }

        internal static string MessagePart_Phone
        {
            get
            {
                return ResourceManager.GetString("MessagePart_Phone", resourceCulture);
            }
        }

        internal static string MessagePart_Postcode
        {
            get
            {
                return ResourceManager.GetString("MessagePart_Postcode", resourceCulture);
            }
        }

        internal static string MessagePart_Praxisart
        {
            get
            {
                return ResourceManager.GetString("MessagePart_Praxisart", resourceCulture);
            }
        }

        internal static string MessagePart_PraxisArtEinzelPraxisHaveOnlyOneCareProvider
        {
            get
            {
                return ResourceManager.GetString("MessagePart_PraxisArtEinzelPraxisHaveOnlyOneCareProvider", resourceCulture);
            }
        }

        internal static string MessagePart_Street
        {
            get
            {
                return ResourceManager.GetString("MessagePart_Street", resourceCulture);
            }
        }

        internal static string MessagePart_SurgeryStamp
        {
            get
            {
                return ResourceManager.GetString("MessagePart_SurgeryStamp", resourceCulture);
            }
        }

        internal static string MessagePart_Token
        {
            get
            {
                return ResourceManager.GetString("MessagePart_Token", resourceCulture);
            }
        }

        internal static string MessagePart_Versorgungsauftrag
        {
            get
            {
                return ResourceManager.GetString("MessagePart_Versorgungsauftrag", resourceCulture);
            }
        }

        internal static string MessagePart_Versorgungsbereich
        {
            get
            {
                return ResourceManager.GetString("MessagePart_Versorgungsbereich", resourceCulture);
            }
        }

        internal static string Rights_AccountingKvdt_Administration
        {
            get
            {
                return ResourceManager.GetString("Rights_AccountingKvdt_Administration", resourceCulture);
            }
        }

        internal static string Rights_Praxis4More_Administration
        {
            get
            {
                return ResourceManager.GetString("Rights_Praxis4More_Administration", resourceCulture);
            }
        }

        internal static string Rights_UserManagement_Administration
        {
            get
            {
                return ResourceManager.GetString("Rights_UserManagement_Administration", resourceCulture);
            }
        }

        internal static string UM_CareProviderBankConnectionWELDELORIbanMissing
        {
            get
            {
                return ResourceManager.GetString("UM_CareProviderBankConnectionWELDELORIbanMissing", resourceCulture);
            }
        }

        internal static string UM_CareProviderBankConnectionIsEmpty
        {
            get
            {
                return ResourceManager.GetString("UM_CareProviderBankConnectionIsEmpty", resourceCulture);
            }
        }

        internal static string UM_CareProviderMustRelatedWithACostCenter1
        {
            get
            {
                return ResourceManager.GetString("UM_CareProviderMustRelatedWithACostCenter1", resourceCulture);
            }
        }

        internal static string UM_CareProviderPageIsEmpty
        {
            get
            {
                return ResourceManager.GetString("UM_CareProviderPageIsEmpty", resourceCulture);
            }
        }

        internal static string UM_CostCenterAnnexMustHaveACareProvider
        {
            get
            {
                return ResourceManager.GetString("UM_CostCenterAnnexMustHaveACareProvider", resourceCulture);
            }
        }

        internal static string UM_CostCenterAnnexMustHaveACostCenter
        {
            get
            {
                return ResourceManager.GetString("UM_CostCenterAnnexMustHaveACostCenter", resourceCulture);
            }
        }

        internal static string UM_CostCenterMustHaveWELDELOR
        {
            get
            {
                return ResourceManager.GetString("UM_CostCenterMustHaveWELDELOR", resourceCulture);
            }
        }

        internal static string UM_CostCenterMustRelatedWithACareProvider
        {
            get
            {
                return ResourceManager.GetString("UM_CostCenterMustRelatedWithACareProvider", resourceCulture);
            }
        }

        internal static string UM_CostCenterMustRelatedWithAUser
        {
            get
            {
                return ResourceManager.GetString("UM_CostCenterMustRelatedWithAUser", resourceCulture);
            }
        }

        internal static string UM_CostCenterPrivateBankConnectionIbanMissing
        {
            get
            {
                return ResourceManager.GetString("UM_CostCenterPrivateBankConnectionIbanMissing", resourceCulture);
            }
        }

        internal static string UM_CostCenterPrivateBankConnectionIsEmpty
        {
            get
            {
                return ResourceManager.GetString("UM_CostCenterPrivateBankConnectionIsEmpty", resourceCulture);
            }
        }

        internal static string UM_CostCenterWithPraxisArtGemeinschaftsPraxMustHave2CareProvider
        {
            get
            {
                return ResourceManager.GetString("UM_CostCenterWithPraxisArtGemeinschaftsPraxMustHave2CareProvider", resourceCulture);
            }
        }

        internal static string UM_Gesetzlich
        {
            get
            {
                return ResourceManager.GetString("UM_Gesetzlich", resourceCulture);
            }
        }

        internal static string UM_WELDELOR
        {
            get
            {
                return ResourceManager.GetString("UM_WELDELOR", resourceCulture);
            }
        }

        internal static string UM_MustHaveACareProvider
        {
            get
            {
                return ResourceManager.GetString("UM_MustHaveACareProvider", resourceCulture);
            }
        }

        internal static string UM_MustHaveACostCenter
        {
            get
            {
                return ResourceManager.GetString("UM_MustHaveACostCenter", resourceCulture);
            }
        }

        internal static string UM_MustHaveAUser
        {
            get
            {
                return ResourceManager.GetString("UM_MustHaveAUser", resourceCulture);
            }
        }

        internal static string UM_PleaseCallAdministrator
        {
            get
            {
                return ResourceManager.GetString("UM_PleaseCallAdministrator", resourceCulture);
            }
        }

        internal static string UM_SEPA_IBAN_BIC_Message
        {
            get
            {
                return ResourceManager.GetString("UM_SEPA_IBAN_BIC_Message", resourceCulture);
            }
        }

        internal static string UM_UserMustRelatedWithACostCenter
        {
            get
            {
                return ResourceManager.GetString("UM_UserMustRelatedWithACostCenter", resourceCulture);
            }
        }

        internal static string ABRD1416
        {
            get
            {
                return ResourceManager.GetString("ABRD1416", resourceCulture);
            }
        }

        internal static string ABRD1416_Leistung
        {
            get
            {
                return ResourceManager.GetString("ABRD1416_Leistung", resourceCulture);
            }
        }

        internal static string ABRD1416_Localisation
        {
            get
            {
                return ResourceManager.GetString("ABRD1416_Localisation", resourceCulture);
            }
        }

        internal static string ABRD1416_O
        {
            get
            {
                return ResourceManager.GetString("ABRD1416_O", resourceCulture);
            }
        }

        internal static string ABRD1416_ValidFrom
        {
            get
            {
                return ResourceManager.GetString("ABRD1416_ValidFrom", resourceCulture);
            }
        }

        internal static string ABRD1416_ValidUntil
        {
            get
            {
                return ResourceManager.GetString("ABRD1416_ValidUntil", resourceCulture);
            }
        }

        internal static string AnalysesContext
        {
            get
            {
                return ResourceManager.GetString("AnalysesContext", resourceCulture);
            }
        }

        internal static string Assemblies
        {
            get
            {
                return ResourceManager.GetString("Assemblies", resourceCulture);
            }
        }

        internal static string Assembly_DisplayName
        {
            get
            {
                return ResourceManager.GetString("Assembly_DisplayName", resourceCulture);
            }
        }

        internal static string Assembly_DocumentTemplateId
        {
            get
            {
                return ResourceManager.GetString("Assembly_DocumentTemplateId", resourceCulture);
            }
        }

        internal static string Assembly_HasToBeShown
        {
            get
            {
                return ResourceManager.GetString("Assembly_HasToBeShown", resourceCulture);
            }
        }

        internal static string Assembly_IsPrimary
        {
            get
            {
                return ResourceManager.GetString("Assembly_IsPrimary", resourceCulture);
            }
        }

        internal static string Assembly_Sign
        {
            get
            {
                return ResourceManager.GetString("Assembly_Sign", resourceCulture);
            }
        }

        internal static string Attachment_ID
        {
            get
            {
                return ResourceManager.GetString("Attachment_ID", resourceCulture);
            }
        }

        internal static string Attachment_Name
        {
            get
            {
                return ResourceManager.GetString("Attachment_Name", resourceCulture);
            }
        }

        internal static string Attachment_Text
        {
            get
            {
                return ResourceManager.GetString("Attachment_Text", resourceCulture);
            }
        }

        internal static string Attachment_Title
        {
            get
            {
                return ResourceManager.GetString("Attachment_Title", resourceCulture);
            }
        }

        internal static string Attachment_URL
        {
            get
            {
                return ResourceManager.GetString("Attachment_URL", resourceCulture);
            }
        }

        internal static string Attachments
        {
            get
            {
                return ResourceManager.GetString("Attachments", resourceCulture);
            }
        }

        internal static string Attribute_Code
        {
            get
            {
                return ResourceManager.GetString("Attribute_Code", resourceCulture);
            }
        }

        internal static string Attribute_Cypher
        {
            get
            {
                return ResourceManager.GetString("Attribute_Cypher", resourceCulture);
            }
        }

        internal static string Attribute_Day
        {
            get
            {
                return ResourceManager.GetString("Attribute_Day", resourceCulture);
            }
        }

        internal static string Attribute_Description
        {
            get
            {
                return ResourceManager.GetString("Attribute_Description", resourceCulture);
            }
        }

        internal static string Attribute_DescriptionLower
        {
            get
            {
                return ResourceManager.GetString("Attribute_DescriptionLower", resourceCulture);
            }
        }

        internal static string Attribute_DiagnoseAssureness
        {
            get
            {
                return ResourceManager.GetString("Attribute_DiagnoseAssureness", resourceCulture);
            }
        }

        internal static string Attribute_DoctorFunction
        {
            get
            {
                return ResourceManager.GetString("Attribute_DoctorFunction", resourceCulture);
            }
        }

        internal static string Attribute_File
        {
            get
            {
                return ResourceManager.GetString("Attribute_File", resourceCulture);
            }
        }

        internal static string Attribute_Hint
        {
            get
            {
                return ResourceManager.GetString("Attribute_Hint", resourceCulture);
            }
        }

        internal static string Attribute_IDU
        {
            get
            {
                return ResourceManager.GetString("Attribute_IDU", resourceCulture);
            }
        }

        internal static string Attribute_Id
        {
            get
            {
                return ResourceManager.GetString("Attribute_Id", resourceCulture);
            }
        }

        internal static string Attribute_Include
        {
            get
            {
                return ResourceManager.GetString("Attribute_Include", resourceCulture);
            }
        }

        internal static string Attribute_Information
        {
            get
            {
                return ResourceManager.GetString("Attribute_Information", resourceCulture);
            }
        }

        internal static string Attribute_IsDefault
        {
            get
            {
                return ResourceManager.GetString("Attribute_IsDefault", resourceCulture);
            }
        }

        internal static string Attribute_IsGeneric
        {
            get
            {
                return ResourceManager.GetString("Attribute_IsGeneric", resourceCulture);
            }
        }

        internal static string Attribute_IsPermanentDiagnose
        {
            get
            {
                return ResourceManager.GetString("Attribute_IsPermanentDiagnose", resourceCulture);
            }
        }

        internal static string Attribute_LifeAgeMax
        {
            get
            {
                return ResourceManager.GetString("Attribute_LifeAgeMax", resourceCulture);
            }
        }

        internal static string Attribute_Link
        {
            get
            {
                return ResourceManager.GetString("Attribute_Link", resourceCulture);
            }
        }

        internal static string Attribute_Max
        {
            get
            {
                return ResourceManager.GetString("Attribute_Max", resourceCulture);
            }
        }

        internal static string Attribute_Min
        {
            get
            {
                return ResourceManager.GetString("Attribute_Min", resourceCulture);
            }
        }

        internal static string Attribute_OKV
        {
            get
            {
                return ResourceManager.GetString("Attribute_OKV", resourceCulture);
            }
        }

        internal static string Attribute_RegExPattern
        {
            get
            {
                return ResourceManager.GetString("Attribute_RegExPattern", resourceCulture);
            }
        }

        internal static string Attribute_Text
        {
            get
            {
                return ResourceManager.GetString("Attribute_Text", resourceCulture);
            }
        }

        internal static string Attribute_TimeRange
        {
            get
            {
                return ResourceManager.GetString("Attribute_TimeRange", resourceCulture);
            }
        }

        internal static string Attribute_TimeRangeAfter
        {
            get
            {
                return ResourceManager.GetString("Attribute_TimeRangeAfter", resourceCulture);
            }
        }

        internal static string Attribute_TimeRangeBefore
        {
            get
            {
                return ResourceManager.GetString("Attribute_TimeRangeBefore", resourceCulture);
            }
        }

        internal static string Attribute_TimeUnit
        {
            get
            {
                return ResourceManager.GetString("Attribute_TimeUnit", resourceCulture);
            }
        }

        internal static string Attribute_Title
        {
            get
            {
                return ResourceManager.GetString("Attribute_Title", resourceCulture);
            }
        }

        internal static string Attribute_Typ
        {
            get
            {
                return ResourceManager.GetString("Attribute_Typ", resourceCulture);
            }
        }

        internal static string Attribute_U
        {
            get
            {
                return ResourceManager.GetString("Attribute_U", resourceCulture);
            }
        }

        internal static string Attribute_V
        {
            get
            {
                return ResourceManager.GetString("Attribute_V", resourceCulture);
            }
        }

        internal static string Attribute_ValidFromDayDate
        {
            get
            {
                return ResourceManager.GetString("Attribute_ValidFromDayDate", resourceCulture);
            }
        }

        internal static string Attribute_ValidFromReferenceDate
        {
            get
            {
                return ResourceManager.GetString("Attribute_ValidFromReferenceDate", resourceCulture);
            }
        }

        internal static string Attribute_ValidUntilDayDate
        {
            get
            {
                return ResourceManager.GetString("Attribute_ValidUntilDayDate", resourceCulture);
            }
        }

        internal static string Attribute_ValidUntilReferenceDate
        {
            get
            {
                return ResourceManager.GetString("Attribute_ValidUntilReferenceDate", resourceCulture);
            }
        }

        internal static string Attribute_Value
        {
            get
            {
                return ResourceManager.GetString("Attribute_Value", resourceCulture);
            }
        }

        internal static string CA_Action
        {
            get
            {
                return ResourceManager.GetString("CA_Action", resourceCulture);
            }
        }

        internal static string CA_Code
        {
            get
            {
                return ResourceManager.GetString("CA_Code", resourceCulture);
            }
        }

        internal static string CA_Diagnoses
        {
            get
            {
                return ResourceManager.GetString("CA_Diagnoses", resourceCulture);
            }
        }

        internal static string CA_DiagnosesSelector
        {
            get
            {
                return ResourceManager.GetString("CA_DiagnosesSelector", resourceCulture);
            }
        }

        internal static string CA_Exclusion
        {
            get
            {
                return ResourceManager.GetString("CA_Exclusion", resourceCulture);
            }
        }

        internal static string CA_Hint
        {
            get
            {
                return ResourceManager.GetString("CA_Hint", resourceCulture);
            }
        }

        internal static string CA_Localisation
        {
            get
            {
                return ResourceManager.GetString("CA_Localisation", resourceCulture);
            }
        }

        internal static string CA_Operator
        {
            get
            {
                return ResourceManager.GetString("CA_Operator", resourceCulture);
            }
        }

        internal static string CA_SelectionType
        {
            get
            {
                return ResourceManager.GetString("CA_SelectionType", resourceCulture);
            }
        }

        internal static string CA_Sureness
        {
            get
            {
                return ResourceManager.GetString("CA_Sureness", resourceCulture);
            }
        }

        internal static string CA_Trigger
        {
            get
            {
                return ResourceManager.GetString("CA_Trigger", resourceCulture);
            }
        }

        internal static string ClinicalPicture
        {
            get
            {
                return ResourceManager.GetString("ClinicalPicture", resourceCulture);
            }
        }

        internal static string ClinicalPicture_Code
        {
            get
            {
                return ResourceManager.GetString("ClinicalPicture_Code", resourceCulture);
            }
        }

        internal static string ClinicalPicture_ContextCode
        {
            get
            {
                return ResourceManager.GetString("ClinicalPicture_ContextCode", resourceCulture);
            }
        }

        internal static string ClinicalPicture_Description
        {
            get
            {
                return ResourceManager.GetString("ClinicalPicture_Description", resourceCulture);
            }
        }

        internal static string ClinicalPictures
        {
            get
            {
                return ResourceManager.GetString("ClinicalPictures", resourceCulture);
            }
        }

        internal static string CodingAssistances
        {
            get
            {
                return ResourceManager.GetString("CodingAssistances", resourceCulture);
            }
        }

        internal static string Condition
        {
            get
            {
                return ResourceManager.GetString("Condition", resourceCulture);
            }
        }

        internal static string Condition_IKGroup
        {
            get
            {
                return ResourceManager.GetString("Condition_IKGroup", resourceCulture);
            }
        }

        internal static string Condition_IKGroup_Include
        {
            get
            {
                return ResourceManager.GetString("Condition_IKGroup_Include", resourceCulture);
            }
        }

        internal static string Condition_KVRegion
        {
            get
            {
                return ResourceManager.GetString("Condition_KVRegion", resourceCulture);
            }
        }

        internal static string Condition_KVRegion_Include
        {
            get
            {
                return ResourceManager.GetString("Condition_KVRegion_Include", resourceCulture);
            }
        }

        internal static string Condition_MainInsurance
        {
            get
            {
                return ResourceManager.GetString("Condition_MainInsurance", resourceCulture);
            }
        }

        internal static string Condition_MainInsurance_Include
        {
            get
            {
                return ResourceManager.GetString("Condition_MainInsurance_Include", resourceCulture);
            }
        }

        internal static string Contract
        {
            get
            {
                return ResourceManager.GetString("Contract", resourceCulture);
            }
        }

        internal static string ContractParticipationPrerequisites
        {
            get
            {
                return ResourceManager.GetString("ContractParticipationPrerequisites", resourceCulture);
            }
        }

        internal static string ContractParticipationPrerequisites_Contract
        {
            get
            {
                return ResourceManager.GetString("ContractParticipationPrerequisites_Contract", resourceCulture);
            }
        }

        internal static string ContractParticipationPrerequisites_Diagnoses
        {
            get
            {
                return ResourceManager.GetString("ContractParticipationPrerequisites_Diagnoses", resourceCulture);
            }
        }

        internal static string ContractParticipationPrerequisites_DiagnosesCode
        {
            get
            {
                return ResourceManager.GetString("ContractParticipationPrerequisites_DiagnosesCode", resourceCulture);
            }
        }

        internal static string ContractParticipationPrerequisites_DiagnosesIsAssured
        {
            get
            {
                return ResourceManager.GetString("ContractParticipationPrerequisites_DiagnosesIsAssured", resourceCulture);
            }
        }

        internal static string ContractParticipationPrerequisites_DiagnosesIsSuspicious
        {
            get
            {
                return ResourceManager.GetString("ContractParticipationPrerequisites_DiagnosesIsSuspicious", resourceCulture);
            }
        }

        internal static string ContractSoftwareFunctionList
        {
            get
            {
                return ResourceManager.GetString("ContractSoftwareFunctionList", resourceCulture);
            }
        }

        internal static string Contract_ID
        {
            get
            {
                return ResourceManager.GetString("Contract_ID", resourceCulture);
            }
        }

        internal static string Contract_Name
        {
            get
            {
                return ResourceManager.GetString("Contract_Name", resourceCulture);
            }
        }

        internal static string Contract_Number
        {
            get
            {
                return ResourceManager.GetString("Contract_Number", resourceCulture);
            }
        }

        internal static string Contract_Type
        {
            get
            {
                return ResourceManager.GetString("Contract_Type", resourceCulture);
            }
        }

        internal static string CypherList_CypherValidFrom
        {
            get
            {
                return ResourceManager.GetString("CypherList_CypherValidFrom", resourceCulture);
            }
        }

        internal static string CypherList_CypherValidUntil
        {
            get
            {
                return ResourceManager.GetString("CypherList_CypherValidUntil", resourceCulture);
            }
        }

        internal static string CypherList_Properties
        {
            get
            {
                return ResourceManager.GetString("CypherList_Properties", resourceCulture);
            }
        }

        internal static string CypherList_Property
        {
            get
            {
                return ResourceManager.GetString("CypherList_Property", resourceCulture);
            }
        }

        internal static string Cypher_CypherType
        {
            get
            {
                return ResourceManager.GetString("Cypher_CypherType", resourceCulture);
            }
        }

        internal static string Cypher_Ref
        {
            get
            {
                return ResourceManager.GetString("Cypher_Ref", resourceCulture);
            }
        }

        internal static string DescriptionList_Description
        {
            get
            {
                return ResourceManager.GetString("DescriptionList_Description", resourceCulture);
            }
        }

        internal static string DiagnosisCheck_CheckUrgentDiagnosisABRD514
        {
            get
            {
                return ResourceManager.GetString("DiagnosisCheck_CheckUrgentDiagnosisABRD514", resourceCulture);
            }
        }

        internal static string DiagnosisCheck_CheckUrgentDiagnosisABRD969
        {
            get
            {
                return ResourceManager.GetString("DiagnosisCheck_CheckUrgentDiagnosisABRD969", resourceCulture);
            }
        }

        internal static string DiagnosisCheck_CheckUrgentDiagnosisABRG669
        {
            get
            {
                return ResourceManager.GetString("DiagnosisCheck_CheckUrgentDiagnosisABRG669", resourceCulture);
            }
        }

        internal static string DoctorTypeList_Id
        {
            get
            {
                return ResourceManager.GetString("DoctorTypeList_Id", resourceCulture);
            }
        }

        internal static string DoctorTypeList_Name
        {
            get
            {
                return ResourceManager.GetString("DoctorTypeList_Name", resourceCulture);
            }
        }

        internal static string DoctorType_FamilyDoctor
        {
            get
            {
                return ResourceManager.GetString("DoctorType_FamilyDoctor", resourceCulture);
            }
        }

        internal static string DoctorType_Specialist
        {
            get
            {
                return ResourceManager.GetString("DoctorType_Specialist", resourceCulture);
            }
        }

        internal static string DocumentTemplate_Archieve
        {
            get
            {
                return ResourceManager.GetString("DocumentTemplate_Archieve", resourceCulture);
            }
        }

        internal static string DocumentTemplate_Name
        {
            get
            {
                return ResourceManager.GetString("DocumentTemplate_Name", resourceCulture);
            }
        }

        internal static string DocumentTemplate_Type
        {
            get
            {
                return ResourceManager.GetString("DocumentTemplate_Type", resourceCulture);
            }
        }

        internal static string DocumentTemplates
        {
            get
            {
                return ResourceManager.GetString("DocumentTemplates", resourceCulture);
            }
        }

        internal static string DocumentationTypeList
        {
            get
            {
                return ResourceManager.GetString("DocumentationTypeList", resourceCulture);
            }
        }

        internal static string DocumentationTypeList_IsRequiredForAccounting
        {
            get
            {
                return ResourceManager.GetString("DocumentationTypeList_IsRequiredForAccounting", resourceCulture);
            }
        }

        internal static string DocumentationTypeList_IsRequiredForDocumentation
        {
            get
            {
                return ResourceManager.GetString("DocumentationTypeList_IsRequiredForDocumentation", resourceCulture);
            }
        }

        internal static string DocumentationTypeList_Typ
        {
            get
            {
                return ResourceManager.GetString("DocumentationTypeList_Typ", resourceCulture);
            }
        }

        internal static string DocumentationType_AccidentSign
        {
            get
            {
                return ResourceManager.GetString("DocumentationType_AccidentSign", resourceCulture);
            }
        }

        internal static string DocumentationType_Diagnose
        {
            get
            {
                return ResourceManager.GetString("DocumentationType_Diagnose", resourceCulture);
            }
        }

        internal static string DocumentationType_Leistung
        {
            get
            {
                return ResourceManager.GetString("DocumentationType_Leistung", resourceCulture);
            }
        }

        internal static string DocumentationType_PraxisFee
        {
            get
            {
                return ResourceManager.GetString("DocumentationType_PraxisFee", resourceCulture);
            }
        }

        internal static string DocumentationType_Prescription
        {
            get
            {
                return ResourceManager.GetString("DocumentationType_Prescription", resourceCulture);
            }
        }

        internal static string DocumentationType_Referral
        {
            get
            {
                return ResourceManager.GetString("DocumentationType_Referral", resourceCulture);
            }
        }

        internal static string Error
        {
            get
            {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        internal static string EventTemplate_AcceptanceFrom
        {
            get
            {
                return ResourceManager.GetString("EventTemplate_AcceptanceFrom", resourceCulture);
            }
        }

        internal static string EventTemplate_AcceptanceUntil
        {
            get
            {
                return ResourceManager.GetString("EventTemplate_AcceptanceUntil", resourceCulture);
            }
        }

        internal static string EventTemplate_Description
        {
            get
            {
                return ResourceManager.GetString("EventTemplate_Description", resourceCulture);
            }
        }

        internal static string EventTemplate_DisplayName
        {
            get
            {
                return ResourceManager.GetString("EventTemplate_DisplayName", resourceCulture);
            }
        }

        internal static string EventTemplate_IstVersandartKasse
        {
            get
            {
                return ResourceManager.GetString("EventTemplate_IstVersandartKasse", resourceCulture);
            }
        }

        internal static string EventTemplate_MindestsignaturEbene
        {
            get
            {
                return ResourceManager.GetString("EventTemplate_MindestsignaturEbene", resourceCulture);
            }
        }

        internal static string EventTemplate_Type
        {
            get
            {
                return ResourceManager.GetString("EventTemplate_Type", resourceCulture);
            }
        }

        internal static string EventTemplate_ValidFrom
        {
            get
            {
                return ResourceManager.GetString("EventTemplate_ValidFrom", resourceCulture);
            }
        }

        internal static string EventTemplate_ValidUntil
        {
            get
            {
                return ResourceManager.GetString("EventTemplate_ValidUntil", resourceCulture);
            }
        }

        internal static string EventTemplate_VersionNr
        {
            get
            {
                return ResourceManager.GetString("EventTemplate_VersionNr", resourceCulture);
            }
        }

        internal static string EventTemplate_WeiterverarbeitungAutomatischZugelassen
        {
            get
            {
                return ResourceManager.GetString("EventTemplate_WeiterverarbeitungAutomatischZugelassen", resourceCulture);
            }
        }

        internal static string EventTemplates
        {
            get
            {
                return ResourceManager.GetString("EventTemplates", resourceCulture);
            }
        }

        internal static string FORM1286
        {
            get
            {
                return ResourceManager.GetString("FORM1286", resourceCulture);
            }
        }

        internal static string FORM1286_Code
        {
            get
            {
                return ResourceManager.GetString("FORM1286_Code", resourceCulture);
            }
        }

        internal static string FORM1286_Diagnosis
        {
            get
            {
                return ResourceManager.GetString("FORM1286_Diagnosis", resourceCulture);
            }
        }

        internal static string FORM1386
        {
            get
            {
                return ResourceManager.GetString("FORM1386", resourceCulture);
            }
        }

        internal static string FORM1386_Code
        {
            get
            {
                return ResourceManager.GetString("FORM1386_Code", resourceCulture);
            }
        }

        internal static string FORM1386_Diagnosis
        {
            get
            {
                return ResourceManager.GetString("FORM1386_Diagnosis", resourceCulture);
            }
        }

        internal static string FORM813
        {
            get
            {
                return ResourceManager.GetString("FORM813", resourceCulture);
            }
        }

        internal static string FORM813_AgeAbove70
        {
            get
            {
                return ResourceManager.GetString("FORM813_AgeAbove70", resourceCulture);
            }
        }

        internal static string FORM813_Diagnosis
        {
            get
            {
                return ResourceManager.GetString("FORM813_Diagnosis", resourceCulture);
            }
        }

        internal static string FORM813_DiagnosisSureness
        {
            get
            {
                return ResourceManager.GetString("FORM813_DiagnosisSureness", resourceCulture);
            }
        }

        internal static string FeeAnnex
        {
            get
            {
                return ResourceManager.GetString("FeeAnnex", resourceCulture);
            }
        }

        internal static string FeeAnnexList
        {
            get
            {
                return ResourceManager.GetString("FeeAnnexList", resourceCulture);
            }
        }

        internal static string FeeAnnex_Identificator
        {
            get
            {
                return ResourceManager.GetString("FeeAnnex_Identificator", resourceCulture);
            }
        }

        internal static string HIB
        {
            get
            {
                return ResourceManager.GetString("HIB", resourceCulture);
            }
        }

        internal static string HIBDiagnosisCode
        {
            get
            {
                return ResourceManager.GetString("HIBDiagnosisCode", resourceCulture);
            }
        }

        internal static string HIBDiagnosisCodeFamiliyDoctorCatalog
        {
            get
            {
                return ResourceManager.GetString("HIBDiagnosisCodeFamiliyDoctorCatalog", resourceCulture);
            }
        }

        internal static string HIBDiagnosisCodeValuation
        {
            get
            {
                return ResourceManager.GetString("HIBDiagnosisCodeValuation", resourceCulture);
            }
        }

        internal static string HIBDiagnosisCodeValuationMaxAge
        {
            get
            {
                return ResourceManager.GetString("HIBDiagnosisCodeValuationMaxAge", resourceCulture);
            }
        }

        internal static string HIBDiagnosisGroup
        {
            get
            {
                return ResourceManager.GetString("HIBDiagnosisGroup", resourceCulture);
            }
        }

        internal static string HIBDiagnosisGroupCode
        {
            get
            {
                return ResourceManager.GetString("HIBDiagnosisGroupCode", resourceCulture);
            }
        }

        internal static string HIBDiagnosisLevel
        {
            get
            {
                return ResourceManager.GetString("HIBDiagnosisLevel", resourceCulture);
            }
        }

        internal static string HIBDiagnosisLevelCode
        {
            get
            {
                return ResourceManager.GetString("HIBDiagnosisLevelCode", resourceCulture);
            }
        }

        internal static string IKGroup_Description
        {
            get
            {
                return ResourceManager.GetString("IKGroup_Description", resourceCulture);
            }
        }

        internal static string IKGroup_Id
        {
            get
            {
                return ResourceManager.GetString("IKGroup_Id", resourceCulture);
            }
        }

        internal static string IKGroups
        {
            get
            {
                return ResourceManager.GetString("IKGroups", resourceCulture);
            }
        }

        internal static string KVRegions
        {
            get
            {
                return ResourceManager.GetString("KVRegions", resourceCulture);
            }
        }

        internal static string MetaInformationList
        {
            get
            {
                return ResourceManager.GetString("MetaInformationList", resourceCulture);
            }
        }

        internal static string MetaInformationType_Accounting
        {
            get
            {
                return ResourceManager.GetString("MetaInformationType_Accounting", resourceCulture);
            }
        }

        internal static string MetaInformationType_Arriba
        {
            get
            {
                return ResourceManager.GetString("MetaInformationType_Arriba", resourceCulture);
            }
        }

        internal static string MetaInformationType_DETE
        {
            get
            {
                return ResourceManager.GetString("MetaInformationType_DETE", resourceCulture);
            }
        }

        internal static string MetaInformationType_InsurantRegistration
        {
            get
            {
                return ResourceManager.GetString("MetaInformationType_InsurantRegistration", resourceCulture);
            }
        }

        internal static string MetaInformationType_MedicamentModul
        {
            get
            {
                return ResourceManager.GetString("MetaInformationType_MedicamentModul", resourceCulture);
            }
        }

        internal static string MetaInformationType_ParticipationVerification
        {
            get
            {
                return ResourceManager.GetString("MetaInformationType_ParticipationVerification", resourceCulture);
            }
        }

        internal static string MetaInformationType_PracMan
        {
            get
            {
                return ResourceManager.GetString("MetaInformationType_PracMan", resourceCulture);
            }
        }

        internal static string MetaInformationType_Prescription
        {
            get
            {
                return ResourceManager.GetString("MetaInformationType_Prescription", resourceCulture);
            }
        }

        internal static string MetaInformation_HpmResultat
        {
            get
            {
                return ResourceManager.GetString("MetaInformation_HpmResultat", resourceCulture);
            }
        }

        internal static string MetaInformation_IsOnline
        {
            get
            {
                return ResourceManager.GetString("MetaInformation_IsOnline", resourceCulture);
            }
        }

        internal static string MetaInformation_Name
        {
            get
            {
                return ResourceManager.GetString("MetaInformation_Name", resourceCulture);
            }
        }

        internal static string MetaInformation_Routing
        {
            get
            {
                return ResourceManager.GetString("MetaInformation_Routing", resourceCulture);
            }
        }

        internal static string ModulContract
        {
            get
            {
                return ResourceManager.GetString("ModulContract", resourceCulture);
            }
        }

        internal static string MorbiRSA
        {
            get
            {
                return ResourceManager.GetString("MorbiRSA", resourceCulture);
            }
        }

        internal static string MorbiRSA_AgeFrom
        {
            get
            {
                return ResourceManager.GetString("MorbiRSA_AgeFrom", resourceCulture);
            }
        }

        internal static string MorbiRSA_AgeUntil
        {
            get
            {
                return ResourceManager.GetString("MorbiRSA_AgeUntil", resourceCulture);
            }
        }

        internal static string MorbiRSA_Ambulant
        {
            get
            {
                return ResourceManager.GetString("MorbiRSA_Ambulant", resourceCulture);
            }
        }

        internal static string MorbiRSA_Chronic
        {
            get
            {
                return ResourceManager.GetString("MorbiRSA_Chronic", resourceCulture);
            }
        }

        internal static string MorbiRSA_Classification
        {
            get
            {
                return ResourceManager.GetString("MorbiRSA_Classification", resourceCulture);
            }
        }

        internal static string MorbiRSA_Code
        {
            get
            {
                return ResourceManager.GetString("MorbiRSA_Code", resourceCulture);
            }
        }

        internal static string MorbiRSA_DDD
        {
            get
            {
                return ResourceManager.GetString("MorbiRSA_DDD", resourceCulture);
            }
        }

        internal static string MorbiRSA_DXG
        {
            get
            {
                return ResourceManager.GetString("MorbiRSA_DXG", resourceCulture);
            }
        }

        internal static string MorbiRSA_Diagnoses
        {
            get
            {
                return ResourceManager.GetString("MorbiRSA_Diagnoses", resourceCulture);
            }
        }

        internal static string MorbiRSA_HMG
        {
            get
            {
                return ResourceManager.GetString("MorbiRSA_HMG", resourceCulture);
            }
        }

        internal static string MorbiRSA_Hier
        {
            get
            {
                return ResourceManager.GetString("MorbiRSA_Hier", resourceCulture);
            }
        }

        internal static string MorbiRSA_History
        {
            get
            {
                return ResourceManager.GetString("MorbiRSA_History", resourceCulture);
            }
        }

        internal static string MorbiRSA_KRH
        {
            get
            {
                return ResourceManager.GetString("MorbiRSA_KRH", resourceCulture);
            }
        }

        internal static string MorbiRSA_Stationary
        {
            get
            {
                return ResourceManager.GetString("MorbiRSA_Stationary", resourceCulture);
            }
        }

        internal static string PatientCluster
        {
            get
            {
                return ResourceManager.GetString("PatientCluster", resourceCulture);
            }
        }

        internal static string PatientCluster_DeseaseLevel_Code
        {
            get
            {
                return ResourceManager.GetString("PatientCluster_DeseaseLevel_Code", resourceCulture);
            }
        }

        internal static string PatientCluster_DeseaseLevel_Description
        {
            get
            {
                return ResourceManager.GetString("PatientCluster_DeseaseLevel_Description", resourceCulture);
            }
        }

        internal static string PatientCluster_DeseaseLevel_Name
        {
            get
            {
                return ResourceManager.GetString("PatientCluster_DeseaseLevel_Name", resourceCulture);
            }
        }

        internal static string PatientCluster_DeseaseLevels
        {
            get
            {
                return ResourceManager.GetString("PatientCluster_DeseaseLevels", resourceCulture);
            }
        }

        internal static string PatientCluster_PreventLevel_Code
        {
            get
            {
                return ResourceManager.GetString("PatientCluster_PreventLevel_Code", resourceCulture);
            }
        }

        internal static string PatientCluster_PreventLevel_Description
        {
            get
            {
                return ResourceManager.GetString("PatientCluster_PreventLevel_Description", resourceCulture);
            }
        }

        internal static string PatientCluster_PreventLevel_Name
        {
            get
            {
                return ResourceManager.GetString("PatientCluster_PreventLevel_Name", resourceCulture);
            }
        }

        internal static string PatientCluster_PreventLevels
        {
            get
            {
                return ResourceManager.GetString("PatientCluster_PreventLevels", resourceCulture);
            }
        }

        internal static string PatientCluster_TargetValue_Code
        {
            get
            {
                return ResourceManager.GetString("PatientCluster_TargetValue_Code", resourceCulture);
            }
        }

        internal static string PatientCluster_TargetValue_DecimalPlaces
        {
            get
            {
                return ResourceManager.GetString("PatientCluster_TargetValue_DecimalPlaces", resourceCulture);
            }
        }

        internal static string PatientCluster_TargetValue_Description
        {
            get
            {
                return ResourceManager.GetString("PatientCluster_TargetValue_Description", resourceCulture);
            }
        }

        internal static string PatientCluster_TargetValue_Maximum
        {
            get
            {
                return ResourceManager.GetString("PatientCluster_TargetValue_Maximum", resourceCulture);
            }
        }

        internal static string PatientCluster_TargetValue_Minimum
        {
            get
            {
                return ResourceManager.GetString("PatientCluster_TargetValue_Minimum", resourceCulture);
            }
        }

        internal static string PatientCluster_TargetValue_Name
        {
            get
            {
                return ResourceManager.GetString("PatientCluster_TargetValue_Name", resourceCulture);
            }
        }

        internal static string PatientCluster_TargetValues
        {
            get
            {
                return ResourceManager.GetString("PatientCluster_TargetValues", resourceCulture);
            }
        }

        internal static string PatientCluster_TargetValues_CycleCheck
        {
            get
            {
                return ResourceManager.GetString("PatientCluster_TargetValues_CycleCheck", resourceCulture);
            }
        }

        internal static string PatientCluster_TargetValues_TimeRange
        {
            get
            {
                return ResourceManager.GetString("PatientCluster_TargetValues_TimeRange", resourceCulture);
            }
        }

        internal static string PatientRequestableContracts
        {
            get
            {
                return ResourceManager.GetString("PatientRequestableContracts", resourceCulture);
            }
        }

        internal static string Payer
        {
            get
            {
                return ResourceManager.GetString("Payer", resourceCulture);
            }
        }

        internal static string Payer_Contact
        {
            get
            {
                return ResourceManager.GetString("Payer_Contact", resourceCulture);
            }
        }

        internal static string Payer_Contacts
        {
            get
            {
                return ResourceManager.GetString("Payer_Contacts", resourceCulture);
            }
        }

        internal static string Payer_Fax
        {
            get
            {
                return ResourceManager.GetString("Payer_Fax", resourceCulture);
            }
        }

        internal static string Payer_HealthInsuranceList
        {
            get
            {
                return ResourceManager.GetString("Payer_HealthInsuranceList", resourceCulture);
            }
        }

        internal static string Payer_IK
        {
            get
            {
                return ResourceManager.GetString("Payer_IK", resourceCulture);
            }
        }

        internal static string Payer_IKGroup
        {
            get
            {
                return ResourceManager.GetString("Payer_IKGroup", resourceCulture);
            }
        }

        internal static string Payer_Name
        {
            get
            {
                return ResourceManager.GetString("Payer_Name", resourceCulture);
            }
        }

        internal static string Payer_Telephone
        {
            get
            {
                return ResourceManager.GetString("Payer_Telephone", resourceCulture);
            }
        }

        internal static string Payer_Usage
        {
            get
            {
                return ResourceManager.GetString("Payer_Usage", resourceCulture);
            }
        }

        internal static string RuleList
        {
            get
            {
                return ResourceManager.GetString("RuleList", resourceCulture);
            }
        }

        internal static string RuleList_RuleCypher_DiagnosesExclude
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleCypher_DiagnosesExclude", resourceCulture);
            }
        }

        internal static string RuleList_RuleCypher_DiagnosisExclude
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleCypher_DiagnosisExclude", resourceCulture);
            }
        }

        internal static string RuleList_RuleCypher_ExcludeLeistung
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleCypher_ExcludeLeistung", resourceCulture);
            }
        }

        internal static string RuleList_RuleCypher_IncludeLeistung
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleCypher_IncludeLeistung", resourceCulture);
            }
        }

        internal static string RuleList_RuleDayExclude_Holiday
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleDayExclude_Holiday", resourceCulture);
            }
        }

        internal static string RuleList_RuleDayExclude_Holidays
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleDayExclude_Holidays", resourceCulture);
            }
        }

        internal static string RuleList_RuleDayExclude_Weekday
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleDayExclude_Weekday", resourceCulture);
            }
        }

        internal static string RuleList_RuleDayExclude_Weekdays
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleDayExclude_Weekdays", resourceCulture);
            }
        }

        internal static string RuleList_RuleDiagnosis_Exclude
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleDiagnosis_Exclude", resourceCulture);
            }
        }

        internal static string RuleList_RuleDiagnosis_Excludes
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleDiagnosis_Excludes", resourceCulture);
            }
        }

        internal static string RuleList_RuleDiagnosis_Include
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleDiagnosis_Include", resourceCulture);
            }
        }

        internal static string RuleList_RuleDiagnosis_Includes
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleDiagnosis_Includes", resourceCulture);
            }
        }

        internal static string RuleList_RuleIKCondition_ID
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleIKCondition_ID", resourceCulture);
            }
        }

        internal static string RuleList_RuleIKCondition_IK
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleIKCondition_IK", resourceCulture);
            }
        }

        internal static string RuleList_RuleQuantity_GroupValues
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleQuantity_GroupValues", resourceCulture);
            }
        }

        internal static string RuleList_RuleRequiredInformation_AdditionalInformation
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleRequiredInformation_AdditionalInformation", resourceCulture);
            }
        }

        internal static string RuleList_RuleRequiredInformation_BsnrLanr_BSNR
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleRequiredInformation_BsnrLanr_BSNR", resourceCulture);
            }
        }

        internal static string RuleList_RuleRequiredInformation_BsnrLanr_LANR
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleRequiredInformation_BsnrLanr_LANR", resourceCulture);
            }
        }

        internal static string RuleList_RuleRequiredInformation_NursingHomeAddress
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleRequiredInformation_NursingHomeAddress", resourceCulture);
            }
        }

        internal static string RuleList_RuleRequiredInformation_UnplannedUrgentVisit
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleRequiredInformation_UnplannedUrgentVisit", resourceCulture);
            }
        }

        internal static string RuleList_RuleValidFrom_From
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleValidFrom_From", resourceCulture);
            }
        }

        internal static string RuleList_RuleValidFrom_Until
        {
            get
            {
                return ResourceManager.GetString("RuleList_RuleValidFrom_Until", resourceCulture);
            }
        }

        internal static string ShippingMethod_Name
        {
            get
            {
                return ResourceManager.GetString("ShippingMethod_Name", resourceCulture);
            }
        }

        internal static string ShippingMethods
        {
            get
            {
                return ResourceManager.GetString("ShippingMethods", resourceCulture);
            }
        }

        internal static string SoftwareFunction_Id
        {
            get
            {
                return ResourceManager.GetString("SoftwareFunction_Id", resourceCulture);
            }
        }

        internal static string Substitution
        {
            get
            {
                return ResourceManager.GetString("Substitution", resourceCulture);
            }
        }

        internal static string Substitution_Invoke
        {
            get
            {
                return ResourceManager.GetString("Substitution_Invoke", resourceCulture);
            }
        }

        internal static string UrgentDiagnoses
        {
            get
            {
                return ResourceManager.GetString("UrgentDiagnoses", resourceCulture);
            }
        }

        internal static string ValidDoctorTypeList
        {
            get
            {
                return ResourceManager.GetString("ValidDoctorTypeList", resourceCulture);
            }
        }

        internal static string Attribute_Fasting
        {
            get
            {
                return ResourceManager.GetString("Attribute_Fasting", resourceCulture);
            }
        }

        internal static string Attribute_NoFasting
        {
            get
            {
                return ResourceManager.GetString("Attribute_NoFasting", resourceCulture);
            }
        }

        internal static string Attribute_NoFinding
        {
            get
            {
                return ResourceManager.GetString("Attribute_NoFinding", resourceCulture);
            }
        }

        internal static string Attribute_Path
        {
            get
            {
                return ResourceManager.GetString("Attribute_Path", resourceCulture);
            }
        }

        internal static string DateCheck_Future
        {
            get
            {
                return ResourceManager.GetString("DateCheck_Future", resourceCulture);
            }
        }

        internal static string OtherCheck_Missing
        {
            get
            {
                return ResourceManager.GetString("OtherCheck_Missing", resourceCulture);
            }
        }

        internal static string RangeCheck_FirstExam
        {
            get
            {
                return ResourceManager.GetString("RangeCheck_FirstExam", resourceCulture);
            }
        }

        internal static string RangeCheck_Pregnancies
        {
            get
            {
                return ResourceManager.GetString("RangeCheck_Pregnancies", resourceCulture);
            }
        }

        internal static string RangeCheck_SwDays
        {
            get
            {
                return ResourceManager.GetString("RangeCheck_SwDays", resourceCulture);
            }
        }
    }
}
