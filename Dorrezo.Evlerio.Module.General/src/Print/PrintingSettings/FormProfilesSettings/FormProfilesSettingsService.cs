using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Common;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings
{
  /// <summary>
  /// Client-side wrapper over IPrintingSettingsService. It caches the form identities and resolves
  /// profiles through their form identity.
  /// </summary>
  public class FormProfilesSettingsService : IFormProfilesSettingsService, IService, Dorrezo.Common.Services.ICommonService
  {
     #region Fields

      private readonly IPrintingSettingsService _Service;
      /// <summary>
      /// Cache for GetFormIdentities. It starts empty and is never cleared in this class.
      /// </summary>
      private IList<Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormIdentity> _FormIdentities = new List<Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormIdentity>();

      #endregion

      #region Ctor


      public FormProfilesSettingsService() : this(ServiceManager.GetService<IPrintingSettingsService>())
      {
      }

      public FormProfilesSettingsService(IPrintingSettingsService service)
      {
        Guard.ArgumentNotNull(service, "service");
        _Service = service;
      }

      #endregion

      #region IFormProfilesSettingsService Members

       /// <summary>
      /// Gibt die Beschreibung des Formular Profil-Services wieder.
      /// </summary>
      public string Description
      {
        get { return SR.FormProfilesServiceDescription; }
      }

      /// <summary>
      /// Der Name vom Dienst ist im lokalisierbar. Deshalb wird hier ein
      /// String Literal verwendet, welches nicht übersetzt wird. 
      /// </summary>
      public string Name
      {
        // This class has no ToString override, so Name is the full type name. Moving or renaming
        // the class changes Name.
        get { return ToString(); }
      }

      /// <summary>
      /// Liefert die ServiceID, für den Service welcher sich schon im System befindet.
      /// </summary>
      public Guid ServiceID
      {
        // Returns the same fixed value on every call.
        get { return new Guid("335A8715-5D4D-4f12-AFA3-2B1434DBB58F"); }
      }

    
      #endregion

      #region Business-Methoden

      /// <summary>
      /// Holt vom Printserver den Client-Identifier.
      /// </summary>
      /// <returns></returns>
      public string GetClientName()
      {
        return _Service.ComputerName;
      }

      /// <summary>
      /// Holt vom Service, die Formular-Identifier
      /// </summary>
      /// <returns></returns>
      public IList<FormIdentity> GetFormIdentities()
      {
        // Fetched only while the cache is empty. Once a non-empty list arrives, it is returned for
        // the life of this instance. An empty result is fetched again on the next call.
        if (_FormIdentities.Count <= 0)
        {
          _FormIdentities = _Service.GetFormIdentities(false);
        }
        return _FormIdentities;
      }

      /// <summary>
      /// Holt vom Service, die Formular-Profiles.
      /// </summary>
      /// <returns></returns>
      public IList<FormProfile> GetFormProfiles()
      {
        return _Service.GetValideFormProfiles();
      }

      /// <summary>
      /// Holt vom Service, die existierenden PrinterProfiles.
      /// </summary>
      /// <returns></returns>
      public IList<PrinterProfile> GetPrinterProfiles()
      {
        return _Service.GetValidePrinterProfiles();
      }

      /// <summary>
      /// Speichert vom Client das fertige Profile gleich in der Datenbank.
      /// </summary>
      /// <param name="formProfiles"></param>
      /// <returns></returns>
      public FormProfile[] SaveFormProfile(FormProfile[] formProfiles)
      {
        Guard.ArgumentNotNull(formProfiles, "formProfiles");
        return _Service.SaveFormProfile(formProfiles);
      }

      /// <summary>
      /// übergibt das zu löschende Profil an den Dienst.
      /// </summary>
      /// <param name="formProfile"></param>
      public void RemoveFormProfile(FormProfile formProfile)
      {
        Guard.ArgumentNotNull(formProfile, "formProfile");
        _Service.RemoveFormProfile(formProfile);
      }


      /// <summary>
      /// Liefert das Standard Formularprofile zurück.
      /// </summary>
      /// <param name="formUniqueName">Uniquename des Formular</param>
      /// <param name="formValidFrom">Gültig von</param>
      /// <returns></returns>
      public FormProfile GetStandardFormProfileByUniqueName(string formUniqueName, DateTime formValidFrom)
      {
        Guard.ArgumentNotNull(formUniqueName, "formUniqueName");
        Guard.ArgumentNotNull(formValidFrom, "formValidFrom");

        // The profile is found through the form identity that matches both the unique name and the
        // validity date.
        FormIdentity identity = _Service.GetFormIdentityByUniqueName(formUniqueName, formValidFrom, true);
        return _Service.GetStandardFormProfileByFormIdentity(identity);
      }

      /// <summary>
      /// Liefert alle Formularprofile zurück.
      /// </summary>
      /// <param name="formUniqueName">Uniquename des Formular</param>
      /// <param name="formValidFrom">Gültig von</param>
      /// <returns></returns>
      public FormProfile[] GetAllFormProfilesByUniquename(string formUniqueName, DateTime formValidFrom)
      {
        Guard.ArgumentNotNull(formUniqueName, "formUniqueName");
        Guard.ArgumentNotNull(formValidFrom, "formValidFrom");

        FormIdentity identity = _Service.GetFormIdentityByUniqueName(formUniqueName, formValidFrom, true);
        return _Service.GetAllFormProfilesByFormUniqueName(identity);
      }

      /// <summary>
      /// Zeigt an, ob für das angegebene FormularProfile ein VisibleBackground angezeigt werden darf.
      /// </summary>
      /// <param name="formProfile"></param>
      /// <returns></returns>
      public bool AllowVisibleBackGroundByFormProfile(FormProfile formProfile)
      {
        Guard.ArgumentNotNull(formProfile, "formProfile");

        // An empty unique name gives false without asking the service.
        if (formProfile == null || String.IsNullOrEmpty(formProfile.FormUniqueName))
        {
          return false;
        }

        FormIdentity formIdentity = FindFormIdentityByUniqueName(formProfile.FormUniqueName, formProfile.FormValidFrom);

        // An unknown form gives false, so no background is offered.
        if (formIdentity == null)
        {
          return false;
        }

        return formIdentity.IsFullPrint;
      }

      /// <summary>
      /// Zeigt an, ob für das angegebene FormularProfile ein BlanktesFormular angezeigt werden darf.
      /// </summary>
      /// <param name="formProfile"></param>
      /// <returns></returns>
      public bool AllowVisibleBlankoFormularByFormProfile(FormProfile formProfile)
      {
        Guard.ArgumentNotNull(formProfile, "formProfile");

        // Unlike the background check, an empty unique name still goes to the service lookup.
        FormIdentity formIdentity = FindFormIdentityByUniqueName(formProfile.FormUniqueName, formProfile.FormValidFrom);

        if (formIdentity == null)
        {
          return false;
        }

        return formIdentity.IsBlankoFormular;
      }

      /// <summary>
      /// Zeigt an, ob für das angegebene FormularProfile ein PracticeDocument angezeigt werden darf.
      /// </summary>
      /// <param name="formProfile"></param>
      /// <returns></returns>
      public bool AllowVisiblePracticeDocumentByFormProfile(FormProfile formProfile)
      {
        Guard.ArgumentNotNull(formProfile, "formProfile");

        FormIdentity formIdentity = FindFormIdentityByUniqueName(formProfile.FormUniqueName, formProfile.FormValidFrom);

        if (formIdentity == null)
        {
          return false;
        }

        return formIdentity.IsBlankoFormular;
      }

      /// <summary>
      /// Ermittelt eine verfügbare Formularidentität anhand des Uniquenames und dem ValidFrom
      /// </summary>
      /// <param name="uniqueName"></param>
      /// <param name="validFrom"></param>
      /// <returns></returns>
      private FormIdentity FindFormIdentityByUniqueName(string uniqueName, DateTime validFrom)
      {
        Guard.ArgumentNotNull(uniqueName, "uniqueName");
        Guard.ArgumentNotNull(validFrom, "validFrom");

        return _Service.GetFormIdentityByUniqueName(uniqueName, validFrom, true);
      }

      /// <summary>
      /// Startet das Testdruck für das FormProfile.
      /// </summary>
      /// <param name="profileToPrint"></param>
      public void PrintTestFormProfile(FormProfile profileToPrint)
      {
        Guard.ArgumentNotNull(profileToPrint, "profileToPrint");

        try
        {
          _Service.RunTestPrint(profileToPrint);
        }
        catch (Exception ex)
        {
          throw ex;
        }
      }

      #endregion

      #region IService Members

      /// <summary>
      /// Nothing to set up or release. State lives only in the injected service and the identity
      /// cache.
      /// </summary>
      public void Initialize()
      {

      }

      public void Shutdown()
      {

      }

      #endregion
  }
}
