/*
 * Lays out a group with three radio buttons and a Standardwerte button, taking text and layout
 * from the control's resources. The Offen button starts checked. The control handles none of their
 * events itself; the fields are public for use from outside.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class UntersuchungsstatusUC : UserControl
	{
		#region designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox _gbUntersuchungsstatus;
		/// <summary>
		/// The three radio buttons share one group box, so checking one clears the others.
		/// </summary>
		public System.Windows.Forms.RadioButton _rbUntersuchungsstatusAuswahlOffen;
		public System.Windows.Forms.RadioButton _rbUntersuchungsstatusAuswahlMit;
		public System.Windows.Forms.Button _btgbUntersuchungsstatusStandardwerte;
		public System.Windows.Forms.RadioButton _rbUntersuchungsstatusAuswahlOhne;

		#endregion

		public UntersuchungsstatusUC()
		{
			InitializeComponent();
		}

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UntersuchungsstatusUC));
			this._gbUntersuchungsstatus = new System.Windows.Forms.GroupBox();
			this._rbUntersuchungsstatusAuswahlOffen = new System.Windows.Forms.RadioButton();
			this._rbUntersuchungsstatusAuswahlMit = new System.Windows.Forms.RadioButton();
			this._btgbUntersuchungsstatusStandardwerte = new System.Windows.Forms.Button();
			this._rbUntersuchungsstatusAuswahlOhne = new System.Windows.Forms.RadioButton();
			this._gbUntersuchungsstatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// _gbUntersuchungsstatus
			// 
			this._gbUntersuchungsstatus.Controls.Add(this._rbUntersuchungsstatusAuswahlOffen);
			this._gbUntersuchungsstatus.Controls.Add(this._rbUntersuchungsstatusAuswahlMit);
			this._gbUntersuchungsstatus.Controls.Add(this._btgbUntersuchungsstatusStandardwerte);
			this._gbUntersuchungsstatus.Controls.Add(this._rbUntersuchungsstatusAuswahlOhne);
			resources.ApplyResources(this._gbUntersuchungsstatus, "_gbUntersuchungsstatus");
			this._gbUntersuchungsstatus.Name = "_gbUntersuchungsstatus";
			this._gbUntersuchungsstatus.TabStop = false;
			// 
			// _rbUntersuchungsstatusAuswahlOffen
			// 
			resources.ApplyResources(this._rbUntersuchungsstatusAuswahlOffen, "_rbUntersuchungsstatusAuswahlOffen");
			this._rbUntersuchungsstatusAuswahlOffen.Checked = true;
			this._rbUntersuchungsstatusAuswahlOffen.Name = "_rbUntersuchungsstatusAuswahlOffen";
			this._rbUntersuchungsstatusAuswahlOffen.TabStop = true;
			this._rbUntersuchungsstatusAuswahlOffen.UseVisualStyleBackColor = true;
			// 
			// _rbUntersuchungsstatusAuswahlMit
			// 
			resources.ApplyResources(this._rbUntersuchungsstatusAuswahlMit, "_rbUntersuchungsstatusAuswahlMit");
			this._rbUntersuchungsstatusAuswahlMit.Name = "_rbUntersuchungsstatusAuswahlMit";
			this._rbUntersuchungsstatusAuswahlMit.UseVisualStyleBackColor = true;
			// 
			// _btgbUntersuchungsstatusStandardwerte
			// 
			this._btgbUntersuchungsstatusStandardwerte.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this._btgbUntersuchungsstatusStandardwerte, "_btgbUntersuchungsstatusStandardwerte");
			this._btgbUntersuchungsstatusStandardwerte.Name = "_btgbUntersuchungsstatusStandardwerte";
			this._btgbUntersuchungsstatusStandardwerte.UseVisualStyleBackColor = false;
			// 
			// _rbUntersuchungsstatusAuswahlOhne
			// 
			resources.ApplyResources(this._rbUntersuchungsstatusAuswahlOhne, "_rbUntersuchungsstatusAuswahlOhne");
			this._rbUntersuchungsstatusAuswahlOhne.Name = "_rbUntersuchungsstatusAuswahlOhne";
			this._rbUntersuchungsstatusAuswahlOhne.UseVisualStyleBackColor = true;
			// 
			// UntersuchungsstatusUC
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._gbUntersuchungsstatus);
			this.Name = "UntersuchungsstatusUC";
			this._gbUntersuchungsstatus.ResumeLayout(false);
			this._gbUntersuchungsstatus.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
