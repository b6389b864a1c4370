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
    }
}
