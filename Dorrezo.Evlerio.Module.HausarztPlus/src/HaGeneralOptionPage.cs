/*
 * An option page with no controls of its own. Its overrides only call the base class, and Dispose
 * frees the designer's components container before calling the base.
 */
#region Using directives

using System.Windows.Forms;
using System.Drawing.Printing;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;


#endregion

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
	public partial class HaGeneralOptionPage : Dorrezo.Evlerio.Client.DocumentView.OptionPage
	{

		#region .ctor

		public HaGeneralOptionPage()
		{
			InitializeComponent();
		}


		#endregion

		protected override void InitializePage()
		{
			base.InitializePage();
		}


		protected override void ApplyChanges()
		{
			base.ApplyChanges();
		}

		/// <summary>
		/// Dispose is defined here because the designer part declares components but no Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}
