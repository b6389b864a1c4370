/*
 * Shows one check box whose CheckState is bound through bindingSource1 to the U8BO property
 * U8BodyAuffaelligerHarnbefund, so toggling the box changes that property on the U8BO object the
 * binding source holds.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class BHarnU8UC : Mutterpass.UI.ErrorProviderControl
	{
		#region Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox _chU8BodyAuffaelligerHarnbefund;
		/// <summary>
		/// Internal so other code in the same assembly can hand it the U8BO to edit; until then it
		/// only knows the type.
		/// </summary>
		internal System.Windows.Forms.BindingSource bindingSource1;

		

		public BHarnU8UC()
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
			this._chU8BodyAuffaelligerHarnbefund = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU8BodyAuffaelligerHarnbefund
			// 
			this._chU8BodyAuffaelligerHarnbefund.AutoSize = true;
			this._chU8BodyAuffaelligerHarnbefund.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyAuffaelligerHarnbefund", true));
			this._chU8BodyAuffaelligerHarnbefund.Location = new System.Drawing.Point(0, 0);
			this._chU8BodyAuffaelligerHarnbefund.Name = "_chU8BodyAuffaelligerHarnbefund";
			this._chU8BodyAuffaelligerHarnbefund.Size = new System.Drawing.Size(130, 17);
			this._chU8BodyAuffaelligerHarnbefund.TabIndex = 0;
			this._chU8BodyAuffaelligerHarnbefund.Text = "auffälliger Harnbefund";
			this._chU8BodyAuffaelligerHarnbefund.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U8BO);
			// 
			// BHarnU8UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU8BodyAuffaelligerHarnbefund);
			this.Name = "BHarnU8UC";
			this.Size = new System.Drawing.Size(210, 17);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}		
		#endregion
		#endregion
	}
}
