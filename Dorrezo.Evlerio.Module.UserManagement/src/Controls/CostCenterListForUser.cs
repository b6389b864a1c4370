/*
 * Declares grid columns for a user's cost-center list, loaded from designer resources: a choice
 * check box, a Name text column and three check boxes bound to AbrechnungsArtGesetzlich,
 * AbrechnungsArtPrivate and AbrechnungsArtIV. All loading behaviour comes from the base control;
 * this variant only swaps the caption text once a user is set.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
    [ToolboxItem(false)]
	public class CostCenterListForUser : CostCenterListBaseControl
	{
		#region Private fields

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion

        private DataGridViewCheckBoxColumn ColumnMandantChoice;
        private DataGridViewTextBoxColumn MandantName;
        private DataGridViewCheckBoxColumn ColumnGesetzlich;
        private DataGridViewCheckBoxColumn ColumnPrivate;
        private DataGridViewCheckBoxColumn ColumnIV;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

		#region CTor

		public CostCenterListForUser()
		{
			InitializeComponent();
		}
		#endregion

		#region Public methods

		internal override void SetUser (User user)
		{
			base.SetUser (user);
			// Assigned after the base call, so this user-specific caption replaces any text the
			// base SetUser leaves in the label.
			lblCostCenter.Text = SR.UM_CostCenterListTextForUser;
		}

		#endregion

		#region overrides

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CostCenterListForUser));
            this.ColumnMandantChoice = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnGesetzlich = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnPrivate = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnIV = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MandantName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuspendLayout();
            // 
            // ColumnMandantChoice
            // 
            resources.ApplyResources(this.ColumnMandantChoice, "ColumnMandantChoice");
            this.ColumnMandantChoice.Name = "ColumnMandantChoice";
            // 
            // ColumnGesetzlich
            // 
            this.ColumnGesetzlich.DataPropertyName = "AbrechnungsArtGesetzlich";
            resources.ApplyResources(this.ColumnGesetzlich, "ColumnGesetzlich");
            this.ColumnGesetzlich.Name = "ColumnGesetzlich";
            // 
            // ColumnPrivate
            // 
            this.ColumnPrivate.DataPropertyName = "AbrechnungsArtPrivate";
            resources.ApplyResources(this.ColumnPrivate, "ColumnPrivate");
            this.ColumnPrivate.Name = "ColumnPrivate";
            // 
            // ColumnIV
            // 
            this.ColumnIV.DataPropertyName = "AbrechnungsArtIV";
            resources.ApplyResources(this.ColumnIV, "ColumnIV");
            this.ColumnIV.Name = "ColumnIV";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // MandantName
            // 
            this.MandantName.DataPropertyName = "Name";
            resources.ApplyResources(this.MandantName, "MandantName");
            this.MandantName.Name = "MandantName";
            // 
            // CostCenterListForUser
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CostCenterListForUser";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

    }
}
