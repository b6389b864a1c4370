/*
 * A Windows Forms user control that shows a package's name on a label tinted with its drug
 * category color. The constructor builds the designer layout, then calls the virtual InitContent
 * hook. Load binds a package and keeps it in a protected field for subclasses.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates
{
    /// <summary>
    /// Kept out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class AbstractInitialPackageControl
        : UserControl,
          Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract.IInitialPackageControl
    {
        #region Ivars

        /// <summary>
        /// Stays null until Load succeeds.
        /// </summary>
        protected PackageData initialPackage = null;

        #endregion

        public AbstractInitialPackageControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so overrides can use the labels; derived constructor
            // bodies have not run yet.
            InitContent();
        }

        protected virtual void InitContent()
        {
        }

        #region IInitialPackageControl Members

        public void Load(PackageData initialPackage)
        {
            // Checked before any assignment, so a rejected call leaves the previous package and
            // label text unchanged.
            if (initialPackage == null)
                throw new ArgumentNullException("initialPackage");

            this.initialPackage = initialPackage;
            labelText.Text = this.initialPackage.Name;
            labelText.BackColor = this.initialPackage.DrugCategoryBackColor;
        }

        #endregion

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label labelText;
        protected System.Windows.Forms.Label label2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The labels are disposed by the base class through Controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbstractInitialPackageControl));
            this.label1 = new System.Windows.Forms.Label();
            this.labelText = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelText
            // 
            resources.ApplyResources(this.labelText, "labelText");
            this.labelText.Name = "labelText";
            this.labelText.TabStop = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // AbstractInitialPackageControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.label1);
            this.Name = "AbstractInitialPackageControl";
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

    }
}
