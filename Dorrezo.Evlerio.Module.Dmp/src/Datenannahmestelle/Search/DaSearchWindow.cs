/*
 * A flyout search window for Datenannahmestellen. When it loads, it adds one child search page of
 * type DaSearchChildWindow under the key "catalogbasedsearch".
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Search
{
	/// <summary>
	/// Summary description for SearchWindow.
	/// </summary>
	[ToolboxItem(false)]
	public class DaSearchWindow : SearchWindow
	{
		#region SearchCustomControl overrides

		/// <summary>
		/// The base OnLoad runs first, so the window is fully loaded before the child page is
		/// added.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// AddSearchChildWindow has to be called within OnLoad() to enable Evlerio Remoting mechanism
			this.AddSearchChildWindow("catalogbasedsearch", SR.DaSearchCatalogSearch, typeof(DaSearchChildWindow));
		}

		#endregion

        private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "KTSearchWindow";

		}
		#endregion

		/// <summary>
		/// Default Constructor
		/// </summary>
		public DaSearchWindow()
		{
			InitializeComponent();
        }

        /// <summary>
        /// Releases the designer container when disposing is true; the base class then handles the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }
	}
}
