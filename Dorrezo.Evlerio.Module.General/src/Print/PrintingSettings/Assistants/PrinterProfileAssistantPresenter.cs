/*
 * Drives a two-page printer profile wizard hosted by PrinterProfileAssistantView. The first page
 * lets the user pick existing standard profiles to delete, and the second page defines profiles.
 * The constructor loads the standard profiles through IPrinterProfilesSettingsService and places
 * both pages in the view's content panel, skipping the delete page when none exist. The view's
 * Forward, Backward, Next and Finish events switch the visible page and reset the title and
 * buttons, with AllowForward choosing the button layout from the page type. On Forward the second
 * page is refilled with the stored profiles minus those marked for deletion; on Finish the marked
 * profiles and their form profiles are removed before the second page's profiles are saved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings;

using Dorrezo.Common;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Orientation = Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.Orientation;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Assistants
{
  /// <summary>
  /// Wizard to guide the user through the creation of printer profiles.
  /// Provides all the necessary operations for creation of a printer profile.
  /// </summary>
  public class PrinterProfileAssistantPresenter : IDisposable
  {
    #region Private member
    
    /// <summary>
    /// Workstation name read in the constructor and handed to both wizard pages.
    /// </summary>
    private string _ClientName;
    private readonly PrinterProfileAssistantView _View;
    /// <summary>
    /// Cached by the UmService getter after the first successful lookup.
    /// </summary>
    private IUserManagementService _UmService;
    /// <summary>
    /// Wizard pages in fixed order: index 0 is the delete page and index 1 the definition page.
    /// Every event handler addresses them by these indices.
    /// </summary>
    private List<IPrinterProfileAssistantControl> _ContentControls;


    #endregion

    #region Public Properties

    /// <summary>
    /// Get the user management service.
    /// </summary>
    public IUserManagementService UmService
    {
      get
      {
        // Lazy lookup: the service is fetched once and then reused. The getter throws instead of
        // returning null when no service is registered.
        if (this._UmService == null)
        {
          this._UmService = ServiceManager.GetService<IUserManagementService>();
        }
        if (this._UmService == null)
        {
          throw new System.ArgumentNullException("um service could not be initialized");
        }
        return this._UmService;
      }
    }

    /// <summary>
    /// Get the id of the selected cost center.
    /// </summary>
    public long CostCenterId
    {
      get
      {
        long id = 0;
        if (this.UmService != null)
        {
          // The ID comes from the cost center currently selected in the user management service. A
          // missing service makes the UmService getter throw before this point.
          id = UmService.GetSelectedCostCenter().ID;
        }
        return id;
      }
    }
    
    #endregion
   

    #region Ctor

    /// <summary>
    /// Initializes a new instance of the <see cref="PrinterProfileAssistantPresenter"/> class.
    /// </summary>
    /// <param name="view">The View.</param>
    public PrinterProfileAssistantPresenter(PrinterProfileAssistantView view)
    {
      Guard.ArgumentNotNull(view, "view");
      this._ClientName = AppRuntime.GetWorkStationName();
      // _View must be assigned before AddControlsToView, which adds pages to the view's content
      // panel and sets its title and buttons. The view handlers are wired last.
      this._View = view;
      this.AddControlsToView(this._ClientName);
      this.InitViewHandlers();
    }

    #endregion

    #region private methods
    private void AddControlsToView(string clientName)
    {
      Guard.ArgumentNotNull(clientName, "clientName");
      // A fresh list on each call; appending the pages in this order puts the delete page at index
      // 0 and the definition page at index 1.
      this._ContentControls = new List<IPrinterProfileAssistantControl>();

      // Both pages receive this same list instance of standard profiles.
      List<PrinterProfile> printerProfiles = this.GetExistingPrinterProfiles();

      //#1 First Step - Skip this page if there are no PrinterProfiles yet in the DB
      IPrinterProfileAssistantControl deleteControl = new PrinterProfileDeleteControl(printerProfiles);
      deleteControl.ControlCount = 0;
      deleteControl.Dock = DockStyle.Fill;
      deleteControl.Visible = true;
      deleteControl.ClientName = clientName;
      // A page raises AllowForward when it wants the presenter to recompute the title and button
      // states for it.
      deleteControl.AllowForward += new EventHandler(this.AllowForward);
      this._ContentControls.Add(deleteControl);
      
      this._View.ContentPanel.Controls.Add((Control)this._ContentControls[0]);

      //#2
      IPrinterProfileAssistantControl assistantControl = new PrinterProfileAssistantControl(printerProfiles, clientName);
      assistantControl.ControlCount = 0;
      assistantControl.Dock = DockStyle.Fill;
      assistantControl.Visible = true;
      assistantControl.AllowForward += new EventHandler(this.AllowForward);
      this._ContentControls.Add(assistantControl);

      this._View.ContentPanel.Controls.Add((Control)this._ContentControls[1]);
      // Chooses the starting page. With at least one stored standard profile the delete page is
      // shown first. With none, or a null list, the delete page is hidden and the wizard opens on
      // the definition page.
      if (printerProfiles != null && printerProfiles.Count > 0)
      {
        this._ContentControls[0].Visible = true;  //set first page in front
        this._View.SetTitle(SR.AssistantDeletePrinterProfiles);
        // Called directly with the page as sender, so the buttons match the page shown, the same
        // path a page's own AllowForward event takes.
        this.AllowForward(this._ContentControls[0], EventArgs.Empty);
      }
      else
      {
        this._ContentControls[0].Visible = false;  //first page skipped because of no printer profiles existing
        this._ContentControls[1].Visible = true;   //set second page in front
        this._View.SetTitle(SR.AssistantDefinePrinterProfiles);
        this.AllowForward(this._ContentControls[1], EventArgs.Empty);
      }
    }

    private void InitViewHandlers()
    {
      if (this._View == null)
      {
        return;
      }
      // The view raises these from its Reverse, Finish, Forward and Next-profile button clicks,
      // passing the clicked button as sender.
      this._View.Backward += new EventHandler(this.View_Backward);
      this._View.Finish += new EventHandler(this.View_Finish);
      this._View.Forward += new EventHandler(this.View_Forward);
      this._View.Next += new EventHandler(this.View_Next);
    }

    /// <summary>
    /// Get the existing standard PrinterProfiles of the Client from the DB
    /// </summary>
    /// <returns></returns>
    private List<PrinterProfile> GetExistingPrinterProfiles()
    {
      // Fetches every stored profile and keeps only standard ones (StandardPrinter YES) in six
      // groups, appended in this order: receipt, mask, laser A4, laser legal, laser CUSTOM1
      // portrait, laser CUSTOM1 landscape. Any other profile, such as a non-standard one or a
      // laser profile with another page size, is dropped. Example: stored [mask std, laser A4
      // non-std, receipt std] yields [receipt std, mask std].
      List<PrinterProfile> printerProfiles = ServiceManager.GetService<IPrinterProfilesSettingsService>().GetPrinterProfiles();  
      List<PrinterProfile> generalProfiles = new List<PrinterProfile>();
      if (printerProfiles.Exists(p => p.PrinterType == PrinterType.RECEIPT && p.StandardPrinter == StandardPrinterType.YES))
      {
        generalProfiles.AddRange(printerProfiles.FindAll(p => p.PrinterType == PrinterType.RECEIPT && p.StandardPrinter == StandardPrinterType.YES));
      }
      if (printerProfiles.Exists(p => p.PrinterType == PrinterType.MASK && p.StandardPrinter == StandardPrinterType.YES))
      {
        generalProfiles.AddRange(printerProfiles.FindAll(p => p.PrinterType == PrinterType.MASK && p.StandardPrinter == StandardPrinterType.YES));
      }
      if (printerProfiles.Exists(p => p.PrinterType == PrinterType.LASER && p.StandardPrinter == StandardPrinterType.YES && p.PageSize == PageSize.A4))
      {
        generalProfiles.AddRange(printerProfiles.FindAll(p => p.PrinterType == PrinterType.LASER && p.StandardPrinter == StandardPrinterType.YES && p.PageSize == PageSize.A4));
      }
      if (printerProfiles.Exists(p => p.PrinterType == PrinterType.LASER && p.StandardPrinter == StandardPrinterType.YES && p.PageSize == PageSize.LEGAL))
      {
        generalProfiles.AddRange(printerProfiles.FindAll(p => p.PrinterType == PrinterType.LASER && p.StandardPrinter == StandardPrinterType.YES && p.PageSize == PageSize.LEGAL));
      }
      if (printerProfiles.Exists(p => p.PrinterType == PrinterType.LASER && p.StandardPrinter == StandardPrinterType.YES && p.PageSize == PageSize.CUSTOM1 && p.Orientation == Orientation.Portrait))
      {
        generalProfiles.AddRange(printerProfiles.FindAll(p => p.PrinterType == PrinterType.LASER && p.StandardPrinter == StandardPrinterType.YES && p.PageSize == PageSize.CUSTOM1 && p.Orientation == Orientation.Portrait));
      }
      if (printerProfiles.Exists(p => p.PrinterType == PrinterType.LASER && p.StandardPrinter == StandardPrinterType.YES && p.PageSize == PageSize.CUSTOM1 && p.Orientation == Orientation.Landscape))
      {
        generalProfiles.AddRange(printerProfiles.FindAll(p => p.PrinterType == PrinterType.LASER && p.StandardPrinter == StandardPrinterType.YES && p.PageSize == PageSize.CUSTOM1 && p.Orientation == Orientation.Landscape));
      }
      // The service is queried anew on each call, so Forward sees the profiles as currently
      // stored.
      return generalProfiles;
    }

    /// <summary>
    /// Refresh the view after the relevant objects are stored.
    /// </summary>
    private void RefreshView()
    {
    }

    #endregion
    #region public methods
    /// <summary>
    /// Validates this instance.
    /// </summary>
    public bool Validate()
    {     
      // Returns true unconditionally, so ValidateView in the view never reaches its error message.
      return true;
    }

    #endregion
    #region event Handler

    /// <summary>
    /// Can be forwarded.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void AllowForward(object sender, EventArgs e)
    {
      // The button layout depends on the page type. Arguments to SetButtonsVisible and
      // SetButtonsEnabled run backward, forward, finish, next. Next=false also shows and enables
      // Cancel while hiding Close. Senders of any other type change nothing.
      if (sender is PrinterProfileDeleteControl)
      {
        this._View.SetTitle(SR.AssistantDeletePrinterProfiles);
        // Delete page: Backward and Forward are shown, and only Forward is enabled.
        this._View.SetButtonsVisible( true, true, false, false);
        this._View.SetButtonsEnabled(false, true, false, false);
        return;
      }

      if (sender is PrinterProfileAssistantControl)
      {
        this._View.SetTitle(SR.AssistantDefinePrinterProfiles);
        // Definition page: Backward and Finish are shown. Forward is enabled together with Finish
        // from HasValidData but stays hidden.
        this._View.SetButtonsVisible(true, false, true, false);
        this._View.SetButtonsEnabled(true, ((IPrinterProfileAssistantControl)sender).HasValidData, ((IPrinterProfileAssistantControl)sender).HasValidData, false);
        return;
      }
    }

    /// <summary>
    /// Next button was clicked
    /// To show the PrinterProfileDeleteControl
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void View_Next(object sender, EventArgs e)
    {
      // Returns to the delete page. The all-disabled state set here is overwritten by the
      // AllowForward call at the end, which enables Forward.
      this._View.SetButtonsVisible(true, true, false, false);
      this._View.SetButtonsEnabled(false, false, false, false);     
      this._ContentControls[0].Visible = true;
      this._ContentControls[1].Visible = false;    
      // Re-enables the definition page, which View_Finish disables.
      this._ContentControls[1].Enabled = true;
      this._View.SetTitle(SR.AssistantDeletePrinterProfiles);
      this.AllowForward(this._ContentControls[0], EventArgs.Empty);
    }


    /// <summary>
    /// Forward clicked. Forwards from PrinterProfileDeleteControl to PrinterProfileAssistantControl
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void View_Forward(object sender, EventArgs e)
    {     
      this._ContentControls[0].Visible = false;
      PrinterProfileDeleteControl deleteControl = this._ContentControls[0] as PrinterProfileDeleteControl;
      PrinterProfileAssistantControl assistantControl = this._ContentControls[1] as PrinterProfileAssistantControl;
      // Stored standard profiles are reloaded here instead of reusing the constructor's list.
      List<PrinterProfile> existingPrinterProfiles = this.GetExistingPrinterProfiles();    
      //Remove and add
      if (deleteControl != null && assistantControl != null)
      {        
        List<PrinterProfile> deletePrinterProfilesList = deleteControl.ControlInformation;
        if (deletePrinterProfilesList != null && deletePrinterProfilesList.Count > 0)
        {  
          foreach (PrinterProfile pp in deletePrinterProfilesList)
          {
            // Marked profiles are matched on both ID and ClientName. Example: stored [A(ID 1,
            // "WS1"), B(ID 2, "WS1")] with B marked gives Fill([A]).
            existingPrinterProfiles.RemoveAll(p => p.ID.Equals(pp.ID) && p.ClientName.Equals(pp.ClientName));
          }
        }        
        assistantControl.Fill(existingPrinterProfiles);  //Fill the second control with the remaining profiles
      }
      this._ContentControls[1].Visible = true;
      this._View.SetTitle(SR.AssistantDefinePrinterProfiles);
      this._View.SetButtonsVisible(true, false, true, false);
      // The view passes its Forward button as sender, not a page, so Finish starts disabled here
      // until the definition page raises AllowForward.
      this._View.SetButtonsEnabled(true, false, sender is IPrinterProfileAssistantControl ? ((IPrinterProfileAssistantControl)sender).HasValidData : false, false);
    }


    /// <summary>
    /// Finish button for the PrinterProfileAssistantControl was clicked
    /// Deletion of the selected printer profiles.
    /// Also deletion of the corresponding form profiles gets done.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void View_Finish(object sender, EventArgs e)
    {
      // Runs only after the user answers Yes in the view's Finish dialog, and the view closes
      // itself right after.
      List<PrinterProfile> deletePrinterProfiles = new List<PrinterProfile>();
      List<PrinterProfile> assistentProfiles = new List<PrinterProfile>();

      //Delete && add
      PrinterProfileDeleteControl deleteControl = this._ContentControls[0] as PrinterProfileDeleteControl;
      PrinterProfileAssistantControl assistantControl = this._ContentControls[1] as PrinterProfileAssistantControl;
      if (deleteControl != null && assistantControl != null)
      {
        IPrinterProfilesSettingsService printService = ServiceManager.GetService<IPrinterProfilesSettingsService>();
        IFormProfilesSettingsService formService = ServiceManager.GetService<IFormProfilesSettingsService>();
        // If either page cast or either service is missing, nothing is deleted or saved, but the
        // closing UI state below is still applied.
        if (printService != null && formService != null)
        {
        //first Delete them
          List<FormProfile> formProfiles = formService.GetFormProfiles() as List<FormProfile>;
          //check if PrinterProfile was in the delete control
      
          deletePrinterProfiles = deleteControl.ControlInformation;
          // Deletions run before the save. Each form profile that references a marked profile
          // (same PrinterProfile ID and ClientName) is removed before the printer profile itself.
          // If GetFormProfiles does not return a List<FormProfile>, formProfiles is null and only
          // the printer profiles are removed.
          if (deletePrinterProfiles != null && deletePrinterProfiles.Count > 0)
          {
            foreach (PrinterProfile pp in deletePrinterProfiles)
            {
              if (formProfiles != null && formProfiles.Exists(p => p.PrinterProfile.ID.Equals(pp.ID) && p.ClientName.Equals(pp.ClientName)))
              {
                //check if FormProfiles were using the PrinterProfile
                List<FormProfile> formProfilesFoundTooDelete = formProfiles.FindAll(p => p.PrinterProfile.ID.Equals(pp.ID) && p.ClientName.Equals(pp.ClientName));
                foreach (FormProfile formProfileToDel in formProfilesFoundTooDelete)
                {
                    formService.RemoveFormProfile(formProfileToDel);
                }
              }
              // The printer profile is removed whether or not any form profile referenced it.
              printService.RemovePrinterProfile(pp);
            }
          }

          //second Save or update them
          assistentProfiles = assistantControl.ControlInformation;
          if (assistentProfiles != null && assistentProfiles.Count > 0)
          {
            // All profiles from the definition page go to the service in one SavePrinterProfiles
            // call.
            printService.SavePrinterProfiles(assistentProfiles.ToArray());
          }          
        }
      }

      //update the panel
      this.RefreshView();
      // Final state: only Backward and Cancel are visible, every button is disabled, and the
      // definition page is disabled until View_Next re-enables it.
      this._View.SetTitle(SR.AssistantCreatePrinterProfiles);
      this._View.SetButtonsVisible(true, false, false, false);
      this._View.SetButtonsEnabled(false, false, false, false);     
      this._ContentControls[1].Enabled = false;
    }

    /// <summary>
    /// Goes back from PrinterProfileAssistantControl to PrinterProfileDeleteControl
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void View_Backward(object sender, EventArgs e)
    {
      // Back to the delete page; AllowForward then enables Forward again.
      this._ContentControls[0].Visible = true;
      this._ContentControls[1].Visible = false;
      this._View.SetButtonsVisible(true, true, false, false);
      this._View.SetButtonsEnabled(false, false, false, false);
      this.AllowForward(this._ContentControls[0], e);
    }

    #endregion

    #region IDisposable Members

    /// <summary>
    /// Detaches the four view handlers and closes the view. Removing with new delegate instances
    /// works because delegates compare equal by target and method.
    /// </summary>
    public void Dispose()
    {
      this._View.Backward -= new EventHandler(this.View_Backward);
      this._View.Finish -= new EventHandler(this.View_Finish);
      this._View.Forward -= new EventHandler(this.View_Forward);
      this._View.Next -= new EventHandler(this.View_Next);
      this._View.Close();
    }

    #endregion
  }
}
