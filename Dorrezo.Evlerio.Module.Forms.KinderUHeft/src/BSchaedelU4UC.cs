/*
 * Four check boxes stacked 17 pixels apart edit skull findings of a U4BO: microcephaly,
 * macrocephaly, head shape and fontanelle, all bound through the shared bindingSource1.
 */
using System.ComponentModel;
using System.Windows.Forms;
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class BSchaedelU4UC : Mutterpass.UI.ErrorProviderControl
	{
		private System.ComponentModel.IContainer components;

		
		private System.Windows.Forms.CheckBox _chU4BodyMikrocephalie;
		/// <summary>
		/// The DataSource is only the U4BO type; all four bindings read and write whichever U4BO
		/// object it is later set to.
		/// </summary>
		internal System.Windows.Forms.BindingSource bindingSource1;
		/// <summary>
		/// Unlike the other three boxes, this one is bound on Checked rather than on CheckState.
		/// </summary>
		private System.Windows.Forms.CheckBox _chU4BodyMakrocephalie;
		private System.Windows.Forms.CheckBox _chU4BodyAuffaelligeKopfform;
		private System.Windows.Forms.CheckBox _chU4BodyFontanelleGeschlOderVorgewoelbt;

		public BSchaedelU4UC()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components owns bindingSource1, so disposing components also disposes the binding
			// source.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this._chU4BodyMikrocephalie = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU4BodyMakrocephalie = new System.Windows.Forms.CheckBox();
            this._chU4BodyAuffaelligeKopfform = new System.Windows.Forms.CheckBox();
            this._chU4BodyFontanelleGeschlOderVorgewoelbt = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU4BodyMikrocephalie
            // 
            this._chU4BodyMikrocephalie.AutoSize = true;
            this._chU4BodyMikrocephalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyMikrocephalie", true));
            this._chU4BodyMikrocephalie.Location = new System.Drawing.Point(0, 0);
            this._chU4BodyMikrocephalie.Name = "_chU4BodyMikrocephalie";
            this._chU4BodyMikrocephalie.Size = new System.Drawing.Size(92, 17);
            this._chU4BodyMikrocephalie.TabIndex = 0;
            this._chU4BodyMikrocephalie.Text = "Mikrocephalie";
            this._chU4BodyMikrocephalie.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U4BO);
            // 
            // _chU4BodyMakrocephalie
            // 
            this._chU4BodyMakrocephalie.AutoSize = true;
            this._chU4BodyMakrocephalie.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "U4BodyMakrocephalie", true));
            this._chU4BodyMakrocephalie.Location = new System.Drawing.Point(0, 17);
            this._chU4BodyMakrocephalie.Name = "_chU4BodyMakrocephalie";
            this._chU4BodyMakrocephalie.Size = new System.Drawing.Size(96, 17);
            this._chU4BodyMakrocephalie.TabIndex = 1;
            this._chU4BodyMakrocephalie.Text = "Makrocephalie";
            this._chU4BodyMakrocephalie.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyAuffaelligeKopfform
            // 
            this._chU4BodyAuffaelligeKopfform.AutoSize = true;
            this._chU4BodyAuffaelligeKopfform.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyAuffaelligeKopfform", true));
            this._chU4BodyAuffaelligeKopfform.Location = new System.Drawing.Point(0, 34);
            this._chU4BodyAuffaelligeKopfform.Name = "_chU4BodyAuffaelligeKopfform";
            this._chU4BodyAuffaelligeKopfform.Size = new System.Drawing.Size(114, 17);
            this._chU4BodyAuffaelligeKopfform.TabIndex = 2;
            this._chU4BodyAuffaelligeKopfform.Text = "Auffällige Kopfform";
            this._chU4BodyAuffaelligeKopfform.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyFontanelleGeschlOderVorgewoelbt
            // 
            this._chU4BodyFontanelleGeschlOderVorgewoelbt.AutoSize = true;
            this._chU4BodyFontanelleGeschlOderVorgewoelbt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyFontanelleGeschlOderVorgewoelbt", true));
            this._chU4BodyFontanelleGeschlOderVorgewoelbt.Location = new System.Drawing.Point(0, 51);
            this._chU4BodyFontanelleGeschlOderVorgewoelbt.Name = "_chU4BodyFontanelleGeschlOderVorgewoelbt";
            this._chU4BodyFontanelleGeschlOderVorgewoelbt.Size = new System.Drawing.Size(191, 17);
            this._chU4BodyFontanelleGeschlOderVorgewoelbt.TabIndex = 3;
            this._chU4BodyFontanelleGeschlOderVorgewoelbt.Text = "Fontanelle geschl. oder vorgewölbt";
            this._chU4BodyFontanelleGeschlOderVorgewoelbt.UseVisualStyleBackColor = true;
            // 
            // BSchaedelU4UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU4BodyFontanelleGeschlOderVorgewoelbt);
            this.Controls.Add(this._chU4BodyAuffaelligeKopfform);
            this.Controls.Add(this._chU4BodyMakrocephalie);
            this.Controls.Add(this._chU4BodyMikrocephalie);
            this.Name = "BSchaedelU4UC";
            this.Size = new System.Drawing.Size(210, 68);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
