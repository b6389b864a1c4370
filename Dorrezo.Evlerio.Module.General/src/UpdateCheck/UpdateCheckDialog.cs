using System;
using System.Windows.Forms;
using System.ComponentModel;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Win.Tools;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Common.Services;
using System.Threading;

namespace Dorrezo.Evlerio.Module.General.UpdateCheck
{
	/// <summary>
	/// Form für Updatecheck (Dialog)
	/// </summary>
	public partial class UpdateCheckDialog : Form
	{
		Thread thread;
		string _UpdateMessage;
		bool threadIsRunning;
		bool _checkForGALRAVIOUpdate;
		bool _updateExists;
		bool _errorOnUpdateCheck;
		bool showMessage = true;
		/// <summary>
		/// Message indicating wether an update is available ct.
		/// </summary>
		public string UpdateMessage
		{
			get { return _UpdateMessage; }
		}

		/// <summary>
		/// True, when an error occurred during update check
		/// </summary>
		public bool ErrorOnUpdateCheck
		{
			get { return _errorOnUpdateCheck; }
			set { _errorOnUpdateCheck = value; }
		}

		/// <summary>
		/// True, when an update has been found or any error occurred.
		/// False, if system is up to date.
		/// </summary>
		public bool UpdateExists
		{
			get { return _updateExists; }
			set { _updateExists = value; }
		}

		/// <summary>
		/// Constructor UpdateCheckDialog
		/// </summary>
		public UpdateCheckDialog()
		{
			InitializeComponent();
			this.ShowInTaskbar = false;
		}

		public UpdateCheckDialog(bool checkForGALRAVIOUpdate)
			: this()
		{
			_checkForGALRAVIOUpdate = checkForGALRAVIOUpdate;
		}
		/// <summary>OnShown
		/// 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			LookForUpdate();
		}


		private void LookForUpdate()
		{
			int Result = -1;
			this.showMessage = true;
			threadIsRunning = true;
			using (new CursorControl())
			{
				//damit das Dialogfenster gezeichnet werden kann
				//müssen wir uns hier in einem neuen Thread drücken.
				thread = new Thread(delegate()
				{
					try
					{
						//im Service wird UpdateServiceHelper verwendet
						//dieser erzeugt bei jedem Aufruf einen neuen Dialog
						using (IUpdateService service = ServiceManager.GetService<IUpdateService>())
						{
							if (_checkForGALRAVIOUpdate)
							{
								Result = service.DoSilentGALRAVIOUpdateCheck();
							}
							else
							{
								Result = service.DoSilentUpdateCheck();
							}
						}
					}
					catch
					{
					}
					finally
					{
						if (showMessage)
						{
							//der Thread soll den Dialog nicht schliessen
							//wir zwingen ihn zurück in den Gui-Thread
							try
							{
								BeginInvoke(new OnShowUpdateCheckMessage(ShowUpdateCheckMessage), new object[] { Result });
							}
							catch (InvalidOperationException)
							{
							}
						}
					}
				});
				thread.IsBackground = true;
				thread.Start();
			}
		}

		private delegate void OnShowUpdateCheckMessage(int result);

		void ShowUpdateCheckMessage(int result)
		{
			if (!showMessage || IsDisposed)
				return;
			progressBar.MarqueeAnimationSpeed = 0;
			_UpdateMessage = null;
			switch (result)
			{
				case 0:
					if (_checkForGALRAVIOUpdate)
					{
						_UpdateMessage = SR.UpdateCheck_NoGALRAVIOUpdateExists; //Server ok, kein GALRAVIO-Update
						_updateExists = false;
						_errorOnUpdateCheck = false;
					}
					else
					{
						_UpdateMessage = SR.UpdateCheck_UpdatesNoExists; //Server ok, keine Updates
						_updateExists = false;
						_errorOnUpdateCheck = false;
					}
					break;
				case 1:
					if (_checkForGALRAVIOUpdate)
					{
						_UpdateMessage = SR.General_UpdateCheckGALRAVIO_UpdatesExists; //Server ok, GALRAVIO neuer
						_updateExists = true;
						_errorOnUpdateCheck = false;
					}
					else
					{
						_updateExists = true;
						_errorOnUpdateCheck = false;
						if ((Security.World.Instance.CurrentUser.Type == Dorrezo.Evlerio.Security.UserTypes.Administrator))
						{
							_UpdateMessage = SR.UpdateCheck_UpdatesExists_Admin; //Server ok, Updates
						}
						else
						{
							_UpdateMessage = SR.UpdateCheck_UpdatesExists; //Server ok, Updates
						}
					}
					break;
				case 2:
					_updateExists = true;
					_errorOnUpdateCheck = false;
					if ((Security.World.Instance.CurrentUser.Type == Dorrezo.Evlerio.Security.UserTypes.Administrator))
					{
						_UpdateMessage = SR.UpdateCheck_OldVersionNoUpdates_Admin; //Server-Version älter
					}
					else
					{
						_UpdateMessage = SR.UpdateCheck_OldVersionNoUpdates; //Server-Version älter
					}
					break;
				default:
					_updateExists = false;
					_errorOnUpdateCheck = true;
					if ((Security.World.Instance.CurrentUser.Type == Dorrezo.Evlerio.Security.UserTypes.Administrator))
					{
						_UpdateMessage = SR.UpdateCheck_Error_Admin; //Fehler
					}
					else
					{
						_UpdateMessage = SR.UpdateCheck_Error; //Fehler
					}
					break;
			}
			threadIsRunning = false;
			Close();
		}

		void btnCancel_Click(object sender, EventArgs e)
		{
			threadIsRunning = true;
			Close();
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			if (threadIsRunning)
			{
				_UpdateMessage = null;
				showMessage = false;
				thread.Abort();
			}
			base.OnClosing(e);
		}
	}
}
