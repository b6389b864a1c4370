using Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Controls;
using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.EditDialog
{
    /// <summary>
    /// Edit view for a data-receiving office, with one validity flag per input field plus the KV,
    /// KT and DMP selection lists. The presenter writes each flag after checking its field, and the
    /// view is expected to mark that field in the UI when the flag is false. The three selection
    /// lists are exchanged as whole DatenannahmestelleSelectionDataList objects, and their validity
    /// flags are read-only because the view works them out from its own selection controls, for
    /// example when a selection is mandatory but empty. IsValid covers the form as a whole and can
    /// be set by the presenter. BindDatenannahmestellenSource loads an existing office into the
    /// fields, which replaces any values already shown.
    /// </summary>
    public interface IDatenannahmestelleEditView
    {
        /// <summary>
        /// Gets or sets OrganisationIKIsValid.
        /// </summary>
        /// <value>true, if OrganisationIKIsValid is valid, otherwise false.</value>
        bool OrganisationIKIsValid { get; set; }

        /// <summary>
        /// Gets or sets NameIsValid.
        /// </summary>
        /// <value>true, if NameIsValid is valid, otherwise false.</value>
        bool NameIsValid { get; set; }
       
        /// <summary>
        /// Gets or sets StreetIsValid.
        /// </summary>
        /// <value>true, if StreetIsValid is valid, otherwise false.</value>
        bool StreetIsValid { get; set; }

        /// <summary>
        /// Gets or sets HouseNummerIsValid.
        /// </summary>
        /// <value>true, if HouseNummerIsValid is valid, otherwise false.</value>
        bool HouseNummerIsValid { get; set; }

        /// <summary>
        /// Gets or sets ZipCodeIsValid.
        /// </summary>
        /// <value>true, if ZipCodeIsValid is valid, otherwise false.</value>
        bool ZipCodeIsValid { get; set; }
   
       /// <summary>
        /// Gets or sets CityIsValid.
        /// </summary>
        /// <value>true, if CityIsValid is valid, otherwise false.</value>
        bool CityIsValid { get; set; }

        /// <summary>
        /// Gets or sets POBIsValid.
        /// </summary>
        /// <value>true, if POBIsValid is valid, otherwise false.</value>
        bool POBIsValid { get; set; }

        /// <summary>
        /// Gets or sets FederalStateIsValid.
        /// </summary>
        /// <value>true, if FederalStateIsValid is valid, otherwise false.</value>
        bool FederalStateIsValid { get; set; }

        /// <summary>
        /// Gets or sets StateIsValid.
        /// </summary>
        /// <value>true, if StateIsValid is valid, otherwise false.</value>
        bool StateIsValid { get; set; }

        /// <summary>
        /// Gets or sets AdditionalAddressInfoIsValid.
        /// </summary>
        /// <value>true, if AdditionalAddressInfoIsValid is valid, otherwise false.</value>
        bool AdditionalAddressInfoIsValid { get; set; }

        /// <summary>
        /// Gets or sets ContactPersonNameIsValid.
        /// </summary>
        /// <value>true, if ContactPersonNameIsValid is valid, otherwise false.</value>
        bool ContactPersonNameIsValid { get; set; }

        /// <summary>
        /// Gets or sets ContactPersonFirstNameIsValid.
        /// </summary>
        /// <value>true, if ContactPersonFirstNameIsValid is valid, otherwise false.</value>
        bool ContactPersonFirstNameIsValid { get; set; }
       
        /// <summary>
        /// Gets or sets ContactPersonAdditionalNameIsValid.
        /// </summary>
        /// <value>true, if ContactPersonAdditionalNameIsValid is valid, otherwise false.</value>
        bool ContactPersonAdditionalNameIsValid { get; set; }

        /// <summary>
        /// Gets or sets ContactPersonTitleIsValid.
        /// </summary>
        /// <value>true, if ContactPersonTitleIsValid is valid, otherwise false.</value>
        bool ContactPersonTitleIsValid { get; set; }

        /// <summary>
        /// Gets or sets ContactPersonAdditionalTitleIsValid.
        /// </summary>
        /// <value>true, if ContactPersonAdditionalTitleIsValid is valid, otherwise false.</value>
        bool ContactPersonAdditionalTitleIsValid { get; set; }

        /// <summary>
        /// Gets or sets PhoneNummerIsValid.
        /// </summary>
        /// <value>true, if PhoneNummerIsValid is valid, otherwise false.</value>
        bool PhoneNummerIsValid { get; set; }
       
        /// <summary>
        /// Gets or sets MobilePhoneNummerIsValid.
        /// </summary>
        /// <value>true, if MobilePhoneNummerIsValid is valid, otherwise false.</value>
        bool MobilePhoneNummerIsValid { get; set; }
       
        /// <summary>
        /// Gets or sets EMailAddressIsValid.
        /// </summary>
        /// <value>true, if EMailAddressIsValid is valid, otherwise false.</value>
        bool EMailAddressIsValid { get; set; }
       
        /// <summary>
        /// Gets or sets HomePageIsValid.
        /// </summary>
        /// <value>true, if HomePageIsValid is valid, otherwise false.</value>
        bool HomePageIsValid { get; set; }
       
        /// <summary>
        /// Gets or sets FTPServerIsValid.
        /// </summary>
        /// <value>true, if FTPServerIsValid is valid, otherwise false.</value>
        bool FTPServerIsValid { get; set; }

        /// <summary>
        /// Gets or sets KVs.
        /// </summary>
        /// <value>The KVs.</value>
        DatenannahmestelleSelectionDataList KVs { get; set; }

        /// <summary>
        /// Gets KVs is valid.
        /// </summary>
        /// <value>true, if KVs is valid, otherwise false.</value>
        bool KVsIsValid { get; }
       
        /// <summary>
        /// Gets or sets KTs.
        /// </summary>
        /// <value>The KTs.</value>
        DatenannahmestelleSelectionDataList KTs { get; set; }

        /// <summary>
        /// Gets KTs is valid.
        /// </summary>
        /// <value>true, if KTs is valid, otherwise false.</value>
        bool KtsIsValid { get; }

        /// <summary>
        /// Gets or sets DMPs.
        /// </summary>
        /// <value>The DMPs.</value>
        DatenannahmestelleSelectionDataList DMPs { get; set; }

        /// <summary>
        /// Gets DMPs is valid.
        /// </summary>
        /// <value>true, if DMPs is valid, otherwise false.</value>
        bool DMPsIsValid { get; }

        /// <summary>
        /// Gets or sets is control valid.
        /// </summary>
        /// <value>true, if control is valid, otherwise false.</value>
        bool IsValid { get; set; }

        /// <summary>
        /// Bind the datasource for the "Datenannahmestelle".
        /// </summary>
        /// <param name="datenannahmestelle">The data source.</param>
        void BindDatenannahmestellenSource(DmpDatenannahmestelle datenannahmestelle);
    }
}
