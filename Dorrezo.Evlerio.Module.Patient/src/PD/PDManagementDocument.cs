using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common;
using Dorrezo.Evlerio.Beo.PD;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Patient.PD
{
	/// <summary>
	/// The PD management document
	/// </summary>
	internal class PDManagementDocument : Document
	{
		/// <summary>
		/// The PD management view
		/// </summary>
		private PDManagementView _PDManagementView;
		/// <summary>
		/// The document key
		/// </summary>
		public static String DocumentKey
		{
			get
			{
				// The key is constant and does not depend on the cost centre.
				return "RecallDocument";
			}
		}

		/// <summary>
		/// Gets the cost center.
		/// </summary>
		/// <value>The cost center.</value>
		public CostCenterBase CostCenter
		{
			get { return _CostCenter; }
		}

		private IUserManagementService UmService
		{
			get
			{
				// The service is resolved once and cached. A missing service throws instead of
				// returning null, so callers never get null from this property.
				if (_UmService == null)
				{
					_UmService = ServiceManager.GetService<IUserManagementService>();
					if (_UmService == null)
					{
						throw new Exception("um service not found.");
					}
				}
				return _UmService;
			}
		}

		private IUIService UiService
		{
			get
			{
				if (_UIService == null)
				{
					_UIService = ServiceManager.GetService<IUIService>();
					if (_UIService == null)
					{
						throw new Exception("ui service not found.");
					}
				}
				return _UIService;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PDManagementDocument"/> class.
		/// </summary>
		/// <param name="selectedCostcenter">The selected costcenter.</param>
		public PDManagementDocument(CostCenterBase selectedCostcenter)
		{
			_CostCenter = selectedCostcenter;
			// OnClosed removes these subscriptions, so the document stays attached to these events
			// until it is closed.
			UmService.CostCenterSelectionChanged += UmService_CostCenterSelectionChanged;
			AppRuntime.LayoutManager.ChildWindowActivated += OnChildWindowActivated;
			AppRuntime.LayoutManager.ChildWindowDeactivated += OnChildWindowDeactivated;
		}

		#region Document members

		/// <summary>
		/// Gets the value representing the title of the document.
		/// </summary>
		/// <value>The title.</value>
		public override String Title
		{
			// The cost centre must not be null, because its name is appended after the PD
			// management label.
			get { return String.Format("{0} {1}", SR.PDManagement, _CostCenter.Name); }
		}

		/// <summary>
		/// Gets the long title of the document.
		/// </summary>
		public override String LongTitle
		{
			get
			{
				// The sub view title is appended only when it adds something. If it is empty or
				// equal to Title, the result is Title alone; otherwise it is "Title (sub view)".
				if (!String.IsNullOrEmpty(_SubViewTitle) && !_SubViewTitle.Equals(Title))
				{
					return String.Format("{0} ({1})", Title, _SubViewTitle);
				}

				return Title;
			}
		}

		/// <summary>
		/// Gets the report parameter id.
		/// </summary>
		/// <value></value>
		public override String DocumentId
		{
			get { return SR.PDManagement_PDManagementDocumentId; }
		}

		private String _SubViewTitle;
		private IUserManagementService _UmService;
		private IUIService _UIService;
		private CostCenterBase _CostCenter;

		/// <summary>
		/// Called when [closed].
		/// </summary>
		/// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data.</param>
		protected override void OnClosed(FormClosedEventArgs e)
		{
			// aktuelle Titel Änderung löschen
			if (UiService != null)
			{
				// Disables the shared cancel command that OnChildWindowActivated bound and
				// enabled. Reading UiService here looks the service up if it is not cached yet,
				// and throws if it is missing.
				UiService["Patient.RootData.Cancel"].Enabled = false;
				_UIService = null;
			}
			_SubViewTitle = null;
			// Uses the field rather than the property, so no service is looked up just to
			// unsubscribe.
			if (_UmService != null)
			{
				_UmService.CostCenterSelectionChanged -= UmService_CostCenterSelectionChanged;
				_UmService = null;
			}

			AppRuntime.LayoutManager.ChildWindowActivated -= OnChildWindowActivated;
			AppRuntime.LayoutManager.ChildWindowDeactivated -= OnChildWindowDeactivated;
			base.OnClosed(e);
		}

		private void OnChildWindowActivated(object sender, ChildWindowNotifyEventArgs e)
		{
			// The layout manager raises this for every child window. Only this document's
			// activation rebinds the cancel command.
			if (e.Document != this) return;
			
			
			// Command handler für die Cancel Aktion setzen und aktivieren
			UiService["Patient.RootData.Cancel"].CommandHandler = OnCommandClose;
			((UIBase)UiService.GetButton("ribbon.cancel")).LinkedCommand = UiService["Patient.RootData.Cancel"];
			// The handler and the ribbon button are linked before the command is enabled.
			UiService["Patient.RootData.Cancel"].Enabled = true;
		}

		private void OnChildWindowDeactivated(object sender, ChildWindowNotifyEventArgs e)
		{
		}

		/// <summary>
		/// Inits the subviews.
		/// </summary>
		/// <param name="childWindow">The content window.</param>
		protected override void InitSubViews(IChildWindow childWindow)
		{
			base.InitSubViews(childWindow);

			// The view exists only with the PDPlan licence function; otherwise _PDManagementView
			// stays null.
			if (Client.AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.PDPlan))
			{
				// add pdmanagement view
				_PDManagementView = new PDManagementView();
				childWindow.AddSubView(PDManagementView.DefaultSubViewKey, _PDManagementView, SR.PDManagementView);
				_PDManagementView.InitializeControls();
			}
		}


		internal void ForceUpdateTitle(String subViewTitle)
		{
			_SubViewTitle = subViewTitle;
			// Raising the title change lets LongTitle pick up the new sub view title.
			OnTitleChanged(EventArgs.Empty);
		}
		#endregion
		
		private void UmService_CostCenterSelectionChanged(object sender, EventArgs e)
		{
		}

		[ExecuteHandler("Patient.RootData.Cancel")]
		private void OnCommandClose(object sender, CommandEventArgs e)
		{
			// cancel == close
			AppRuntime.LayoutManager.ActiveChildWindow.Close();
		}
	}
}
