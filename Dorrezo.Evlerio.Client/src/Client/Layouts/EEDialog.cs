using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.Layouts
{
	///<summary>
	///Das EEDialog-Fenster.
	///</summary>
	public partial class EEDialog : Form
	{
		///<summary>
		///Initialisiert ein neues EEDialog-Objekt.
		///</summary>
		public EEDialog()
		{
			InitializeComponent();
		}

		///<summary>
		///Die Ereignisbehandlung beim Laden des Fensters.
		///</summary>
		///<param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			// The page is assigned before base.OnLoad, so handlers of the Load event already find
			// it set on the browser.
			_Browser.DocumentText = SR.EEJavaScript;

			base.OnLoad(e);
		}

		//Das EEDialog schließen
		void _Close_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
