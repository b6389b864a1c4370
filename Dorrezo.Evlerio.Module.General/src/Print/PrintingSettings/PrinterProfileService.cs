/*
 * Resolves which printer and page settings a form is printed with on this workstation, for the
 * cost center selected in user management. Profile data, form identities and saves all go through
 * the IPrinterProfileDataService; profiles are read fresh for each lookup. A standard printer is
 * picked by ranking profiles, and printer and form profiles become System.Drawing.Printing
 * PrinterSettings and PageSettings plus form margins and flags. The central-print dialog caches
 * per-form settings in _CentralPrintSettingResult, which CreateProfileSettingsByFormIdentity
 * returns first until the cache is cleared or replaced. RunTestPrint swaps in temporary client
 * profile data and reloads the real data afterwards.
 */
using System;
using System.Collections.Generic;

using System.Drawing.Printing;
using System.Globalization;

using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Client = Dorrezo.Evlerio.Client;
using CENT = Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.CentralPrintProfileSettingsResult;
using COMMON = Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using COMMONCENT = Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using CONTRACT = Dorrezo.Evlerio.Services.Printing.UI.Contract;
using FORPROF = Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile;


namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Implements IPrintingSettingsService. Its only state is the cached central-print selection,
    /// the data service and the lazily resolved user-management service.
    /// </summary>
    public class PrinterProfileService : Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintingSettingsService
    {
        /// <summary>
        /// Divisor applied to every stored margin before it goes into Margins or FormMargins, with
        /// the result truncated to int. Margins in System.Drawing.Printing are in hundredths of an
        /// inch, and 2.54 is the number of tenths of a millimetre in a hundredth of an inch; for
        /// example, a stored 100 becomes (int)(100 / 2.54) = 39.
        /// </summary>
        private const float _Margin_In_MM_Durch_10 = 2.54F;
        /// <summary>
        /// Per-form settings chosen in the central-print dialog, keyed by the form profile's
        /// ToString() value. ShowCentralPrintPrinterSettingsDialog sets it and
        /// GetCentralPrintSettingsProfile reads it. ClearCentralPrintSettingsResult and Shutdown
        /// reset it to null. While it holds settings for a form,
        /// CreateProfileSettingsByFormIdentity returns those settings instead of resolving
        /// profiles.
        /// </summary>
        private COMMON.CentralPrintProfileSettingsResult _CentralPrintSettingResult;
        /// <summary>
        /// Data service behind every profile read, save, remove and form-identity query, set once
        /// in the constructor. Profile data isn't cached in this class, so each lookup asks the
        /// service again for the current cost center.
        /// </summary>
        private CONTRACT.IPrinterProfileDataService _Service;
        private Dorrezo.Evlerio.Client.Services.IUserManagementService _UmService;

        public Dorrezo.Evlerio.Client.Services.IUserManagementService UmService
        {
            get
            {
                // Resolved from ServiceManager on first access and then cached. If resolution
                // yields null the getter throws, so callers never get a null service, and the next
                // access tries to resolve it again.
                if (_UmService == null)
                {
                    _UmService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();
                }
                if (_UmService == null)
                {
                    throw new ArgumentNullException("um service could not be initialized");
                }
                return _UmService;
            }
        }

        public Int64 CostCenterId
        {
            get
            {
                // Falls back to 0 when no cost center is selected. The id is passed unchanged to
                // the data service for every profile read and save.
                Int64 id = 0;
                if (UmService != null && UmService.GetSelectedCostCenter() != null)
                {
                    id = UmService.GetSelectedCostCenter().ID;
                }
                return id;
            }
        }


        /// <summary>
        /// Resolves the data service from ServiceManager and hands it to the other constructor.
        /// </summary>
        public PrinterProfileService() : this(Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrinterProfileDataService>())
        {
        }


        public PrinterProfileService(Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrinterProfileDataService service)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(service, "service");

            _Service = service;
        }

        /// <summary>
        /// Fetches the printer-profile list before checking the id. An id of zero or less, a
        /// missing list or an id with no match all give null; GetProfileSettingsByFormProfile then
        /// falls back to the standard printer.
        /// </summary>
        private COMMON.PrinterProfile GetPrinterProfileByID(long id)
        {
            List<COMMON.PrinterProfile> profiles = this.GetValidePrinterProfiles();
            if (id <= 0 || profiles == null)
            {
                return null;
            }
            // Linear search in list order; the first profile with the id is returned.
            return profiles.Find(delegate(COMMON.PrinterProfile profile)
            {
                return profile.ID == id;
            });
        }

        /// <summary>
        /// Returns the first profile flagged IsStandardFormProfile among the form's active matches,
        /// or null when there are no matches or none is flagged.
        /// </summary>
        private COMMON.FormProfile GetValidFormProfileByFormIDentity(COMMON.FormIdentity formIdentity)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(formIdentity, "formIdentity");

            COMMON.FormProfile[] formProfiles = this.GetAllValideFormProfilesByFormIDentity(formIdentity);
            if (formProfiles == null || formProfiles.Length == 0)
            {
                return null;
            }
            return Array.Find(formProfiles, (COMMON.FormProfile item) => item.IsStandardFormProfile);
        }

        /// <summary>
        /// A profile matches when its ToString() equals the identity's FormularUniqueName, ignoring
        /// case, and its printer profile is not deactivated. Every profile therefore needs a
        /// PrinterProfile for this filter to run.
        /// </summary>
        private COMMON.FormProfile[] GetAllValideFormProfilesByFormIDentity(COMMON.FormIdentity formIdentity)
        {
            List<COMMON.FormProfile> listProfiles = this.GetValideFormProfiles();
            if (listProfiles == null)
            {
                return null;
            }
            List<COMMON.FormProfile> profiles = listProfiles.FindAll(delegate(COMMON.FormProfile profile)
            {
                return (profile.ToString().Equals(formIdentity.FormularUniqueName, StringComparison.InvariantCultureIgnoreCase) && !profile.PrinterProfile.Deactivated);
            });

            // FindAll always returns a list, so in practice this branch is entered when nothing
            // matched.
            if (profiles == null || profiles.Count == 0)
            {
                // Backpatch possibility for VK profiles
                if (formIdentity.UniqueName.EndsWith("_voll", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Builds a lookup identity with the suffix removed and the same ValidFrom, so
                    // a form named "abc_voll" can use the profiles stored for "abc". Replace
                    // removes every occurrence of "_voll", not only the trailing one.
                    COMMON.FormIdentity fi = new COMMON.FormIdentity();

                    fi.UniqueName = formIdentity.UniqueName.Replace("_voll", "");
                    fi.ValidFrom = formIdentity.ValidFrom;

                    profiles = listProfiles.FindAll(delegate(COMMON.FormProfile profile)
                    {
                        return (profile.ToString().Equals(fi.FormularUniqueName, StringComparison.InvariantCultureIgnoreCase) && !profile.PrinterProfile.Deactivated);
                    });
                }

                if (profiles == null)
                {
                    return null;
                }
            }

            // When neither pass matched, an empty array comes back rather than null.
            return profiles.ToArray();
        }

        public void Dispose()
        {
        }


        /// <summary>
        /// Workstation name, used as the owner when GetClientFormProfileByFormIdentity builds a new
        /// form profile.
        /// </summary>
        public string ComputerName
        {
            get { return Client.AppRuntime.GetWorkStationName(); }
        }

        /// <summary>
        /// Asks the data service for the selected cost center's data on every call and copies the
        /// array into a new list, so adding to or removing from the list leaves the data object's
        /// array unchanged. Returns null when there is no data or no printer profiles.
        /// </summary>
        public List<COMMON.PrinterProfile> GetValidePrinterProfiles()
        {
            COMMON.ProfileData data = _Service.GetClientProfileData(CostCenterId);

            if (data == null || data.PrinterProfiles == null)
            {
                return null;
            }
            return new List<COMMON.PrinterProfile>(data.PrinterProfiles);
        }

        /// <summary>
        /// Same fetch-and-copy as GetValidePrinterProfiles, for form profiles; returns null when
        /// either the data or its form profiles are missing.
        /// </summary>
        public List<COMMON.FormProfile> GetValideFormProfiles()
        {
            COMMON.ProfileData data = _Service.GetClientProfileData(CostCenterId);
            if (data == null || data.FormProfiles == null)
            {
                return null;
            }

            return new List<COMMON.FormProfile>(data.FormProfiles);
        }

        /// <summary>
        /// gibt das Standarddrucker aktull. der Liste zurück
        /// </summary>
        public COMMON.PrinterProfile GetStandardPrinterProfile(COMMON.FormIdentity formIdentity)
        {
            // Uses the default rules, so the MustHaveKVFormPrinter setting applies.
            return GetStandardPrinterProfile(formIdentity, false);
        }

        /// <summary>
        /// gibt das Standarddrucker aktull. der Liste zurück
        /// </summary>
        /// <param name="allProfiles">
        ///   <para>
        ///     Definiert, ob das Standardprofil aus der gesamten Profilliste verwendet werden soll.
        ///   </para>
        ///   <para>
        ///     <c>True:</c> Es werden generell alle verfügbaren Druckerprofile in der Suche beachtet. Die Eigenschaft 'MustHaveKVFormPrinter' der Benuztereinstellungen wird nicht beachtet.
        ///   </para>
        ///   <para>
        ///     <c>False:</c> Es gelten die defaultmäßigen Einstellungen, d.&lt;h somit auch die Eigenschaft 'MustHaveKVFormPrinter'.
        ///   </para>
        /// </param>
        public COMMON.PrinterProfile GetStandardPrinterProfile(COMMON.FormIdentity formIdentity, bool allProfiles)
        {
            // Sorts every valid, active profile that is marked as some kind of standard printer
            // into five priority slots, then returns the highest filled slot. Within a slot the
            // first profile in list order wins, because a filled slot is never overwritten.
            COMMON.PrinterProfile foundProfile = null;
            COMMON.ProfileData data = _Service.GetClientProfileData(CostCenterId);
            bool uiFormularIsSpecified = (formIdentity != null && (!String.IsNullOrEmpty(formIdentity.FormDisplayName)));
            // Workstation-level setting read on each call. Besides limiting the search for HIF
            // preprint forms, it decides whether an empty result is returned as null or raised as
            // an exception.
            bool mustHaveKVFormPrinter = Client.AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath("System/Settings/"), false).GetBoolean("MustHaveKVFormPrinter", false);

            if (data.PrinterProfiles != null)
            {
                // Slot priority, highest first. Slot 4: the printer type fits the form kind and
                // the page size fits. Slot 3: the type fits but the profile states no page size.
                // Slot 2: a normal printer whose page size fits. Slots 1 and 0: normal printers
                // with no page size stated; slot 1 takes no-colour printers when the form has a
                // display name, and slot 0 takes the rest.
                COMMON.PrinterProfile[] matchedProfileList = new COMMON.PrinterProfile[5];

                // Stays NotSpecified when there is no identity, which lets any page size qualify.
                COMMON.PageSize formIdentSize = COMMON.PageSize.NotSpecified;
                if (formIdentity != null)
                {
                    formIdentSize = (COMMON.PageSize)formIdentity.PageSize;
                }

                foreach (COMMON.PrinterProfile profile in data.PrinterProfiles)
                {
                    // Invalid or deactivated profiles are dropped before any ranking.
                    if (!profile.IsValidPrinterProfile || profile.Deactivated)
                    {
                        continue;
                    }

                    // Profiles whose StandardPrinter is None never take part. RunTestPrint relies
                    // on this to hide every printer except the one under test.
                    if (profile.StandardPrinter != COMMON.StandardPrinterType.None)
                    {
                        // Maps the form kind to a printer type: blanko to FormularPrinter, HIF
                        // preprint to PrePrintPrinter, full print to FullPrintPrinter, and a form
                        // with none of these flags to NormalPrinter. A form with several flags
                        // accepts any of the matching types. With a null identity every clause is
                        // false, so only the NormalPrinter branch below can fill slots.
                        if ((formIdentity != null && formIdentity.IsBlankoFormular && profile.PrinterType == COMMON.PrinterType.FormularPrinter) ||
                                 (formIdentity != null && formIdentity.IsHIFPrePrint && profile.PrinterType == COMMON.PrinterType.PrePrintPrinter) ||
                                 (formIdentity != null && formIdentity.IsFullPrint && profile.PrinterType == COMMON.PrinterType.FullPrintPrinter) ||
                                  (formIdentity != null && !formIdentity.IsBlankoFormular && !formIdentity.IsHIFPrePrint && !formIdentity.IsFullPrint && profile.PrinterType == COMMON.PrinterType.NormalPrinter))
                        {   // Erste Bedingung erfüllt!!!
                            // Here a profile with NoPaperSize fits any form size; the
                            // NormalPrinter fallback below doesn't accept it.
                            if (formIdentSize == COMMON.PageSize.NotSpecified || formIdentSize == profile.PageSize || profile.PageSize == COMMON.PageSize.NoPaperSize)
                            {   // zweite Bedingung erfüllt !!!
                                if (matchedProfileList[4] == null)
                                {   // dritte Bedingung erfüllt !!!
                                    matchedProfileList[4] = profile;
                                }
                            }
                            else if (profile.PageSize == COMMON.PageSize.NotSpecified)
                            {   // "Keine Angabe" ist besser als backgroundFullPrint Drucker
                                if (matchedProfileList[3] == null)
                                {
                                    matchedProfileList[3] = profile;
                                }
                            }
                        }
                        else if (profile.PrinterType == COMMON.PrinterType.NormalPrinter)
                        {
                            // Reached for normal printers when the form needed another printer
                            // type or the identity is null. For example, for an A5 blanko form
                            // with an A4 FormularPrinter and an A5 NormalPrinter, slots 4 and 3
                            // stay empty, the A5 normal printer fills slot 2 and is returned.
                            if (formIdentSize == COMMON.PageSize.NotSpecified || formIdentSize == profile.PageSize)
                            {
                                if (matchedProfileList[2] == null)
                                {
                                    matchedProfileList[2] = profile;
                                }
                            }
                            else if (profile.PageSize == COMMON.PageSize.NotSpecified)
                            {
                                // uiFormularIsSpecified is true only when the identity has a
                                // non-empty display name. Then no-colour printers rank above other
                                // standard printers in this group; otherwise all of them go to
                                // slot 0.
                                if (uiFormularIsSpecified)
                                {
                                    if (profile.StandardPrinter == COMMON.StandardPrinterType.NoColorPrinter)
                                    {
                                        if (matchedProfileList[1] == null)
                                        {
                                            matchedProfileList[1] = profile;
                                        }
                                    }
                                    else
                                    {
                                        if (matchedProfileList[0] == null)
                                        {
                                            matchedProfileList[0] = profile;
                                        }
                                    }
                                }
                                else
                                {
                                    if (matchedProfileList[0] == null)
                                    {
                                        matchedProfileList[0] = profile;
                                    }
                                }
                            }
                        }
                    }
                }

                // indexToStop is the highest slot index that is not searched. With -1, slots 4
                // down to 0 are searched; with 3, only slots 4 and 3 are searched (i = 5 and 4).
                int indexToStop = -1;
                // The restriction applies only to HIF preprint forms, only when
                // MustHaveKVFormPrinter is set, and only when allProfiles is false. For example,
                // with no PrePrintPrinter and only a normal printer in slot 2, the result is null.
                if ((formIdentity != null) && (formIdentity.IsHIFPrePrint && (allProfiles == false)))
                {
                    if (mustHaveKVFormPrinter)
                    {
                        indexToStop = 3;
                    }
                }
                // i runs one above the slot index; the i > 0 guard prevents reading index -1 when
                // i reaches 0.
                for (int i = 5; i > indexToStop; i--)
                {
                    if (i > 0 && matchedProfileList[i - 1] != null)
                    {
                        foundProfile = matchedProfileList[i - 1];
                        break;
                    }
                }
            }
            // If nothing was found, an exception with the SR.PrintNoProfile text is thrown, unless
            // MustHaveKVFormPrinter is set. In that case null is returned, which
            // CreateProfileSettingsByFormIdentity and ShowFormPrinterSettingsDialog treat as
            // printing not allowed.
            if (foundProfile == null && (!mustHaveKVFormPrinter))
            {
                throw new Exception(SR.PrintNoProfile);
            }
            return foundProfile;
        }

        /// <summary>
        /// Saves under the selected cost center and returns the data service's result array.
        /// </summary>
        public COMMON.PrinterProfile[] SavePrinterProfile(COMMON.PrinterProfile[] profiles)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(profiles, "profiles");

            return _Service.SavePrinterProfile(CostCenterId, profiles);
        }

        public COMMON.FormProfile[] SaveFormProfile(COMMON.FormProfile[] profiles)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(profiles, "profiles");

            return _Service.SaveFormProfile(CostCenterId, profiles);
        }

        public void RemovePrinterProfile(COMMON.PrinterProfile profile)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(profile, "profile");

            _Service.RemovePrinterProfile(profile);
        }

        public void RemoveFormProfile(COMMON.FormProfile profile)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(profile, "profile");

            _Service.RemoveFormProfile(profile);
        }

        /// <summary>
        /// allFormIdenties is passed straight to the data service. Every caller in this class
        /// passes true.
        /// </summary>
        public COMMON.FormIdentity[] GetFormIdentities(bool allFormIdenties)
        {
            return _Service.GetFormIdentities(allFormIdenties);
        }

        public bool UpdateForm(string FormName, DateTime ValidFromOrg, DateTime? ValidFromNew, string Locator)
        {
            return _Service.UpdateForm(FormName, ValidFromOrg, ValidFromNew, Locator);
        }

        public void RefreshFormInformations()
        {
            _Service.RefreshFormInformations();
        }

        /// <summary>
        /// Builds printing settings for one form profile. It resolves the profile's printer
        /// profile, takes the printer-based settings, then applies the form profile's copies,
        /// orientation, margins and flags on top.
        /// </summary>
        public COMMON.ProfileSettings GetProfileSettingsByFormProfile(COMMON.FormProfile profile)
        {
            COMMON.ProfileSettings profileSettings = null;

            short copies = 1;
            try
            {
                if (profile == null)
                {
                    throw new ArgumentNullException("Profile is null");
                }
                COMMON.PrinterProfile pProfile = null;
                // A form profile without a printer profile, or whose printer id is no longer among
                // the current profiles, falls through to the standard-printer selection below.
                if (profile.PrinterProfile != null)
                {
                    pProfile = GetPrinterProfileByID(profile.PrinterProfile.ID);
                }
                // diese Kopieneinstellung dient ausschließlich 
                // für den Ausdruck der Formulare
                copies = (short)profile.Copies;

                if (pProfile == null)
                {
                    // The identity carries only the fields copied here from the form profile; the
                    // standard-printer ranking sees no other properties.
                    COMMON.FormIdentity fi = new COMMON.FormIdentity();
                    fi.FormDisplayName = profile.FormularDisplayName;
                    fi.IsFullPrint = profile.PrintBackground;
                    fi.IsBlankoFormular = profile.PrintAsBlankoFormular;
                    fi.UniqueName = profile.FormUniqueName;
                    fi.ValidFrom = profile.FormValidFrom;
                    // Throws when no standard printer exists and MustHaveKVFormPrinter is off; the
                    // exception reaches the caller.
                    pProfile = GetStandardPrinterProfile(fi);
                }
                profileSettings = GetProfileSettingsByPrinterProfile(pProfile);
                // Yields null when no identity has this name and ValidFrom, and then the
                // printer-type overrides are skipped. It throws when the data service returns no
                // identities at all.
                COMMON.FormIdentity formIdentity = GetFormIdentityByUniqueName(profile.FormUniqueName, profile.FormValidFrom, true);
                if (formIdentity != null)
                {
                    // These per-printer-type values are assigned again from the form profile
                    // further down, so the form profile's flags are what the result carries.
                    switch (pProfile.PrinterType)
                    {
                        case COMMON.PrinterType.FormularPrinter:
                            profileSettings.FormSettings.PrintAsBlankoFormular = formIdentity.IsBlankoFormular;
                            break;
                        case COMMON.PrinterType.FullPrintPrinter:
                            profileSettings.FormSettings.PrintBackGround = formIdentity.IsFullPrint;
                            break;
                    }
                }
                PrinterSettings printerSettings = profileSettings.ProfilePrinterSettings != null ? profileSettings.ProfilePrinterSettings : new PrinterSettings();
                PageSettings pageSettings = profileSettings.ProfilePageSettings != null ? profileSettings.ProfilePageSettings : new PageSettings();
                // The form profile's copy count replaces the printer default.
                printerSettings.Copies = copies;
                pageSettings.Landscape = profile.Landscape;
                // Form margins are rebuilt here. The form profile's margin and the printer's
                // formular offset are each converted and truncated separately, then added. For
                // example, LeftMargin 100 and LeftFormularMargin 50 give 39 + 19 = 58.
                profileSettings.FormularMargins = new COMMON.FormMargins();
                profileSettings.FormularMargins.Left = (int)(profile.LeftMargin / PrinterProfileService._Margin_In_MM_Durch_10);
                if (pProfile != null && pProfile.LeftFormularMargin != 0)
                {
                    profileSettings.FormularMargins.Left += (int)(pProfile.LeftFormularMargin / PrinterProfileService._Margin_In_MM_Durch_10);
                }

                profileSettings.FormularMargins.Top = (int)(profile.TopMargin / PrinterProfileService._Margin_In_MM_Durch_10);
                if (pProfile != null && pProfile.TopFormularMargin != 0)
                {
                    profileSettings.FormularMargins.Top += (int)(pProfile.TopFormularMargin / PrinterProfileService._Margin_In_MM_Durch_10);
                }

                // Only left and top offsets are used; right and bottom are always 0.
                profileSettings.FormularMargins.Bottom = 0;
                profileSettings.FormularMargins.Right = 0;

                // The form profile's flags are assigned last and replace the printer-type values
                // set above.
                profileSettings.FormSettings.PrintBackGround = profile.PrintBackground;
                profileSettings.FormSettings.PrintStamp = profile.PrintStamp;
                profileSettings.FormSettings.PrintAsBlankoFormular = profile.PrintAsBlankoFormular;
                profileSettings.FormSettings.PrintWithoutPracticeDocument = profile.PrintWithoutPracticeDocument;

                // Orientation is written both to the page settings and to the printer's default
                // page settings, and the page settings are linked to the printer settings, so the
                // two returned objects agree.
                printerSettings.DefaultPageSettings.Landscape = pageSettings.Landscape;
                pageSettings.PrinterSettings = printerSettings;

                profileSettings.ProfilePageSettings = pageSettings;
                profileSettings.ProfilePrinterSettings = printerSettings;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return profileSettings;
        }


        /// <summary>
        /// Resolves the identity across all form types and reads its form settings. An unknown name
        /// and date pair gives a null identity, which is passed on to
        /// GetFormSettingsByFormIdentity.
        /// </summary>
        public COMMON.FormSettings GetFormSettingsByFormUniqueName(string formUniqueName, DateTime formValidFrom)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(formUniqueName, "formUniqueName");
            Dorrezo.Common.Guard.ArgumentNotNull(formValidFrom, "formValidFrom");

            COMMON.FormIdentity formIdentity = GetFormIdentityByUniqueName(formUniqueName, formValidFrom, true);

            return this.GetFormSettingsByFormIdentity(formIdentity);
        }

        /// <summary>
        /// Returns a default FormSettings when resolution yields no settings. Any exception from
        /// CreateProfileSettingsByFormIdentity, including a missing or uninstalled printer, is
        /// caught here and also gives the default.
        /// </summary>
        private COMMON.FormSettings GetFormSettingsByFormIdentity(COMMON.FormIdentity formIdentity)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(formIdentity, "formIdentity");

            COMMON.FormSettings formSettings = new COMMON.FormSettings();
            try
            {
                COMMON.ProfileSettingsResult profSet = this.CreateProfileSettingsByFormIdentity(formIdentity);
                if (profSet != null && profSet.PrintingSettings != null)
                {
                    formSettings = profSet.PrintingSettings.FormSettings;
                }
                return formSettings;
            }
            catch (Exception)
            {
                return formSettings;
            }
        }

        /// <summary>
        /// Turns a printer profile into new PrinterSettings and PageSettings objects from the
        /// printer name, paper bin and page margins. Left and top use the 2.54 divisor; right and
        /// bottom are 0.
        /// </summary>
        public COMMON.ProfileSettings GetProfileSettingsByPrinterProfile(COMMON.PrinterProfile profile)
        {
            if (profile == null)
            {
                throw new ArgumentNullException("Profile is null");
            }

            // The paper source gets both the bin name and its raw number from the profile.
            PaperSource paperSource = new PaperSource();
            paperSource.SourceName = profile.PaperBin;
            paperSource.RawKind = (int)profile.PaperBinNumber;

            PrinterSettings printerSettings = new PrinterSettings();
            printerSettings.PrinterName = profile.PrinterName;
            printerSettings.PrintToFile = false;
            printerSettings.PrintFileName = "P4M Druckdatei";

            PageSettings pageSettings = new PageSettings();
            pageSettings.Margins.Left = (int)(profile.LeftMargin / PrinterProfileService._Margin_In_MM_Durch_10);
            pageSettings.Margins.Top = (int)(profile.TopMargin / PrinterProfileService._Margin_In_MM_Durch_10);
            pageSettings.Margins.Bottom = 0;
            pageSettings.Margins.Right = 0;
            pageSettings.PaperSource = paperSource;
            pageSettings.PrinterSettings = printerSettings;

            // The margins are also assigned to the printer's default page settings.
            printerSettings.DefaultPageSettings.Margins = pageSettings.Margins;

            COMMON.ProfileSettings profileSettings = new COMMON.ProfileSettings();
            profileSettings.ProfilePageSettings = pageSettings;
            profileSettings.ProfilePrinterSettings = printerSettings;
            // FormularMargins are created only when the printer has a left or top formular offset.
            // Left receives only the converted left offset. Top is the converted page top margin
            // plus the converted top offset; for example, TopMargin 100 and TopFormularMargin 50
            // give 39 + 19 = 58.
            if (profile.TopFormularMargin != 0 || profile.LeftFormularMargin != 0)
            {
                profileSettings.FormularMargins = new COMMON.FormMargins();
                if (profile.LeftFormularMargin != 0)
                {
                    profileSettings.FormularMargins.Left += (int)(profile.LeftFormularMargin / PrinterProfileService._Margin_In_MM_Durch_10);
                }
                profileSettings.FormularMargins.Top = (int)(profile.TopMargin / PrinterProfileService._Margin_In_MM_Durch_10);
                if (profile.TopFormularMargin != 0)
                {
                    profileSettings.FormularMargins.Top += (int)(profile.TopFormularMargin / PrinterProfileService._Margin_In_MM_Durch_10);
                }
                profileSettings.FormularMargins.Bottom = 0;
                profileSettings.FormularMargins.Right = 0;
            }

            // Printer-level defaults: stamp on, background off. GetProfileSettingsByFormProfile
            // and CreateProfileSettingsByFormIdentity may replace them.
            profileSettings.FormSettings.PrintStamp = true;
            profileSettings.FormSettings.PrintBackGround = false;
            return profileSettings;
        }

        /// <summary>
        /// Converts each form profile in order, so the result array lines up with the input by
        /// index. Any profile that fails aborts the whole call.
        /// </summary>
        public COMMON.ProfileSettings[] GetProfileSettingsByFormProfiles(COMMON.FormProfile[] profiles)
        {
            if (profiles == null || profiles.Length == 0)
            {
                throw new ArgumentNullException("Array of form profiles is null or empty.");
            }
            COMMON.ProfileSettings[] profileSettings = new COMMON.ProfileSettings[profiles.Length];
            for (int i = 0; i < profiles.Length; i++)
            {
                profileSettings[i] = this.GetProfileSettingsByFormProfile(profiles[i]);
            }

            return profileSettings;
        }

        /// <summary>
        /// Compares against the installed printer names with an exact, case-sensitive match. A
        /// missing printer throws with the SR.PrinterNotAvailableException text, so the method only
        /// ever returns true.
        /// </summary>
        private bool CheckPrinterAvailable(string printerName)
        {
            bool available = false;

            foreach (string sPrinterName in PrinterSettings.InstalledPrinters)
            {
                if (sPrinterName.Equals(printerName))
                {
                    available = true;
                    break;
                }
            }
            if (available == false)
            {
                throw new Exception(string.Format(SR.PrinterNotAvailableException, printerName));
            }
            return available;
        }

        /// <summary>
        /// A central-print selection for the form takes precedence. Otherwise the standard printer
        /// and the form's standard form profile are resolved, settings are built, the paper size
        /// and orientation may be adjusted, and the printer is checked for installation.
        /// </summary>
        public COMMON.ProfileSettingsResult CreateProfileSettingsByFormIdentity(COMMON.FormIdentity formIdentity)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(formIdentity, "formIdentity");

            bool useCorrectedPageSize = false;
            bool landscapeCorrected = false;
            COMMON.ProfileSettingsResult profilSettings = this.GetCentralPrintSettingsProfile(formIdentity);

            if (profilSettings == null)
            {
                // IsPrintingAllowed starts as true and is set to false only when no standard
                // printer is found.
                profilSettings = new COMMON.ProfileSettingsResult();
                profilSettings.IsPrintingAllowed = true;
                try
                {
                    COMMON.PrinterProfile printerProfile = this.GetStandardPrinterProfile(formIdentity);
                    COMMON.FormProfile formProfile = null;
                    COMMON.PageSize formPageSize = COMMON.PageSize.PaperSizeA4;

                    // Null comes back only when MustHaveKVFormPrinter is set; without that setting
                    // GetStandardPrinterProfile throws instead.
                    if (printerProfile == null)
                    {
                        profilSettings.IsPrintingAllowed = false;
                    }
                    else
                    {
                        formProfile = this.GetValidFormProfileByFormIDentity(formIdentity);
                        profilSettings.IsPrintingAllowed = true;
                        // Without a form profile, the settings come from the printer profile
                        // alone, and the form's blanko or full-print flag is copied over for the
                        // matching printer type.
                        if (formProfile == null)
                        {
                            profilSettings.PrintingSettings = this.GetProfileSettingsByPrinterProfile(printerProfile);
                            switch (printerProfile.PrinterType)
                            {
                                case COMMON.PrinterType.FormularPrinter:
                                    profilSettings.PrintingSettings.FormSettings.PrintAsBlankoFormular = formIdentity.IsBlankoFormular;
                                    break;
                                case COMMON.PrinterType.FullPrintPrinter:
                                    profilSettings.PrintingSettings.FormSettings.PrintBackGround = formIdentity.IsFullPrint;
                                    break;
                            }
                            formPageSize = printerProfile.PageSize;
                            // An orientation mismatch is detected when the page's Landscape equals
                            // the form's Portrait (both true or both false). HIF preprint forms
                            // are corrected only when printed as blanko. The corrected value is
                            // Landscape = !Portrait, so a portrait form on a landscape profile
                            // becomes portrait. It is applied only when form print offsets are
                            // enabled below.
                            if ((profilSettings.PrintingSettings.ProfilePageSettings.Landscape == formIdentity.Portrait) &&
                                (!formIdentity.IsHIFPrePrint || profilSettings.PrintingSettings.FormSettings.PrintAsBlankoFormular))
                            {
                                useCorrectedPageSize = true;
                                landscapeCorrected = (!formIdentity.Portrait);
                            }
                        }
                        else
                        {
                            profilSettings.PrintingSettings = this.GetProfileSettingsByFormProfile(formProfile);
                            // With a form profile, the page size comes from the printer profile
                            // attached to that form profile, not from the standard printer.
                            formPageSize = formProfile.PrinterProfile.PageSize;
                        }

                        if (formIdentity != null)
                        {
                            // A form named exactly "PDF" (case-sensitive) keeps the printer's
                            // paper size and orientation.
                            if (!formIdentity.UniqueName.Equals("PDF"))
                            {
                                // UseFormPrintOffsets is read at database level first and at
                                // workstation level only when that is false. Either level can
                                // switch it on, but the workstation cannot switch off a
                                // database-level true.
                                bool setPageSizeDifference = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("System/Settings/"), false).GetBoolean("UseFormPrintOffsets", false);
                                if (setPageSizeDifference == false)
                                {
                                    setPageSizeDifference = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath("System/Settings/"), false).GetBoolean("UseFormPrintOffsets", false);
                                }
                                if (setPageSizeDifference)
                                {
                                    PaperSize paperSize1 = new PaperSize();
                                    if (useCorrectedPageSize)
                                    {
                                        profilSettings.PrintingSettings.ProfilePageSettings.Landscape = landscapeCorrected;
                                    }

                                    if (formPageSize == COMMON.PageSize.NoPaperSize)
                                    {   // No Papersize necessary
                                        // NoPaperSize defers to the form identity's own page size.
                                        formPageSize = (COMMON.PageSize)formIdentity.PageSize;
                                    }

                                    // Maps the profile page-size value to a PaperKind raw value on
                                    // a new PaperSize; any value not listed falls back to A4.
                                    switch (formPageSize)
                                    {
                                        case COMMON.PageSize.PaperSizeA4:
                                            paperSize1.RawKind = (int)PaperKind.A4;
                                            break;
                                        case COMMON.PageSize.DinA5:
                                            paperSize1.RawKind = (int)PaperKind.A5;
                                            break;
                                        case COMMON.PageSize.DU:
                                            paperSize1.RawKind = (int)PaperKind.A6;
                                            break;
                                        case COMMON.PageSize.PaperSizeUser:
                                            paperSize1.RawKind = (int)PaperKind.C6Envelope;
                                            break;
                                        case COMMON.PageSize.Pa5:
                                            paperSize1.RawKind = (int)PaperKind.DLEnvelope;
                                            break;
                                        default:
                                            paperSize1.RawKind = (int)PaperKind.A4;
                                            break;
                                    }
                                    profilSettings.PrintingSettings.ProfilePageSettings.PaperSize = paperSize1;
                                }
                            }
                        }
                        // Throws when the chosen printer is not installed; otherwise
                        // IsPrintingAllowed ends as true.
                        profilSettings.IsPrintingAllowed = CheckPrinterAvailable(profilSettings.PrintingSettings.ProfilePrinterSettings.PrinterName);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            return profilSettings;
        }

        /// <summary>
        /// Wraps the settings stored for the form's FormularUniqueName in a result that allows
        /// printing. Returns null when there is no central-print selection or the form isn't part
        /// of it.
        /// </summary>
        private COMMON.ProfileSettingsResult GetCentralPrintSettingsProfile(COMMON.FormIdentity formIdentity)
        {
            if (this._CentralPrintSettingResult == null || this._CentralPrintSettingResult.PrintingSettings == null)
            {
                return null;
            }

            if (this._CentralPrintSettingResult.PrintingSettings.ContainsKey(formIdentity.FormularUniqueName))
            {
                return new COMMON.ProfileSettingsResult
                {
                    IsPrintingAllowed = true,
                    PrintingSettings = this._CentralPrintSettingResult.PrintingSettings[formIdentity.FormularUniqueName]
                };
            }

            return null;
        }

        public COMMON.FormIdentity GetFormIdentityByUniqueName(string formUniqueName, DateTime formValidFrom, bool allFormTypes)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(formUniqueName, "formUniqueName");
            Dorrezo.Common.Guard.ArgumentNotNull(formValidFrom, "formValidFrom");

            return GetIdentityByUniqueName(formUniqueName, formValidFrom, allFormTypes);
        }

        /// <summary>
        /// Fetches the identities from the data service on each call and returns the first whose
        /// UniqueName matches ignoring case and whose ValidFrom is exactly equal, or null when none
        /// matches. A null or empty identity list throws instead.
        /// </summary>
        private COMMON.FormIdentity GetIdentityByUniqueName(string formUniqueName, DateTime formValidFrom, bool allFormTypes)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(formUniqueName, "formUniqueName");
            Dorrezo.Common.Guard.ArgumentNotNull(formValidFrom, "formValidFrom");

            COMMON.FormIdentity[] formIdentities = GetFormIdentities(allFormTypes);
            if (formIdentities == null || formIdentities.Length == 0)
            {
                throw new ArgumentNullException("Cannot found form identities!!!");
            }
            return Array.Find(formIdentities, (COMMON.FormIdentity item) => item.UniqueName.Equals(formUniqueName, StringComparison.InvariantCultureIgnoreCase) && item.ValidFrom == formValidFrom);
        }

        /// <summary>
        /// Returns the form's standard form profile, or, when there is none, a new FormProfile
        /// built from the identity, this workstation's name and the given printer profile. The new
        /// profile isn't saved here.
        /// </summary>
        public COMMON.FormProfile GetClientFormProfileByFormIdentity(COMMON.FormIdentity formIdentity, COMMON.PrinterProfile standardPrinterProf)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(formIdentity, "formIdentity");

            COMMON.FormProfile profile = this.GetValidFormProfileByFormIDentity(formIdentity);
            if (profile == null)
            {
                profile = new FORPROF(formIdentity, this.ComputerName, standardPrinterProf);
            }
            return profile;
        }

        /// <summary>
        /// Looks up a standard printer across all profiles first, then shows the form print dialog
        /// and returns its result. When the dialog allows printing, the result is checked again
        /// against the installed printers.
        /// </summary>
        public COMMON.ProfileSettingsResult ShowFormPrinterSettingsDialog(COMMON.FormIdentity formIdentity)
        {
            COMMON.ProfileSettingsResult result = new COMMON.ProfileSettingsResult();

            result.IsPrintingAllowed = false;

            Dorrezo.Common.Guard.ArgumentNotNull(formIdentity, "formIdentity");

            // With allProfiles true, MustHaveKVFormPrinter doesn't limit the search. When nothing
            // is found this throws, unless that setting is on, in which case the result stays
            // disallowed.
            COMMON.PrinterProfile profile = this.GetStandardPrinterProfile(formIdentity, true);
            if (profile == null)
            {
                result.IsPrintingAllowed = false;
            }
            else
            {
                result.IsPrintingAllowed = false; // kein Print 
                using (FormPrintDialog dialog = new FormPrintDialog(formIdentity))
                {
                    dialog.ShowDialog();
                    // The dialog's result replaces the initial one, so the dialog's
                    // IsPrintingAllowed decides.
                    result = dialog.GetProfileSettingsResult();
                }

                if (result.IsPrintingAllowed)
                {
                    result.IsPrintingAllowed = CheckPrinterAvailable(result.PrintingSettings.ProfilePrinterSettings.PrinterName);
                }
            }
            return result;
        }

        /// <summary>
        /// Collects one form profile per distinct form and shows the central-print dialog. The
        /// settings of the chosen profiles are cached per form in _CentralPrintSettingResult for
        /// later CreateProfileSettingsByFormIdentity calls, and the method returns whether printing
        /// may proceed.
        /// </summary>
        public bool ShowCentralPrintPrinterSettingsDialog(COMMON.FormIdentity[] documentIDentities)
        {
            if (documentIDentities == null || documentIDentities.Length == 0)
            {
                throw new ArgumentNullException("array of formunique names is null or empty.");
            }

            // The first identity's standard printer becomes the printer of every new form profile
            // created below.
            COMMON.PrinterProfile stanardProfile = this.GetStandardPrinterProfile(documentIDentities[0]);
            if (stanardProfile == null)
            {
                throw new ArgumentNullException(SR.NoProfileText);
            }

            List<COMMON.FormProfile> retList = new List<COMMON.FormProfile>();
            List<string> checkList = new List<string>();
            foreach (COMMON.FormIdentity ident in documentIDentities)
            {
                // A FormatException while building one profile skips only that identity.
                try
                {
                    // Null identities are skipped. Duplicates are filtered by comparing the
                    // identity's FormularUniqueName with the ToString() keys of profiles already
                    // added, so two identities of the same form yield one profile.
                    if (ident != null && !checkList.Contains(ident.FormularUniqueName))
                    {
                        COMMON.FormProfile profile = this.GetClientFormProfileByFormIdentity(ident, stanardProfile);
                        // A missing display name falls back to the identity's UniqueName. A
                        // profile without a key gets the identity's name and ValidFrom.
                        if (profile.FormularDisplayName == null)
                        {
                            profile.FormularDisplayName = ident.UniqueName;
                        }
                        if (profile.ToString() == null)
                        {
                            profile.FormUniqueName = ident.UniqueName;
                            profile.FormValidFrom = ident.ValidFrom;
                        }
                        retList.Add(profile);
                        checkList.Add(profile.ToString());
                    }
                }
                catch (FormatException)
                {
                }
            }
            checkList = null;
            FORPROF[] profiles = retList.ToArray();
            using (ICentralPrintPrintDialog pDialog = new CentralPrintPrintDialog())
            {
                // The presenter receives the dialog, this service and the collected profiles and
                // shows the dialog; its DialogResult decides whether a selection is taken.
                CentralPrintPrintDialogPresenter presenter = new CentralPrintPrintDialogPresenter(pDialog, this, profiles);
                System.Windows.Forms.DialogResult lannetorResult = presenter.ShowDialog();
                // Each dialog run replaces any earlier selection. On cancel the new result keeps
                // IsPrintingAllowed false and has no settings dictionary, so
                // GetCentralPrintSettingsProfile returns null and later lookups use normal profile
                // resolution.
                this._CentralPrintSettingResult = new CENT();
                this._CentralPrintSettingResult.IsPrintingAllowed = false;
                if (lannetorResult == DialogResult.OK)
                {
                    FORPROF[] choosenProfiles = pDialog.SelectedFormProfiles;
                    if (choosenProfiles != null && choosenProfiles.Length != 0)
                    {
                        this._CentralPrintSettingResult.PrintingSettings = new Dictionary<string, COMMON.ProfileSettings>();
                        this._CentralPrintSettingResult.IsPrintingAllowed = true;
                        COMMON.ProfileSettings setting = null;
                        // Settings are keyed by each chosen profile's ToString(); a later profile
                        // with the same key overwrites the earlier one. CheckPrinterAvailable
                        // throws for a printer that is not installed.
                        for (int i = 0; i < choosenProfiles.Length; i++)
                        {
                            setting = this.GetProfileSettingsByFormProfile(choosenProfiles[i]);
                            this._CentralPrintSettingResult.IsPrintingAllowed = CheckPrinterAvailable(setting.ProfilePrinterSettings.PrinterName);
                            if (!this._CentralPrintSettingResult.IsPrintingAllowed)
                            {
                                break;
                            }
                            if (choosenProfiles[i].ToString() == null ||
                                !this._CentralPrintSettingResult.PrintingSettings.ContainsKey(choosenProfiles[i].ToString()))
                            {
                                this._CentralPrintSettingResult.PrintingSettings.Add(choosenProfiles[i].ToString(), setting);
                            }
                            else
                            {
                                this._CentralPrintSettingResult.PrintingSettings[choosenProfiles[i].ToString()] = setting;
                            }
                        }
                        // An OK with selections that produced no dictionary entries leaves
                        // printing disallowed.
                        if (this._CentralPrintSettingResult.PrintingSettings.Values == null || this._CentralPrintSettingResult.PrintingSettings.Values.Count <= 0)
                        {
                            this._CentralPrintSettingResult.IsPrintingAllowed = false;
                        }
                    }
                }
            }
            return this._CentralPrintSettingResult.IsPrintingAllowed;
        }

        /// <summary>
        /// Maps a print document descriptor to a form identity. DocumentType is the unique name,
        /// and DocumentVersion is parsed as a date with the invariant culture.
        /// </summary>
        public COMMON.FormIdentity GetFormIdentityByDocumentDescriptor(COMMONCENT.IPrintDocumentDescriptor documentDescriptor)
        {
            string formName = documentDescriptor.DocumentType;
            try
            {
                // A null version becomes an empty string, which DateTime.Parse rejects with a
                // FormatException, as it does any version that isn't a date. Both cases return the
                // blanko identity below, as does a valid date with no stored identity.
                DateTime formValidFrom = (DateTime.Parse(documentDescriptor.DocumentVersion == null ? "" : documentDescriptor.DocumentVersion, CultureInfo.InvariantCulture));
                COMMON.FormIdentity formIdent = GetFormIdentityByUniqueName(formName, formValidFrom, true);
                if (formIdent != null)
                {
                    return formIdent;
                }
                else
                {
                    return this.GetBlankoFormIdentity(formName);
                }
            }
            catch (FormatException)
            {
                return this.GetBlankoFormIdentity(formName);
            }
        }

        /// <summary>
        /// Fallback identity with only the name, the current time as ValidFrom and portrait
        /// orientation.
        /// </summary>
        private COMMON.FormIdentity GetBlankoFormIdentity(string uniqueName)
        {
            COMMON.FormIdentity formIdent = new COMMON.FormIdentity();
            formIdent.UniqueName = uniqueName;
            formIdent.ValidFrom = DateTime.Now;
            formIdent.Portrait = true;
            return formIdent;
        }

        /// <summary>
        /// Drops the cached central-print selection, so later settings requests resolve profiles
        /// again.
        /// </summary>
        public void ClearCentralPrintSettingsResult()
        {
            this._CentralPrintSettingResult = null;
        }

        #region IService Members
        /// <summary>
        /// Initializes the service. This method is called after all services are instantiated and all required services are available
        /// </summary>
        public void Initialize()
        {
            // Get ProfileData to force a initialize of the service if it isn't done because of an possible problem of usermanagementservice of medicationcontrol
            _Service.GetClientProfileData(this.CostCenterId);
        }

        /// <summary>
        /// Releases only the cached central-print selection.
        /// </summary>
        public void Shutdown()
        {
            this._CentralPrintSettingResult = null;
        }

        /// <summary>
        /// Returns a new Guid with the same constant value on each access.
        /// </summary>
        public Guid ServiceID
        {
            get { return new Guid("FE612841-9ABE-4b59-B6A1-1FF4B2CAE13C"); }
        }

        public string Name
        {
            // ToString() is not overridden in this class, so Name is the type's full name as
            // object.ToString produces it.
            get { return this.ToString(); }
        }

        public string Description
        {
            get { return "Provides printing settings"; }
        }

        #endregion

        #region Command Handler Functions
        /// <summary>
        /// Keeps the printing settings window single. An existing document registered as
        /// "Druckraender" is brought to the front; otherwise a PrintingSettingsDocument bound to
        /// this service is created under that name.
        /// </summary>
        public void HandleShowPrintingSettings(object sender, CommandEventArgs args)
        {
            Document doc;
            try
            {
                doc = AppRuntime.LayoutManager.FindDocument("Druckraender");
                if (doc != null)
                {
                    doc.ChildWindow.BringToFront();
                    return;
                }
                doc = new PrintingSettingsDocument(this);
                AppRuntime.LayoutManager.CreateChildWindow(doc, "Druckraender");
            }
            catch (Exception ex)
            {
                // Rethrown with the same message; the original exception is kept as the inner one.
                throw new Exception(ex.Message, ex);
            }
        }

        #endregion

        /// <summary>
        /// Chooses between a form and its "_voll" variant. The base name is resolved, and if that
        /// identity is a full-print form whose settings print the background, the "_voll" identity
        /// with the same ValidFrom is returned when one exists; otherwise the base identity is
        /// returned.
        /// </summary>
        public COMMON.FormIdentity AdaptIcfFormForBackgroundPrintSettings(
            string icfName, DateTime icfValidFrom)
        {
            string baseName = icfName;
            // EndsWith(string) compares culture-sensitively and case-sensitively, and Replace
            // removes every "_voll"; for example, "abc_voll" becomes "abc".
            if (icfName.EndsWith("_voll"))
            {
                baseName = icfName.Replace("_voll", string.Empty);
            }

            var formIdentity = GetFormIdentityByUniqueName(baseName, icfValidFrom, true);
            // Failures while building the settings are caught there and give a default
            // FormSettings, whose PrintBackGround then decides the branch below.
            var formSettings = GetFormSettingsByFormIdentity(formIdentity);

            if (formIdentity.IsFullPrint && formSettings.PrintBackGround)
            {
                var formIdentityVoll = GetFormIdentityByUniqueName(baseName + "_voll", icfValidFrom, true);
                if (formIdentityVoll != null)
                {
                    return formIdentityVoll;
                }
            }
            else if (formIdentity.IsFullPrint)
            {
                return formIdentity;
            }

            return formIdentity;
        }

        /// <summary>
        /// Prints the form profile once on its own printer. It temporarily replaces the client
        /// profile data with this single form profile and a printer list where the test printer is
        /// the only standard printer, prints a test form, then reloads the real data.
        /// </summary>
        public void RunTestPrint(FORPROF formProfile)
        {
            if (formProfile == null)
                throw new Exception("testprint error, objects to print not exist.");

            // Works on a clone so the caller's profile is untouched; the id is copied across
            // explicitly.
            FORPROF formProfileToPrint = (FORPROF)formProfile.Clone();
            formProfileToPrint.ID = formProfile.ID;

            // Returns without printing when no identity list, no matching form or no form factory
            // service is found.
            COMMON.FormIdentity[] formIdentities = GetFormIdentities(true);

            if (formIdentities == null)
                return;
            COMMON.FormIdentity fi = Array.Find(formIdentities, (COMMON.FormIdentity item) => formProfileToPrint.FormUniqueName.Equals(item.UniqueName, StringComparison.InvariantCultureIgnoreCase) && formProfileToPrint.FormValidFrom == item.ValidFrom);

            if (fi == null)
                return;

            IFormFactoryService formfactorySv = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IFormFactoryService>();
            if (formfactorySv == null)
                return;

            COMMON.PrinterProfile[] printerProfiles = GetValidePrinterProfiles().ToArray();

            // Standard printer for the form, used only when the form profile has no printer of its
            // own. This call can throw before any client data has been replaced.
            COMMON.PrinterProfile testPrintPrinterProfile = GetStandardPrinterProfile(fi);

            if (formProfileToPrint.PrinterProfile != null)
            {
                // The form profile's printer is cloned and marked TestPrint, a value other than
                // None, so it stays a candidate in the standard-printer ranking.
                testPrintPrinterProfile = (COMMON.PrinterProfile)formProfileToPrint.PrinterProfile.Clone();

                testPrintPrinterProfile.ID = formProfileToPrint.PrinterProfile.ID;
                testPrintPrinterProfile.StandardPrinter = COMMON.StandardPrinterType.TestPrint;
            }
            formProfileToPrint.PrinterProfile = testPrintPrinterProfile;

            List<COMMON.PrinterProfile> ppList = new List<COMMON.PrinterProfile>();
            ppList.Add(testPrintPrinterProfile);

            // Every other printer is cloned with StandardPrinter None, which
            // GetStandardPrinterProfile skips, leaving the test printer as the only candidate.
            // Profiles are compared by id, so the stored original of the test printer is left out.
            Array.ForEach(printerProfiles, printerProfile =>
            {
                if (printerProfile.ID != testPrintPrinterProfile.ID)
                {
                    COMMON.PrinterProfile pProfile = (COMMON.PrinterProfile)printerProfile.Clone();
                    pProfile.StandardPrinter = COMMON.StandardPrinterType.None;
                    ppList.Add(pProfile);
                }
            });

            try
            {
                COMMON.ProfileData data = new COMMON.ProfileData();
                data.FormProfiles = new COMMON.FormProfile[] { formProfileToPrint };
                data.PrinterProfiles = ppList.ToArray();
                data.ClientName = _Service.ComputerName;

                // From here the data service holds the temporary data; the finally block reloads
                // the cost center's data even when printing fails.
                _Service.SetClientProfileData(data);

                // The form is created from the identity's template, bound to a fixed test patient,
                // and blocked from saving after print.
                IClientForm f = formfactorySv.CreateForm(
                       From.
                       TemplateIdentifiedBy(fi.UniqueName, fi.ValidFrom).
                       PreventSaveAfterPrint().
                       WithBinding<Patient>(CreateTestPrintPatient()));
                f.TryPrint();
            }
            catch (Exception exp)
            {
                // Print errors are logged and not rethrown.
                Dorrezo.Common.Diagnostics.Log.Error("Printerror", exp);
                return;
            }
            finally
            {
                _Service.RefreshClientProfileData(this.CostCenterId);
            }
        }

        /// <summary>
        /// Fixed patient data for the test print. The birth date is stored as a short date string
        /// in the current culture.
        /// </summary>
        private Patient CreateTestPrintPatient()
        {
            Patient patient = new Patient();

            patient.Name = "Mustername";
            patient.FirstName = "Mustervorname";
            patient.BirthDate = (new DateTime(1975, 1, 1)).ToShortDateString();
            patient.StreetOhneHN = "Musterstrasse";
            patient.HausNummer = "13";

            patient.City = "Musterort";
            patient.ZipCode = "40597";
            patient.Gender = GenderDef.Female;
            patient.PatientNumber = 1;
            return patient;
        }

        /// <summary>
        /// Gibt alle Formprofile eines Formulars zurück (enth. auch Standardprofil)
        /// </summary>
        public COMMON.FormProfile[] GetAllFormProfilesByFormUniqueName(COMMON.FormIdentity formIdentity)
        {
            // Returns every active form profile of the form, using the same "_voll" fallback as
            // the other form-profile lookups. The array may be empty, and it is null when there is
            // no profile data.
            Dorrezo.Common.Guard.ArgumentNotNull(formIdentity, "formIdentity");

            return this.GetAllValideFormProfilesByFormIDentity(formIdentity);
        }

        /// <summary>
        /// Returns the first active form profile flagged as standard, or null when none qualifies
        /// or there is no profile data.
        /// </summary>
        public COMMON.FormProfile GetStandardFormProfileByFormIdentity(COMMON.FormIdentity formIdentity)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(formIdentity, "formIdentity");

            COMMON.FormProfile[] formProfiles = GetAllFormProfilesByFormUniqueName(formIdentity);
            if (formProfiles == null)
            {
                return null;
            }
            return Array.Find(formProfiles, (COMMON.FormProfile formProfile) => formProfile.IsStandardFormProfile && !formProfile.PrinterProfile.Deactivated);
        }
    }
}
