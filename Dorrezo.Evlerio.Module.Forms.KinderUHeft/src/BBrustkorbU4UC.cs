/*
 * Two stacked check boxes edit the U4BodyFehlhaltung and U4BodyDeformierung values of a U4BO
 * through bindingSource1, each bound on its CheckState.
 */
using System.ComponentModel;
using System.Windows.Forms;
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class BBrustkorbU4UC : Mutterpass.UI.ErrorProviderControl
	{
		private IContainer components;


		private System.Windows.Forms.CheckBox _chU4BodyDeformierung;
		private System.Windows.Forms.CheckBox _chU4BodyFehlhaltung;
		/// <summary>
		/// The DataSource is only the U4BO type, so the boxes show a record only once it is set to
		/// an instance; being internal, it can be set from within this assembly.
		/// </summary>
		internal System.Windows.Forms.BindingSource bindingSource1;

		public BBrustkorbU4UC()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// bindingSource1 is created inside components, so disposing components also disposes
			// the binding source.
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
            this._chU4BodyDeformierung = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU4BodyFehlhaltung = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU4BodyDeformierung
            // 
            this._chU4BodyDeformierung.AutoSize = true;
            this._chU4BodyDeformierung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyDeformierung", true));
            this._chU4BodyDeformierung.Location = new System.Drawing.Point(0, 17);
            this._chU4BodyDeformierung.Name = "_chU4BodyDeformierung";
            this._chU4BodyDeformierung.Size = new System.Drawing.Size(89, 17);
            this._chU4BodyDeformierung.TabIndex = 1;
            this._chU4BodyDeformierung.Text = "Deformierung";
            this._chU4BodyDeformierung.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U4BO);
            // 
            // _chU4BodyFehlhaltung
            // 
            this._chU4BodyFehlhaltung.AutoSize = true;
            this._chU4BodyFehlhaltung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyFehlhaltung", true));
            this._chU4BodyFehlhaltung.Location = new System.Drawing.Point(0, 0);
            this._chU4BodyFehlhaltung.Name = "_chU4BodyFehlhaltung";
            this._chU4BodyFehlhaltung.Size = new System.Drawing.Size(81, 17);
            this._chU4BodyFehlhaltung.TabIndex = 0;
            this._chU4BodyFehlhaltung.Text = "Fehlhaltung";
            this._chU4BodyFehlhaltung.UseVisualStyleBackColor = true;
            // 
            // BBrustkorbU4UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU4BodyDeformierung);
            this.Controls.Add(this._chU4BodyFehlhaltung);
            this.Name = "BBrustkorbU4UC";
            this.Size = new System.Drawing.Size(210, 34);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
