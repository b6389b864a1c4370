/*
 * Statistics view whose content panel holds an ExpensivePatientsControl filling it. OnStart always
 * asks the presenter to load the patient list, while OnShowUI does so only when settingsChanged is
 * set and a contract is selected. Clear empties the grid.
 */
namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Beo;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

    [ToolboxItem( false )]
    internal class ExpensivePatientsView : AbstractStatisticsView
    {
        private IContainer components;
        internal ExpensivePatientsControl expensivePatientsControl;

        protected internal override string DefaultSubViewKey
        {
            get
            {
                return "Medication.Statistics.View.ExpensivePatients";
            }
        }

        protected internal override string DefaultSubViewCaption
        {
            get
            {
                return SR.ExpensivePatientsView_Caption;
            }
        }

        public ExpensivePatientsView()
        {
            InitializeComponent();
        }

        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            // Without changed settings the view keeps the data it already shows, and without a
            // contract there is nothing to load.
            if (!settingsChanged || !IsContractSelected) return;

            this.Presenter.LoadExpensivePatientsView();
        }

        protected internal override void OnStart()
        {
            base.OnStart();

            this.Presenter.LoadExpensivePatientsView();
        }

        internal override void Clear()
        {
            base.Clear();

            // ExpensivePatientsControl.Load throws ArgumentNullException for a null Items array,
            // so clearing depends on a new PatientCollection having a non-null Items.
            expensivePatientsControl.Load(new PatientCollection());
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
            this.expensivePatientsControl = new ExpensivePatientsControl();
            this.groupBoxContent.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxContent
            // 
            this.groupBoxContent.Size = new System.Drawing.Size(881, 405);
            this.groupBoxContent.Text = "Die 50 teuersten Patienten";
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.expensivePatientsControl);
            this.panelContent.Size = new System.Drawing.Size(875, 386);
            // 
            // expensivePatientsControl
            // 
            this.expensivePatientsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expensivePatientsControl.Location = new System.Drawing.Point(0, 0);
            this.expensivePatientsControl.Name = "expensivePatientsControl";
            this.expensivePatientsControl.Size = new System.Drawing.Size(875, 386);
            this.expensivePatientsControl.TabIndex = 0;
            // 
            // ExpensivePatientsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ExpensivePatientsView";
            this.groupBoxContent.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
