/*
 * Option page for remedy settings. On load it copies the house-call and therapy-report settings
 * from RemedyOptions into two checkboxes and, when an IHeilmittelService is registered, fills
 * three read-only boxes with file versions valid today. ApplyChanges writes the two checkboxes
 * back, and a button opens the own-price dialog.
 */
using Dorrezo.Evlerio.Client.Services;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Heilmittel.Dialogs;

namespace Dorrezo.Evlerio.Module.Heilmittel
{
    /// <summary>
    /// ToolboxItem(false) keeps the page out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class RemedyOptionPage : Dorrezo.Evlerio.Client.DocumentView.OptionPage
    {
        private System.ComponentModel.IContainer components = null;

        public RemedyOptionPage()
        {
            //  This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The base load runs first, then the controls are filled from the current settings.
            base.OnLoad(e);

            cbHausBesuch.Checked = RemedyOptions.HouseCall;
            cbTherapieBericht.Checked = RemedyOptions.TherapyReport;

            IHeilmittelService heilmittelService = ServiceManager.GetService<IHeilmittelService>();

            // With no service registered, the version boxes keep the text set from resources.
            if (heilmittelService != null)
            {
                // Each key is looked up for today's date, and the returned string is shown
                // unchanged.
                tbSDHM.Text = heilmittelService.GetRemedyVersion("sdhm", DateTime.Today);
                tbSDHMA.Text = heilmittelService.GetRemedyVersion("sdhma", DateTime.Today);
                tbSDICD10GM.Text = heilmittelService.GetRemedyVersion("SDICD", DateTime.Today);
            }
        }

        protected override void InitializePage()
        {
            base.InitializePage();
        }

        /// <summary>
        /// Saves any changes to the option page data when the user clicks
        /// the Apply button or the Ok/Accept button.
        /// </summary>
        protected override void ApplyChanges()
        {
            base.ApplyChanges();

            // Only these two checkboxes are written back; the version boxes are display only.
            RemedyOptions.HouseCall = cbHausBesuch.Checked;
            RemedyOptions.TherapyReport = cbTherapieBericht.Checked;
        }

        /// <summary>
        /// The clean up code for the option page.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemedyOptionPage));
            this.groupBoxCareProvider = new System.Windows.Forms.GroupBox();
            this.btnManagePriceList = new System.Windows.Forms.Button();
            this.tbSDICD10GM = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbSDHMA = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbSDHM = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbGruppenTherapie = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbTherapieBericht = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbHausBesuch = new System.Windows.Forms.CheckBox();
            this.groupBoxCareProvider.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCareProvider
            // 
            this.groupBoxCareProvider.Controls.Add(this.btnManagePriceList);
            this.groupBoxCareProvider.Controls.Add(this.tbSDICD10GM);
            this.groupBoxCareProvider.Controls.Add(this.label6);
            this.groupBoxCareProvider.Controls.Add(this.tbSDHMA);
            this.groupBoxCareProvider.Controls.Add(this.label5);
            this.groupBoxCareProvider.Controls.Add(this.tbSDHM);
            this.groupBoxCareProvider.Controls.Add(this.label4);
            this.groupBoxCareProvider.Controls.Add(this.label3);
            this.groupBoxCareProvider.Controls.Add(this.cbGruppenTherapie);
            this.groupBoxCareProvider.Controls.Add(this.label1);
            this.groupBoxCareProvider.Controls.Add(this.cbTherapieBericht);
            this.groupBoxCareProvider.Controls.Add(this.label2);
            this.groupBoxCareProvider.Controls.Add(this.cbHausBesuch);
            resources.ApplyResources(this.groupBoxCareProvider, "groupBoxCareProvider");
            this.groupBoxCareProvider.Name = "groupBoxCareProvider";
            this.groupBoxCareProvider.TabStop = false;
            // 
            // btnManagePriceList
            // 
            resources.ApplyResources(this.btnManagePriceList, "btnManagePriceList");
            this.btnManagePriceList.Name = "btnManagePriceList";
            this.btnManagePriceList.UseVisualStyleBackColor = true;
            this.btnManagePriceList.Click += new System.EventHandler(this.btnManagePriceList_Click);
            // 
            // tbSDICD10GM
            // 
            resources.ApplyResources(this.tbSDICD10GM, "tbSDICD10GM");
            this.tbSDICD10GM.Name = "tbSDICD10GM";
            this.tbSDICD10GM.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // tbSDHMA
            // 
            resources.ApplyResources(this.tbSDHMA, "tbSDHMA");
            this.tbSDHMA.Name = "tbSDHMA";
            this.tbSDHMA.ReadOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tbSDHM
            // 
            resources.ApplyResources(this.tbSDHM, "tbSDHM");
            this.tbSDHM.Name = "tbSDHM";
            this.tbSDHM.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbGruppenTherapie
            // 
            resources.ApplyResources(this.cbGruppenTherapie, "cbGruppenTherapie");
            this.cbGruppenTherapie.Name = "cbGruppenTherapie";
            this.cbGruppenTherapie.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbTherapieBericht
            // 
            resources.ApplyResources(this.cbTherapieBericht, "cbTherapieBericht");
            this.cbTherapieBericht.Name = "cbTherapieBericht";
            this.cbTherapieBericht.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbHausBesuch
            // 
            resources.ApplyResources(this.cbHausBesuch, "cbHausBesuch");
            this.cbHausBesuch.Name = "cbHausBesuch";
            this.cbHausBesuch.UseVisualStyleBackColor = true;
            // 
            // RemedyOptionPage
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBoxCareProvider);
            this.Name = "RemedyOptionPage";
            this.groupBoxCareProvider.ResumeLayout(false);
            this.groupBoxCareProvider.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxCareProvider;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbHausBesuch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbGruppenTherapie;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbTherapieBericht;
        private System.Windows.Forms.TextBox tbSDHM;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbSDHMA;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbSDICD10GM;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnManagePriceList;

        private void btnManagePriceList_Click(object sender, EventArgs e)
        {
            // The parameterless constructor makes the dialog create and initialize its own
            // service. Show with the main window as owner opens it modeless, so this handler
            // returns at once.
            var manage = new ManageOwnPricelistDialog();
            manage.Show(Dorrezo.Evlerio.Client.AppRuntime.MainWindow);
        }
    }
}
