/*
 * Search input control for the formulars search that adds nothing to SearchSimpleInputControl
 * beyond designer setup. Its constructor runs InitializeComponent, which applies the control's
 * resources and sets its name. Dispose releases the designer component container before the base
 * cleanup.
 */
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.Patient.Formulars.Search
{
    [ToolboxItem(false)]
    public class FormularsSearchSimpleInputControl : SearchSimpleInputControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Konstruktoren
    
        /// <summary>
        /// Konstruktor
        /// </summary>
        public FormularsSearchSimpleInputControl()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing and only if it was created; base
            // cleanup always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormularsSearchSimpleInputControl));
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager
            // 
            ((Infragistics.Win.UltraWinToolbars.SettingsBase)(this.ultraToolbarsManager.MenuSettings)).ForceSerialization = true;
            ((Infragistics.Win.UltraWinToolbars.SettingsBase)(this.ultraToolbarsManager.ToolbarSettings)).ForceSerialization = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "PhrSearchSimpleInputControl";
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
