/*
 * Statistics view whose content panel holds an ExpensivePackagesControl filling it. OnStart always
 * asks the presenter to load the package list, while OnShowUI does so only when settingsChanged is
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
    internal class ExpensivePackagesView : AbstractStatisticsView
    {
        private IContainer components;
        internal ExpensivePackagesControl expensivePackagesControl;

        protected internal override string DefaultSubViewKey
        {
            get
            {
                return "Medication.Statistics.View.ExpensivePackages";
            }
        }

        protected internal override string DefaultSubViewCaption
        {
            get
            {
                return SR.ExpensivePackagesView_Caption;
            }
        }

        public ExpensivePackagesView()
        {
            InitializeComponent();
        }

        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            // Without changed settings the view keeps the data it already shows, and without a
            // contract there is nothing to load.
            if (!settingsChanged || !IsContractSelected) return;

            this.Presenter.LoadExpensivePackagesView();
        }

        protected internal override void OnStart()
        {
            base.OnStart();

            this.Presenter.LoadExpensivePackagesView();
        }

        internal override void Clear()
        {
            base.Clear();

            // If the empty collection's Items is null, Load counts zero rows and binds an empty
            // table.
            expensivePackagesControl.Load(new PackageCollection());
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
            this.expensivePackagesControl = new ExpensivePackagesControl();
            this.groupBoxContent.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxContent
            // 
            this.groupBoxContent.Size = new System.Drawing.Size(881, 405);
            this.groupBoxContent.Text = "Die 50 teuersten Medikamente";
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.expensivePackagesControl);
            this.panelContent.Size = new System.Drawing.Size(875, 386);
            // 
            // expensivePackagesControl
            // 
            this.expensivePackagesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expensivePackagesControl.Location = new System.Drawing.Point(0, 0);
            this.expensivePackagesControl.Name = "expensivePackagesControl";
            this.expensivePackagesControl.Size = new System.Drawing.Size(875, 386);
            this.expensivePackagesControl.TabIndex = 0;
            // 
            // ExpensivePackagesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ExpensivePackagesView";
            this.groupBoxContent.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
