/*
 * Shows two auto-sized check boxes stacked 17 pixels apart in a 34-pixel-high control, with their
 * CheckState bound through bindingSource1 to two U2BO properties. The binding source starts with
 * only the U2BO type, so the boxes show data once code in this assembly assigns a U2BO instance to
 * the internal field.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using DorrezoMuPaket = Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	/// <summary>
	/// BAugen ist ein UserControl zur Erfassung der Untersuchungsbefunde Abschnitt B1 (Augen) im Formular U2 
	/// (Kap. 'BAugen')
	/// </summary>
	public class BAugenU2UC : Mutterpass.UI.ErrorProviderControl
	{
		private System.ComponentModel.IContainer components;

		private CheckBox _chU2BodyMotilitaetsstoerung;
		private CheckBox _chU2BodyAnomalie;
		internal BindingSource bindingSource1;

		#region Initialisierung

		public BAugenU2UC()
		{
			InitializeComponent();
		}


		#endregion


		#region Vom Designer generierter Code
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
	

		#region Komponenten-Designer generierter Code
		/// <summary> 
		/// Designer-Unterstützung - Ändern Sie nicht den Inhalt dieser Methode
		/// mit dem Code-Editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._chU2BodyMotilitaetsstoerung = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU2BodyAnomalie = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU2BodyMotilitaetsstoerung
			// 
			this._chU2BodyMotilitaetsstoerung.AutoSize = true;
			this._chU2BodyMotilitaetsstoerung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyMotilitaetsstoerung", true));
			this._chU2BodyMotilitaetsstoerung.Location = new System.Drawing.Point(0, 0);
			this._chU2BodyMotilitaetsstoerung.Name = "_chU2BodyMotilitaetsstoerung";
			this._chU2BodyMotilitaetsstoerung.Size = new System.Drawing.Size(102, 17);
			this._chU2BodyMotilitaetsstoerung.TabIndex = 0;
			this._chU2BodyMotilitaetsstoerung.Text = "Motilitätsstörung";
			this._chU2BodyMotilitaetsstoerung.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO);
			// 
			// _chU2BodyAnomalie
			// 
			this._chU2BodyAnomalie.AutoSize = true;
			this._chU2BodyAnomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyAnomalie", true));
			this._chU2BodyAnomalie.Location = new System.Drawing.Point(0, 17);
			this._chU2BodyAnomalie.Name = "_chU2BodyAnomalie";
			this._chU2BodyAnomalie.Size = new System.Drawing.Size(69, 17);
			this._chU2BodyAnomalie.TabIndex = 1;
			this._chU2BodyAnomalie.Text = "Anomalie";
			this._chU2BodyAnomalie.UseVisualStyleBackColor = true;
			// 
			// BAugenU2UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU2BodyAnomalie);
			this.Controls.Add(this._chU2BodyMotilitaetsstoerung);
			this.Name = "BAugenU2UC";
			this.Size = new System.Drawing.Size(210, 34);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		#endregion
	}
}
