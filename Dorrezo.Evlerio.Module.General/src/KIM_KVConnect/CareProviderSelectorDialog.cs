using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.General.KIM_KVConnect
{
    /// <summary>
    /// Ein Dialog zur Auswahl des Behandlers, dem ein Arztbrief aus dem KIM-/KVC-Postfach
    /// zugeordnet wird (written from the mailbox's call: cost center, care providers, the
    /// selected care provider's id).
    /// </summary>
    public class CareProviderSelectorDialog : Form
    {
        private ListBox lbCareProviders;
        private Label lblCostCenter;
        private Button btnOK;
        private Button btnCancel;
        private CostCenterBase _costCenter;

        /// <summary>
        /// Initialisiert eine neue Instanz der CareProviderSelectorDialog-Klasse.
        /// </summary>
        public CareProviderSelectorDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Die Betriebsstätte, deren Behandler zur Auswahl stehen (wird im Dialog genannt).
        /// </summary>
        public CostCenterBase CostCenter
        {
            get { return _costCenter; }
            set
            {
                _costCenter = value;
                lblCostCenter.Text = "Betriebsstätte: " + (value != null ? value.ToString() : string.Empty);
            }
        }

        /// <summary>
        /// Die zur Auswahl stehenden Behandler; der erste ist vorausgewählt.
        /// </summary>
        public CareProvider[] CareProviders
        {
            set
            {
                lbCareProviders.Items.Clear();
                if (value != null)
                    lbCareProviders.Items.AddRange(value);
                if (lbCareProviders.Items.Count > 0)
                    lbCareProviders.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Die ID des ausgewählten Behandlers, 0 ohne Auswahl.
        /// </summary>
        public long SelectedCareProviderUserId
        {
            get
            {
                CareProvider cp = lbCareProviders.SelectedItem as CareProvider;
                return cp != null ? cp.ID : 0;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Without a selection the dialog stays open.
            DialogResult = lbCareProviders.SelectedItem != null ? DialogResult.OK : DialogResult.None;
        }

        private void InitializeComponent()
        {
            this.lblCostCenter = new Label();
            this.lbCareProviders = new ListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblCostCenter.Location = new System.Drawing.Point(10, 8);
            this.lblCostCenter.Size = new System.Drawing.Size(360, 20);
            this.lbCareProviders.Location = new System.Drawing.Point(10, 30);
            this.lbCareProviders.Size = new System.Drawing.Size(360, 160);
            this.lbCareProviders.DoubleClick += new EventHandler(this.btnOK_Click);
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(194, 198);
            this.btnOK.Size = new System.Drawing.Size(85, 28);
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(285, 198);
            this.btnCancel.Size = new System.Drawing.Size(85, 28);
            this.btnCancel.Text = "&Abbrechen";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 234);
            this.Controls.Add(this.lblCostCenter);
            this.Controls.Add(this.lbCareProviders);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Behandler auswählen";
            this.ResumeLayout(false);
        }
    }
}
