/*
 * Defines the appointment management document. It obtains the UI service when constructed and
 * places a single AppointmentManagementView into its child window when sub-views are initialised.
 * Title and LongTitle both return the same localized title, and DocumentId returns the management
 * view identifier from StaticStrings.
 */
namespace Dorrezo.Evlerio.Module.Appointment.AppointmentManagement
{
	using System.Windows.Forms;

	using Dorrezo.Evlerio.Client;
	using Dorrezo.Evlerio.Client.DocumentView;
	using Dorrezo.Evlerio.Client.Services;
  using Dorrezo.Evlerio.Module.Appointment.Library;
  using SR = Dorrezo.Evlerio.Module.Appointment.Library.SR;

  public class AppointmentManagementDocument : Document
	{
    private IUIService _UIService = null;

    /// <summary>
    /// Holds StaticStrings.AppointmentManagementViewIdentiefier, which DocumentId returns
    /// unchanged.
    /// </summary>
    private string _DocumentId = StaticStrings.AppointmentManagementViewIdentiefier;


    public AppointmentManagementDocument()
		{
      _UIService = ServiceManager.GetService<IUIService>();
    }

    #region IDocument
    
    protected override void InitCommands()
		{
			base.InitCommands();
		}

		protected override void InitSubViews(Dorrezo.Evlerio.Client.Layouts.IChildWindow childWindow)
		{
			// The base class runs first, then the management view is added under the key
			// "AppoinmentManagement" with the localized document title as its caption.
			base.InitSubViews(childWindow);
      
      AppointmentManagementView appointmentManagementView = new AppointmentManagementView();
			childWindow.AddSubView("AppoinmentManagement", appointmentManagementView, SR.AppointmentManagementDocument_Titel);
		}

		public override string Title
		{
			get 
			{
				return SR.AppointmentManagementDocument_Titel;
			}
		}

		public override string LongTitle
		{
			get 
			{
				return SR.AppointmentManagementDocument_Titel;
			}
		}

    #endregion


    #region Command-Events

    private void OnButtonSaveClick(object sender, CommandEventArgs e)
    { }
    
    private void OnButtonCancelClick(object sender, CommandEventArgs e)
    { }
    
    private void OnButtonNewClick(object sender, CommandEventArgs e)
    { }
    
    private void OnButtonDeleteClick(object sender, CommandEventArgs e)
    { }

    #endregion Command-Events

    public override string DocumentId
    {
      get { return _DocumentId; }
    }
  }
}
