/*
 * A U6 skin panel of six check boxes stacked at x 0 in 17-pixel rows, each binding CheckState
 * through bindingSource1 to U6BO. The 102-pixel height fits exactly those six rows.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	/// <summary>
	/// Skin findings for U6: six independent boxes, each binding CheckState to the like-named U6BO
	/// property, with no enable rules between them.
	/// </summary>
	public class BHautU6UC : Mutterpass.UI.ErrorProviderControl
	{
		private IContainer components;

		private CheckBox _chU6BodyHaematom;

		private CheckBox _chU6BodyErnsteVerletzungsfolgen;

		private CheckBox _chU6BodyPigmentanomalie;

		private CheckBox _chU6BodyChronEntzuendHautveraender;

		private CheckBox _chU6BodyCyanose;

		private CheckBox _chU6BodyAuffaelligeBlaesse;

		internal BindingSource bindingSource1;

		public BHautU6UC()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Tab order follows the vertical order, from Blässe at y 0 with TabIndex 0 down to the
		/// chronic skin change box at y 85 with TabIndex 5.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			_chU6BodyHaematom = new System.Windows.Forms.CheckBox();
			bindingSource1 = new System.Windows.Forms.BindingSource(components);
			_chU6BodyErnsteVerletzungsfolgen = new System.Windows.Forms.CheckBox();
			_chU6BodyPigmentanomalie = new System.Windows.Forms.CheckBox();
			_chU6BodyChronEntzuendHautveraender = new System.Windows.Forms.CheckBox();
			_chU6BodyCyanose = new System.Windows.Forms.CheckBox();
			_chU6BodyAuffaelligeBlaesse = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)bindingSource1).BeginInit();
			SuspendLayout();
			_chU6BodyHaematom.AutoSize = true;
			_chU6BodyHaematom.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", bindingSource1, "U6BodyHaematom", true));
			_chU6BodyHaematom.Location = new System.Drawing.Point(0, 51);
			_chU6BodyHaematom.Name = "_chU6BodyHaematom";
			_chU6BodyHaematom.Size = new System.Drawing.Size(71, 17);
			_chU6BodyHaematom.TabIndex = 3;
			_chU6BodyHaematom.Text = "Hämatom";
			_chU6BodyHaematom.UseVisualStyleBackColor = true;
            bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO);
            _chU6BodyErnsteVerletzungsfolgen.AutoSize = true;
			_chU6BodyErnsteVerletzungsfolgen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", bindingSource1, "U6BodyErnsteVerletzungsfolgen", true));
			_chU6BodyErnsteVerletzungsfolgen.Location = new System.Drawing.Point(0, 68);
			_chU6BodyErnsteVerletzungsfolgen.Margin = new System.Windows.Forms.Padding(0);
			_chU6BodyErnsteVerletzungsfolgen.Name = "_chU6BodyErnsteVerletzungsfolgen";
			_chU6BodyErnsteVerletzungsfolgen.Size = new System.Drawing.Size(136, 17);
			_chU6BodyErnsteVerletzungsfolgen.TabIndex = 4;
			_chU6BodyErnsteVerletzungsfolgen.Text = "ernste Verletzungsfolge";
			_chU6BodyErnsteVerletzungsfolgen.UseVisualStyleBackColor = true;
			_chU6BodyPigmentanomalie.AutoSize = true;
			_chU6BodyPigmentanomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", bindingSource1, "U6BodyPigmentanomalie", true));
			_chU6BodyPigmentanomalie.Location = new System.Drawing.Point(0, 34);
			_chU6BodyPigmentanomalie.Margin = new System.Windows.Forms.Padding(0);
			_chU6BodyPigmentanomalie.Name = "_chU6BodyPigmentanomalie";
			_chU6BodyPigmentanomalie.Size = new System.Drawing.Size(106, 17);
			_chU6BodyPigmentanomalie.TabIndex = 2;
			_chU6BodyPigmentanomalie.Text = "Pigmentanomalie";
			_chU6BodyPigmentanomalie.UseVisualStyleBackColor = true;
			_chU6BodyChronEntzuendHautveraender.AutoSize = true;
			_chU6BodyChronEntzuendHautveraender.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", bindingSource1, "U6BodyChronEntzuendHautveraender", true));
			_chU6BodyChronEntzuendHautveraender.Location = new System.Drawing.Point(0, 85);
			_chU6BodyChronEntzuendHautveraender.Margin = new System.Windows.Forms.Padding(0);
			_chU6BodyChronEntzuendHautveraender.Name = "_chU6BodyChronEntzuendHautveraender";
			_chU6BodyChronEntzuendHautveraender.Size = new System.Drawing.Size(205, 17);
			_chU6BodyChronEntzuendHautveraender.TabIndex = 5;
			_chU6BodyChronEntzuendHautveraender.Text = "chron. entzündliche Hautveränderung";
			_chU6BodyChronEntzuendHautveraender.UseVisualStyleBackColor = true;
			_chU6BodyCyanose.AutoSize = true;
			_chU6BodyCyanose.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", bindingSource1, "U6BodyCyanose", true));
			_chU6BodyCyanose.Location = new System.Drawing.Point(0, 17);
			_chU6BodyCyanose.Margin = new System.Windows.Forms.Padding(0);
			_chU6BodyCyanose.Name = "_chU6BodyCyanose";
			_chU6BodyCyanose.Size = new System.Drawing.Size(67, 17);
			_chU6BodyCyanose.TabIndex = 1;
			_chU6BodyCyanose.Text = "Cyanose";
			_chU6BodyCyanose.UseVisualStyleBackColor = true;
			_chU6BodyAuffaelligeBlaesse.AutoSize = true;
			_chU6BodyAuffaelligeBlaesse.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", bindingSource1, "U6BodyAuffaelligeBlaesse", true));
			_chU6BodyAuffaelligeBlaesse.Location = new System.Drawing.Point(0, 0);
			_chU6BodyAuffaelligeBlaesse.Margin = new System.Windows.Forms.Padding(0);
			_chU6BodyAuffaelligeBlaesse.Name = "_chU6BodyAuffaelligeBlaesse";
			_chU6BodyAuffaelligeBlaesse.Size = new System.Drawing.Size(102, 17);
			_chU6BodyAuffaelligeBlaesse.TabIndex = 0;
			_chU6BodyAuffaelligeBlaesse.Text = "auffällige Blässe";
			_chU6BodyAuffaelligeBlaesse.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(_chU6BodyHaematom);
			base.Controls.Add(_chU6BodyErnsteVerletzungsfolgen);
			base.Controls.Add(_chU6BodyPigmentanomalie);
			base.Controls.Add(_chU6BodyChronEntzuendHautveraender);
			base.Controls.Add(_chU6BodyCyanose);
			base.Controls.Add(_chU6BodyAuffaelligeBlaesse);
			base.Name = "BHautU6UC";
			base.Size = new System.Drawing.Size(210, 102);
			((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
