/*
 * Shows an information dialog with a read-only quarter text, worked out from the given quarter
 * through the schein management service.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
	public partial class DeferIvScheinDialog : DialogBase
	{
		#region Constructors

		public DeferIvScheinDialog()
		{
			this.InitializeComponent();
		}

		public DeferIvScheinDialog(int currentQuarter)
			: this()
		{
			this.pictureBox1.Image = SystemIcons.Information.ToBitmap();

			var vIScheinManagementService = ServiceManager.GetService<IScheinManagementService>();

			if (vIScheinManagementService == null)
				throw new Exception("sm service not found.");

			int quarterAfterNextQuarter;
			// Takes the date GetLastDataOfQuarter returns for currentQuarter, moves it one year
			// ahead and asks GetQuarter for the quarter of that date.
			var nextQuarter = vIScheinManagementService.GetQuarter(vIScheinManagementService.GetLastDataOfQuarter(currentQuarter).AddYears(1));
			quarterAfterNextQuarter = nextQuarter;

			// The first digit goes before the slash and the rest after it, so 32025 shows as
			// 3/2025.
			this.tbQuarter.Text = string.Format("{0}/{1}", quarterAfterNextQuarter.ToString().Substring(0, 1), quarterAfterNextQuarter.ToString().Substring(1));
		}

		#endregion
    }
}
