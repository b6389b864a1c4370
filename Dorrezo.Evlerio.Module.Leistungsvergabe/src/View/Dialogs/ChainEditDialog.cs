/*
 * A modal WinForms dialog for editing a chain's short code, description and four code strings
 * (EBM, GOÄ, BG, HÄVG), each stored as a typed entry of the chain. The constructor loads the
 * chain's values into the text boxes and then resets Changed, so that only later user edits raise
 * the flag through the shared TextChanged handler. On OK, every field is checked in a fixed order,
 * each non-empty code string goes through the parser for its fee schedule, and the first failure
 * stops the check. Only when all checks pass are the values written back into the same chain
 * object.
 */
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
	/// <summary>
	/// Dialog zum Bearbeiten einer Leistungskette.
	/// </summary>
	[ToolboxItem(false)]
	public class ChainEditDialog : DialogBase
	{
		/// <summary>
		/// The chain is edited in place: OkBtn_Click writes into this object, so the caller sees
		/// the changes through Chain without any copy.
		/// </summary>
		private TextChain _Chain;

		/// <summary>
		/// The designer container; Dispose releases it when the dialog is disposed.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private TextBox tbEBM;
		private Label label4;
		private GroupBox groupBox1;
		private TextBox tbShort;
		private Label label1;
		private TextBox tbWELDELOR;
		private Label lblWeldelor;
		private TextBox tbBG;
		private Label label5;
		private TextBox tbGOAE;
		private Label label3;
		private TextBox tbDescription;
		private Label label2;

		/// <summary>
		/// Die zu bearbeitende Leistungskette. Ist sie NULL, muss eine neue Leistungskette angelegt werden
		/// </summary>
		public TextChain Chain
		{
			get
			{
				return _Chain;
			}
		}

		/// <summary>
		/// Wird auf true gesetzt, wenn sich die Daten geändert haben
		/// </summary>
		public bool Changed { get; set; }

		/// <summary>
		/// Initialisiert eine neue Instanz von <see cref="ChainEditDialog"/>
		/// </summary>
		/// <param name="chain">Zu bearbeitende Leistungskette</param>
		public ChainEditDialog(TextChain chain)
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Guard.ArgumentNotNull(chain, "Leistungskette muss gesetzt sein");

			_Chain = chain;
            // If this is null, a fresh TextChain is used, so later methods always work on a
            // non-null chain.
            if (_Chain == null)
			{
				_Chain = new TextChain();
			}


			// FillFields must run after InitializeComponent because the TextChanged handlers are
			// already wired, and filling the boxes fires them.
			InitializeForm();

			FillFields();

			// Filling the boxes has just set Changed through HasChanged, so it is reset here and
			// only real user edits count.
			Changed = false;
		}

		/// <summary>
		/// Aktiviert oder Deaktiviert Eingabefelder abhängig vom Datensatztyp
		/// </summary>
		private void EnableDisableFields()
		{
			
		}

		/// <summary>
		/// Füllen der Eingabefelder mit den Daten des editierten Datensatzes.
		/// </summary>
		private void FillFields()
        {
            if (_Chain != null)
			{
				tbShort.Text = _Chain.Short;
				tbDescription.Text = _Chain.Description;

				// EBM
				TextChainEntry entry = _Chain.TextChainEntries.Find((p) => { return p.TextChainEntryType.Equals(TextChainEntryType.EBM); });
				if (entry != null)
				{
					tbEBM.Text = entry.AdditionalText;
				}

				// GOÄ
				entry = _Chain.TextChainEntries.Find((p) => { return p.TextChainEntryType.Equals(TextChainEntryType.GOAE); });
				if (entry != null)
				{
					tbGOAE.Text = entry.AdditionalText;
				}

				// BG
				entry = _Chain.TextChainEntries.Find((p) => { return p.TextChainEntryType.Equals(TextChainEntryType.BG); });
				if (entry != null)
				{
					tbBG.Text = entry.AdditionalText;
				}

				// HäVG
				entry = _Chain.TextChainEntries.Find((p) => { return p.TextChainEntryType.Equals(TextChainEntryType.WELDELOR); });
				if (entry != null)
				{
					tbWELDELOR.Text = entry.AdditionalText;
				}

			}

			// The method body is empty, so this call has no effect yet.
			EnableDisableFields();

			// Kein Control hat den Focus, explizites setzen des FOCUS auf das erste Eingabefeld
			tbShort.Focus();
		}

		/// <summary>
		/// Initialisieren der Daten für diesen Form
		/// </summary>
		private void InitializeForm()
		{
		}

		/// <summary>
		/// Prüft, ob sich die Eingaben verändert haben.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HasChanged(object sender, EventArgs e)
		{
			// All five text boxes share this handler, and the flag is only ever raised here, never
			// cleared.
			if (!Changed)
			{
				Changed = true;
			}
		}

		/// <summary>
		/// Löst das Validieren der Eingabefelder aus.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OkBtn_Click(object sender, EventArgs e)
		{
			Guard.ArgumentNotNull(_Chain, "Leistungskette muss gesetzt sein");

			// One parser serves all four fields, so LastParsedErrorDescription must be read right
			// after the ParseText call that failed.
			LeistungParser parser = new LeistungParser();

			if (string.IsNullOrEmpty(tbShort.Text))
			{
				MessageDialog.ShowError("Sie müssen ein Kürzel eingeben!");
				// Setting DialogResult to None keeps the modal dialog open so the user can correct
				// the input.
				this.DialogResult = DialogResult.None;
				return;
			}

			if (string.IsNullOrEmpty(tbDescription.Text))
			{
				MessageDialog.ShowError("Sie müssen eine Beschreibung eingeben!");
				this.DialogResult = DialogResult.None;
				return;
			}

			// EBM-String validieren
			if (!string.IsNullOrEmpty(tbEBM.Text) && !parser.ParseText(tbEBM.Text, GebuehrenOrdnung.EBM))
			{
				MessageDialog.ShowError(string.Format(SR.TextChain_ErrorParsingChainDefinition, "EBM", parser.LastParsedErrorDescription));
				this.DialogResult = DialogResult.None;
				return;
			}

			// GOÄ-String validieren
			if (!string.IsNullOrEmpty(tbGOAE.Text) && !parser.ParseText(tbGOAE.Text, GebuehrenOrdnung.GOAE))
			{
				MessageDialog.ShowError(string.Format(SR.TextChain_ErrorParsingChainDefinition, "GOÄ", parser.LastParsedErrorDescription));
				this.DialogResult = DialogResult.None;
				return;
			}

			// BG-String validieren
			if (!string.IsNullOrEmpty(tbBG.Text) && !parser.ParseText(tbBG.Text, GebuehrenOrdnung.UvGoae))
			{
				MessageDialog.ShowError(string.Format(SR.TextChain_ErrorParsingChainDefinition, "BG", parser.LastParsedErrorDescription));
				this.DialogResult = DialogResult.None;
				return;
			}

			// HÄVG-String validieren
			if (!string.IsNullOrEmpty(tbWELDELOR.Text) && !parser.ParseText(tbWELDELOR.Text, GebuehrenOrdnung.WELDELOR))
			{
				MessageDialog.ShowError(string.Format(SR.TextChain_ErrorParsingChainDefinition, "HÄVG", parser.LastParsedErrorDescription));
				this.DialogResult = DialogResult.None;
				return;
			}

			// All checks have passed at this point, and nothing was written to the chain before
			// this step.
			if (_Chain != null)
			{
				_Chain.Short = tbShort.Text;
				_Chain.Description = tbDescription.Text;

				// EBM
				TextChainEntry entry = _Chain.TextChainEntries.Find((p) => { return p.TextChainEntryType.Equals(TextChainEntryType.EBM); });
				// A missing entry of this type is created and added, so even an empty box produces
				// an entry whose AdditionalText is an empty string.
				if (entry == null)
				{
					entry = new TextChainEntry();
					entry.TextChainEntryType = TextChainEntryType.EBM;
					_Chain.AddChainEntry(entry);
				}

				entry.AdditionalText = tbEBM.Text;

				// GOÄ
				entry = _Chain.TextChainEntries.Find((p) => { return p.TextChainEntryType.Equals(TextChainEntryType.GOAE); });
				if (entry == null)
				{
					entry = new TextChainEntry();
					entry.TextChainEntryType = TextChainEntryType.GOAE;
					_Chain.AddChainEntry(entry);
				}

				entry.AdditionalText = tbGOAE.Text;

				// BG
				entry = _Chain.TextChainEntries.Find((p) => { return p.TextChainEntryType.Equals(TextChainEntryType.BG); });
				if (entry == null)
				{
					entry = new TextChainEntry();
					entry.TextChainEntryType = TextChainEntryType.BG;
					_Chain.AddChainEntry(entry);
				}

				entry.AdditionalText = tbBG.Text;

				// HäVG
				entry = _Chain.TextChainEntries.Find((p) => { return p.TextChainEntryType.Equals(TextChainEntryType.WELDELOR); });
				if (entry == null)
				{
					entry = new TextChainEntry();
					entry.TextChainEntryType = TextChainEntryType.WELDELOR;
					_Chain.AddChainEntry(entry);
				}

				entry.AdditionalText = tbWELDELOR.Text;
			}
		}

		/// <summary>
		/// Focus is set again on every activation, not only when the dialog first opens.
		/// </summary>
		private void ChainEditDialog_Activated(object sender, EventArgs e)
		{
			// Kein Control hat den Focus, explizites setzen des FOCUS auf das erste Eingabefeld
			tbShort.Focus();            
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer-generated code; it also wires OkBtn.Click and all five TextChanged handlers,
		/// which the constructor's ordering relies on.
		/// </summary>
		private void InitializeComponent()
		{
            this.label4 = new System.Windows.Forms.Label();
            this.tbEBM = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbShort = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbGOAE = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbBG = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbWELDELOR = new System.Windows.Forms.TextBox();
            this.lblWeldelor = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.tbWELDELOR);
            this.ContentPanel.Controls.Add(this.lblWeldelor);
            this.ContentPanel.Controls.Add(this.tbBG);
            this.ContentPanel.Controls.Add(this.label5);
            this.ContentPanel.Controls.Add(this.tbGOAE);
            this.ContentPanel.Controls.Add(this.label3);
            this.ContentPanel.Controls.Add(this.groupBox1);
            this.ContentPanel.Controls.Add(this.tbEBM);
            this.ContentPanel.Controls.Add(this.label4);
            this.ContentPanel.Size = new System.Drawing.Size(556, 191);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Location = new System.Drawing.Point(0, 0);
            this.BtnPanel.Size = new System.Drawing.Size(403, 36);
            // 
            // OkBtn
            // 
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "EBM:";
            // 
            // tbEBM
            // 
            this.tbEBM.AcceptsReturn = true;
            this.tbEBM.Location = new System.Drawing.Point(94, 82);
            this.tbEBM.Name = "tbEBM";
            this.tbEBM.Size = new System.Drawing.Size(446, 20);
            this.tbEBM.TabIndex = 6;
            this.tbEBM.TextChanged += new System.EventHandler(this.HasChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.tbDescription);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tbShort);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(7, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(540, 72);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // tbDescription
            // 
            this.tbDescription.AcceptsReturn = true;
            this.tbDescription.Location = new System.Drawing.Point(87, 39);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(446, 20);
            this.tbDescription.TabIndex = 4;
            this.tbDescription.TextChanged += new System.EventHandler(this.HasChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Beschreibung:";
            // 
            // tbShort
            // 
            this.tbShort.AcceptsReturn = true;
            this.tbShort.Location = new System.Drawing.Point(87, 13);
            this.tbShort.Name = "tbShort";
            this.tbShort.Size = new System.Drawing.Size(116, 20);
            this.tbShort.TabIndex = 2;
            this.tbShort.TextChanged += new System.EventHandler(this.HasChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Kürzel:";
            // 
            // tbGOAE
            // 
            this.tbGOAE.AcceptsReturn = true;
            this.tbGOAE.Location = new System.Drawing.Point(94, 108);
            this.tbGOAE.Name = "tbGOAE";
            this.tbGOAE.Size = new System.Drawing.Size(446, 20);
            this.tbGOAE.TabIndex = 8;
            this.tbGOAE.TextChanged += new System.EventHandler(this.HasChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "GOÄ:";
            // 
            // tbBG
            // 
            this.tbBG.AcceptsReturn = true;
            this.tbBG.Location = new System.Drawing.Point(94, 134);
            this.tbBG.Name = "tbBG";
            this.tbBG.Size = new System.Drawing.Size(446, 20);
            this.tbBG.TabIndex = 10;
            this.tbBG.TextChanged += new System.EventHandler(this.HasChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 137);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "BG:";
            // 
            // tbWELDELOR
            // 
            this.tbWELDELOR.AcceptsReturn = true;
            this.tbWELDELOR.Location = new System.Drawing.Point(94, 160);
            this.tbWELDELOR.Name = "tbWELDELOR";
            this.tbWELDELOR.Size = new System.Drawing.Size(446, 20);
            this.tbWELDELOR.TabIndex = 12;
            this.tbWELDELOR.TextChanged += new System.EventHandler(this.HasChanged);
            // 
            // lblWeldelor
            // 
            this.lblWeldelor.AutoSize = true;
            this.lblWeldelor.Location = new System.Drawing.Point(13, 163);
            this.lblWeldelor.Name = "lblWeldelor";
            this.lblWeldelor.Size = new System.Drawing.Size(40, 13);
            this.lblWeldelor.TabIndex = 11;
            this.lblWeldelor.Text = "HÄVG:";
            // 
            // ChainEditDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 239);
            this.Name = "ChainEditDialog";
            this.Text = "Leistungskette bearbeiten";
            this.Activated += new System.EventHandler(this.ChainEditDialog_Activated);
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
