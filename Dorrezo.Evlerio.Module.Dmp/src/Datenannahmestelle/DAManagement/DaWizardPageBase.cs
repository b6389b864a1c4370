/*
 * Base control for the wizard pages. It provides a caption strip at the top, a presenter
 * reference, and virtual ValidateInput, FillDA and SetDAResult hooks that accept everything or do
 * nothing unless a page overrides them. ShowErrorMessage picks singular or plural message
 * templates by error kind and shows the result in a ScrollableErrorMessage sized by
 * ErrorMessageFormSize.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.DAManagement
{
    [ToolboxItem(false)]
    public class DaWizardPageBase : UserControl
    {
        /// <summary>
        /// Set through SetPresenter. DaWizardPage4 reads DmpKtGroups from it while building boxes,
        /// so it has to be assigned first.
        /// </summary>
        protected DAManagementPresenter _Presenter;
        private IContainer components;
        private Panel TopPanel;
        protected Label CaptionLabel;

        public DaWizardPageBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ErrorKind.None returns silently, an unlisted kind throws NotImplementedException, and an
        /// empty field list shows nothing.
        /// </summary>
        protected void ShowErrorMessage(List<string> fieldList, ErrorKind errorKind)
        {
            string errorMessageSingular;
            string errorMessagePlural;

            switch (errorKind)
            {
                case ErrorKind.None:
                    return;
                case ErrorKind.RequiredField:
                    errorMessageSingular = SR.DA_Wizard_Error_Required_Field_Singular;
                    errorMessagePlural = SR.DA_Wizard_Error_Required_Field_Plural;
                    break;
                case ErrorKind.ChoiceRequired:
                    errorMessageSingular = SR.DA_Wizard_Error_Required_Choice_Singular;
                    errorMessagePlural = SR.DA_Wizard_Error_Required_Choice_Plural;
                    break;
                case ErrorKind.UniquenessRequired:
                    errorMessageSingular = SR.DA_Wizard_Error_Required_Uniqueness_Singular;
                    errorMessagePlural = SR.DA_Wizard_Error_Required_Uniqueness_Plural;
                    break;
                case ErrorKind.InvalidFormat:
                    errorMessageSingular = SR.DA_Wizard_Error_Format_Violation_Singular;
                    errorMessagePlural = SR.DA_Wizard_Error_Format_Violation_Plural;
                    break;
                default:
                    throw new NotImplementedException(string.Format("The error kind: '{0}' isn't implemented yet.", errorKind.ToString()));
            }

            if (fieldList.Count > 0)
            {
                string errorMessage;

                // For example, fields "A" and "B" fill the plural template with "A\r\nB\r\n",
                // while a single field "A" fills the singular template with "A".
                if (fieldList.Count > 1)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (string item in fieldList)
                    {
                        sb.AppendFormat("{0}\r\n", item);
                    }
                    errorMessage = string.Format(errorMessagePlural, sb.ToString());
                }
                else
                {
                    errorMessage = string.Format(errorMessageSingular, fieldList[0]);
                }
                ScrollableErrorMessage.ShowError(this, errorMessage, ErrorMessageFormSize);
            }
        }

        #region Base class implementation

        /// <summary>
        /// Sets the presenter.
        /// Implemented in every wizard page that requires presenter (maybe every)
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        public virtual void SetPresenter(DAManagementPresenter presenter)
        {
            this._Presenter = presenter;
        }


        public virtual bool ValidateInput(bool showErrorMessage)
        {
            return true;
        }

        public virtual void FillDA(ref DAData da)
        {

        }

        public virtual void SetDAResult(DAData searchResult)
        {

        }

        public bool HasErrors
        {
            get
            {
                // Runs the page's validation without showing any message.
                return !ValidateInput(false);
            }
        }

        /// <summary>
        /// Stays an empty size unless a page sets it, as DaWizardPage4 does in its Load handler.
        /// </summary>
        protected Size ErrorMessageFormSize { get; set; }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TopPanel = new Panel();
            this.CaptionLabel = new Label();
            this.TopPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.CaptionLabel);
            this.TopPanel.Dock = DockStyle.Top;
            this.TopPanel.Location = new Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new Size(405, 25);
            this.TopPanel.TabIndex = 5;
            // 
            // CaptionLabel
            // 
            this.CaptionLabel.AutoSize = true;
            this.CaptionLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CaptionLabel.Location = new Point(6, 6);
            this.CaptionLabel.Name = "CaptionLabel";
            this.CaptionLabel.Size = new Size(0, 13);
            this.CaptionLabel.TabIndex = 0;
            // 
            // DaWizardPageBase
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.TopPanel);
            this.Name = "DaWizardPageBase";
            this.Size = new Size(405, 393);
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }

}
