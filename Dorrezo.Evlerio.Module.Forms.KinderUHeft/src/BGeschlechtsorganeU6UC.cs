/*
 * A U6 panel of four check boxes, each binding its CheckState through bindingSource1 to a U6BO
 * property. Hodenhochstand decides whether the right and left side boxes can be used.
 * InitializeComponent hooks its CheckedChanged to EnableDisableHodenhochstand, and the constructor
 * runs that method once, so the side boxes follow the main box from the start.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	/// <summary>
	/// Genital findings for U6; each box binds CheckState to the like-named U6BO property.
	/// </summary>
	public class BGeschlechtsorganeU6UC : Mutterpass.UI.ErrorProviderControl
	{
		private IContainer components;

		private CheckBox _chU6BodyHodenhochstandRechts;

		private CheckBox _chU6BodyHodenhochstandLinks;

		private CheckBox _chU6BodyAndereAnomalie;

		private CheckBox _chU6BodyHodenhochstand;

		internal BindingSource bindingSource1;

		public BGeschlechtsorganeU6UC()
		{
			InitializeComponent();
			// Runs once after binding setup so the side boxes start in the state matching the main
			// box.
			EnableDisableHodenhochstand();
		}

		/// <summary>
		/// Disabling blocks input only; the side boxes keep their bound values.
		/// </summary>
		private void EnableDisableHodenhochstand()
		{
			// Checked is true for any CheckState other than Unchecked, so an Indeterminate main
			// box also enables the side boxes.
			if (!_chU6BodyHodenhochstand.Checked)
			{
				_chU6BodyHodenhochstandLinks.Enabled = false;
				_chU6BodyHodenhochstandRechts.Enabled = false;
			}
			else
			{
				_chU6BodyHodenhochstandLinks.Enabled = true;
				_chU6BodyHodenhochstandRechts.Enabled = true;
			}
		}

		private void _chU6BodyHodenhochstand_CheckedChanged(object sender, EventArgs e)
		{
			EnableDisableHodenhochstand();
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
		/// The side boxes sit at x 140 and 180 on the main box's row, and the 34-pixel height holds
		/// that row plus Andere Anomalie at y 17.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			_chU6BodyHodenhochstandRechts = new System.Windows.Forms.CheckBox();
			bindingSource1 = new System.Windows.Forms.BindingSource(components);
			_chU6BodyHodenhochstandLinks = new System.Windows.Forms.CheckBox();
			_chU6BodyAndereAnomalie = new System.Windows.Forms.CheckBox();
			_chU6BodyHodenhochstand = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)bindingSource1).BeginInit();
			SuspendLayout();
			_chU6BodyHodenhochstandRechts.AutoSize = true;
			_chU6BodyHodenhochstandRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", bindingSource1, "U6BodyHodenhochstandRechts", true));
			_chU6BodyHodenhochstandRechts.Location = new System.Drawing.Point(140, 0);
			_chU6BodyHodenhochstandRechts.Name = "_chU6BodyHodenhochstandRechts";
			_chU6BodyHodenhochstandRechts.Size = new System.Drawing.Size(38, 17);
			_chU6BodyHodenhochstandRechts.TabIndex = 1;
			_chU6BodyHodenhochstandRechts.Text = "re.";
			_chU6BodyHodenhochstandRechts.UseVisualStyleBackColor = true;
		    bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO);
			_chU6BodyHodenhochstandLinks.AutoSize = true;
			_chU6BodyHodenhochstandLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", bindingSource1, "U6BodyHodenhochstandLinks", true));
			_chU6BodyHodenhochstandLinks.Location = new System.Drawing.Point(180, 0);
			_chU6BodyHodenhochstandLinks.Name = "_chU6BodyHodenhochstandLinks";
			_chU6BodyHodenhochstandLinks.Size = new System.Drawing.Size(33, 17);
			_chU6BodyHodenhochstandLinks.TabIndex = 2;
			_chU6BodyHodenhochstandLinks.Text = "li.";
			_chU6BodyHodenhochstandLinks.UseVisualStyleBackColor = true;
			_chU6BodyAndereAnomalie.AutoSize = true;
			_chU6BodyAndereAnomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", bindingSource1, "U6BodyAndereAnomalie", true));
			_chU6BodyAndereAnomalie.Location = new System.Drawing.Point(0, 17);
			_chU6BodyAndereAnomalie.Name = "_chU6BodyAndereAnomalie";
			_chU6BodyAndereAnomalie.Size = new System.Drawing.Size(105, 17);
			_chU6BodyAndereAnomalie.TabIndex = 3;
			_chU6BodyAndereAnomalie.Text = "andere Anomalie";
			_chU6BodyAndereAnomalie.UseVisualStyleBackColor = true;
			_chU6BodyHodenhochstand.AutoSize = true;
			_chU6BodyHodenhochstand.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", bindingSource1, "U6BodyHodenhochstand", true));
			_chU6BodyHodenhochstand.Location = new System.Drawing.Point(0, 0);
			_chU6BodyHodenhochstand.Name = "_chU6BodyHodenhochstand";
			_chU6BodyHodenhochstand.Size = new System.Drawing.Size(108, 17);
			_chU6BodyHodenhochstand.TabIndex = 0;
			_chU6BodyHodenhochstand.Text = "Hodenhochstand";
			_chU6BodyHodenhochstand.UseVisualStyleBackColor = true;
			_chU6BodyHodenhochstand.CheckedChanged += new System.EventHandler(_chU6BodyHodenhochstand_CheckedChanged);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(_chU6BodyHodenhochstandRechts);
			base.Controls.Add(_chU6BodyHodenhochstandLinks);
			base.Controls.Add(_chU6BodyAndereAnomalie);
			base.Controls.Add(_chU6BodyHodenhochstand);
			base.Name = "BGeschlechtsorganeU6UC";
			base.Size = new System.Drawing.Size(210, 34);
			((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
