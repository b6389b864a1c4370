/*
 * Collects a short name and description for a new form template and will not close with OK until
 * both are filled and the short name is not already in use. On OK the mandatory-field check runs
 * first. Only if it passes is the text service asked for an exact match on the trimmed short name
 * under the selected cost center. Callers read the entered values back through the trimming
 * properties after the dialog closes.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.Text;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs
{
    public partial class FormularTemplateDialog : DialogBase
    {
    #region Constructors

        public FormularTemplateDialog()
        {
            InitializeComponent();

            InitControls();

            SetInitialFocus();
        }

        public FormularTemplateDialog(string title)
            : this()
        {
            // this() runs first, so the controls are set up before the caller's title is inserted
            // into the localized caption format.
            Text = String.Format(SR.FormularTemplateDialog_Title, title);
        }

    #endregion

    #region Methods

        private void InitControls()
        {
            this.tbShort.Text = String.Empty;
            this.tbDescription.Text = String.Empty;
        }

        private void SetInitialFocus()
        {
            this.tbShort.Select();
        }

        protected override void OnOkButtonClick(System.ComponentModel.CancelEventArgs e)
        {
            string strMsg = this.mandatoryFieldExtender.CreateDefaultErrorMessage();

            if (String.IsNullOrEmpty(strMsg))
            {
                IHausarztPlusService srvHausarzt = ServiceManager.GetService<IHausarztPlusService>();
                IUserManagementService srvUserManagement = ServiceManager.GetService<IUserManagementService>();

                // If either service is unavailable, the duplicate check is skipped and OK depends
                // on the mandatory check alone.
                if ((srvHausarzt != null) && (srvUserManagement != null))
                {
                    TextDataRequest request = new TextDataRequest(srvUserManagement.GetSelectedCostCenter().ID);
                    // Exact is set on the trimmed short text, and any entry returned counts as a
                    // clash.
                    request.Exact = true;
                    request.SearchFor = this.tbShort.Text.Trim();
                    request.TextRegion = TextRegion.General;
                    request.TextType = TextType.FormularVorlage;
                    request.WithData = true;

                    System.Collections.Generic.List<TextData> colTextData = srvHausarzt.GetTextDataList(request);

                    if ((colTextData != null) && (colTextData.Count > 0))
                    {
                        strMsg = SR.FormularTemplateDialog_ShortExists;
                    }
                }
            }

            // Both failures share one path: the message is shown, closing is cancelled and focus
            // goes back to the short-name box.
            if (!String.IsNullOrEmpty(strMsg))
            {
                Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(this, strMsg);
                e.Cancel = true;
                this.tbShort.Select();
            }
            else
            {
                base.OnOkButtonClick(e);
            }
        }

    #endregion

    #region Properties

        public string MyShort
        {
            set
            {
                this.tbShort.Text = value;
            }
            // Trimming means " AB " reads back as "AB", the same value the duplicate search used.
            get
            {
                return this.tbShort.Text.Trim();
            }
        }

        public string MyDescription
        {
            set
            {
                this.tbDescription.Text = value;
            }
            get
            {
                return this.tbDescription.Text.Trim();
            }
        }

    #endregion
    }
}
