/*
 * Shows six stacked checkboxes for the U2 motor findings. Each one binds its CheckState two-way to
 * a U2BO property through bindingSource1, and that source shows nothing until a U2BO instance is
 * assigned to it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	/// <summary>
	/// Six motor findings. Each checkbox binds CheckState to the U2BO property named in its binding
	/// string, so those strings must follow any U2BO rename.
	/// </summary>
	public class BMotorikU2UC : Mutterpass.UI.ErrorProviderControl
	{
		private System.ComponentModel.IContainer components = null;
		private CheckBox _chU2BodyHypotonie;
		private CheckBox _chU2BodyHypertonie;
		private CheckBox _chU2BodyApathie;
		private CheckBox _chU2BodyUebererregbarkeit;
		private CheckBox _chU2BodyKonstAsymmetrie;
		private CheckBox _chU2BodyPeriphereLaehmung;

		public BMotorikU2UC()
		{
			InitializeComponent();
		}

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
			this._chU2BodyHypotonie = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU2BodyHypertonie = new System.Windows.Forms.CheckBox();
			this._chU2BodyApathie = new System.Windows.Forms.CheckBox();
			this._chU2BodyUebererregbarkeit = new System.Windows.Forms.CheckBox();
			this._chU2BodyKonstAsymmetrie = new System.Windows.Forms.CheckBox();
			this._chU2BodyPeriphereLaehmung = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU2BodyHypotonie
			// 
			this._chU2BodyHypotonie.AutoSize = true;
			this._chU2BodyHypotonie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyHypotonie", true));
			this._chU2BodyHypotonie.Location = new System.Drawing.Point(0, 0);
			this._chU2BodyHypotonie.Name = "_chU2BodyHypotonie";
			this._chU2BodyHypotonie.Size = new System.Drawing.Size(74, 17);
			this._chU2BodyHypotonie.TabIndex = 0;
			this._chU2BodyHypotonie.Text = "Hypotonie";
			this._chU2BodyHypotonie.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO);
			// 
			// _chU2BodyHypertonie
			// 
			this._chU2BodyHypertonie.AutoSize = true;
			this._chU2BodyHypertonie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyHypertonie", true));
			this._chU2BodyHypertonie.Location = new System.Drawing.Point(0, 17);
			this._chU2BodyHypertonie.Name = "_chU2BodyHypertonie";
			this._chU2BodyHypertonie.Size = new System.Drawing.Size(77, 17);
			this._chU2BodyHypertonie.TabIndex = 1;
			this._chU2BodyHypertonie.Text = "Hypertonie";
			this._chU2BodyHypertonie.UseVisualStyleBackColor = true;
			// 
			// _chU2BodyApathie
			// 
			this._chU2BodyApathie.AutoSize = true;
			this._chU2BodyApathie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyApathie", true));
			this._chU2BodyApathie.Location = new System.Drawing.Point(0, 34);
			this._chU2BodyApathie.Name = "_chU2BodyApathie";
			this._chU2BodyApathie.Size = new System.Drawing.Size(62, 17);
			this._chU2BodyApathie.TabIndex = 2;
			this._chU2BodyApathie.Text = "Apathie";
			this._chU2BodyApathie.UseVisualStyleBackColor = true;
			// 
			// _chU2BodyUebererregbarkeit
			// 
			this._chU2BodyUebererregbarkeit.AutoSize = true;
			this._chU2BodyUebererregbarkeit.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyUebererregbarkeit", true));
			this._chU2BodyUebererregbarkeit.Location = new System.Drawing.Point(0, 51);
			this._chU2BodyUebererregbarkeit.Name = "_chU2BodyUebererregbarkeit";
			this._chU2BodyUebererregbarkeit.Size = new System.Drawing.Size(105, 17);
			this._chU2BodyUebererregbarkeit.TabIndex = 3;
			this._chU2BodyUebererregbarkeit.Text = "Übererregbarkeit";
			this._chU2BodyUebererregbarkeit.UseVisualStyleBackColor = true;
			// 
			// _chU2BodyKonstAsymmetrie
			// 
			this._chU2BodyKonstAsymmetrie.AutoSize = true;
			this._chU2BodyKonstAsymmetrie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyKonstAsymmetrie", true));
			this._chU2BodyKonstAsymmetrie.Location = new System.Drawing.Point(0, 68);
			this._chU2BodyKonstAsymmetrie.Name = "_chU2BodyKonstAsymmetrie";
			this._chU2BodyKonstAsymmetrie.Size = new System.Drawing.Size(186, 30);
			this._chU2BodyKonstAsymmetrie.TabIndex = 4;
			this._chU2BodyKonstAsymmetrie.Text = "konstante Asymmetrie von Tonus,\r\nBewegungen, Reflexen";
			this._chU2BodyKonstAsymmetrie.UseVisualStyleBackColor = true;
			// 
			// _chU2BodyPeriphereLaehmung
			// 
			this._chU2BodyPeriphereLaehmung.AutoSize = true;
			this._chU2BodyPeriphereLaehmung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyPeriphereLaehmung", true));
			this._chU2BodyPeriphereLaehmung.Location = new System.Drawing.Point(0, 102);
			this._chU2BodyPeriphereLaehmung.Name = "_chU2BodyPeriphereLaehmung";
			this._chU2BodyPeriphereLaehmung.Size = new System.Drawing.Size(117, 17);
			this._chU2BodyPeriphereLaehmung.TabIndex = 5;
			this._chU2BodyPeriphereLaehmung.Text = "periphere Lähmung";
			this._chU2BodyPeriphereLaehmung.UseVisualStyleBackColor = true;
			// 
			// BMotorikU2UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU2BodyPeriphereLaehmung);
			this.Controls.Add(this._chU2BodyKonstAsymmetrie);
			this.Controls.Add(this._chU2BodyUebererregbarkeit);
			this.Controls.Add(this._chU2BodyApathie);
			this.Controls.Add(this._chU2BodyHypertonie);
			this.Controls.Add(this._chU2BodyHypotonie);
			this.Name = "BMotorikU2UC";
			this.Size = new System.Drawing.Size(210, 119);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		/// <summary>
		/// It is created inside components, so Dispose releases it. All six checkbox bindings read
		/// from this one source.
		/// </summary>
		internal System.Windows.Forms.BindingSource bindingSource1;

		#endregion

	}
}
