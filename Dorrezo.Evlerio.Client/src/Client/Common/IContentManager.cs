using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.Common
{
    public interface IContentManager
    {
        void InitializeMainForm(Form form);
        void SetContextStyle(Form form);

        // form properties
        System.String ApplicationTitle { get; }
        System.String ApplicationTitleBeforeLicenceCheck { get; }
		Icon ApplicationIcon { get; }
        Icon ApplicationIconBadged { get; }
		Image ApplicationImage { get; }
		Image ApplicationLogo { get; }
		Image BackgroundImage { get; }
		System.String StyleFile { get; }
        /// <summary>
        /// This property's type comes from the Infragistics library, so every implementation
        /// depends on that library.
        /// </summary>
        Infragistics.Win.Office2007ColorScheme ColorScheme { get; }
        Image LoginBackgroundImage { get; }
		Image AboutBackgroundImage { get; }
		System.String ApplicationVersion { get; }
        System.String ApplicationBuildNumber { get; }
        System.String RegistrationNumber { get; }
        System.String RegistrationNumberKVAB { get; }
        System.String RegistrationNumberBFB { get; }
        System.String RegistrationNumberHMV { get; }
        System.String RegistrationNumbereArztBrief { get; }
        System.String RegistrationNumber_eZALVINIA { get; }
        System.String RegistrationNumber_ZALVINIA { get; }
        System.String RegistrationNumberKRW { get; }
        System.String CopyrightText { get; }
        System.String CopyrightTextWithYear { get; }
        System.String HotlineNumber { get; }
		System.String CompanyAdress { get; }
		System.Drawing.Color TextForeColor {get;}

		System.String PublicWebSiteUrl { get; }
		System.String PublicSupportEmail { get; }

		/// <summary>
		/// There is one picture per gender value, including unknown and divers.
		/// </summary>
		System.Drawing.Image ImageFemale { get; }
		System.Drawing.Image ImageMale { get; }
		System.Drawing.Image ImageUnknown { get; }
		System.Drawing.Image ImageDivers { get; }

        System.String CommonDataFolder { get; }
        System.String AppSettingsFileName { get; }

        System.String AppMenuHint { get; }

        bool ShowLoginAnimation { get; }

        String BFB_LicenseNo { get; }
        /// <summary>
        /// Unlike BFB_LicenseNo, these five take a date, so the number returned can depend on the
        /// day asked about.
        /// </summary>
        String DiMus_LicenseNo(DateTime date);
        String AVWG_LicenceNo(DateTime date);
        String LDTLG_LicenseNo(DateTime date);
        String LDTLF_LicenseNo(DateTime date);
        String HKS_LicenseNo(DateTime date);
    }
}
