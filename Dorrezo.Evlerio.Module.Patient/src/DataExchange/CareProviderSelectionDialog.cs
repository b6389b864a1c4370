/*
 * Lets the user pick one of their cost centers and then one of that cost center's care providers,
 * and exposes the two chosen IDs. ShowSelectionForUser fills the cost center combo for the current
 * user and preselects the ribbon's cost center. It then builds the provider list through the same
 * handler that reruns on every cost center change. OK is enabled only while both combos have a
 * selection, so the ID properties are meant to be read after the dialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.Patient.DataExchange
{
	/// <summary>
	/// Dialog for selecting the cost center and care provider used for an import.
	/// </summary>
	public class CareProviderSelectionDialog : DialogBase
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox _cbCareProvider;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox _cbCostCenter;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CareProviderSelectionDialog()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Each ComboBoxItem is shown by its Text and returned through SelectedValue by its
			// Tag, so the Tag must hold the CostCenter or CareProvider that the ID properties cast
			// to.
			_cbCostCenter.DisplayMember = "Text";
			_cbCostCenter.ValueMember = "Tag";

			_cbCareProvider.DisplayMember = "Text";
			_cbCareProvider.ValueMember = "Tag";

		}


        public string DialogTitle
        {
            get
            {
                return base.Text;
            }
            set
            {
                // The getter returns the whole formatted caption, not the value that was set:
                // setting "X" stores SR.ImportSelectCareProvider with "X" formatted into it.
                this.Text = string.Format(SR.ImportSelectCareProvider, value);
            }
        }

        public long SelectedCostCenterId
        {
            get
            {
                // With no selection the as-cast yields null and reading ID throws a
                // NullReferenceException.
                return (this._cbCostCenter.SelectedValue as CostCenter).ID;
            }
        }

        public long SelectedCareProviderId
        {
            get
            {
                return (this._cbCareProvider.SelectedValue as CareProvider).ID;
            } 
        }

		public DialogResult ShowSelectionForUser(IWin32Window owner)
		{
			BindingList<ComboBoxItem> items = new BindingList<ComboBoxItem>();

            foreach (CostCenter cc in World.Instance.CurrentUser.CostCenters)
            {
				items.Add(new ComboBoxItem(cc.Name, cc));
			}

			this._cbCostCenter.DataSource = items;
            // A single cost center leaves nothing to choose, so the combo is locked; with none it
            // is locked and empty.
            this._cbCostCenter.Enabled = this._cbCostCenter.Items.Count > 1;

			if (this._cbCostCenter.Items.Count > 0)
			{
				// Preselects the item selected in the ribbon's cost center combo, which must be a
				// CostCenter or the cast throws.
				var activeSection = UIComboBox.GetComboBox("ribbon.CostCenterCombo", "ribbon.defaultgroup");
				var selectedCostCenter = (CostCenter)activeSection.SelectedItem;

				this._cbCostCenter.SelectedValue = selectedCostCenter;
			}

			// Called directly so the provider list and the OK state are built before the dialog
			// opens, whether or not the binding steps above raised SelectedIndexChanged.
			this._cbCostCenter_SelectedIndexChanged(null, EventArgs.Empty);

			return base.ShowDialog(owner);
		}

		private void _cbCostCenter_SelectedIndexChanged(object sender, EventArgs e)
		{
            CostCenter selectedCostCenter = this._cbCostCenter.SelectedValue as CostCenter;

			BindingList<ComboBoxItem> items = new BindingList<ComboBoxItem>();


            if (selectedCostCenter != null)
            {
                foreach (CareProvider cp in selectedCostCenter.CareProviders)
                {
                    if(!items.Contains(new ComboBoxItem(cp.ToString(), cp)))
                        items.Add(new ComboBoxItem(cp.ToString(), cp));
                }
            }
			this._cbCareProvider.DataSource = items;
            this._cbCareProvider.Enabled = this._cbCareProvider.Items.Count > 1;

            // Example: a cost center without care providers yields an empty list, no selected
            // provider and a disabled OK button.
            if (this._cbCostCenter.SelectedItem == null || this._cbCareProvider.SelectedItem == null)
                this.OkButtonEnabled = false;
            else
                this.OkButtonEnabled = true;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CareProviderSelectionDialog));
			this.label1 = new System.Windows.Forms.Label();
			this._cbCostCenter = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this._cbCareProvider = new System.Windows.Forms.ComboBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.ContentPanel.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ContentPanel
			// 
			this.ContentPanel.Controls.Add(this.label1);
			resources.ApplyResources(this.ContentPanel, "ContentPanel");
			// 
			// BtnPanel
			// 
			resources.ApplyResources(this.BtnPanel, "BtnPanel");
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// _cbCostCenter
			// 
			resources.ApplyResources(this._cbCostCenter, "_cbCostCenter");
			this._cbCostCenter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbCostCenter.FormattingEnabled = true;
			this._cbCostCenter.Name = "_cbCostCenter";
			this._cbCostCenter.SelectedIndexChanged += new System.EventHandler(this._cbCostCenter_SelectedIndexChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// _cbCareProvider
			// 
			resources.ApplyResources(this._cbCareProvider, "_cbCareProvider");
			this._cbCareProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbCareProvider.FormattingEnabled = true;
			this._cbCareProvider.Name = "_cbCareProvider";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this._cbCareProvider, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this._cbCostCenter, 1, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// CareProviderSelectionDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "CareProviderSelectionDialog";
			this.Controls.SetChildIndex(this.ContentPanel, 0);
			this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
			this.ContentPanel.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
