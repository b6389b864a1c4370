/*
 * Holds two check boxes for the U8BO properties U8BodyPathAuskultationsbefund and
 * U8BodyDyspnoezeichen, each with its CheckState bound through bindingSource1. The 35-pixel height
 * fits the two 17-pixel rows at 0 and 16.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class BLungeU8UC : Mutterpass.UI.ErrorProviderControl
	{
		#region Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox _chU8BodyPathAuskultationsbefund;
		private System.Windows.Forms.CheckBox _chU8BodyDyspnoezeichen;
		internal System.Windows.Forms.BindingSource bindingSource1;

		

		public BLungeU8UC()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					// This also disposes bindingSource1, which was created inside this container;
					// the check boxes are released by base.Dispose as child controls.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._chU8BodyPathAuskultationsbefund = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU8BodyDyspnoezeichen = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU8BodyPathAuskultationsbefund
			// 
			this._chU8BodyPathAuskultationsbefund.AutoSize = true;
			this._chU8BodyPathAuskultationsbefund.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyPathAuskultationsbefund", true));
			this._chU8BodyPathAuskultationsbefund.Location = new System.Drawing.Point(0, 0);
			this._chU8BodyPathAuskultationsbefund.Name = "_chU8BodyPathAuskultationsbefund";
			this._chU8BodyPathAuskultationsbefund.Size = new System.Drawing.Size(149, 17);
			this._chU8BodyPathAuskultationsbefund.TabIndex = 0;
			this._chU8BodyPathAuskultationsbefund.Text = "path. Auskultationsbefund";
			this._chU8BodyPathAuskultationsbefund.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U8BO);
			// 
			// _chU8BodyDyspnoezeichen
			// 
			this._chU8BodyDyspnoezeichen.AutoSize = true;
			this._chU8BodyDyspnoezeichen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyDyspnoezeichen", true));
			this._chU8BodyDyspnoezeichen.Location = new System.Drawing.Point(0, 16);
			this._chU8BodyDyspnoezeichen.Name = "_chU8BodyDyspnoezeichen";
			this._chU8BodyDyspnoezeichen.Size = new System.Drawing.Size(172, 17);
			this._chU8BodyDyspnoezeichen.TabIndex = 1;
			this._chU8BodyDyspnoezeichen.Text = "Dyspnoezeichen bei Belastung";
			this._chU8BodyDyspnoezeichen.UseVisualStyleBackColor = true;
			// 
			// BLungeU8UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU8BodyDyspnoezeichen);
			this.Controls.Add(this._chU8BodyPathAuskultationsbefund);
			this.Name = "BLungeU8UC";
			this.Size = new System.Drawing.Size(210, 35);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}		
		#endregion
		#endregion
	}
}
