/*
 * Shows two check boxes bound on CheckState, through bindingSource1, to the U4BodyUntergewicht
 * (top) and U4BodyUebergewicht (below) values of a U4BO.
 */
using System.ComponentModel;
using System.Windows.Forms;
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class BErhobeneBefundeU4UC : Mutterpass.UI.ErrorProviderControl
	{
		private IContainer components;


		private System.Windows.Forms.CheckBox _chU4BodyUebergewicht;
		private System.Windows.Forms.CheckBox _chU4BodyUntergewicht;
		/// <summary>
		/// The DataSource is only the U4BO type, so the checkboxes show data only once other code
		/// in this assembly sets it to a U4BO instance.
		/// </summary>
		internal System.Windows.Forms.BindingSource bindingSource1;

		public BErhobeneBefundeU4UC()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposing components also releases bindingSource1, which was created inside it;
			// base.Dispose runs in either case.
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
            this._chU4BodyUebergewicht = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU4BodyUntergewicht = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU4BodyUebergewicht
            // 
            this._chU4BodyUebergewicht.AutoSize = true;
            this._chU4BodyUebergewicht.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyUebergewicht", true));
            this._chU4BodyUebergewicht.Location = new System.Drawing.Point(0, 17);
            this._chU4BodyUebergewicht.Name = "_chU4BodyUebergewicht";
            this._chU4BodyUebergewicht.Size = new System.Drawing.Size(86, 17);
            this._chU4BodyUebergewicht.TabIndex = 1;
            this._chU4BodyUebergewicht.Text = "Übergewicht";
            this._chU4BodyUebergewicht.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U4BO);
            // 
            // _chU4BodyUntergewicht
            // 
            this._chU4BodyUntergewicht.AutoSize = true;
            this._chU4BodyUntergewicht.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyUntergewicht", true));
            this._chU4BodyUntergewicht.Location = new System.Drawing.Point(0, 0);
            this._chU4BodyUntergewicht.Name = "_chU4BodyUntergewicht";
            this._chU4BodyUntergewicht.Size = new System.Drawing.Size(89, 17);
            this._chU4BodyUntergewicht.TabIndex = 0;
            this._chU4BodyUntergewicht.Text = "Untergewicht";
            this._chU4BodyUntergewicht.UseVisualStyleBackColor = true;
            // 
            // BErhobeneBefundeU4UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU4BodyUebergewicht);
            this.Controls.Add(this._chU4BodyUntergewicht);
            this.Name = "BErhobeneBefundeU4UC";
            this.Size = new System.Drawing.Size(210, 34);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
