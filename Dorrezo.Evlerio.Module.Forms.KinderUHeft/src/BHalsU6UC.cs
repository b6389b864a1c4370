/*
 * A U6 panel of eight check boxes whose CheckState binds through bindingSource1 to U6BO
 * properties. Herzaktion decides whether three rhythm detail boxes can be used.
 * InitializeComponent hooks Herzaktion's CheckedChanged to EnableDisableHerzaktion, and the
 * constructor runs that method once more, so the detail boxes follow Herzaktion after every change
 * from the user or from binding.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	/// <summary>
	/// Neck and heart findings for U6. The three rhythm detail boxes are usable only while
	/// Herzaktion is ticked.
	/// </summary>
	public class BHalsU6UC : Mutterpass.UI.ErrorProviderControl
	{
		private IContainer components;

		private CheckBox _chU6BodyFemoralispulsFehlt;

		private CheckBox _chU6BodyHerzaktion;

		private CheckBox _chU6BodyHerzgeraeusch;

		private CheckBox _chU6BodyStruma;

		private CheckBox _chU6BodyHerzspitzenstoss;

		private CheckBox _chU6BodyHerzaktionUnregelmaessig;

		private CheckBox _chU6BodyHerzaktionVerlangsamt;

		private CheckBox _chU6BodyHerzaktionBeschleunigt;

		internal BindingSource bindingSource1;

		public BHalsU6UC()
		{
			InitializeComponent();
			// Sets the detail boxes' initial enabled state; CheckedChanged alone would miss the
			// state present at construction.
			EnableDisableHerzaktion();
		}

		/// <summary>
		/// Disabling does not clear the detail boxes, so their bound values survive unticking
		/// Herzaktion.
		/// </summary>
		private void EnableDisableHerzaktion()
		{
			// Checked is true for any CheckState other than Unchecked, so an Indeterminate
			// Herzaktion also enables the detail boxes.
			if (!_chU6BodyHerzaktion.Checked)
			{
				_chU6BodyHerzaktionBeschleunigt.Enabled = false;
				_chU6BodyHerzaktionUnregelmaessig.Enabled = false;
				_chU6BodyHerzaktionVerlangsamt.Enabled = false;
			}
			else
			{
				_chU6BodyHerzaktionBeschleunigt.Enabled = true;
				_chU6BodyHerzaktionUnregelmaessig.Enabled = true;
				_chU6BodyHerzaktionVerlangsamt.Enabled = true;
			}
		}

		private void _chU6BodyHerzaktion_CheckedChanged(object sender, EventArgs e)
		{
			EnableDisableHerzaktion();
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
		/// TabIndex runs Struma 0, Herzgeräusch 1, Herzaktion 2, then the detail column 3 to 5 at x
		/// 120 (y 34, 51, 68, starting beside Herzaktion), then Herzspitzenstoß 6 and Femoralispuls
		/// 7, so Tab moves from Herzaktion straight into its details.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			_chU6BodyFemoralispulsFehlt = new System.Windows.Forms.CheckBox();
			bindingSource1 = new System.Windows.Forms.BindingSource(components);
			_chU6BodyHerzaktion = new System.Windows.Forms.CheckBox();
			_chU6BodyHerzgeraeusch = new System.Windows.Forms.CheckBox();
			_chU6BodyStruma = new System.Windows.Forms.CheckBox();
			_chU6BodyHerzspitzenstoss = new System.Windows.Forms.CheckBox();
			_chU6BodyHerzaktionUnregelmaessig = new System.Windows.Forms.CheckBox();
			_chU6BodyHerzaktionVerlangsamt = new System.Windows.Forms.CheckBox();
			_chU6BodyHerzaktionBeschleunigt = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)bindingSource1).BeginInit();
			SuspendLayout();
			_chU6BodyFemoralispulsFehlt.AutoSize = true;
			_chU6BodyFemoralispulsFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", bindingSource1, "U6BodyFemoralispulsFehlt", true));
			_chU6BodyFemoralispulsFehlt.Location = new System.Drawing.Point(0, 120);
			_chU6BodyFemoralispulsFehlt.Name = "_chU6BodyFemoralispulsFehlt";
			_chU6BodyFemoralispulsFehlt.Size = new System.Drawing.Size(112, 17);
			_chU6BodyFemoralispulsFehlt.TabIndex = 7;
			_chU6BodyFemoralispulsFehlt.Text = "Femoralispuls fehlt";
			_chU6BodyFemoralispulsFehlt.UseVisualStyleBackColor = true;
            bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO);
            _chU6BodyHerzaktion.AutoSize = true;
			_chU6BodyHerzaktion.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", bindingSource1, "U6BodyHerzaktion", true));
			_chU6BodyHerzaktion.Location = new System.Drawing.Point(0, 34);
			_chU6BodyHerzaktion.Name = "_chU6BodyHerzaktion";
			_chU6BodyHerzaktion.Size = new System.Drawing.Size(77, 17);
			_chU6BodyHerzaktion.TabIndex = 2;
			_chU6BodyHerzaktion.Text = "Herzaktion";
			_chU6BodyHerzaktion.UseVisualStyleBackColor = true;
			_chU6BodyHerzaktion.CheckedChanged += new System.EventHandler(_chU6BodyHerzaktion_CheckedChanged);
			_chU6BodyHerzgeraeusch.AutoSize = true;
			_chU6BodyHerzgeraeusch.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", bindingSource1, "U6BodyHerzgeraeusch", true));
			_chU6BodyHerzgeraeusch.Location = new System.Drawing.Point(0, 17);
			_chU6BodyHerzgeraeusch.Name = "_chU6BodyHerzgeraeusch";
			_chU6BodyHerzgeraeusch.Size = new System.Drawing.Size(92, 17);
			_chU6BodyHerzgeraeusch.TabIndex = 1;
			_chU6BodyHerzgeraeusch.Text = "Herzgeräusch";
			_chU6BodyHerzgeraeusch.UseVisualStyleBackColor = true;
			_chU6BodyStruma.AutoSize = true;
			_chU6BodyStruma.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", bindingSource1, "U6BodyStruma", true));
			_chU6BodyStruma.Location = new System.Drawing.Point(0, 0);
			_chU6BodyStruma.Name = "_chU6BodyStruma";
			_chU6BodyStruma.Size = new System.Drawing.Size(59, 17);
			_chU6BodyStruma.TabIndex = 0;
			_chU6BodyStruma.Text = "Struma";
			_chU6BodyStruma.UseVisualStyleBackColor = true;
			_chU6BodyHerzspitzenstoss.AutoSize = true;
			_chU6BodyHerzspitzenstoss.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", bindingSource1, "U6BodyHerzspitzenstoss", true));
			_chU6BodyHerzspitzenstoss.Location = new System.Drawing.Point(0, 87);
			_chU6BodyHerzspitzenstoss.Name = "_chU6BodyHerzspitzenstoss";
			_chU6BodyHerzspitzenstoss.Size = new System.Drawing.Size(151, 30);
			_chU6BodyHerzspitzenstoss.TabIndex = 6;
			_chU6BodyHerzspitzenstoss.Text = "verlagerter oder hebender \r\nHerzspitzenstoß";
			_chU6BodyHerzspitzenstoss.UseVisualStyleBackColor = true;
			_chU6BodyHerzaktionUnregelmaessig.AutoSize = true;
			_chU6BodyHerzaktionUnregelmaessig.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", bindingSource1, "U6BodyHerzaktionUnregelmaessig", true));
			_chU6BodyHerzaktionUnregelmaessig.Location = new System.Drawing.Point(120, 68);
			_chU6BodyHerzaktionUnregelmaessig.Name = "_chU6BodyHerzaktionUnregelmaessig";
			_chU6BodyHerzaktionUnregelmaessig.Size = new System.Drawing.Size(89, 17);
			_chU6BodyHerzaktionUnregelmaessig.TabIndex = 5;
			_chU6BodyHerzaktionUnregelmaessig.Text = "unregelmäßig";
			_chU6BodyHerzaktionUnregelmaessig.UseVisualStyleBackColor = true;
			_chU6BodyHerzaktionVerlangsamt.AutoSize = true;
			_chU6BodyHerzaktionVerlangsamt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", bindingSource1, "U6BodyHerzaktionVerlangsamt", true));
			_chU6BodyHerzaktionVerlangsamt.Location = new System.Drawing.Point(120, 51);
			_chU6BodyHerzaktionVerlangsamt.Name = "_chU6BodyHerzaktionVerlangsamt";
			_chU6BodyHerzaktionVerlangsamt.Size = new System.Drawing.Size(83, 17);
			_chU6BodyHerzaktionVerlangsamt.TabIndex = 4;
			_chU6BodyHerzaktionVerlangsamt.Text = "verlangsamt";
			_chU6BodyHerzaktionVerlangsamt.UseVisualStyleBackColor = true;
			_chU6BodyHerzaktionBeschleunigt.AutoSize = true;
			_chU6BodyHerzaktionBeschleunigt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", bindingSource1, "U6BodyHerzaktionBeschleunigt", true));
			_chU6BodyHerzaktionBeschleunigt.Location = new System.Drawing.Point(120, 34);
			_chU6BodyHerzaktionBeschleunigt.Name = "_chU6BodyHerzaktionBeschleunigt";
			_chU6BodyHerzaktionBeschleunigt.Size = new System.Drawing.Size(86, 17);
			_chU6BodyHerzaktionBeschleunigt.TabIndex = 3;
			_chU6BodyHerzaktionBeschleunigt.Text = "beschleunigt";
			_chU6BodyHerzaktionBeschleunigt.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(_chU6BodyHerzaktionUnregelmaessig);
			base.Controls.Add(_chU6BodyHerzaktionVerlangsamt);
			base.Controls.Add(_chU6BodyHerzaktionBeschleunigt);
			base.Controls.Add(_chU6BodyHerzspitzenstoss);
			base.Controls.Add(_chU6BodyFemoralispulsFehlt);
			base.Controls.Add(_chU6BodyHerzaktion);
			base.Controls.Add(_chU6BodyHerzgeraeusch);
			base.Controls.Add(_chU6BodyStruma);
			base.Name = "BHalsU6UC";
			base.Size = new System.Drawing.Size(210, 145);
			((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
