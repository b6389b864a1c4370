/*
 * A dialog form that hosts a DAWizard. PopulateDA only stores the record. The Load handler later
 * passes the presenter and the stored record to the wizard, so PopulateDA must be called before
 * the form is shown for the record to reach the pages. GetDA reads the pages' current values
 * directly from the wizard.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.DAManagement
{
    public class DAWizardForm : System.Windows.Forms.Form
    {
        public DAWizardForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The parameterless constructor leaves the presenter null, in which case Load hands null
        /// to every page.
        /// </summary>
        public DAWizardForm(DAManagementPresenter presenter)
            : this()
        {
            _Presenter = presenter;
        }

        private void DAWizardForm_Load(object sender, EventArgs e)
        {
            Wizard.SetPresenter(_Presenter);
            if (_DaSearchResult != null)
            {
                Wizard.PopulateDA(this._DaSearchResult);
            }
        }

        /// <summary>
        /// A call made after Load has run is stored but never reaches the wizard.
        /// </summary>
        public void PopulateDA(DAData searchResult)
        {
            this._DaSearchResult = searchResult;
        }

        public DAData GetDA()
        {
            return Wizard.GetDA();
        }
        #region Dispose pattern methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.Wizard = new DAWizard();
            this.SuspendLayout();

            //
            // Wizard
            //
            this.Wizard.BackColor = System.Drawing.SystemColors.Window;
            this.Wizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Wizard.Location = new System.Drawing.Point(0, 0);
            this.Wizard.Name = "Wizard";
            this.Wizard.Size = new System.Drawing.Size(574, 643);
            this.Wizard.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(574, 643);
            this.Controls.Add(this.Wizard);
            this.MinimizeBox = false;
            this.Name = "DAWizardForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Temp. Datenstelle anlegen";
            this.Load += new EventHandler(DAWizardForm_Load);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        private System.ComponentModel.IContainer components;

        private DAWizard Wizard;
        private DAManagementPresenter _Presenter;
        private DAData _DaSearchResult;
    }
}
