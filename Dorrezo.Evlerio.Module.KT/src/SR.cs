using System.Globalization;
using System.Resources;

namespace Dorrezo.Evlerio.Module.KT
{
    /// <summary>
    /// The KT module's strings (SR.resx beside this file).
    /// </summary>
    internal class SR
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Dorrezo.Evlerio.Module.KT.SR", typeof(SR).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string KTDeleteConfirmText
        {
            get { return ResourceManager.GetString("KTDeleteConfirmText", resourceCulture); }
        }

        internal static string KTSearchCatalogSearch
        {
            get { return ResourceManager.GetString("KTSearchCatalogSearch", resourceCulture); }
        }

        internal static string KTSearchInput_Search
        {
            get { return ResourceManager.GetString("KTSearchInput_Search", resourceCulture); }
        }

        internal static string KTSearchInsuranceCitySearchName
        {
            get { return ResourceManager.GetString("KTSearchInsuranceCitySearchName", resourceCulture); }
        }

        internal static string KTSearchInsuranceIK
        {
            get { return ResourceManager.GetString("KTSearchInsuranceIK", resourceCulture); }
        }

        internal static string KTSearchInsuranceKatasterNr
        {
            get { return ResourceManager.GetString("KTSearchInsuranceKatasterNr", resourceCulture); }
        }

        internal static string KTSearchInsuranceRegulierungsNr
        {
            get { return ResourceManager.GetString("KTSearchInsuranceRegulierungsNr", resourceCulture); }
        }

        internal static string KTSearchInsuranceSearchName
        {
            get { return ResourceManager.GetString("KTSearchInsuranceSearchName", resourceCulture); }
        }

        internal static string KTSearchInsuranceUnternehmensNr
        {
            get { return ResourceManager.GetString("KTSearchInsuranceUnternehmensNr", resourceCulture); }
        }

        internal static string KTSearchInsuranceVKNR
        {
            get { return ResourceManager.GetString("KTSearchInsuranceVKNR", resourceCulture); }
        }

        internal static string KTSearchWindow_Title
        {
            get { return ResourceManager.GetString("KTSearchWindow_Title", resourceCulture); }
        }

        internal static string KTSearch_EmptyQuery
        {
            get { return ResourceManager.GetString("KTSearch_EmptyQuery", resourceCulture); }
        }

        internal static string KTSearch_EmptyResult
        {
            get { return ResourceManager.GetString("KTSearch_EmptyResult", resourceCulture); }
        }

        internal static string KTSearch_UnknownKT
        {
            get { return ResourceManager.GetString("KTSearch_UnknownKT", resourceCulture); }
        }

        internal static string KTValidation_DissolvedKT
        {
            get { return ResourceManager.GetString("KTValidation_DissolvedKT", resourceCulture); }
        }

        internal static string KTValidation_DissolvedKtab
        {
            get { return ResourceManager.GetString("KTValidation_DissolvedKtab", resourceCulture); }
        }

        internal static string KTValidation_DummyKT
        {
            get { return ResourceManager.GetString("KTValidation_DummyKT", resourceCulture); }
        }

        internal static string KTValidation_IllegalKtab
        {
            get { return ResourceManager.GetString("KTValidation_IllegalKtab", resourceCulture); }
        }

        internal static string KTValidation_InvalidIK
        {
            get { return ResourceManager.GetString("KTValidation_InvalidIK", resourceCulture); }
        }

        internal static string KTValidation_NotAllowedKV
        {
            get { return ResourceManager.GetString("KTValidation_NotAllowedKV", resourceCulture); }
        }

        internal static string PrivateKTDialog_Kurzbezeichnung
        {
            get { return ResourceManager.GetString("PrivateKTDialog_Kurzbezeichnung", resourceCulture); }
        }

        internal static string PrivateKTDialog_Title
        {
            get { return ResourceManager.GetString("PrivateKTDialog_Title", resourceCulture); }
        }

        internal static string TempKTDialog_IKNeed9DigitNumber
        {
            get { return ResourceManager.GetString("TempKTDialog_IKNeed9DigitNumber", resourceCulture); }
        }

        internal static string TempKTDialog_MandatoryFieldKTABMustBeFilled
        {
            get { return ResourceManager.GetString("TempKTDialog_MandatoryFieldKTABMustBeFilled", resourceCulture); }
        }

        internal static string TempKTDialog_MustFieldFollowingMustFieldsMustBeFilled
        {
            get { return ResourceManager.GetString("TempKTDialog_MustFieldFollowingMustFieldsMustBeFilled", resourceCulture); }
        }

        internal static string TempKTDialog_MustFieldIKMustBeFilled
        {
            get { return ResourceManager.GetString("TempKTDialog_MustFieldIKMustBeFilled", resourceCulture); }
        }

        internal static string TempKTDialog_MustFieldKassennameMustBeFilled
        {
            get { return ResourceManager.GetString("TempKTDialog_MustFieldKassennameMustBeFilled", resourceCulture); }
        }

        internal static string TempKTDialog_MustFieldVKNRMustBeFilled
        {
            get { return ResourceManager.GetString("TempKTDialog_MustFieldVKNRMustBeFilled", resourceCulture); }
        }

        internal static string TempKTDialog_VKNRNeed5DigitNumber
        {
            get { return ResourceManager.GetString("TempKTDialog_VKNRNeed5DigitNumber", resourceCulture); }
        }

        internal static string TempKTDialog_VKNR_invalid
        {
            get { return ResourceManager.GetString("TempKTDialog_VKNR_invalid", resourceCulture); }
        }
    }
}
