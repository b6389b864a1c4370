/*
 * Configures the base SearchChildWindow for catalogue search by naming the input and results
 * control types it hosts. It holds three settings: a Stammdatei ID, a flag for returning a
 * Gebührenziffer, and a fee schedule. Chosen Gebührenziffern are relayed to GnrChosen subscribers
 * through ThrowGnrChosen.
 */
using Dorrezo.Evlerio.Win;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search.WithoutContext
{
    [ToolboxItem(false)]
    public class LeistungSearchChildWindowCatalog : SearchChildWindow
    {
        internal event EventHandler<GnrChosenEventArgs> GnrChosen;

        private IContainer components = null;

        /// <summary>
        /// -1 until a Stammdatei ID is assigned.
        /// </summary>
        long _StammdateiId = -1L; 
        internal long StammdateiId
        {
            get { return _StammdateiId; }
            set { _StammdateiId = value; }
        }

        bool _ReturnGebuehrenziffer = false;
        internal bool ReturnGebuehrenziffer
        {
            get { return _ReturnGebuehrenziffer; }
            set { _ReturnGebuehrenziffer = value; }
        }

		  Beo.Leistungsvergabe.Keytabs.GebuehrenOrdnung _GO;
		  internal Beo.Leistungsvergabe.Keytabs.GebuehrenOrdnung GO
		  {
		  		get { return _GO; }
		  		set { _GO = value; }
		  }

		  public LeistungSearchChildWindowCatalog()
        {
            InitializeComponent();

            // The base class receives control types, not instances, for the input and results
            // areas.
            this.SearchInputControlType = typeof(LeistungSearchInputControlCatalog);
            this.SearchResultsControlType = typeof(LeistungSearchResultsControlCatalog);
        }

        /// <summary>
        /// Raises GnrChosen with the caller's sender and arguments and does nothing when there are
        /// no subscribers.
        /// </summary>
        internal void ThrowGnrChosen(object sender, GnrChosenEventArgs e)
        {
            if (GnrChosen != null)
            {
                GnrChosen(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LeistungSearchChildWindowCatalog));
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "LeistungSearchChildWindowCatalog";
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
