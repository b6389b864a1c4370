/*
 * Shows six check boxes, each with its CheckState bound through bindingSource1 to the U8BO
 * property named like its field without the _ch prefix. They sit in one column 17 pixels apart,
 * and their tab order follows that top-to-bottom order, not the order in which they are created or
 * added.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class BHautU8UC : Mutterpass.UI.ErrorProviderControl
	{
		#region Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox _chU8BodyHaematom;
		private System.Windows.Forms.CheckBox _chU8BodyErnsteVerletzungsfolge;
		private System.Windows.Forms.CheckBox _chU8BodyPigmentanomalie;
		private System.Windows.Forms.CheckBox _chU8BodyHautveraenderung;
		private System.Windows.Forms.CheckBox _chU8BodyAuffaelligeBlaesse;
		private System.Windows.Forms.CheckBox _chU8BodyCyanose;
		/// <summary>
		/// Created inside components, so the Dispose override releases it along with that
		/// container; internal so code in the same assembly can reach it.
		/// </summary>
		internal System.Windows.Forms.BindingSource bindingSource1;

		

		public BHautU8UC()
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
			this._chU8BodyHaematom = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU8BodyErnsteVerletzungsfolge = new System.Windows.Forms.CheckBox();
			this._chU8BodyPigmentanomalie = new System.Windows.Forms.CheckBox();
			this._chU8BodyHautveraenderung = new System.Windows.Forms.CheckBox();
			this._chU8BodyAuffaelligeBlaesse = new System.Windows.Forms.CheckBox();
			this._chU8BodyCyanose = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU8BodyHaematom
			// 
			this._chU8BodyHaematom.AutoSize = true;
			this._chU8BodyHaematom.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyHaematom", true));
			this._chU8BodyHaematom.Location = new System.Drawing.Point(0, 51);
			this._chU8BodyHaematom.Name = "_chU8BodyHaematom";
			this._chU8BodyHaematom.Size = new System.Drawing.Size(71, 17);
			this._chU8BodyHaematom.TabIndex = 3;
			this._chU8BodyHaematom.Text = "Hämatom";
			this._chU8BodyHaematom.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U8BO);
			// 
			// _chU8BodyErnsteVerletzungsfolge
			// 
			this._chU8BodyErnsteVerletzungsfolge.AutoSize = true;
			this._chU8BodyErnsteVerletzungsfolge.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyErnsteVerletzungsfolge", true));
			this._chU8BodyErnsteVerletzungsfolge.Location = new System.Drawing.Point(0, 68);
			this._chU8BodyErnsteVerletzungsfolge.Margin = new System.Windows.Forms.Padding(0);
			this._chU8BodyErnsteVerletzungsfolge.Name = "_chU8BodyErnsteVerletzungsfolge";
			this._chU8BodyErnsteVerletzungsfolge.Size = new System.Drawing.Size(136, 17);
			this._chU8BodyErnsteVerletzungsfolge.TabIndex = 4;
			this._chU8BodyErnsteVerletzungsfolge.Text = "ernste Verletzungsfolge";
			this._chU8BodyErnsteVerletzungsfolge.UseVisualStyleBackColor = true;
			// 
			// _chU8BodyPigmentanomalie
			// 
			this._chU8BodyPigmentanomalie.AutoSize = true;
			this._chU8BodyPigmentanomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyPigmentanomalie", true));
			this._chU8BodyPigmentanomalie.Location = new System.Drawing.Point(0, 34);
			this._chU8BodyPigmentanomalie.Margin = new System.Windows.Forms.Padding(0);
			this._chU8BodyPigmentanomalie.Name = "_chU8BodyPigmentanomalie";
			this._chU8BodyPigmentanomalie.Size = new System.Drawing.Size(106, 17);
			this._chU8BodyPigmentanomalie.TabIndex = 2;
			this._chU8BodyPigmentanomalie.Text = "Pigmentanomalie";
			this._chU8BodyPigmentanomalie.UseVisualStyleBackColor = true;
			// 
			// _chU8BodyHautveraenderung
			// 
			this._chU8BodyHautveraenderung.AutoSize = true;
			this._chU8BodyHautveraenderung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyHautveraenderung", true));
			this._chU8BodyHautveraenderung.Location = new System.Drawing.Point(0, 85);
			this._chU8BodyHautveraenderung.Margin = new System.Windows.Forms.Padding(0);
			this._chU8BodyHautveraenderung.Name = "_chU8BodyHautveraenderung";
			this._chU8BodyHautveraenderung.Size = new System.Drawing.Size(205, 17);
			this._chU8BodyHautveraenderung.TabIndex = 5;
			this._chU8BodyHautveraenderung.Text = "chron. entzündliche Hautveränderung";
			this._chU8BodyHautveraenderung.UseVisualStyleBackColor = true;
			// 
			// _chU8BodyAuffaelligeBlaesse
			// 
			this._chU8BodyAuffaelligeBlaesse.AutoSize = true;
			this._chU8BodyAuffaelligeBlaesse.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyAuffaelligeBlaesse", true));
			this._chU8BodyAuffaelligeBlaesse.Location = new System.Drawing.Point(0, 0);
			this._chU8BodyAuffaelligeBlaesse.Margin = new System.Windows.Forms.Padding(0);
			this._chU8BodyAuffaelligeBlaesse.Name = "_chU8BodyAuffaelligeBlaesse";
			this._chU8BodyAuffaelligeBlaesse.Size = new System.Drawing.Size(102, 17);
			this._chU8BodyAuffaelligeBlaesse.TabIndex = 0;
			this._chU8BodyAuffaelligeBlaesse.Text = "auffällige Blässe";
			this._chU8BodyAuffaelligeBlaesse.UseVisualStyleBackColor = true;
			// 
			// _chU8BodyCyanose
			// 
			this._chU8BodyCyanose.AutoSize = true;
			this._chU8BodyCyanose.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyCyanose", true));
			this._chU8BodyCyanose.Location = new System.Drawing.Point(0, 17);
			this._chU8BodyCyanose.Margin = new System.Windows.Forms.Padding(0);
			this._chU8BodyCyanose.Name = "_chU8BodyCyanose";
			this._chU8BodyCyanose.Size = new System.Drawing.Size(67, 17);
			this._chU8BodyCyanose.TabIndex = 1;
			this._chU8BodyCyanose.Text = "Cyanose";
			this._chU8BodyCyanose.UseVisualStyleBackColor = true;
			// 
			// BHautU8UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU8BodyCyanose);
			this.Controls.Add(this._chU8BodyAuffaelligeBlaesse);
			this.Controls.Add(this._chU8BodyHaematom);
			this.Controls.Add(this._chU8BodyErnsteVerletzungsfolge);
			this.Controls.Add(this._chU8BodyPigmentanomalie);
			this.Controls.Add(this._chU8BodyHautveraenderung);
			this.Name = "BHautU8UC";
			this.Size = new System.Drawing.Size(210, 104);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}		
		#endregion
		#endregion
	}
}
