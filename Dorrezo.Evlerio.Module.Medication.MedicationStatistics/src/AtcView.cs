/*
 * Hosts a replaceable ATC parts control in the inherited content group box, under a label that
 * qualifies the prescription shares shown. Loading goes through the inherited presenter: OnStart
 * always requests the ATC data, while OnShowUI requests it only when the inherited settingsChanged
 * flag is set and a contract is selected. Clear keeps the hosted control but hands it an empty
 * AtcPartCollection.
 */
namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    using System;
    using System.ComponentModel;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

    [ToolboxItem( false )]
    internal class AtcView : AbstractStatisticsView
    {
        internal AbstractAtcPartsControl AtcPartsControl;
        private IContainer components;
        private Label labelAtcQuotesDisclaimer;

        /// <summary>
        /// The old control is held aside and the group box emptied before the old control is
        /// disposed, so it has left the box by then; the new control, if there is one, is docked to
        /// fill the box, otherwise the box stays empty.
        /// </summary>
        internal void ApplyAtcPartsControlToContractName(string contractName)
        {
            AbstractAtcPartsControl previous = AtcPartsControl;
            CreateAtcPartsControl(contractName);
            this.groupBoxContent.Controls.Clear();
            if (previous != null)
            {
                previous.Dispose();
            }
            if (AtcPartsControl == null)
            {
                return;
            }
            Control c = AtcPartsControl;
            c.Dock = DockStyle.Fill;
            this.groupBoxContent.Controls.Add(c);
        }

        private void CreateAtcPartsControl(string contractName)
        {
            AtcPartsControl = new CALLEZO.AtcPartsControl();
        }

        protected internal override string DefaultSubViewKey
        {
            get
            {
                return "Medication.Statistics.View.ATC";
            }
        }

        protected internal override string DefaultSubViewCaption
        {
            get
            {
                return SR.AtcView_Caption;
            }
        }

        public AtcView()
        {
            InitializeComponent();
        }

        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            if (!settingsChanged || !IsContractSelected) return;

            this.Presenter.LoadAtcView();
        }

        protected internal override void OnStart()
        {
            base.OnStart();

            this.Presenter.LoadAtcView();
        }

        internal override void Clear()
        {
            base.Clear();

            // The cast throws InvalidCastException if the hosted control does not implement
            // IAtcPartsControl.
            if (AtcPartsControl != null)
            {
                ( (IAtcPartsControl)AtcPartsControl ).Load(new AtcPartCollection());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelAtcQuotesDisclaimer = new System.Windows.Forms.Label();
            this.groupBoxContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxContent
            // 
            this.groupBoxContent.Location = new System.Drawing.Point(0, 196);
            this.groupBoxContent.Size = new System.Drawing.Size(881, 397);
            this.groupBoxContent.Text = "Verteilung nach ATC";
            // 
            // panelContent
            // 
            this.panelContent.Size = new System.Drawing.Size(875, 378);
            // 
            // labelAtcQuotesDisclaimer
            // 
            this.labelAtcQuotesDisclaimer.AutoSize = true;
            this.labelAtcQuotesDisclaimer.Location = new System.Drawing.Point(7, 169);
            this.labelAtcQuotesDisclaimer.Name = "labelAtcQuotesDisclaimer";
            this.labelAtcQuotesDisclaimer.Size = new System.Drawing.Size(742, 13);
            this.labelAtcQuotesDisclaimer.TabIndex = 4;
            this.labelAtcQuotesDisclaimer.Text = "Die hier angezeigten prozentualen Verordnungsanteile stellen nicht die Arzneimitt" +
    "elzuschlagsvergütung des VALRODEX Baden-Württemberg Hausarztvertrages dar.";
            // 
            // AtcView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelAtcQuotesDisclaimer);
            this.Name = "AtcView";
            this.Controls.SetChildIndex(this.labelAtcQuotesDisclaimer, 0);
            this.Controls.SetChildIndex(this.groupBoxContent, 0);
            this.groupBoxContent.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
