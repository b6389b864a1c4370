using System;
using System.ComponentModel;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.General.UpdateCheck
{
	/// <summary>
	/// Event Args for GALRAVIOUpdate
	/// </summary>
	public class GALRAVIOUpdateEventArgs : EventArgs
	{
		/// <summary>
		/// Version of the GALRAVIOUpdate
		/// </summary>
		/// <param name="galravioUpdateVersion"></param>
		public GALRAVIOUpdateEventArgs(int galravioUpdateVersion)
		{
			GALRAVIOUpdateVersion = galravioUpdateVersion;
		}

		/// <summary>
		/// Version of the GALRAVIOUpdate
		/// </summary>
		public int GALRAVIOUpdateVersion { get; set; }
	}

	public class UpdateCheck
	{
		//global
		BackgroundWorker _BackgroundWorker;
		BackgroundWorker _BackgroundWorkerGALRAVIO;
		private bool hasGALRAVIOUpdate;
		private int galravioUpdateVersion;

		/// <summary>
		/// Constructor UpdateCheck without parameter
		/// </summary>
		public UpdateCheck()
		{
			_BackgroundWorker = new BackgroundWorker();
			_BackgroundWorker.DoWork += BackgroundWorkerDoWork;
			_BackgroundWorker.RunWorkerCompleted += BackgroundWorkerRunWorkerCompleted;

			_BackgroundWorkerGALRAVIO = new BackgroundWorker();
			_BackgroundWorkerGALRAVIO.DoWork += BackgroundWorkerGALRAVIODoWork;
			_BackgroundWorkerGALRAVIO.RunWorkerCompleted += BackgroundWorkerGALRAVIORunWorkerCompleted;
		}

		/// <summary>
		/// Event when a normal update is available
		/// </summary>
		public event EventHandler ShowUpdateMessage;
		/// <summary>
		/// Event when an GALRAVIO update is available
		/// </summary>
		public event EventHandler<GALRAVIOUpdateEventArgs> ShowGALRAVIOUpdateMessage;

		/// <summary>
		/// Starts the UpdateCheck (threaded)
		/// </summary>
		public void Check()
		{
			_BackgroundWorker.RunWorkerAsync();
		}
		/// <summary>
		/// Starts the UpdateCheck for GALRAVIOUpdate (threaded)
		/// </summary>
		public void CheckForGALRAVIOUpdate()
		{
			_BackgroundWorkerGALRAVIO.RunWorkerAsync();
		}

		void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			int Result = -1;
			try
			{
				using (IUpdateService service = ServiceManager.GetService<IUpdateService>())
				{
					Result = service.DoSilentUpdateCheck();
				}
			}
			catch (Exception)
			{
				//ignore
			}
			e.Result = Result == 1;
		}
		void BackgroundWorkerGALRAVIODoWork(object sender, DoWorkEventArgs e)
		{
			hasGALRAVIOUpdate = false;
			try
			{
				using (IUpdateService service = ServiceManager.GetService<IUpdateService>())
				{
					galravioUpdateVersion = service.DoSilentGALRAVIOUpdateCheck();
				}
			}
			catch (Exception)
			{
				//ignore
				galravioUpdateVersion = -1;
			}
			hasGALRAVIOUpdate = galravioUpdateVersion > 0;
		}

		void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Result != null && e.Result is bool && (bool)e.Result == true && ShowUpdateMessage != null)
			{
				ShowUpdateMessage(this, new EventArgs());
			}
		}

		void BackgroundWorkerGALRAVIORunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (hasGALRAVIOUpdate)
			{
				UIService uiService = new UIService();
				uiService["cmd.am.UpdateGALRAVIO"].Enabled = hasGALRAVIOUpdate;
				if (ShowGALRAVIOUpdateMessage != null)
				{
					ShowGALRAVIOUpdateMessage(this, new GALRAVIOUpdateEventArgs(galravioUpdateVersion));
				}
			}
		}
	}
}
