/*
 * Shows or hides the formular details panel inside the base control's result details area as the
 * selected search result changes. The panel fills that area and is hidden at start. It becomes
 * visible only when the control's search window is a FormularsSearchWindow and the selected node's
 * tag is not a TextBox. ClearResults hides it again.
 */
#region using directives
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;

using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common.Resources;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.UI;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Security;
#endregion using directives


namespace Dorrezo.Evlerio.Module.Patient.Formulars.Search
{
    [ToolboxItem(false)]
    public class FormularsSearchResultDetailsControlCatalog : SearchResultDetailsControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Constructors

        public FormularsSearchResultDetailsControlCatalog()
		{
            InitializeComponent();
        }

        #endregion

        #region Event Handlers for Search Controls

        protected internal override void OnSelectedSearchResultChanged(object sender, SelectedSearchResultChangedEventArgs e)
        {
            // The base handler runs first; when the search window is any other type, the panel is
            // hidden.
            base.OnSelectedSearchResultChanged(sender, e);

            FormularsSearchWindow window = SearchChildWindow.SearchWindow as FormularsSearchWindow;
            if (window == null)
            {
                panelFormularDetails.Visible = false;
            }
            else
            {
                // A TextBox tag hides the panel; any other tag, including null, shows it.
                if (e.SelectedSearchResultNode.Tag is TextBox)
                {
                    panelFormularDetails.Visible = false;
                }
                else
                    panelFormularDetails.Visible = true;
            }
        }

        /// <summary>
        /// Only the panel is hidden here; it becomes visible again on the next selection change
        /// that passes the checks above.
        /// </summary>
        internal void ClearResults()
        {
			panelFormularDetails.Visible = false;
        }
        #endregion Event Handlers for Search Controls

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing and only if it was created;
            // base cleanup always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

	    #endregion

	    #region Component Designer generated code
	    
		/// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFormularDetails = new System.Windows.Forms.Panel();
            this.panelSearchResultDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            //
            // panelSearchResultDetails
            //
            this.panelSearchResultDetails.Controls.Add(this.panelFormularDetails);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // panelFormularDetails
            //
            this.panelFormularDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFormularDetails.Location = new System.Drawing.Point(0, 0);
            this.panelFormularDetails.Name = "panelFormularDetails";
            this.panelFormularDetails.Size = new System.Drawing.Size(469, 389);
            this.panelFormularDetails.TabIndex = 0;
            this.panelFormularDetails.Visible = false;
            // 
            // $this
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FormularsSearchResultDetailsControlCatalog";
            this.panelSearchResultDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private Panel panelFormularDetails;
    }
}
