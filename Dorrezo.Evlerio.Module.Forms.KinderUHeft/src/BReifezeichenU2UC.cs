/*
 * Shows the two U2 maturity checkboxes, Unreifezeichen and Übertragungszeichen, stacked 17 pixels
 * apart. Each binds CheckState to the U2BO property named after its field without the _ch prefix.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class BReifezeichenU2UC : Mutterpass.UI.ErrorProviderControl
	{
		private System.ComponentModel.IContainer components = null;
		private CheckBox _chU2BodyUnreifezeichen;
		private CheckBox _chU2BodyUebertragungszeichen;

		public BReifezeichenU2UC()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposing components also disposes bindingSource1, which was created in that container.
		/// base.Dispose disposes the child checkboxes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._chU2BodyUnreifezeichen = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU2BodyUebertragungszeichen = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU2BodyUnreifezeichen
			// 
			this._chU2BodyUnreifezeichen.AutoSize = true;
			this._chU2BodyUnreifezeichen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyUnreifezeichen", true));
			this._chU2BodyUnreifezeichen.Location = new System.Drawing.Point(0, 0);
			this._chU2BodyUnreifezeichen.Name = "_chU2BodyUnreifezeichen";
			this._chU2BodyUnreifezeichen.Size = new System.Drawing.Size(97, 17);
			this._chU2BodyUnreifezeichen.TabIndex = 0;
			this._chU2BodyUnreifezeichen.Text = "Unreifezeichen";
			this._chU2BodyUnreifezeichen.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO);
			// 
			// _chU2BodyUebertragungszeichen
			// 
			this._chU2BodyUebertragungszeichen.AutoSize = true;
			this._chU2BodyUebertragungszeichen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyUebertragungszeichen", true));
			this._chU2BodyUebertragungszeichen.Location = new System.Drawing.Point(0, 17);
			this._chU2BodyUebertragungszeichen.Name = "_chU2BodyUebertragungszeichen";
			this._chU2BodyUebertragungszeichen.Size = new System.Drawing.Size(127, 17);
			this._chU2BodyUebertragungszeichen.TabIndex = 1;
			this._chU2BodyUebertragungszeichen.Text = "Übertragungszeichen";
			this._chU2BodyUebertragungszeichen.UseVisualStyleBackColor = true;
			// 
			// BReifezeichenU2UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU2BodyUebertragungszeichen);
			this.Controls.Add(this._chU2BodyUnreifezeichen);
			this.Name = "BReifezeichenU2UC";
			this.Size = new System.Drawing.Size(210, 34);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		/// <summary>
		/// Its DataSource is set only to the U2BO type, so a U2BO instance must be assigned before
		/// either box shows data.
		/// </summary>
		internal System.Windows.Forms.BindingSource bindingSource1;

		#endregion
	}
}
