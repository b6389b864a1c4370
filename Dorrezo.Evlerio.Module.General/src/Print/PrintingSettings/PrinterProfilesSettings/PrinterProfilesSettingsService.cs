/*
 * Wraps the printing settings service for the printer profile screens: it reads and saves
 * profiles, checks for name clashes and form assignments, lists the client's installed printers
 * and runs a test print. Most calls go straight to IPrintingSettingsService, and the checks filter
 * the lists it returns by profile ID. Failures from the printer lookup and the test print are
 * logged and rethrown, while a failed standard profile lookup returns null.
 */
namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing.Printing;
  using Client.Services;
  using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
  using Dorrezo.Evlerio.Services.Printing.UI.Contract;
  using Dorrezo.Common;
  using Dorrezo.Common.Diagnostics;
  using SR = Dorrezo.Evlerio.Module.General.Print.PrintingSettings.SR;

  public class PrinterProfilesSettingsService : IPrinterProfilesSettingsService
  {
    #region Fields

    private readonly IPrintingSettingsService _Service;


    #endregion

    #region Constructors

    public PrinterProfilesSettingsService()
      : this( ServiceManager.GetService<IPrintingSettingsService>() )
    {
    }

    public PrinterProfilesSettingsService( IPrintingSettingsService service )
    {
      Guard.ArgumentNotNull( service, "service" );

      this._Service = service;
    }

    #endregion

    /// <summary>
    /// Gets Computers name.
    /// </summary>
    public string GetClientName()
    {      
      return _Service.ComputerName;
    }

    /// <summary>
    /// Gets printer profiles.
    /// </summary>
    public List<PrinterProfile> GetPrinterProfiles()
    {      
      return _Service.GetValidePrinterProfiles();
    }

    /// <summary>
    /// Gets profile of standard printer for document.
    /// </summary>
    public PrinterProfile GetStandardPrinterProfile( FormIdentity formIdentity )
    {
      // Any exception from the lookup is caught and null is returned in its place.
      try
      {
        return _Service.GetStandardPrinterProfile( formIdentity );
      }
      catch ( Exception )
      {
       return null;
      }

    }

    /// <summary>
    /// Save(Update and Insert) Printer Profiles.
    /// </summary>
    public void SavePrinterProfiles( PrinterProfile[] printerProfiles )
    {
      Guard.ArgumentNotNull( printerProfiles, "printerProfiles" );

      _Service.SavePrinterProfile( printerProfiles );

      // After saving, the standard profile is requested with a null form identity; the result is
      // not kept, and any exception from it is caught inside GetStandardPrinterProfile.
      this.GetStandardPrinterProfile( null );
    }

    /// <summary>
    /// Removes Printer Profile.
    /// </summary>
    public void RemovePrinterProfile( PrinterProfile printerProfile )
    {
      Guard.ArgumentNotNull( printerProfile, "printerProfile" );

      _Service.RemovePrinterProfile( printerProfile);
    }

    /// <summary>
    /// Gets a list of installed printers on client.
    /// </summary>
    public IList<String> GetInstalledPrinters()
    {      
      try
      {
        return NativeMethods.GetInstalledPrinters();
      }
      catch ( Win32Exception ex )
      {
        Log.Error( SR.LoadInstalledPrinterError , ex );
        // The Win32 failure is logged and rethrown as ArgumentNullException with the same message,
        // the type the detail presenter's InitPrinters catches to show the error.
        throw new ArgumentNullException(SR.LoadInstalledPrinterError, ex);
      }
    }

    /// <summary>
    /// Checks whether forms are assigned to a printer profile or not.
    /// </summary>
    /// <returns>True if one or more forms are assigned to the given printer profile.</returns>
    public bool CheckExistFormAssingments( PrinterProfile printerProfile )
    {
      Guard.ArgumentNotNull( printerProfile, "PrinterProfile" );
      // New profiles get false before any form profiles are loaded; the others are matched by ID,
      // skipping form profiles that have no printer profile.
      if ( printerProfile.IsNew )
      {
        return false;
      }

      List<FormProfile> formProfiles = _Service.GetValideFormProfiles();

      if ( formProfiles == null )
      {
        return false;
      }

      return formProfiles.Count > 0 && formProfiles.Find( formProfile => formProfile.PrinterProfile != null && formProfile.PrinterProfile.ID == printerProfile.ID ) != null;
    }

    /// <summary>
    /// Check whether there is a PrinterProfile with exact the same profile name already on system.
    /// </summary>
    /// <returns>True if there is a profile of printer with given name.</returns>
    public bool CheckExistIdenticalPrinterProfileNames( PrinterProfile printerProfile )
    {
      Guard.ArgumentNotNull( printerProfile, "printerProfile" );
      List<PrinterProfile> printerProfiles = new List<PrinterProfile>();
      if ( GetPrinterProfiles() != null )
      {
        printerProfiles = new List<PrinterProfile>( GetPrinterProfiles() );
      }
      // The profile's own ID is excluded, so keeping a profile's unchanged name is no clash, and
      // names compare exactly, case included. Example: with a stored profile ID 1 named Lab, a
      // profile ID 2 named Lab clashes, while ID 1 named Lab does not.
      if ( printerProfiles.Find( profile => profile.ID != printerProfile.ID && profile.PrinterProfileName == printerProfile.PrinterProfileName ) != null )
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Searches the form identities for one fixed form and builds a one-copy form profile for it on
    /// the given printer profile, with zero margins, the stamp on and the background off, then runs
    /// a test print with it.
    /// </summary>
    public void PrintTestPage( PrinterProfile printerProfile )
    {
      Guard.ArgumentNotNull( printerProfile, "printerProfile" );

      try
      {
        const string TEST_FORM = "DORREZO_DE_Patientenkopf20080701";

        FormProfile testForm = new FormProfile();
        foreach ( FormIdentity formIdentity in _Service.GetFormIdentities( true ) )
        {
          if ( formIdentity.FormularUniqueName.Equals( TEST_FORM ) )
          {
            testForm = new FormProfile( formIdentity, printerProfile.ClientName, printerProfile );
            testForm.Copies = 1;
            testForm.IsStandardFormProfile = true;
            testForm.LeftMargin = 0;
            testForm.PrintBackground = false;
            testForm.PrintStamp = true;
            testForm.TopMargin = 0;
            break;
          }
        }

        _Service.RunTestPrint( testForm );
      }
      catch ( InvalidCastException ex )
      {
        Log.Error( ex.Message, ex );
        throw new Exception( ex.Message, ex );
      }
      catch ( Exception ex )
      {
        Log.Error( ex.Message, ex );
        throw new Exception( ex.Message, ex );
      }
    }

    #region Methods on IService

    public string Description
    {
      get
      {
        return SR.PrinterProfilesServiceDescription;
      }
    }

    public void Initialize()
    {
    }

    public string Name
    {
      get
      {
        // ToString is not overridden in this class, so the name is the full type name.
        return this.ToString();
      }
    }

    public Guid ServiceID
    {
      get
      {
        // The GUID text is fixed, so each call returns the same identifier even though a new Guid
        // value is built.
        return new Guid( "DBC6B19E-1D93-456a-A138-56193276898F" );
      }
    }

    public void Shutdown()
    {
    }

    #endregion
  }
}
