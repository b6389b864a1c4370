/*
 * Shows two check boxes whose CheckState is bound through bindingSource1 to the U8BO properties
 * U8BodyKaries and U8BodyKieferUndOderZahlstellungsanomalie. Karies sits on top with tab index 0,
 * even though it is created and added second.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.MutterKindPaket;


namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class BMundU8UC : Mutterpass.UI.ErrorProviderControl
	{
		#region Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox _chU8BodyKieferUndOderZahlstellungsanomalie;
		private System.Windows.Forms.CheckBox _chU8BodyKaries;
		/// <summary>
		/// Created inside components, so the Dispose override releases it together with that
		/// container.
		/// </summary>
		internal System.Windows.Forms.BindingSource bindingSource1;

		

		public BMundU8UC()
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
			this._chU8BodyKieferUndOderZahlstellungsanomalie = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU8BodyKaries = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU8BodyKieferUndOderZahlstellungsanomalie
			// 
			this._chU8BodyKieferUndOderZahlstellungsanomalie.AutoSize = true;
			this._chU8BodyKieferUndOderZahlstellungsanomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyKieferUndOderZahlstellungsanomalie", true));
			this._chU8BodyKieferUndOderZahlstellungsanomalie.Location = new System.Drawing.Point(0, 17);
			this._chU8BodyKieferUndOderZahlstellungsanomalie.Name = "_chU8BodyKieferUndOderZahlstellungsanomalie";
			this._chU8BodyKieferUndOderZahlstellungsanomalie.Size = new System.Drawing.Size(214, 17);
			this._chU8BodyKieferUndOderZahlstellungsanomalie.TabIndex = 1;
			this._chU8BodyKieferUndOderZahlstellungsanomalie.Text = "Kiefer- und/oder Zahnstellungsanomalie";
			this._chU8BodyKieferUndOderZahlstellungsanomalie.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U8BO);
			// 
			// _chU8BodyKaries
			// 
			this._chU8BodyKaries.AutoSize = true;
			this._chU8BodyKaries.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyKaries", true));
			this._chU8BodyKaries.Location = new System.Drawing.Point(0, 0);
			this._chU8BodyKaries.Name = "_chU8BodyKaries";
			this._chU8BodyKaries.Size = new System.Drawing.Size(55, 17);
			this._chU8BodyKaries.TabIndex = 0;
			this._chU8BodyKaries.Text = "Karies";
			this._chU8BodyKaries.UseVisualStyleBackColor = true;
			// 
			// BMundU8UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU8BodyKieferUndOderZahlstellungsanomalie);
			this.Controls.Add(this._chU8BodyKaries);
			this.Name = "BMundU8UC";
			this.Size = new System.Drawing.Size(210, 35);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}		
		#endregion
		#endregion
	}
}
