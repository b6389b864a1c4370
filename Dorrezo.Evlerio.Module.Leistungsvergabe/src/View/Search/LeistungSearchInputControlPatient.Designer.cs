using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Controller;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Win;

using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search
{
    [ToolboxItem(false)]
    public class LeistungSearchInputControlPatient : SearchInputControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button _RuleCheckButton;
        private System.Windows.Forms.Panel pnButtons;

        #region Constructor and Initialization

        public LeistungSearchInputControlPatient()
        {
            InitializeComponent();
            base.AddSearchInput(SR.NodeKeyPatientCatalog, SR.Patient, typeof(LeistungSearchCatalogInputControlPatient));
            LeistungSearchCatalogInputControlPatient searchCatalog = (LeistungSearchCatalogInputControlPatient)searchInputControlDictionary[SR.NodeKeyPatientCatalog];
            if (searchCatalog != null)
            {
                searchCatalog.NodeChanged += SearchInputControlNodeChanged;
            }

            var gebOrdinung = GebuehrenOrdnung.NONE;
            Schein schein = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IScheinManagementService>().CurrentSchein;
            if (schein != null)
            {
                gebOrdinung = schein.FK4121;
            }
            switch (gebOrdinung)
            {
                case GebuehrenOrdnung.GOAE:
                case GebuehrenOrdnung.UvGoae:
                case GebuehrenOrdnung.GoaeDkgnt:
                    {
                        //RuleCheckButton is invisible for GO_Scheine
                        _RuleCheckButton.Visible = false;
                        break;
                    }
                case GebuehrenOrdnung.WELDELOR:
                    {
                        //RuleCheckButton is invisible for WELDELOR_Scheine
                        _RuleCheckButton.Visible = false;
                        break;
                    }
                default:
                    {
                        //RuleCheckButton is invisible for EBM_Scheine
                        _RuleCheckButton.Visible = false;
                        break;
                    }
            }


        }
        #endregion


        private void SearchInputControlNodeChanged(object sender, SelectEventArgs e)
        {
            if (e.NewSelections[0].Key == SR.NodeKeyCurrentSchein)
            {
                _RuleCheckButton.Enabled = true;
            }
            else
            {
                _RuleCheckButton.Enabled = false;
            }
        }


        private void RuleCheckButtonClick(object sender, System.EventArgs e)
        {

            Schein schein = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IScheinManagementService>().CurrentSchein;
            if (schein != null)
            {
                RuleCheckManager checkManager = new RuleCheckManager();
                var llNode = new LeistungContext(this, System.DateTime.Now, schein);
                checkManager.DoRuleChecks(llNode, llNode.GetCurrentSelectedSchein());
            }
            else
            {
                MessageDialog.Show(this, Leistungsvergabe.SR.ScheinMissingForRuleCheck);
            }
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            LeistungSearchCatalogInputControlPatient searchCatalog = (LeistungSearchCatalogInputControlPatient)searchInputControlDictionary[SR.NodeKeyPatientCatalog];
            if (searchCatalog != null)
            {
                searchCatalog.NodeChanged -= SearchInputControlNodeChanged;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeistungSearchInputControlPatient));
            this._RuleCheckButton = new System.Windows.Forms.Button();
            this.pnButtons = new System.Windows.Forms.Panel();
            this.panelAdditionalInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAdditionalInput
            // 
            this.panelAdditionalInput.Controls.Add(this.pnButtons);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // _RuleCheckButton
            // 
            resources.ApplyResources(this._RuleCheckButton, "_RuleCheckButton");
            this._RuleCheckButton.Name = "_RuleCheckButton";
            this._RuleCheckButton.UseVisualStyleBackColor = true;
            this._RuleCheckButton.Click += new System.EventHandler(this.RuleCheckButtonClick);
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this._RuleCheckButton);
            resources.ApplyResources(this.pnButtons, "pnButtons");
            this.pnButtons.Name = "pnButtons";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "LeistungSearchInputControlPatient";
            this.panelAdditionalInput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
