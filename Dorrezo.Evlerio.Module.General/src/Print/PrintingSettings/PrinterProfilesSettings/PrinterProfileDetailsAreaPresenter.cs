/*
 * Drives a printer profile edit form: it loads installed printers and the text lists for type,
 * page size and orientation into the view, copies a PrinterProfile into the controls, and writes
 * the controls back into that same profile object. EditFields reads the held profile's IsNew flag,
 * so FillView must have run before it. Choosing a printer, by loading a profile or by the user's
 * pick, rebuilds the paper bin list from that printer's paper sources and revalidates the view.
 * Test printing passes through ValidateOutputValue, which checks required fields and name
 * uniqueness through the settings service before the profile is read back.
 */
namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings
{
  using System;
  using System.Collections.Generic;
  using System.Drawing.Printing;
  using Dorrezo.Evlerio.Gui;
  using Dorrezo.Evlerio.Client.Services;
  using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
  using Dorrezo.Common;
  using Dorrezo.Common.Diagnostics;
  using PrinterProfilesSettings.Gui;
  using SR = Dorrezo.Evlerio.Module.General.Print.PrintingSettings.SR;

  /// <summary>
  /// Defines a presenter to handle view interaction with the printer profile details.
  /// </summary>
  public class PrinterProfileDetailsAreaPresenter : Dorrezo.Evlerio.Gui.Presenter<IPrinterProfileDetailsArea>
  {
    #region Fields

    /// <summary>
    /// The profile shown in the view; FillPrinterProfile writes the controls into this same object,
    /// so its ID survives an edit and the name uniqueness check can skip the profile itself.
    /// </summary>
    private PrinterProfile _PrinterProfile;
    private readonly IPrinterProfilesSettingsService _Service;

    #endregion

    #region Constructors

    public PrinterProfileDetailsAreaPresenter( IPrinterProfileDetailsArea view, IInfoProvider infoProvider ) : this( view, infoProvider, ServiceManager.GetService<IPrinterProfilesSettingsService>() )
    {
    }

    public PrinterProfileDetailsAreaPresenter( IPrinterProfileDetailsArea view, IInfoProvider infoProvider, IPrinterProfilesSettingsService service ) : base ( view, infoProvider )
    {
      Guard.ArgumentNotNull( service, "service" );
      this._Service = service;
      // The printer list is filled before the handlers below are attached, so this first data
      // source assignment cannot run SelectPrinter.
      this.InitPrinters();

      // A user's printer choice takes the same SelectPrinter path as a profile load, which
      // rebuilds the paper bins and revalidates.
      this.View.Printers.SelectionChanged += ( sender, e ) =>
        {
        this.SelectPrinter( this.View.Printers.SelectedItem );
        };

      this.View.PrintTestPage.Click += ( sender, e ) =>
        {
        this.PrintTestPage();
        };
    }

    #endregion

    private void PrintTestPage()
    {
      try
      {
        // An invalid view stops here, before GetPrinterProfile and printing.
        if ( !this.ValidateOutputValue() )
        {
          return;
        }
        PrinterProfile printerProfile = this.GetPrinterProfile();

        if ( printerProfile != null )
        {
          // The service logs its own failures and rethrows them as Exception with the same
          // message, so they end in the catch below and are shown by message only.
          this._Service.PrintTestPage( printerProfile );
        }
      }
      catch ( Exception ex )
      {
        this.View.ShowError( ex.Message );
      }
    }

    #region Private Methods

    private void InitPrinters()
    {
      try
      {
        // The service reports a failed printer lookup as ArgumentNullException, the only type
        // caught here; any other exception reaches the caller.
        this.View.Printers.DataSource = this._Service.GetInstalledPrinters();
      }
      catch ( ArgumentNullException ex )
      {
        this.View.ShowError( ex.Message );
      }
    }

    /// <summary>
    /// Rebuilds the paper bin list from the SourceName of each paper source of the selected
    /// printer; with no printer selected the list stays empty and the control is disabled.
    /// </summary>
    private void InitPaperBins()
    {
      View.PaperBins.DataSource = null;
      List<string> paperBins = new List<string>();

      if ( View.Printers.SelectedItem != null )
      {
        PrinterSettings printerSettings = new PrinterSettings();
        printerSettings.PrinterName = View.Printers.SelectedItem;

        foreach ( PaperSource ps in printerSettings.PaperSources )
        {
          paperBins.Add( ps.SourceName );
        }

      }

      View.PaperBins.DataSource = paperBins;
      View.PaperBins.Enabled = paperBins.Count > 0;
    }

    /// <summary>
    /// Fills the type, page size and orientation lists with the display text of every enum value,
    /// in enum order, so selection and reading back go through the same text mapping on
    /// PrinterProfile. A text stands once: the enums hold further names for the same kinds (and
    /// kinds without a text of their own), which Enum.GetValues lists each.
    /// </summary>
    private void InitAdditionalInfo()
    {
      this.View.PrinterType.DataSource = null;
      List<string> printerTypes = new List<string>();

      foreach ( PrinterType printerType in Enum.GetValues( typeof( PrinterType ) ) )
      {
        string text = PrinterProfile.PrinterTypeText( printerType );
        if ( !printerTypes.Contains( text ) )
        {
          printerTypes.Add( text );
        }
      }

      this.View.PrinterType.DataSource = printerTypes;
      this.View.PrinterType.Enabled = printerTypes.Count > 0;

      this.View.PageSize.DataSource = null;
      printerTypes = new List<string>();

      foreach ( PageSize pageSize in Enum.GetValues( typeof( PageSize ) ) )
      {
        string text = PrinterProfile.PageSizeText( pageSize );
        if ( !printerTypes.Contains( text ) )
        {
          printerTypes.Add( text );
        }
      }

      this.View.PageSize.DataSource = printerTypes;
      this.View.PageSize.Enabled = printerTypes.Count > 0;

      this.View.Orientation.DataSource = null;
      printerTypes = new List<string>();

      foreach ( Orientation orientation in Enum.GetValues( typeof( Orientation ) ) )
      {
        string text = PrinterProfile.OrientationText( orientation );
        if ( !printerTypes.Contains( text ) )
        {
          printerTypes.Add( text );
        }
      }

      this.View.Orientation.DataSource = printerTypes;
      this.View.Orientation.Enabled = printerTypes.Count > 0;
    }

    #endregion

    #region Methods on IPresenter

    public void FillView( PrinterProfile printerProfile )
    {
      // A null profile is replaced by a new PrinterProfile, so the form opens with that type's
      // defaults and the held profile is not null afterwards.
      FillPrinterProfileArea( printerProfile == null ? new PrinterProfile() : printerProfile );
    }

    private void FillPrinterProfileArea( PrinterProfile printerProfile )
    {
      Guard.ArgumentNotNull( printerProfile, "printerProfile" );
      this._PrinterProfile = printerProfile;

      // The lists are filled before any Select call, since SelectPrinter keeps a selection only if
      // the list holds that item.
      this.InitPrinters();
      this.InitAdditionalInfo();

      this.View.PrinterProfileName.Text = printerProfile.PrinterProfileName;
      // SelectPrinter rebuilds the paper bin list, so it must run before SelectPaperBin or the bin
      // selection would be lost with the old list.
      this.SelectPrinter( printerProfile.PrinterName );
      this.SelectPaperBin( printerProfile.PaperBin );
      this.SelectPrinterType( PrinterProfile.PrinterTypeText( printerProfile.PrinterType ) );
      this.SelectPageSize( PrinterProfile.PageSizeText( printerProfile.PageSize ) );
      this.SelectOrientation( PrinterProfile.OrientationText( printerProfile.Orientation ) );
      // Margins are stored as hundredths: a stored TopMargin of 250 shows as 2.50, and
      // FillPrinterProfile multiplies by 100 to store it back.
      this.View.MarginTop.Value = printerProfile.TopMargin / (decimal) 100;
      this.View.MarginLeft.Value = printerProfile.LeftMargin / (decimal) 100;
      this.View.MarginFormularTop.Value = printerProfile.TopFormularMargin / (decimal) 100;
      this.View.MarginFormularLeft.Value = printerProfile.LeftFormularMargin / (decimal) 100;
      // Each StandardPrinterType value checks exactly one of these three options; a value outside
      // them leaves all three unchecked.
      this.View.IsNoStandardPrinterProfile.Checked = printerProfile.StandardPrinter == StandardPrinterType.NoStandardPrinter;
      this.View.IsStandardPrinterProfile.Checked = printerProfile.StandardPrinter == StandardPrinterType.StandardPrinter;
      this.View.IsStandardPrinterFormularProfile.Checked = printerProfile.StandardPrinter == StandardPrinterType.StandardFormular;
      this.View.IsDeactivated.Checked = printerProfile.Deactivated;

      this.ValidateView();
    }

    /// <summary>
    /// Selects the named printer and clears the selection when the list does not hold it, as for a
    /// profile whose printer is not installed. It then rebuilds the paper bins for the result and
    /// revalidates, so a cleared printer shows as a missing required field.
    /// </summary>
    private void SelectPrinter( string selectedPrinter )
    {
      this.View.Printers.SelectedItem = selectedPrinter;

      if ( this.View.Printers.SelectedItem != selectedPrinter )
      {
        this.View.Printers.SelectedItem = null;
      }

      this.InitPaperBins();

      this.ValidateView();
    }

    private void SelectPaperBin( string selectedPaperBin )
    {
      this.View.PaperBins.SelectedItem = selectedPaperBin;
    }

    private void SelectPrinterType( string printerType )
    {
      this.View.PrinterType.SelectedItem = printerType;
    }

    private void SelectPageSize( string pageSize )
    {
      this.View.PageSize.SelectedItem = pageSize;
    }

    private void SelectOrientation( string orientation )
    {
      this.View.Orientation.SelectedItem = orientation;
    }

    /// <summary>
    /// Copies the controls into the held profile, creating one when none is held, and returns that
    /// same instance; fields not set here, such as its ID, keep their values.
    /// </summary>
    private PrinterProfile FillPrinterProfile()
    {
      const int margin = 100;

      if ( this._PrinterProfile == null )
      {
        this._PrinterProfile = new PrinterProfile();
      }

      this._PrinterProfile.PrinterProfileName = this.View.PrinterProfileName.Text;
      this._PrinterProfile.ClientName = this._Service.GetClientName();
      this._PrinterProfile.PrinterName = this.View.Printers.SelectedItem;
      PaperBin paperBin = this.GetPaperBin();
      this._PrinterProfile.PaperBin = paperBin.PaperBinName;
      this._PrinterProfile.PaperBinNumber = paperBin.PaperBinNumber;
      // The cast to int drops digits past the hundredths: 2.505 becomes 250.5 and then 250.
      this._PrinterProfile.LeftMargin = (int) ( this.View.MarginLeft.Value * (decimal) margin );
      this._PrinterProfile.TopMargin = (int) ( this.View.MarginTop.Value * (decimal) margin );
      this._PrinterProfile.LeftFormularMargin = (int) ( this.View.MarginFormularLeft.Value * (decimal) margin );
      this._PrinterProfile.TopFormularMargin = (int) ( this.View.MarginFormularTop.Value * (decimal) margin );

      // If none of the options is checked, StandardPrinter keeps whatever value the profile
      // already held.
      if ( this.View.IsStandardPrinterProfile.Checked )
      {
        this._PrinterProfile.StandardPrinter = StandardPrinterType.StandardPrinter;
      }
      else if ( this.View.IsStandardPrinterFormularProfile.Checked )
      {
        this._PrinterProfile.StandardPrinter = StandardPrinterType.StandardFormular;
      }
      else if ( this.View.IsNoStandardPrinterProfile.Checked )
      {
        this._PrinterProfile.StandardPrinter = StandardPrinterType.NoStandardPrinter;
      }

      this._PrinterProfile.IsValidPrinterProfile = true;

      // The selected texts are mapped back to enum values by the profile's own lookups, the
      // reverse of the texts InitAdditionalInfo listed.
      this._PrinterProfile.PrinterType = this._PrinterProfile.GetPrinterType( this.View.PrinterType.SelectedItem );
      this._PrinterProfile.PageSize = this._PrinterProfile.GetPageSize( this.View.PageSize.SelectedItem );
      this._PrinterProfile.Orientation = this._PrinterProfile.GetOrientation( this.View.Orientation.SelectedItem );
      this._PrinterProfile.Deactivated = this.View.IsDeactivated.Checked;

      return this._PrinterProfile;
    }

    /// <summary>
    /// Enables or disables the whole view. When enabling, the checked standard option is disabled
    /// while the other two stay enabled, and an existing profile is checked at once for a printer
    /// that is not installed; a new profile skips that check. The test page button is enabled
    /// either way.
    /// </summary>
    public void EditFields( bool edit )
    {
      this.View.Enabled = edit;
      if ( edit )
      {
        this.View.Focus();
        this.View.IsNoStandardPrinterProfile.Enabled = !this.View.IsNoStandardPrinterProfile.Checked;
        this.View.IsStandardPrinterProfile.Enabled = !this.View.IsStandardPrinterProfile.Checked;
        this.View.IsStandardPrinterFormularProfile.Enabled = !this.View.IsStandardPrinterFormularProfile.Checked;
        this.View.PrinterProfileName.SelectElement();
        if ( !this._PrinterProfile.IsNew )
        {
          this.ValidateInputValues();
        }
      }

      this.View.PrintTestPage.Enabled = true;
    }

    /// <summary>
    /// Builds the bin from the selected name and from the RawKind of the first paper source of the
    /// selected printer with that name; with nothing selected the PaperBin is returned as newly
    /// constructed.
    /// </summary>
    private PaperBin GetPaperBin()
    {
      PaperBin bin = new PaperBin();
      if ( this.View.PaperBins.SelectedItem != null )
        {
        bin.PaperBinName = this.View.PaperBins.SelectedItem;

        PrinterSettings printerSettings = new PrinterSettings();
        printerSettings.PrinterName = this.View.Printers.SelectedItem;

        foreach ( PaperSource ps in printerSettings.PaperSources )
          {
          if ( ps.SourceName.Equals( bin.PaperBinName ) )
            {
            bin.PaperBinNumber = (short) ps.RawKind;
            break;
          }
        }
      }

      return bin;
    }

    /// <summary>
    /// Marks each empty required field (profile name, printer, left and top margin) and returns
    /// true only when all are filled.
    /// </summary>
    public bool ValidateView()
    {
      return ValidateLabeledFields(
        Validators.IsRequired( this.View.PrinterProfileName, SR.PrinterProfileName ),
        Validators.IsRequired( this.View.Printers, SR.PrinterName ),
        Validators.IsRequired( this.View.MarginLeft, SR.MarginX ),
        Validators.IsRequired( this.View.MarginTop, SR.MarginY )
        );
    }

    /// <summary>
    /// Checks only that a printer is selected, reporting the message for a profile printer that
    /// does not exist; SelectPrinter clears the selection for such a printer.
    /// </summary>
    private bool ValidateInputValues()
    {
      if ( !Validate( Validators.IsRequired( this.View.Printers, SR.ProfilePrinterNoExist ) ) )
      {
        this.GetValidatingErrors();
        return false;
      }
      return true;
    }
    public bool ValidateOutputValue()
    {
      if ( this.ValidateView() )
      {
        // The profile is written back from the controls before the name check, so the validator
        // sees the edited name together with the profile's ID.
        this._PrinterProfile = this.GetPrinterProfile();
        if ( !this.Validate(
                            new IdenticalPrinterProfileNamesValidator( this.View.PrinterProfileName, this._PrinterProfile, this._Service )
                           ) )
        {
          this.GetValidatingErrors();
          return false;
        }
        return true;
      }

      this.GetValidatingErrors();
      return false;
    }

    /// <summary>
    /// Errors are shown only when the view's provider is an ILabeledInfoProvider; otherwise nothing
    /// is shown here.
    /// </summary>
    private void GetValidatingErrors()
    {
      ILabeledInfoProvider provider = this.View.InfoProvider as ILabeledInfoProvider;
      if ( provider != null )
      {
        this.View.ShowError( provider.GetError() );
      }
    }

    public PrinterProfile GetPrinterProfile()
    {
      return this.FillPrinterProfile();
    }

    private bool ValidateLabeledFields( params IElementValidator[] validators )
    {
      // Old markers are cleared first, so a field corrected since the last run is no longer
      // flagged.
      View.InfoProvider.ClearErrors();

      // FindAll runs every validator rather than stopping at the first failure, so each failing
      // field gets its own marker.
      IElementValidator[] failedValidators = Array.FindAll( validators, validator => ! validator.IsValid() );

      if ( failedValidators.Length == 0 )
      {
        return true;
      }

      Array.ForEach( failedValidators, validator => View.InfoProvider.SetError( validator.Element, validator.Message ) );

      return false;
    }

    #endregion
  }
}
