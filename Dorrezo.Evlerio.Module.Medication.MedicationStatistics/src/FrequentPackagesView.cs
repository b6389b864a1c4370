/*
 * A statistics sub-view that hosts a FrequentPackagesControl filling the base class's content
 * panel, under a fixed sub-view key and a localized caption. Loading goes through the Presenter.
 * It always loads on start, but when the view is shown again it loads only if settings changed and
 * a contract is selected. Clear empties the grid by loading a fresh PackageCollection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    [
    ToolboxItem(false)
    ]
    internal class FrequentPackagesView : AbstractStatisticsView
    {
        private IContainer components;

        internal FrequentPackagesControl frequentPackagesControl;

        protected internal override string DefaultSubViewKey
        {
            get
            {
                return "Medication.Statistics.View.FrequentPackages";
            }
        }

        protected internal override string DefaultSubViewCaption
        {
            get
            {
                return SR.FrequentPackagesView_Caption;
            }
        }

        public FrequentPackagesView()
        {
            this.InitializeComponent();
        }

        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);
            // Showing the view with unchanged settings, or with no contract selected, keeps the
            // current rows instead of asking the presenter again.
            if (!this.settingsChanged || !this.IsContractSelected)
            {
                return;
            }
            this.Presenter.LoadFrequentPackagesView();
        }

        /// <summary>
        /// Unlike OnShowUI, starting the view loads data without checking settings or the contract
        /// selection.
        /// </summary>
        protected internal override void OnStart()
        {
            base.OnStart();
            this.Presenter.LoadFrequentPackagesView();
        }

        internal override void Clear()
        {
            base.Clear();
            this.frequentPackagesControl.Load(new PackageCollection());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.frequentPackagesControl = new FrequentPackagesControl();
            this.groupBoxContent.SuspendLayout();
            this.panelContent.SuspendLayout();
            base.SuspendLayout();
            this.groupBoxContent.Size = new System.Drawing.Size(881, 405);
            this.groupBoxContent.Text = "Meistverordnete Medikamente";
            this.panelContent.Controls.Add(this.frequentPackagesControl);
            this.panelContent.Size = new System.Drawing.Size(875, 386);
            this.frequentPackagesControl.Dock = DockStyle.Fill;
            this.frequentPackagesControl.Location = new System.Drawing.Point(0, 0);
            this.frequentPackagesControl.Name = "frequentPackagesControl";
            this.frequentPackagesControl.Size = new System.Drawing.Size(875, 386);
            this.frequentPackagesControl.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "FrequentPackagesView";
            this.groupBoxContent.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
