/*
 * Shows three check boxes for U4 eye findings, each bound by CheckState through bindingSource1 to
 * a U4BO property and stacked 17 pixels apart in a 210×51 panel.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class BAugenU4UC : Mutterpass.UI.ErrorProviderControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox _chU4BodyAnomalie;
		private System.Windows.Forms.CheckBox _chU4BodyMotilitaetsstoerung;
		private System.Windows.Forms.CheckBox _chU4BodyFixierungUndOderBlickverfolgung;
		internal System.Windows.Forms.BindingSource bindingSource1;

		public BAugenU4UC()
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

		/// <summary>
		/// BeginInit and EndInit on bindingSource1 hold back its initialisation until every binding
		/// has been added.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._chU4BodyAnomalie = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU4BodyMotilitaetsstoerung = new System.Windows.Forms.CheckBox();
			this._chU4BodyFixierungUndOderBlickverfolgung = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU4BodyAnomalie
			// 
			this._chU4BodyAnomalie.AutoSize = true;
			this._chU4BodyAnomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyAnomalie", true));
			this._chU4BodyAnomalie.Location = new System.Drawing.Point(0, 34);
			this._chU4BodyAnomalie.Name = "_chU4BodyAnomalie";
			this._chU4BodyAnomalie.Size = new System.Drawing.Size(69, 17);
			this._chU4BodyAnomalie.TabIndex = 2;
			this._chU4BodyAnomalie.Text = "Anomalie";
			this._chU4BodyAnomalie.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U4BO);
			// 
			// _chU4BodyMotilitaetsstoerung
			// 
			this._chU4BodyMotilitaetsstoerung.AutoSize = true;
			this._chU4BodyMotilitaetsstoerung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyMotilitaetsstoerung", true));
			this._chU4BodyMotilitaetsstoerung.Location = new System.Drawing.Point(0, 17);
			this._chU4BodyMotilitaetsstoerung.Name = "_chU4BodyMotilitaetsstoerung";
			this._chU4BodyMotilitaetsstoerung.Size = new System.Drawing.Size(102, 17);
			this._chU4BodyMotilitaetsstoerung.TabIndex = 1;
			this._chU4BodyMotilitaetsstoerung.Text = "Motilitätsstörung";
			this._chU4BodyMotilitaetsstoerung.UseVisualStyleBackColor = true;
			// 
			// _chU4BodyFixierungUndOderBlickverfolgung
			// 
			this._chU4BodyFixierungUndOderBlickverfolgung.AutoSize = true;
			this._chU4BodyFixierungUndOderBlickverfolgung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyFixierungUndOderBlickverfolgung", true));
			this._chU4BodyFixierungUndOderBlickverfolgung.Location = new System.Drawing.Point(0, 0);
			this._chU4BodyFixierungUndOderBlickverfolgung.Name = "_chU4BodyFixierungUndOderBlickverfolgung";
			this._chU4BodyFixierungUndOderBlickverfolgung.Size = new System.Drawing.Size(208, 17);
			this._chU4BodyFixierungUndOderBlickverfolgung.TabIndex = 0;
			this._chU4BodyFixierungUndOderBlickverfolgung.Text = "Fixieren und/oder Blickverfolgung fehlt";
			this._chU4BodyFixierungUndOderBlickverfolgung.UseVisualStyleBackColor = true;
			// 
			// BAugenU4UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU4BodyFixierungUndOderBlickverfolgung);
			this.Controls.Add(this._chU4BodyAnomalie);
			this.Controls.Add(this._chU4BodyMotilitaetsstoerung);
			this.Name = "BAugenU4UC";
			this.Size = new System.Drawing.Size(210, 51);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
