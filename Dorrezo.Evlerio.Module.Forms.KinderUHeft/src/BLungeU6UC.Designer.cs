using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	/// <summary>
	/// Summary description for BLungeU6UC.
	/// </summary>
	public partial class BLungeU6UC
	{
		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._chU6BodyDyspnoezeichen = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU6BodyPathAuskultationsbefund = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU6BodyDyspnoezeichen
			// 
			this._chU6BodyDyspnoezeichen.AutoSize = true;
			this._chU6BodyDyspnoezeichen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyDyspnoezeichen", true));
			this._chU6BodyDyspnoezeichen.Location = new System.Drawing.Point(0, 17);
			this._chU6BodyDyspnoezeichen.Name = "_chU6BodyDyspnoezeichen";
			this._chU6BodyDyspnoezeichen.Size = new System.Drawing.Size(105, 17);
			this._chU6BodyDyspnoezeichen.TabIndex = 1;
			this._chU6BodyDyspnoezeichen.Text = "Dyspnoezeichen";
			this._chU6BodyDyspnoezeichen.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO);
			// 
			// _chU6BodyPathAuskultationsbefund
			// 
			this._chU6BodyPathAuskultationsbefund.AutoSize = true;
			this._chU6BodyPathAuskultationsbefund.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyPathAuskultationsbefund", true));
			this._chU6BodyPathAuskultationsbefund.Location = new System.Drawing.Point(0, 0);
			this._chU6BodyPathAuskultationsbefund.Name = "_chU6BodyPathAuskultationsbefund";
			this._chU6BodyPathAuskultationsbefund.Size = new System.Drawing.Size(149, 17);
			this._chU6BodyPathAuskultationsbefund.TabIndex = 0;
			this._chU6BodyPathAuskultationsbefund.Text = "path. Auskultationsbefund";
			this._chU6BodyPathAuskultationsbefund.UseVisualStyleBackColor = true;
			// 
			// BLungeU6UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU6BodyDyspnoezeichen);
			this.Controls.Add(this._chU6BodyPathAuskultationsbefund);
			this.Name = "BLungeU6UC";
			this.Size = new System.Drawing.Size(210, 34);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		#endregion

		#region Control Declarations

        internal System.Windows.Forms.BindingSource bindingSource1;
        private CheckBox _chU6BodyDyspnoezeichen;
        private CheckBox _chU6BodyPathAuskultationsbefund;

		#endregion

	}
}
