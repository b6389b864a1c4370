using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI {
	public class EpikriseNachuntersuchungKindGesamtUC : UserControl {
		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;
		private GroupBox _gbEpikriseNachuntersuchung;
		private EpikriseNachuntersuchungUC epikriseNachuntersuchungUC1;
		private TableControlUC EpikriseNachuntersuchungTableControlUC;
		private EpikriseNachuntersuchungKindHeadUC epikriseNachuntersuchungKindHeadUC1;
		private EpikriseNachuntersuchungKindRowUC epikriseNachuntersuchungKindRowUC1;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			_gbEpikriseNachuntersuchung = new GroupBox();
			epikriseNachuntersuchungUC1 = new EpikriseNachuntersuchungUC();
			epikriseNachuntersuchungKindRowUC1 = new EpikriseNachuntersuchungKindRowUC();
			epikriseNachuntersuchungKindHeadUC1 = new EpikriseNachuntersuchungKindHeadUC();
			EpikriseNachuntersuchungTableControlUC = new TableControlUC();
			_gbEpikriseNachuntersuchung.SuspendLayout();
			SuspendLayout();
			// 
			// _gbEpikriseNachuntersuchung
			// 
			_gbEpikriseNachuntersuchung.BackColor = System.Drawing.Color.Transparent;
			_gbEpikriseNachuntersuchung.Controls.Add(epikriseNachuntersuchungUC1);
			_gbEpikriseNachuntersuchung.Controls.Add(epikriseNachuntersuchungKindRowUC1);
			_gbEpikriseNachuntersuchung.Controls.Add(epikriseNachuntersuchungKindHeadUC1);
			_gbEpikriseNachuntersuchung.Controls.Add(EpikriseNachuntersuchungTableControlUC);
			_gbEpikriseNachuntersuchung.Dock = DockStyle.Fill;
			_gbEpikriseNachuntersuchung.Location = new Point(0, 0);
			_gbEpikriseNachuntersuchung.Name = "_gbEpikriseNachuntersuchung";
			_gbEpikriseNachuntersuchung.Size = new Size(755, 829);
			_gbEpikriseNachuntersuchung.TabIndex = 0;
			_gbEpikriseNachuntersuchung.TabStop = false;
			_gbEpikriseNachuntersuchung.Text = "2. Untersuchung nach Endbindung";
			// 
			// epikriseNachuntersuchungUC1
			// 
			epikriseNachuntersuchungUC1.Location = new Point(1, 7);
			epikriseNachuntersuchungUC1.Name = "epikriseNachuntersuchungUC1";
			epikriseNachuntersuchungUC1.Size = new Size(753, 522);
			epikriseNachuntersuchungUC1.TabIndex = 0;
			// 
			// epikriseNachuntersuchungKindRowUC1
			// 
			epikriseNachuntersuchungKindRowUC1.BackColor = System.Drawing.Color.Transparent;
			epikriseNachuntersuchungKindRowUC1.CurrentViewState = TableRowUC.ViewState.SummaryView;
			epikriseNachuntersuchungKindRowUC1.Data = null;
			epikriseNachuntersuchungKindRowUC1.Location = new Point(0, 572);
			epikriseNachuntersuchungKindRowUC1.Name = "epikriseNachuntersuchungKindRowUC1";
			epikriseNachuntersuchungKindRowUC1.Size = new Size(725, 251);
			epikriseNachuntersuchungKindRowUC1.TabIndex = 4;
			epikriseNachuntersuchungKindRowUC1.Visible = false;
			// 
			// epikriseNachuntersuchungKindHeadUC1
			// 
			epikriseNachuntersuchungKindHeadUC1.BackColor = System.Drawing.Color.Transparent;
			epikriseNachuntersuchungKindHeadUC1.Location = new Point(0, 546);
			epikriseNachuntersuchungKindHeadUC1.Name = "epikriseNachuntersuchungKindHeadUC1";
			epikriseNachuntersuchungKindHeadUC1.Size = new Size(725, 20);
			epikriseNachuntersuchungKindHeadUC1.TabIndex = 5;
			epikriseNachuntersuchungKindHeadUC1.Visible = false;
			// 
			// EpikriseNachuntersuchungTableControlUC
			// 
			EpikriseNachuntersuchungTableControlUC.BackColor = System.Drawing.Color.Transparent;
			EpikriseNachuntersuchungTableControlUC.Data = null;
			EpikriseNachuntersuchungTableControlUC.HeaderControl = null;
			EpikriseNachuntersuchungTableControlUC.Location = new Point(1, 546);
			EpikriseNachuntersuchungTableControlUC.Margin = new Padding(0);
			EpikriseNachuntersuchungTableControlUC.Name = "EpikriseNachuntersuchungTableControlUC";
			EpikriseNachuntersuchungTableControlUC.RowControl = null;
			EpikriseNachuntersuchungTableControlUC.Size = new Size(754, 204);
			EpikriseNachuntersuchungTableControlUC.TabIndex = 3;
			EpikriseNachuntersuchungTableControlUC.ToggleDetail = false;
			// 
			// EpikriseNachuntersuchungKindGesamtUC
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = System.Drawing.Color.Transparent;
			Controls.Add(_gbEpikriseNachuntersuchung);
			Name = "EpikriseNachuntersuchungKindGesamtUC";
			Size = new Size(755, 829);
			_gbEpikriseNachuntersuchung.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

		public EpikriseNachuntersuchungKindGesamtUC() {
			InitializeComponent();
		}


		public EpikriseNachuntersuchungKindGesamtUC(Dorrezo.Evlerio.Beo.MutterKindPaket.MutterpassDocument doc) {
			InitializeComponent();

			epikriseNachuntersuchungUC1._cbUnterschriftDesArztes.CheckedChanged += new EventHandler(_chUnterschriftDesArztes_CheckedChanged);

			epikriseNachuntersuchungUC1._bsZweiteUntersuchungMutter.DataSource = doc.EpikriseZweiteUntersuchungMutterInstance;
			epikriseNachuntersuchungUC1.InitView(doc);
			epikriseNachuntersuchungUC1._errorProvider.DataSource = epikriseNachuntersuchungUC1._bsZweiteUntersuchungMutter;

			epikriseNachuntersuchungUC1.untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += new EventHandler(_btgbUntersuchungsstatusStandardwerte_Click);

			epikriseNachuntersuchungUC1.untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlMit.DataBindings.Add("Checked", doc.EpikriseZweiteUntersuchungMutterInstance, "ZweiteUntersuchungBOUntersuchungsstatusMit");
			epikriseNachuntersuchungUC1.untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOhne.DataBindings.Add("Checked", doc.EpikriseZweiteUntersuchungMutterInstance, "ZweiteUntersuchungBOUntersuchungsstatusOhne");
			epikriseNachuntersuchungUC1.untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOffen.DataBindings.Add("Checked", doc.EpikriseZweiteUntersuchungMutterInstance, "ZweiteUntersuchungBOUntersuchungsstatusOffen");


			EpikriseNachuntersuchungTableControlUC.Data = doc.EpikriseZweiteUntersuchungKindList;
			EpikriseNachuntersuchungTableControlUC.HeaderControl = epikriseNachuntersuchungKindHeadUC1.GetType();
			EpikriseNachuntersuchungTableControlUC.RowControl = epikriseNachuntersuchungKindRowUC1.GetType();
			EpikriseNachuntersuchungTableControlUC.InitView(doc);
			SetSignature(doc);
			SetSignatureVisible();
		}

		private void SetSignatureVisible() {
			if (epikriseNachuntersuchungUC1._cbUnterschriftDesArztes.Checked) {
				epikriseNachuntersuchungUC1._tbZweituntersuchungArzt.Visible = true;
				epikriseNachuntersuchungUC1._tbZweituntersuchungArztTitel.Visible = true;
				epikriseNachuntersuchungUC1._tbZweituntersuchungArztVorname.Visible = true;
				epikriseNachuntersuchungUC1._ulBesonderheitenArzt.Visible = true;
			}
			else {
				epikriseNachuntersuchungUC1._tbZweituntersuchungArzt.Visible = false;
				epikriseNachuntersuchungUC1._tbZweituntersuchungArztTitel.Visible = false;
				epikriseNachuntersuchungUC1._tbZweituntersuchungArztVorname.Visible = false;
				epikriseNachuntersuchungUC1._ulBesonderheitenArzt.Visible = false;
			}
		}

		private void SetSignature(Dorrezo.Evlerio.Beo.MutterKindPaket.MutterpassDocument data) {
			if (data != null && data.EpikriseZweiteUntersuchungMutterInstance != null
				&& data.EpikriseZweiteUntersuchungMutterInstance.AuthorLastName != null
				&& !string.Empty.Equals(data.EpikriseZweiteUntersuchungMutterInstance.AuthorLastName)) {
				epikriseNachuntersuchungUC1._cbUnterschriftDesArztes.Checked = true;
			}
		}

		private void FillSignature() {
			if (epikriseNachuntersuchungUC1._cbUnterschriftDesArztes.Checked) {
				((Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseZweiteUntersuchungMutter)epikriseNachuntersuchungUC1._bsZweiteUntersuchungMutter.DataSource).FillSignature();
			}
		}

		private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e) {
			((Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseZweiteUntersuchungMutter)epikriseNachuntersuchungUC1._bsZweiteUntersuchungMutter.DataSource).SetZweiteUntersuchungBODefaults();
		}

		private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e) {
			if (((Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseZweiteUntersuchungMutter)epikriseNachuntersuchungUC1._bsZweiteUntersuchungMutter.DataSource).ZweiteUntersuchungBOUntersuchungsstatusOffen) {
				((Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseZweiteUntersuchungMutter)epikriseNachuntersuchungUC1._bsZweiteUntersuchungMutter.DataSource).SetZweiteUntersuchungBODefaults();
			}
			SetSignatureVisible();
			FillSignature();
		}
	}
}
