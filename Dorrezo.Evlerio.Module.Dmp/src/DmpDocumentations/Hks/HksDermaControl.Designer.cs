namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Hks
{
    partial class HksDermaControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpHksReferral = new System.Windows.Forms.GroupBox();
			this._lblUeberweiserHatHKSDurchgefuehrt = new System.Windows.Forms.Label();
			this._pnlUeberweiserHatHKSDurchgefuehrt = new System.Windows.Forms.Panel();
			this._optUeberweiserHatHKSDurchgefuehrtNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optUeberweiserHatHKSDurchgefuehrtYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lblReferral = new System.Windows.Forms.Label();
			this._pnlReferral = new System.Windows.Forms.Panel();
			this._optReferralNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optReferralYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this.grpPresumptiveDiag = new System.Windows.Forms.GroupBox();
			this._lblAndererHautkrebs = new System.Windows.Forms.Label();
			this._pnlAndererHautkrebs = new System.Windows.Forms.Panel();
			this._optNIAndererHautkrebsNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optNIAndererHautkrebsYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lblVerdachtsdiagnose = new System.Windows.Forms.Label();
			this._pnlVerdachtsdiagnose = new System.Windows.Forms.Panel();
			this._optVerdachtsdiagnoseNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optVerdachtsdiagnoseYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lblSpinozellularesKarzinom = new System.Windows.Forms.Label();
			this._pnlSpinozellularesKarzinom = new System.Windows.Forms.Panel();
			this._optSpinozellularesKarzinomNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optSpinozellularesKarzinomYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lblBasalzellkarzinom = new System.Windows.Forms.Label();
			this._pnlBasalzellkarzinom = new System.Windows.Forms.Panel();
			this._optBasalzellkarzinomNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optBasalzellkarzinomYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lblMalignesMelanom = new System.Windows.Forms.Label();
			this._pnlMalignesMelanom = new System.Windows.Forms.Panel();
			this._optMalignesMelanomNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optMalignesMelanomYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this.grpDermaReferral = new System.Windows.Forms.GroupBox();
			this._lblVerdachtsdiagnoseDerma = new System.Windows.Forms.Label();
			this._pnlVerdachtsdiagnoseDerma = new System.Windows.Forms.Panel();
			this._optVerdachtsdiagnoseDermaNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optVerdachtsdiagnoseDermaYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lblSonstigerBefund = new System.Windows.Forms.Label();
			this._pnlSonstigerBefund = new System.Windows.Forms.Panel();
			this._optSonstigerBefundNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optSonstigerBefundYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lblAndererHautkrebsDerma = new System.Windows.Forms.Label();
			this._pnlAndererHautkrebsDerma = new System.Windows.Forms.Panel();
			this._optAndererHautkrebsDermaNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optAndererHautkrebsDermaYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lblRefSpinozellularesKarzinom = new System.Windows.Forms.Label();
			this._pnlRefSpinozellularesKarzinom = new System.Windows.Forms.Panel();
			this._optRefSpinozellularesKarzinomNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optRefSpinozellularesKarzinomYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lblRefBasalzellkarzinom = new System.Windows.Forms.Label();
			this._pnlRefBasalzellkarzinom = new System.Windows.Forms.Panel();
			this._optRefBasalzellkarzinomNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optRefBasalzellkarzinomYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lblRefMalignesMelanom = new System.Windows.Forms.Label();
			this._pnlRefMalignesMelanom = new System.Windows.Forms.Panel();
			this._optRefMalignesMelanomNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optRefMalignesMelanomYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this.grpBiopsie = new System.Windows.Forms.GroupBox();
			this._lblDerzeitKeineWeitereTherapie = new System.Windows.Forms.Label();
			this._pnlDerzeitKeineWeitereTherapie = new System.Windows.Forms.Panel();
			this._optDerzeitKeineWeitereTherapieNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optDerzeitKeineWeitereTherapieYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lblAnderweitigeTherapie = new System.Windows.Forms.Label();
			this._pnlAnderweitigeTherapie = new System.Windows.Forms.Panel();
			this._optAnderweitigeTherapieNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optAnderweitigeTherapieYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._pnlAnzahlBiopsien = new System.Windows.Forms.Panel();
			this._txtAnzahlBiopsien = new System.Windows.Forms.MaskedTextBox();
			this._lblAnzahlBiopsien = new System.Windows.Forms.Label();
			this._lblBiopsie = new System.Windows.Forms.Label();
			this._pnlBiopsie = new System.Windows.Forms.Panel();
			this._optBiopsieNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optBiopsieYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this.grpHistopathologie = new System.Windows.Forms.GroupBox();
			this._lblAndereNRHautveraenderung = new System.Windows.Forms.Label();
			this._pnlAndereNRHautveraenderung = new System.Windows.Forms.Panel();
			this._optAndereNRHautveraenderungNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optAndereNRHautveraenderungYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lblAktinischeKeratose = new System.Windows.Forms.Label();
			this._pnlAktinischeKeratose = new System.Windows.Forms.Panel();
			this._optAktinischeKeratoseNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optAktinischeKeratoseYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lbljcdaNN = new System.Windows.Forms.Label();
			this._pnljcdaNN = new System.Windows.Forms.Panel();
			this._optjcdaNNNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optjcdaNNYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lblAtypischerNN = new System.Windows.Forms.Label();
			this._pnlAtypischerNN = new System.Windows.Forms.Panel();
			this._optAtypischerNNNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optAtypischerNNYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lblAndererHautkrebsHisto = new System.Windows.Forms.Label();
			this._pnlAndererHautkrebsHisto = new System.Windows.Forms.Panel();
			this._optAndererHautkrebsHistoNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optAndererHautkrebsHistoYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._pnlAllHistoSpinozellularesKarzinomKlassifikation = new System.Windows.Forms.Panel();
			this._lblHistoSpinozellularesKarzinomGrading = new System.Windows.Forms.Label();
			this._pnlHistoSpinozellularesKarzinomGrading = new System.Windows.Forms.Panel();
			this._optG4 = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optG3 = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optG2 = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optG1 = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optGx = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lblHistoSpinozellularesKarzinomKlassifikation = new System.Windows.Forms.Label();
			this._pnlHistoSpinozellularesKarzinomKlassifikation = new System.Windows.Forms.Panel();
			this._optInvasivesKarzinom = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optKarzinomaInSitu = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._pnlAllBasalkarzinomSize = new System.Windows.Forms.Panel();
			this._lblBasalkarzinomVertSize = new System.Windows.Forms.Label();
			this._lblBasalkarzinomHorSize = new System.Windows.Forms.Label();
			this._pnlBasalkarzinomSize = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this._txtTumordurchmesserVert = new System.Windows.Forms.TextBox();
			this.lblMm1 = new System.Windows.Forms.Label();
			this._txtTumordurchmesserHor = new System.Windows.Forms.TextBox();
			this._pnlAllHistoMalignesMelanom = new System.Windows.Forms.Panel();
			this._lblHistoMalignesMelanomSize = new System.Windows.Forms.Label();
			this._pnlMalignesMelanomTumorSize = new System.Windows.Forms.Panel();
			this._optGreaterFour = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optTwoToFour = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optOneToTwo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optSmallerOne = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lblHistoMalignesMelanomKlassifikation = new System.Windows.Forms.Label();
			this._pnlHistoMalignesMelanomKlassifikation = new System.Windows.Forms.Panel();
			this._optInvasivesMelanom = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optMelanomaInSitu = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lblHistoSpinozellularesKarzinom = new System.Windows.Forms.Label();
			this._pnlHistoSpinozellularesKarzinom = new System.Windows.Forms.Panel();
			this._optHistoSpinozellularesKarzinomNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optHistoSpinozellularesKarzinomYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lblHistoBasalzellkarzinom = new System.Windows.Forms.Label();
			this._pnlHistoBasalzellkarzinom = new System.Windows.Forms.Panel();
			this._optHistoBasalzellkarzinomNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optHistoBasalzellkarzinomYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._lblHistoMalignesMelanom = new System.Windows.Forms.Label();
			this._pnlHistoMalignesMelanom = new System.Windows.Forms.Panel();
			this._optHistoMalignesMelanomNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this._optHistoMalignesMelanomYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
			this.grpHksReferral.SuspendLayout();
			this._pnlUeberweiserHatHKSDurchgefuehrt.SuspendLayout();
			this._pnlReferral.SuspendLayout();
			this.grpPresumptiveDiag.SuspendLayout();
			this._pnlAndererHautkrebs.SuspendLayout();
			this._pnlVerdachtsdiagnose.SuspendLayout();
			this._pnlSpinozellularesKarzinom.SuspendLayout();
			this._pnlBasalzellkarzinom.SuspendLayout();
			this._pnlMalignesMelanom.SuspendLayout();
			this.grpDermaReferral.SuspendLayout();
			this._pnlVerdachtsdiagnoseDerma.SuspendLayout();
			this._pnlSonstigerBefund.SuspendLayout();
			this._pnlAndererHautkrebsDerma.SuspendLayout();
			this._pnlRefSpinozellularesKarzinom.SuspendLayout();
			this._pnlRefBasalzellkarzinom.SuspendLayout();
			this._pnlRefMalignesMelanom.SuspendLayout();
			this.grpBiopsie.SuspendLayout();
			this._pnlDerzeitKeineWeitereTherapie.SuspendLayout();
			this._pnlAnderweitigeTherapie.SuspendLayout();
			this._pnlAnzahlBiopsien.SuspendLayout();
			this._pnlBiopsie.SuspendLayout();
			this.grpHistopathologie.SuspendLayout();
			this._pnlAndereNRHautveraenderung.SuspendLayout();
			this._pnlAktinischeKeratose.SuspendLayout();
            this._pnljcdaNN.SuspendLayout();
            this._pnlAtypischerNN.SuspendLayout();
			this._pnlAndererHautkrebsHisto.SuspendLayout();
            this._pnlAllHistoSpinozellularesKarzinomKlassifikation.SuspendLayout();
            this._pnlHistoSpinozellularesKarzinomGrading.SuspendLayout();
            this._pnlHistoSpinozellularesKarzinomKlassifikation.SuspendLayout();
			this._pnlAllBasalkarzinomSize.SuspendLayout();
			this._pnlBasalkarzinomSize.SuspendLayout();
			this._pnlAllHistoMalignesMelanom.SuspendLayout();
			this._pnlMalignesMelanomTumorSize.SuspendLayout();
			this._pnlHistoMalignesMelanomKlassifikation.SuspendLayout();
			this._pnlHistoSpinozellularesKarzinom.SuspendLayout();
			this._pnlHistoBasalzellkarzinom.SuspendLayout();
			this._pnlHistoMalignesMelanom.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpHksReferral
			// 
			this.grpHksReferral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpHksReferral.Controls.Add(this._lblUeberweiserHatHKSDurchgefuehrt);
			this.grpHksReferral.Controls.Add(this._pnlUeberweiserHatHKSDurchgefuehrt);
			this.grpHksReferral.Controls.Add(this._lblReferral);
			this.grpHksReferral.Controls.Add(this._pnlReferral);
			this.grpHksReferral.Location = new System.Drawing.Point(3, 3);
			this.grpHksReferral.Name = "grpHksReferral";
			this.grpHksReferral.Size = new System.Drawing.Size(750, 74);
			this.grpHksReferral.TabIndex = 1;
			this.grpHksReferral.TabStop = false;
			this.grpHksReferral.Text = "1. Überweisung im Rahmen des Hautkrebsscreenings";
			// 
			// _lblUeberweiserHatHKSDurchgefuehrt
			// 
			this._lblUeberweiserHatHKSDurchgefuehrt.AutoSize = true;
			this._lblUeberweiserHatHKSDurchgefuehrt.Location = new System.Drawing.Point(6, 46);
			this._lblUeberweiserHatHKSDurchgefuehrt.Name = "_lblUeberweiserHatHKSDurchgefuehrt";
			this._lblUeberweiserHatHKSDurchgefuehrt.Size = new System.Drawing.Size(208, 13);
			this._lblUeberweiserHatHKSDurchgefuehrt.TabIndex = 2;
			this._lblUeberweiserHatHKSDurchgefuehrt.Text = "Überweisender Arzt hat HKS durchgeführt:";
			// 
			// _pnlUeberweiserHatHKSDurchgefuehrt
			// 
			this._pnlUeberweiserHatHKSDurchgefuehrt.Controls.Add(this._optUeberweiserHatHKSDurchgefuehrtNo);
			this._pnlUeberweiserHatHKSDurchgefuehrt.Controls.Add(this._optUeberweiserHatHKSDurchgefuehrtYes);
			this._pnlUeberweiserHatHKSDurchgefuehrt.Location = new System.Drawing.Point(440, 43);
			this._pnlUeberweiserHatHKSDurchgefuehrt.Name = "_pnlUeberweiserHatHKSDurchgefuehrt";
			this._pnlUeberweiserHatHKSDurchgefuehrt.Size = new System.Drawing.Size(116, 20);
			this._pnlUeberweiserHatHKSDurchgefuehrt.TabIndex = 3;
			// 
			// _optUeberweiserHatHKSDurchgefuehrtNo
			// 
			this._optUeberweiserHatHKSDurchgefuehrtNo.AutoSize = true;
			this._optUeberweiserHatHKSDurchgefuehrtNo.Location = new System.Drawing.Point(69, 1);
			this._optUeberweiserHatHKSDurchgefuehrtNo.Name = "_optUeberweiserHatHKSDurchgefuehrtNo";
			this._optUeberweiserHatHKSDurchgefuehrtNo.Size = new System.Drawing.Size(47, 17);
			this._optUeberweiserHatHKSDurchgefuehrtNo.TabIndex = 2;
			this._optUeberweiserHatHKSDurchgefuehrtNo.TabStop = true;
			this._optUeberweiserHatHKSDurchgefuehrtNo.Text = "Nein";
			this._optUeberweiserHatHKSDurchgefuehrtNo.UseVisualStyleBackColor = true;
			// 
			// _optUeberweiserHatHKSDurchgefuehrtYes
			// 
			this._optUeberweiserHatHKSDurchgefuehrtYes.AutoSize = true;
			this._optUeberweiserHatHKSDurchgefuehrtYes.Location = new System.Drawing.Point(1, 1);
			this._optUeberweiserHatHKSDurchgefuehrtYes.Name = "_optUeberweiserHatHKSDurchgefuehrtYes";
			this._optUeberweiserHatHKSDurchgefuehrtYes.Size = new System.Drawing.Size(36, 17);
			this._optUeberweiserHatHKSDurchgefuehrtYes.TabIndex = 1;
			this._optUeberweiserHatHKSDurchgefuehrtYes.TabStop = true;
			this._optUeberweiserHatHKSDurchgefuehrtYes.Text = "Ja";
			this._optUeberweiserHatHKSDurchgefuehrtYes.UseVisualStyleBackColor = true;
			// 
			// _lblReferral
			// 
			this._lblReferral.AutoSize = true;
			this._lblReferral.Location = new System.Drawing.Point(6, 22);
			this._lblReferral.Name = "_lblReferral";
			this._lblReferral.Size = new System.Drawing.Size(344, 13);
			this._lblReferral.TabIndex = 1;
			this._lblReferral.Text = "Patient kommt auf Überweisung im Rahmen des Hautkrebs-Screenings:";
			// 
			// _pnlReferral
			// 
			this._pnlReferral.Controls.Add(this._optReferralNo);
			this._pnlReferral.Controls.Add(this._optReferralYes);
			this._pnlReferral.Location = new System.Drawing.Point(440, 19);
			this._pnlReferral.Name = "_pnlReferral";
			this._pnlReferral.Size = new System.Drawing.Size(116, 20);
			this._pnlReferral.TabIndex = 1;
			// 
			// _optReferralNo
			// 
			this._optReferralNo.AutoSize = true;
			this._optReferralNo.Location = new System.Drawing.Point(69, 1);
			this._optReferralNo.Name = "_optReferralNo";
			this._optReferralNo.Size = new System.Drawing.Size(47, 17);
			this._optReferralNo.TabIndex = 2;
			this._optReferralNo.TabStop = true;
			this._optReferralNo.Text = "Nein";
			this._optReferralNo.UseVisualStyleBackColor = true;
			// 
			// _optReferralYes
			// 
			this._optReferralYes.AutoSize = true;
			this._optReferralYes.Location = new System.Drawing.Point(1, 1);
			this._optReferralYes.Name = "_optReferralYes";
			this._optReferralYes.Size = new System.Drawing.Size(36, 17);
			this._optReferralYes.TabIndex = 1;
			this._optReferralYes.TabStop = true;
			this._optReferralYes.Text = "Ja";
			this._optReferralYes.UseVisualStyleBackColor = true;
			// 
			// grpPresumptiveDiag
			// 
			this.grpPresumptiveDiag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpPresumptiveDiag.Controls.Add(this._lblAndererHautkrebs);
			this.grpPresumptiveDiag.Controls.Add(this._pnlAndererHautkrebs);
			this.grpPresumptiveDiag.Controls.Add(this._lblVerdachtsdiagnose);
			this.grpPresumptiveDiag.Controls.Add(this._pnlVerdachtsdiagnose);
			this.grpPresumptiveDiag.Controls.Add(this._lblSpinozellularesKarzinom);
			this.grpPresumptiveDiag.Controls.Add(this._pnlSpinozellularesKarzinom);
			this.grpPresumptiveDiag.Controls.Add(this._lblBasalzellkarzinom);
			this.grpPresumptiveDiag.Controls.Add(this._pnlBasalzellkarzinom);
			this.grpPresumptiveDiag.Controls.Add(this._lblMalignesMelanom);
			this.grpPresumptiveDiag.Controls.Add(this._pnlMalignesMelanom);
			this.grpPresumptiveDiag.Location = new System.Drawing.Point(3, 82);
			this.grpPresumptiveDiag.Name = "grpPresumptiveDiag";
			this.grpPresumptiveDiag.Size = new System.Drawing.Size(750, 138);
            this.grpPresumptiveDiag.TabIndex = 1;
			this.grpPresumptiveDiag.TabStop = false;
			this.grpPresumptiveDiag.Text = "2. Verdachtsdiagnose des überweisenden Arztes";
            // 
            // _lblAndererHautkrebs
            // 
            this._lblAndererHautkrebs.AutoSize = true;
            this._lblAndererHautkrebs.Location = new System.Drawing.Point(25, 118);
            this._lblAndererHautkrebs.Name = "_lblAndererHautkrebs";
            this._lblAndererHautkrebs.Size = new System.Drawing.Size(116, 13);
            this._lblAndererHautkrebs.TabIndex = 12;
            this._lblAndererHautkrebs.Text = "2.5 anderer Hautkrebs:";
            // 
            // _pnlAndererHautkrebs
            // 
            this._pnlAndererHautkrebs.Controls.Add(this._optNIAndererHautkrebsNo);
            this._pnlAndererHautkrebs.Controls.Add(this._optNIAndererHautkrebsYes);
            this._pnlAndererHautkrebs.Location = new System.Drawing.Point(456, 116);
            this._pnlAndererHautkrebs.Name = "_pnlAndererHautkrebs";
            this._pnlAndererHautkrebs.Size = new System.Drawing.Size(116, 20);
            this._pnlAndererHautkrebs.TabIndex = 11;
            // 
            // _optNIAndererHautkrebsNo
            // 
            this._optNIAndererHautkrebsNo.AutoSize = true;
            this._optNIAndererHautkrebsNo.Location = new System.Drawing.Point(69, 1);
            this._optNIAndererHautkrebsNo.Name = "_optNIAndererHautkrebsNo";
            this._optNIAndererHautkrebsNo.Size = new System.Drawing.Size(47, 17);
            this._optNIAndererHautkrebsNo.TabIndex = 1;
            this._optNIAndererHautkrebsNo.TabStop = true;
            this._optNIAndererHautkrebsNo.Text = "Nein";
            this._optNIAndererHautkrebsNo.UseVisualStyleBackColor = true;
            // 
            // _optNIAndererHautkrebsYes
            // 
            this._optNIAndererHautkrebsYes.AutoSize = true;
            this._optNIAndererHautkrebsYes.Location = new System.Drawing.Point(1, 1);
            this._optNIAndererHautkrebsYes.Name = "_optNIAndererHautkrebsYes";
            this._optNIAndererHautkrebsYes.Size = new System.Drawing.Size(36, 17);
            this._optNIAndererHautkrebsYes.TabIndex = 0;
            this._optNIAndererHautkrebsYes.TabStop = true;
            this._optNIAndererHautkrebsYes.Text = "Ja";
            this._optNIAndererHautkrebsYes.UseVisualStyleBackColor = true;
            // 
            // _lblVerdachtsdiagnose
            // 
            this._lblVerdachtsdiagnose.AutoSize = true;
            this._lblVerdachtsdiagnose.Location = new System.Drawing.Point(6, 23);
            this._lblVerdachtsdiagnose.Name = "_lblVerdachtsdiagnose";
            this._lblVerdachtsdiagnose.Size = new System.Drawing.Size(189, 13);
            this._lblVerdachtsdiagnose.TabIndex = 9;
            this._lblVerdachtsdiagnose.Text = "2.1 Liegt eine Verdachtsdiagnose vor?";
            // 
            // _pnlVerdachtsdiagnose
            // 
            this._pnlVerdachtsdiagnose.Controls.Add(this._optVerdachtsdiagnoseNo);
            this._pnlVerdachtsdiagnose.Controls.Add(this._optVerdachtsdiagnoseYes);
            this._pnlVerdachtsdiagnose.Location = new System.Drawing.Point(440, 20);
            this._pnlVerdachtsdiagnose.Name = "_pnlVerdachtsdiagnose";
            this._pnlVerdachtsdiagnose.Size = new System.Drawing.Size(116, 20);
            this._pnlVerdachtsdiagnose.TabIndex = 8;
            // 
            // _optVerdachtsdiagnoseNo
            // 
            this._optVerdachtsdiagnoseNo.AutoSize = true;
            this._optVerdachtsdiagnoseNo.Location = new System.Drawing.Point(69, 1);
            this._optVerdachtsdiagnoseNo.Name = "_optVerdachtsdiagnoseNo";
            this._optVerdachtsdiagnoseNo.Size = new System.Drawing.Size(47, 17);
            this._optVerdachtsdiagnoseNo.TabIndex = 1;
            this._optVerdachtsdiagnoseNo.TabStop = true;
            this._optVerdachtsdiagnoseNo.Text = "Nein";
            this._optVerdachtsdiagnoseNo.UseVisualStyleBackColor = true;
            // 
            // _optVerdachtsdiagnoseYes
            // 
            this._optVerdachtsdiagnoseYes.AutoSize = true;
            this._optVerdachtsdiagnoseYes.Location = new System.Drawing.Point(1, 1);
            this._optVerdachtsdiagnoseYes.Name = "_optVerdachtsdiagnoseYes";
            this._optVerdachtsdiagnoseYes.Size = new System.Drawing.Size(36, 17);
            this._optVerdachtsdiagnoseYes.TabIndex = 0;
            this._optVerdachtsdiagnoseYes.TabStop = true;
            this._optVerdachtsdiagnoseYes.Text = "Ja";
            this._optVerdachtsdiagnoseYes.UseVisualStyleBackColor = true;
            // 
            // _lblSpinozellularesKarzinom
            // 
            this._lblSpinozellularesKarzinom.AutoSize = true;
            this._lblSpinozellularesKarzinom.Location = new System.Drawing.Point(25, 95);
            this._lblSpinozellularesKarzinom.Name = "_lblSpinozellularesKarzinom";
            this._lblSpinozellularesKarzinom.Size = new System.Drawing.Size(144, 13);
            this._lblSpinozellularesKarzinom.TabIndex = 5;
            this._lblSpinozellularesKarzinom.Text = "2.4 Spinozelluläres Karzinom:";
            // 
            // _pnlSpinozellularesKarzinom
            // 
            this._pnlSpinozellularesKarzinom.Controls.Add(this._optSpinozellularesKarzinomNo);
            this._pnlSpinozellularesKarzinom.Controls.Add(this._optSpinozellularesKarzinomYes);
            this._pnlSpinozellularesKarzinom.Location = new System.Drawing.Point(456, 92);
            this._pnlSpinozellularesKarzinom.Name = "_pnlSpinozellularesKarzinom";
            this._pnlSpinozellularesKarzinom.Size = new System.Drawing.Size(116, 20);
            this._pnlSpinozellularesKarzinom.TabIndex = 2;
            // 
            // _optSpinozellularesKarzinomNo
            // 
            this._optSpinozellularesKarzinomNo.AutoSize = true;
            this._optSpinozellularesKarzinomNo.Location = new System.Drawing.Point(69, 1);
            this._optSpinozellularesKarzinomNo.Name = "_optSpinozellularesKarzinomNo";
            this._optSpinozellularesKarzinomNo.Size = new System.Drawing.Size(47, 17);
            this._optSpinozellularesKarzinomNo.TabIndex = 1;
            this._optSpinozellularesKarzinomNo.TabStop = true;
            this._optSpinozellularesKarzinomNo.Text = "Nein";
            this._optSpinozellularesKarzinomNo.UseVisualStyleBackColor = true;
            // 
            // _optSpinozellularesKarzinomYes
            // 
            this._optSpinozellularesKarzinomYes.AutoSize = true;
            this._optSpinozellularesKarzinomYes.Location = new System.Drawing.Point(1, 1);
            this._optSpinozellularesKarzinomYes.Name = "_optSpinozellularesKarzinomYes";
            this._optSpinozellularesKarzinomYes.Size = new System.Drawing.Size(36, 17);
            this._optSpinozellularesKarzinomYes.TabIndex = 0;
            this._optSpinozellularesKarzinomYes.TabStop = true;
            this._optSpinozellularesKarzinomYes.Text = "Ja";
            this._optSpinozellularesKarzinomYes.UseVisualStyleBackColor = true;
            // 
            // _lblBasalzellkarzinom
            // 
            this._lblBasalzellkarzinom.AutoSize = true;
            this._lblBasalzellkarzinom.Location = new System.Drawing.Point(25, 71);
            this._lblBasalzellkarzinom.Name = "_lblBasalzellkarzinom";
            this._lblBasalzellkarzinom.Size = new System.Drawing.Size(111, 13);
            this._lblBasalzellkarzinom.TabIndex = 3;
            this._lblBasalzellkarzinom.Text = "2.3 Basalzellkarzinom:";
            // 
            // _pnlBasalzellkarzinom
            // 
            this._pnlBasalzellkarzinom.Controls.Add(this._optBasalzellkarzinomNo);
            this._pnlBasalzellkarzinom.Controls.Add(this._optBasalzellkarzinomYes);
            this._pnlBasalzellkarzinom.Location = new System.Drawing.Point(456, 68);
            this._pnlBasalzellkarzinom.Name = "_pnlBasalzellkarzinom";
            this._pnlBasalzellkarzinom.Size = new System.Drawing.Size(116, 20);
            this._pnlBasalzellkarzinom.TabIndex = 1;
            // 
            // _optBasalzellkarzinomNo
            // 
            this._optBasalzellkarzinomNo.AutoSize = true;
            this._optBasalzellkarzinomNo.Location = new System.Drawing.Point(69, 1);
            this._optBasalzellkarzinomNo.Name = "_optBasalzellkarzinomNo";
            this._optBasalzellkarzinomNo.Size = new System.Drawing.Size(47, 17);
            this._optBasalzellkarzinomNo.TabIndex = 1;
            this._optBasalzellkarzinomNo.TabStop = true;
            this._optBasalzellkarzinomNo.Text = "Nein";
            this._optBasalzellkarzinomNo.UseVisualStyleBackColor = true;
            // 
            // _optBasalzellkarzinomYes
            // 
            this._optBasalzellkarzinomYes.AutoSize = true;
            this._optBasalzellkarzinomYes.Location = new System.Drawing.Point(1, 1);
            this._optBasalzellkarzinomYes.Name = "_optBasalzellkarzinomYes";
            this._optBasalzellkarzinomYes.Size = new System.Drawing.Size(36, 17);
            this._optBasalzellkarzinomYes.TabIndex = 0;
            this._optBasalzellkarzinomYes.TabStop = true;
            this._optBasalzellkarzinomYes.Text = "Ja";
            this._optBasalzellkarzinomYes.UseVisualStyleBackColor = true;
            // 
            // _lblMalignesMelanom
            // 
            this._lblMalignesMelanom.AutoSize = true;
            this._lblMalignesMelanom.Location = new System.Drawing.Point(25, 46);
            this._lblMalignesMelanom.Name = "_lblMalignesMelanom";
            this._lblMalignesMelanom.Size = new System.Drawing.Size(116, 13);
            this._lblMalignesMelanom.TabIndex = 1;
            this._lblMalignesMelanom.Text = "2.2 Malignes Melanom:";
            // 
            // _pnlMalignesMelanom
            // 
            this._pnlMalignesMelanom.Controls.Add(this._optMalignesMelanomNo);
            this._pnlMalignesMelanom.Controls.Add(this._optMalignesMelanomYes);
            this._pnlMalignesMelanom.Location = new System.Drawing.Point(456, 43);
            this._pnlMalignesMelanom.Name = "_pnlMalignesMelanom";
            this._pnlMalignesMelanom.Size = new System.Drawing.Size(116, 20);
            this._pnlMalignesMelanom.TabIndex = 0;
            // 
            // _optMalignesMelanomNo
            // 
            this._optMalignesMelanomNo.AutoSize = true;
            this._optMalignesMelanomNo.Location = new System.Drawing.Point(69, 1);
            this._optMalignesMelanomNo.Name = "_optMalignesMelanomNo";
            this._optMalignesMelanomNo.Size = new System.Drawing.Size(47, 17);
            this._optMalignesMelanomNo.TabIndex = 1;
            this._optMalignesMelanomNo.TabStop = true;
            this._optMalignesMelanomNo.Text = "Nein";
            this._optMalignesMelanomNo.UseVisualStyleBackColor = true;
            // 
            // _optMalignesMelanomYes
            // 
            this._optMalignesMelanomYes.AutoSize = true;
            this._optMalignesMelanomYes.Location = new System.Drawing.Point(1, 1);
            this._optMalignesMelanomYes.Name = "_optMalignesMelanomYes";
            this._optMalignesMelanomYes.Size = new System.Drawing.Size(36, 17);
            this._optMalignesMelanomYes.TabIndex = 0;
            this._optMalignesMelanomYes.TabStop = true;
            this._optMalignesMelanomYes.Text = "Ja";
            this._optMalignesMelanomYes.UseVisualStyleBackColor = true;
            // 
            // grpDermaReferral
            // 
            this.grpDermaReferral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDermaReferral.Controls.Add(this._lblVerdachtsdiagnoseDerma);
            this.grpDermaReferral.Controls.Add(this._pnlVerdachtsdiagnoseDerma);
            this.grpDermaReferral.Controls.Add(this._lblSonstigerBefund);
            this.grpDermaReferral.Controls.Add(this._pnlSonstigerBefund);
            this.grpDermaReferral.Controls.Add(this._lblAndererHautkrebsDerma);
            this.grpDermaReferral.Controls.Add(this._pnlAndererHautkrebsDerma);
            this.grpDermaReferral.Controls.Add(this._lblRefSpinozellularesKarzinom);
            this.grpDermaReferral.Controls.Add(this._pnlRefSpinozellularesKarzinom);
            this.grpDermaReferral.Controls.Add(this._lblRefBasalzellkarzinom);
            this.grpDermaReferral.Controls.Add(this._pnlRefBasalzellkarzinom);
            this.grpDermaReferral.Controls.Add(this._lblRefMalignesMelanom);
            this.grpDermaReferral.Controls.Add(this._pnlRefMalignesMelanom);
            this.grpDermaReferral.Location = new System.Drawing.Point(3, 226);
            this.grpDermaReferral.Name = "grpDermaReferral";
            this.grpDermaReferral.Size = new System.Drawing.Size(750, 166);
            this.grpDermaReferral.TabIndex = 2;
            this.grpDermaReferral.TabStop = false;
            this.grpDermaReferral.Text = "3. Verdachtsdiagnose des Dermatologen";
            // 
            // _lblVerdachtsdiagnoseDerma
            // 
            this._lblVerdachtsdiagnoseDerma.AutoSize = true;
            this._lblVerdachtsdiagnoseDerma.Location = new System.Drawing.Point(6, 27);
            this._lblVerdachtsdiagnoseDerma.Name = "_lblVerdachtsdiagnoseDerma";
            this._lblVerdachtsdiagnoseDerma.Size = new System.Drawing.Size(189, 13);
            this._lblVerdachtsdiagnoseDerma.TabIndex = 17;
            this._lblVerdachtsdiagnoseDerma.Text = "3.1 Liegt eine Verdachtsdiagnose vor?";
            // 
            // _pnlVerdachtsdiagnoseDerma
            // 
            this._pnlVerdachtsdiagnoseDerma.Controls.Add(this._optVerdachtsdiagnoseDermaNo);
            this._pnlVerdachtsdiagnoseDerma.Controls.Add(this._optVerdachtsdiagnoseDermaYes);
            this._pnlVerdachtsdiagnoseDerma.Location = new System.Drawing.Point(440, 24);
            this._pnlVerdachtsdiagnoseDerma.Name = "_pnlVerdachtsdiagnoseDerma";
            this._pnlVerdachtsdiagnoseDerma.Size = new System.Drawing.Size(116, 20);
            this._pnlVerdachtsdiagnoseDerma.TabIndex = 16;
            // 
            // _optVerdachtsdiagnoseDermaNo
            // 
            this._optVerdachtsdiagnoseDermaNo.AutoSize = true;
            this._optVerdachtsdiagnoseDermaNo.Location = new System.Drawing.Point(69, 1);
            this._optVerdachtsdiagnoseDermaNo.Name = "_optVerdachtsdiagnoseDermaNo";
            this._optVerdachtsdiagnoseDermaNo.Size = new System.Drawing.Size(47, 17);
            this._optVerdachtsdiagnoseDermaNo.TabIndex = 1;
            this._optVerdachtsdiagnoseDermaNo.TabStop = true;
            this._optVerdachtsdiagnoseDermaNo.Text = "Nein";
            this._optVerdachtsdiagnoseDermaNo.UseVisualStyleBackColor = true;
            // 
            // _optVerdachtsdiagnoseDermaYes
            // 
            this._optVerdachtsdiagnoseDermaYes.AutoSize = true;
            this._optVerdachtsdiagnoseDermaYes.Location = new System.Drawing.Point(1, 1);
            this._optVerdachtsdiagnoseDermaYes.Name = "_optVerdachtsdiagnoseDermaYes";
            this._optVerdachtsdiagnoseDermaYes.Size = new System.Drawing.Size(36, 17);
            this._optVerdachtsdiagnoseDermaYes.TabIndex = 0;
            this._optVerdachtsdiagnoseDermaYes.TabStop = true;
            this._optVerdachtsdiagnoseDermaYes.Text = "Ja";
            this._optVerdachtsdiagnoseDermaYes.UseVisualStyleBackColor = true;
            // 
            // _lblSonstigerBefund
            // 
            this._lblSonstigerBefund.AutoSize = true;
            this._lblSonstigerBefund.Location = new System.Drawing.Point(25, 147);
            this._lblSonstigerBefund.Name = "_lblSonstigerBefund";
            this._lblSonstigerBefund.Size = new System.Drawing.Size(265, 13);
            this._lblSonstigerBefund.TabIndex = 15;
            this._lblSonstigerBefund.Text = "3.6 sonstiger mit Biopsie abklärungsbedürftiger Befund:";
            // 
            // _pnlSonstigerBefund
            // 
            this._pnlSonstigerBefund.Controls.Add(this._optSonstigerBefundNo);
            this._pnlSonstigerBefund.Controls.Add(this._optSonstigerBefundYes);
            this._pnlSonstigerBefund.Location = new System.Drawing.Point(456, 144);
            this._pnlSonstigerBefund.Name = "_pnlSonstigerBefund";
            this._pnlSonstigerBefund.Size = new System.Drawing.Size(116, 20);
            this._pnlSonstigerBefund.TabIndex = 13;
            // 
            // _optSonstigerBefundNo
            // 
            this._optSonstigerBefundNo.AutoSize = true;
            this._optSonstigerBefundNo.Location = new System.Drawing.Point(69, 1);
            this._optSonstigerBefundNo.Name = "_optSonstigerBefundNo";
            this._optSonstigerBefundNo.Size = new System.Drawing.Size(47, 17);
            this._optSonstigerBefundNo.TabIndex = 1;
            this._optSonstigerBefundNo.TabStop = true;
            this._optSonstigerBefundNo.Text = "Nein";
            this._optSonstigerBefundNo.UseVisualStyleBackColor = true;
            // 
            // _optSonstigerBefundYes
            // 
            this._optSonstigerBefundYes.AutoSize = true;
            this._optSonstigerBefundYes.Location = new System.Drawing.Point(1, 1);
            this._optSonstigerBefundYes.Name = "_optSonstigerBefundYes";
            this._optSonstigerBefundYes.Size = new System.Drawing.Size(36, 17);
            this._optSonstigerBefundYes.TabIndex = 0;
            this._optSonstigerBefundYes.TabStop = true;
            this._optSonstigerBefundYes.Text = "Ja";
            this._optSonstigerBefundYes.UseVisualStyleBackColor = true;
            // 
            // _lblAndererHautkrebsDerma
            // 
            this._lblAndererHautkrebsDerma.AutoSize = true;
            this._lblAndererHautkrebsDerma.Location = new System.Drawing.Point(25, 123);
            this._lblAndererHautkrebsDerma.Name = "_lblAndererHautkrebsDerma";
            this._lblAndererHautkrebsDerma.Size = new System.Drawing.Size(116, 13);
            this._lblAndererHautkrebsDerma.TabIndex = 14;
            this._lblAndererHautkrebsDerma.Text = "3.5 anderer Hautkrebs:";
            // 
            // _pnlAndererHautkrebsDerma
            // 
            this._pnlAndererHautkrebsDerma.Controls.Add(this._optAndererHautkrebsDermaNo);
            this._pnlAndererHautkrebsDerma.Controls.Add(this._optAndererHautkrebsDermaYes);
            this._pnlAndererHautkrebsDerma.Location = new System.Drawing.Point(456, 120);
            this._pnlAndererHautkrebsDerma.Name = "_pnlAndererHautkrebsDerma";
            this._pnlAndererHautkrebsDerma.Size = new System.Drawing.Size(116, 20);
            this._pnlAndererHautkrebsDerma.TabIndex = 12;
            // 
            // _optAndererHautkrebsDermaNo
            // 
            this._optAndererHautkrebsDermaNo.AutoSize = true;
            this._optAndererHautkrebsDermaNo.Location = new System.Drawing.Point(69, 1);
            this._optAndererHautkrebsDermaNo.Name = "_optAndererHautkrebsDermaNo";
            this._optAndererHautkrebsDermaNo.Size = new System.Drawing.Size(47, 17);
            this._optAndererHautkrebsDermaNo.TabIndex = 1;
            this._optAndererHautkrebsDermaNo.TabStop = true;
            this._optAndererHautkrebsDermaNo.Text = "Nein";
            this._optAndererHautkrebsDermaNo.UseVisualStyleBackColor = true;
            // 
            // _optAndererHautkrebsDermaYes
            // 
            this._optAndererHautkrebsDermaYes.AutoSize = true;
            this._optAndererHautkrebsDermaYes.Location = new System.Drawing.Point(1, 1);
            this._optAndererHautkrebsDermaYes.Name = "_optAndererHautkrebsDermaYes";
            this._optAndererHautkrebsDermaYes.Size = new System.Drawing.Size(36, 17);
            this._optAndererHautkrebsDermaYes.TabIndex = 0;
            this._optAndererHautkrebsDermaYes.TabStop = true;
            this._optAndererHautkrebsDermaYes.Text = "Ja";
            this._optAndererHautkrebsDermaYes.UseVisualStyleBackColor = true;
            // 
            // _lblRefSpinozellularesKarzinom
            // 
            this._lblRefSpinozellularesKarzinom.AutoSize = true;
            this._lblRefSpinozellularesKarzinom.Location = new System.Drawing.Point(25, 99);
            this._lblRefSpinozellularesKarzinom.Name = "_lblRefSpinozellularesKarzinom";
            this._lblRefSpinozellularesKarzinom.Size = new System.Drawing.Size(144, 13);
            this._lblRefSpinozellularesKarzinom.TabIndex = 5;
            this._lblRefSpinozellularesKarzinom.Text = "3.4 Spinozelluläres Karzinom:";
            // 
            // _pnlRefSpinozellularesKarzinom
            // 
            this._pnlRefSpinozellularesKarzinom.Controls.Add(this._optRefSpinozellularesKarzinomNo);
            this._pnlRefSpinozellularesKarzinom.Controls.Add(this._optRefSpinozellularesKarzinomYes);
            this._pnlRefSpinozellularesKarzinom.Location = new System.Drawing.Point(456, 96);
            this._pnlRefSpinozellularesKarzinom.Name = "_pnlRefSpinozellularesKarzinom";
            this._pnlRefSpinozellularesKarzinom.Size = new System.Drawing.Size(116, 20);
            this._pnlRefSpinozellularesKarzinom.TabIndex = 2;
            // 
            // _optRefSpinozellularesKarzinomNo
            // 
            this._optRefSpinozellularesKarzinomNo.AutoSize = true;
            this._optRefSpinozellularesKarzinomNo.Location = new System.Drawing.Point(69, 1);
            this._optRefSpinozellularesKarzinomNo.Name = "_optRefSpinozellularesKarzinomNo";
            this._optRefSpinozellularesKarzinomNo.Size = new System.Drawing.Size(47, 17);
            this._optRefSpinozellularesKarzinomNo.TabIndex = 1;
            this._optRefSpinozellularesKarzinomNo.TabStop = true;
            this._optRefSpinozellularesKarzinomNo.Text = "Nein";
            this._optRefSpinozellularesKarzinomNo.UseVisualStyleBackColor = true;
            // 
            // _optRefSpinozellularesKarzinomYes
            // 
            this._optRefSpinozellularesKarzinomYes.AutoSize = true;
            this._optRefSpinozellularesKarzinomYes.Location = new System.Drawing.Point(1, 1);
            this._optRefSpinozellularesKarzinomYes.Name = "_optRefSpinozellularesKarzinomYes";
            this._optRefSpinozellularesKarzinomYes.Size = new System.Drawing.Size(36, 17);
            this._optRefSpinozellularesKarzinomYes.TabIndex = 0;
            this._optRefSpinozellularesKarzinomYes.TabStop = true;
            this._optRefSpinozellularesKarzinomYes.Text = "Ja";
            this._optRefSpinozellularesKarzinomYes.UseVisualStyleBackColor = true;
            // 
            // _lblRefBasalzellkarzinom
            // 
            this._lblRefBasalzellkarzinom.AutoSize = true;
            this._lblRefBasalzellkarzinom.Location = new System.Drawing.Point(25, 75);
            this._lblRefBasalzellkarzinom.Name = "_lblRefBasalzellkarzinom";
            this._lblRefBasalzellkarzinom.Size = new System.Drawing.Size(111, 13);
            this._lblRefBasalzellkarzinom.TabIndex = 3;
            this._lblRefBasalzellkarzinom.Text = "3.3 Basalzellkarzinom:";
            // 
            // _pnlRefBasalzellkarzinom
            // 
            this._pnlRefBasalzellkarzinom.Controls.Add(this._optRefBasalzellkarzinomNo);
            this._pnlRefBasalzellkarzinom.Controls.Add(this._optRefBasalzellkarzinomYes);
            this._pnlRefBasalzellkarzinom.Location = new System.Drawing.Point(456, 72);
            this._pnlRefBasalzellkarzinom.Name = "_pnlRefBasalzellkarzinom";
            this._pnlRefBasalzellkarzinom.Size = new System.Drawing.Size(116, 20);
            this._pnlRefBasalzellkarzinom.TabIndex = 1;
            // 
            // _optRefBasalzellkarzinomNo
            // 
            this._optRefBasalzellkarzinomNo.AutoSize = true;
            this._optRefBasalzellkarzinomNo.Location = new System.Drawing.Point(69, 1);
            this._optRefBasalzellkarzinomNo.Name = "_optRefBasalzellkarzinomNo";
            this._optRefBasalzellkarzinomNo.Size = new System.Drawing.Size(47, 17);
            this._optRefBasalzellkarzinomNo.TabIndex = 1;
            this._optRefBasalzellkarzinomNo.TabStop = true;
            this._optRefBasalzellkarzinomNo.Text = "Nein";
            this._optRefBasalzellkarzinomNo.UseVisualStyleBackColor = true;
            // 
            // _optRefBasalzellkarzinomYes
            // 
            this._optRefBasalzellkarzinomYes.AutoSize = true;
            this._optRefBasalzellkarzinomYes.Location = new System.Drawing.Point(1, 1);
            this._optRefBasalzellkarzinomYes.Name = "_optRefBasalzellkarzinomYes";
            this._optRefBasalzellkarzinomYes.Size = new System.Drawing.Size(36, 17);
            this._optRefBasalzellkarzinomYes.TabIndex = 0;
            this._optRefBasalzellkarzinomYes.TabStop = true;
            this._optRefBasalzellkarzinomYes.Text = "Ja";
            this._optRefBasalzellkarzinomYes.UseVisualStyleBackColor = true;
            // 
            // _lblRefMalignesMelanom
            // 
            this._lblRefMalignesMelanom.AutoSize = true;
            this._lblRefMalignesMelanom.Location = new System.Drawing.Point(25, 50);
            this._lblRefMalignesMelanom.Name = "_lblRefMalignesMelanom";
            this._lblRefMalignesMelanom.Size = new System.Drawing.Size(116, 13);
            this._lblRefMalignesMelanom.TabIndex = 1;
            this._lblRefMalignesMelanom.Text = "3.2 Malignes Melanom:";
            // 
            // _pnlRefMalignesMelanom
            // 
            this._pnlRefMalignesMelanom.Controls.Add(this._optRefMalignesMelanomNo);
            this._pnlRefMalignesMelanom.Controls.Add(this._optRefMalignesMelanomYes);
            this._pnlRefMalignesMelanom.Location = new System.Drawing.Point(456, 47);
            this._pnlRefMalignesMelanom.Name = "_pnlRefMalignesMelanom";
            this._pnlRefMalignesMelanom.Size = new System.Drawing.Size(116, 20);
            this._pnlRefMalignesMelanom.TabIndex = 0;
            // 
            // _optRefMalignesMelanomNo
            // 
            this._optRefMalignesMelanomNo.AutoSize = true;
            this._optRefMalignesMelanomNo.Location = new System.Drawing.Point(69, 1);
            this._optRefMalignesMelanomNo.Name = "_optRefMalignesMelanomNo";
            this._optRefMalignesMelanomNo.Size = new System.Drawing.Size(47, 17);
            this._optRefMalignesMelanomNo.TabIndex = 1;
            this._optRefMalignesMelanomNo.TabStop = true;
            this._optRefMalignesMelanomNo.Text = "Nein";
            this._optRefMalignesMelanomNo.UseVisualStyleBackColor = true;
            // 
            // _optRefMalignesMelanomYes
            // 
            this._optRefMalignesMelanomYes.AutoSize = true;
            this._optRefMalignesMelanomYes.Location = new System.Drawing.Point(1, 1);
            this._optRefMalignesMelanomYes.Name = "_optRefMalignesMelanomYes";
            this._optRefMalignesMelanomYes.Size = new System.Drawing.Size(36, 17);
            this._optRefMalignesMelanomYes.TabIndex = 0;
            this._optRefMalignesMelanomYes.TabStop = true;
            this._optRefMalignesMelanomYes.Text = "Ja";
            this._optRefMalignesMelanomYes.UseVisualStyleBackColor = true;
            // 
            // grpBiopsie
            // 
            this.grpBiopsie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBiopsie.Controls.Add(this._lblDerzeitKeineWeitereTherapie);
            this.grpBiopsie.Controls.Add(this._pnlDerzeitKeineWeitereTherapie);
            this.grpBiopsie.Controls.Add(this._lblAnderweitigeTherapie);
            this.grpBiopsie.Controls.Add(this._pnlAnderweitigeTherapie);
            this.grpBiopsie.Controls.Add(this._pnlAnzahlBiopsien);
            this.grpBiopsie.Controls.Add(this._lblBiopsie);
            this.grpBiopsie.Controls.Add(this._pnlBiopsie);
            this.grpBiopsie.Location = new System.Drawing.Point(3, 398);
            this.grpBiopsie.Name = "grpBiopsie";
            this.grpBiopsie.Size = new System.Drawing.Size(750, 103);
            this.grpBiopsie.TabIndex = 3;
            this.grpBiopsie.TabStop = false;
            this.grpBiopsie.Text = "4. Biopsie / Exzision";
            // 
            // _lblDerzeitKeineWeitereTherapie
            // 
            this._lblDerzeitKeineWeitereTherapie.AutoSize = true;
            this._lblDerzeitKeineWeitereTherapie.Location = new System.Drawing.Point(6, 75);
            this._lblDerzeitKeineWeitereTherapie.Name = "_lblDerzeitKeineWeitereTherapie";
            this._lblDerzeitKeineWeitereTherapie.Size = new System.Drawing.Size(230, 13);
            this._lblDerzeitKeineWeitereTherapie.TabIndex = 19;
            this._lblDerzeitKeineWeitereTherapie.Text = "4.4 Derzeit keine weitere Therapie/Diagnostik :";
            // 
            // _pnlDerzeitKeineWeitereTherapie
            // 
            this._pnlDerzeitKeineWeitereTherapie.Controls.Add(this._optDerzeitKeineWeitereTherapieNo);
            this._pnlDerzeitKeineWeitereTherapie.Controls.Add(this._optDerzeitKeineWeitereTherapieYes);
            this._pnlDerzeitKeineWeitereTherapie.Location = new System.Drawing.Point(441, 70);
            this._pnlDerzeitKeineWeitereTherapie.Name = "_pnlDerzeitKeineWeitereTherapie";
            this._pnlDerzeitKeineWeitereTherapie.Size = new System.Drawing.Size(116, 20);
            this._pnlDerzeitKeineWeitereTherapie.TabIndex = 18;
            // 
            // _optDerzeitKeineWeitereTherapieNo
            // 
            this._optDerzeitKeineWeitereTherapieNo.AutoSize = true;
            this._optDerzeitKeineWeitereTherapieNo.Location = new System.Drawing.Point(69, 1);
            this._optDerzeitKeineWeitereTherapieNo.Name = "_optDerzeitKeineWeitereTherapieNo";
            this._optDerzeitKeineWeitereTherapieNo.Size = new System.Drawing.Size(47, 17);
            this._optDerzeitKeineWeitereTherapieNo.TabIndex = 1;
            this._optDerzeitKeineWeitereTherapieNo.TabStop = true;
            this._optDerzeitKeineWeitereTherapieNo.Text = "Nein";
            this._optDerzeitKeineWeitereTherapieNo.UseVisualStyleBackColor = true;
            // 
            // _optDerzeitKeineWeitereTherapieYes
            // 
            this._optDerzeitKeineWeitereTherapieYes.AutoSize = true;
            this._optDerzeitKeineWeitereTherapieYes.Location = new System.Drawing.Point(1, 1);
            this._optDerzeitKeineWeitereTherapieYes.Name = "_optDerzeitKeineWeitereTherapieYes";
            this._optDerzeitKeineWeitereTherapieYes.Size = new System.Drawing.Size(36, 17);
            this._optDerzeitKeineWeitereTherapieYes.TabIndex = 0;
            this._optDerzeitKeineWeitereTherapieYes.TabStop = true;
            this._optDerzeitKeineWeitereTherapieYes.Text = "Ja";
            this._optDerzeitKeineWeitereTherapieYes.UseVisualStyleBackColor = true;
            // 
            // _lblAnderweitigeTherapie
            // 
            this._lblAnderweitigeTherapie.AutoSize = true;
            this._lblAnderweitigeTherapie.Location = new System.Drawing.Point(6, 48);
            this._lblAnderweitigeTherapie.Name = "_lblAnderweitigeTherapie";
            this._lblAnderweitigeTherapie.Size = new System.Drawing.Size(357, 13);
            this._lblAnderweitigeTherapie.TabIndex = 17;
            this._lblAnderweitigeTherapie.Text = "4.3 Anderweitige Therapie oder Diagnostik vorgenommen bzw. eingeleitet:";
            // 
            // _pnlAnderweitigeTherapie
            // 
            this._pnlAnderweitigeTherapie.Controls.Add(this._optAnderweitigeTherapieNo);
            this._pnlAnderweitigeTherapie.Controls.Add(this._optAnderweitigeTherapieYes);
            this._pnlAnderweitigeTherapie.Location = new System.Drawing.Point(441, 45);
            this._pnlAnderweitigeTherapie.Name = "_pnlAnderweitigeTherapie";
            this._pnlAnderweitigeTherapie.Size = new System.Drawing.Size(116, 20);
            this._pnlAnderweitigeTherapie.TabIndex = 16;
            // 
            // _optAnderweitigeTherapieNo
            // 
            this._optAnderweitigeTherapieNo.AutoSize = true;
            this._optAnderweitigeTherapieNo.Location = new System.Drawing.Point(69, 1);
            this._optAnderweitigeTherapieNo.Name = "_optAnderweitigeTherapieNo";
            this._optAnderweitigeTherapieNo.Size = new System.Drawing.Size(47, 17);
            this._optAnderweitigeTherapieNo.TabIndex = 1;
            this._optAnderweitigeTherapieNo.TabStop = true;
            this._optAnderweitigeTherapieNo.Text = "Nein";
            this._optAnderweitigeTherapieNo.UseVisualStyleBackColor = true;
            // 
            // _optAnderweitigeTherapieYes
            // 
            this._optAnderweitigeTherapieYes.AutoSize = true;
            this._optAnderweitigeTherapieYes.Location = new System.Drawing.Point(1, 1);
            this._optAnderweitigeTherapieYes.Name = "_optAnderweitigeTherapieYes";
            this._optAnderweitigeTherapieYes.Size = new System.Drawing.Size(36, 17);
            this._optAnderweitigeTherapieYes.TabIndex = 0;
            this._optAnderweitigeTherapieYes.TabStop = true;
            this._optAnderweitigeTherapieYes.Text = "Ja";
            this._optAnderweitigeTherapieYes.UseVisualStyleBackColor = true;
            // 
            // _pnlAnzahlBiopsien
            // 
            this._pnlAnzahlBiopsien.Controls.Add(this._txtAnzahlBiopsien);
            this._pnlAnzahlBiopsien.Controls.Add(this._lblAnzahlBiopsien);
            this._pnlAnzahlBiopsien.Location = new System.Drawing.Point(578, 19);
            this._pnlAnzahlBiopsien.Name = "_pnlAnzahlBiopsien";
            this._pnlAnzahlBiopsien.Size = new System.Drawing.Size(150, 20);
            this._pnlAnzahlBiopsien.TabIndex = 2;
            // 
            // _txtAnzahlBiopsien
            // 
            this._txtAnzahlBiopsien.Location = new System.Drawing.Point(122, 0);
            this._txtAnzahlBiopsien.Mask = "09";
            this._txtAnzahlBiopsien.Name = "_txtAnzahlBiopsien";
            this._txtAnzahlBiopsien.Size = new System.Drawing.Size(24, 20);
            this._txtAnzahlBiopsien.TabIndex = 1;
            // 
            // _lblAnzahlBiopsien
            // 
            this._lblAnzahlBiopsien.AutoSize = true;
            this._lblAnzahlBiopsien.Location = new System.Drawing.Point(4, 3);
            this._lblAnzahlBiopsien.Name = "_lblAnzahlBiopsien";
            this._lblAnzahlBiopsien.Size = new System.Drawing.Size(112, 13);
            this._lblAnzahlBiopsien.TabIndex = 0;
            this._lblAnzahlBiopsien.Text = "Anzahl entn. Biopsien:";
            // 
            // _lblBiopsie
            // 
            this._lblBiopsie.AutoSize = true;
            this._lblBiopsie.Location = new System.Drawing.Point(6, 22);
            this._lblBiopsie.Name = "_lblBiopsie";
            this._lblBiopsie.Size = new System.Drawing.Size(248, 13);
            this._lblBiopsie.TabIndex = 1;
            this._lblBiopsie.Text = "4.1 Biopsie entnommen oder Exzision durchgeführt:";
            // 
            // _pnlBiopsie
            // 
            this._pnlBiopsie.Controls.Add(this._optBiopsieNo);
            this._pnlBiopsie.Controls.Add(this._optBiopsieYes);
            this._pnlBiopsie.Location = new System.Drawing.Point(440, 19);
            this._pnlBiopsie.Name = "_pnlBiopsie";
            this._pnlBiopsie.Size = new System.Drawing.Size(116, 20);
            this._pnlBiopsie.TabIndex = 0;
            // 
            // _optBiopsieNo
            // 
            this._optBiopsieNo.AutoSize = true;
            this._optBiopsieNo.Location = new System.Drawing.Point(69, 1);
            this._optBiopsieNo.Name = "_optBiopsieNo";
            this._optBiopsieNo.Size = new System.Drawing.Size(47, 17);
            this._optBiopsieNo.TabIndex = 1;
            this._optBiopsieNo.TabStop = true;
            this._optBiopsieNo.Text = "Nein";
            this._optBiopsieNo.UseVisualStyleBackColor = true;
            // 
            // _optBiopsieYes
            // 
            this._optBiopsieYes.AutoSize = true;
            this._optBiopsieYes.Location = new System.Drawing.Point(1, 1);
            this._optBiopsieYes.Name = "_optBiopsieYes";
            this._optBiopsieYes.Size = new System.Drawing.Size(36, 17);
            this._optBiopsieYes.TabIndex = 0;
            this._optBiopsieYes.TabStop = true;
            this._optBiopsieYes.Text = "Ja";
            this._optBiopsieYes.UseVisualStyleBackColor = true;
            // 
            // grpHistopathologie
            // 
            this.grpHistopathologie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpHistopathologie.Controls.Add(this._lblAndereNRHautveraenderung);
			this.grpHistopathologie.Controls.Add(this._pnlAndereNRHautveraenderung);
			this.grpHistopathologie.Controls.Add(this._lblAktinischeKeratose);
			this.grpHistopathologie.Controls.Add(this._pnlAktinischeKeratose);
			this.grpHistopathologie.Controls.Add(this._lbljcdaNN);
			this.grpHistopathologie.Controls.Add(this._pnljcdaNN);
			this.grpHistopathologie.Controls.Add(this._lblAtypischerNN);
			this.grpHistopathologie.Controls.Add(this._pnlAtypischerNN);
			this.grpHistopathologie.Controls.Add(this._lblAndererHautkrebsHisto);
			this.grpHistopathologie.Controls.Add(this._pnlAndererHautkrebsHisto);
			this.grpHistopathologie.Controls.Add(this._pnlAllHistoSpinozellularesKarzinomKlassifikation);
			this.grpHistopathologie.Controls.Add(this._pnlAllBasalkarzinomSize);
			this.grpHistopathologie.Controls.Add(this._pnlAllHistoMalignesMelanom);
			this.grpHistopathologie.Controls.Add(this._lblHistoSpinozellularesKarzinom);
			this.grpHistopathologie.Controls.Add(this._pnlHistoSpinozellularesKarzinom);
			this.grpHistopathologie.Controls.Add(this._lblHistoBasalzellkarzinom);
			this.grpHistopathologie.Controls.Add(this._pnlHistoBasalzellkarzinom);
 	        this.grpHistopathologie.Controls.Add(this._lblHistoMalignesMelanom);
			this.grpHistopathologie.Controls.Add(this._pnlHistoMalignesMelanom);
			this.grpHistopathologie.Location = new System.Drawing.Point(3, 507);
			this.grpHistopathologie.Name = "grpHistopathologie";
			this.grpHistopathologie.Size = new System.Drawing.Size(750, 346);
			this.grpHistopathologie.TabIndex = 4;
			this.grpHistopathologie.TabStop = false;
			this.grpHistopathologie.Text = "5. Histopathologie";
			// 
            // _lblAndereNRHautveraenderung
            // 
            this._lblAndereNRHautveraenderung.AutoSize = true;
            this._lblAndereNRHautveraenderung.Location = new System.Drawing.Point(6, 318);
            this._lblAndereNRHautveraenderung.Name = "_lblAndereNRHautveraenderung";
            this._lblAndereNRHautveraenderung.Size = new System.Drawing.Size(241, 13);
            this._lblAndereNRHautveraenderung.TabIndex = 24;
            this._lblAndereNRHautveraenderung.Text = "5.8 Andere hier nicht relevante Hautveränderung:";
            // 
            // _pnlAndereNRHautveraenderung
            // 
            this._pnlAndereNRHautveraenderung.Controls.Add(this._optAndereNRHautveraenderungNo);
            this._pnlAndereNRHautveraenderung.Controls.Add(this._optAndereNRHautveraenderungYes);
            this._pnlAndereNRHautveraenderung.Location = new System.Drawing.Point(440, 315);
            this._pnlAndereNRHautveraenderung.Name = "_pnlAndereNRHautveraenderung";
            this._pnlAndereNRHautveraenderung.Size = new System.Drawing.Size(116, 20);
            this._pnlAndereNRHautveraenderung.TabIndex = 23;
            // 
            // _optAndereNRHautveraenderungNo
            // 
            this._optAndereNRHautveraenderungNo.AutoSize = true;
            this._optAndereNRHautveraenderungNo.Location = new System.Drawing.Point(69, 1);
            this._optAndereNRHautveraenderungNo.Name = "_optAndereNRHautveraenderungNo";
            this._optAndereNRHautveraenderungNo.Size = new System.Drawing.Size(47, 17);
            this._optAndereNRHautveraenderungNo.TabIndex = 1;
            this._optAndereNRHautveraenderungNo.TabStop = true;
            this._optAndereNRHautveraenderungNo.Text = "Nein";
            this._optAndereNRHautveraenderungNo.UseVisualStyleBackColor = true;
            // 
            // _optAndereNRHautveraenderungYes
            // 
            this._optAndereNRHautveraenderungYes.AutoSize = true;
            this._optAndereNRHautveraenderungYes.Location = new System.Drawing.Point(1, 1);
            this._optAndereNRHautveraenderungYes.Name = "_optAndereNRHautveraenderungYes";
            this._optAndereNRHautveraenderungYes.Size = new System.Drawing.Size(36, 17);
            this._optAndereNRHautveraenderungYes.TabIndex = 0;
            this._optAndereNRHautveraenderungYes.TabStop = true;
            this._optAndereNRHautveraenderungYes.Text = "Ja";
            this._optAndereNRHautveraenderungYes.UseVisualStyleBackColor = true;
            // 
            // _lblAktinischeKeratose
            // 
            this._lblAktinischeKeratose.AutoSize = true;
            this._lblAktinischeKeratose.Location = new System.Drawing.Point(6, 294);
            this._lblAktinischeKeratose.Name = "_lblAktinischeKeratose";
            this._lblAktinischeKeratose.Size = new System.Drawing.Size(122, 13);
            this._lblAktinischeKeratose.TabIndex = 22;
            this._lblAktinischeKeratose.Text = "5.7 Aktinische Keratose:";
            // 
            // _pnlAktinischeKeratose
            // 
            this._pnlAktinischeKeratose.Controls.Add(this._optAktinischeKeratoseNo);
            this._pnlAktinischeKeratose.Controls.Add(this._optAktinischeKeratoseYes);
            this._pnlAktinischeKeratose.Location = new System.Drawing.Point(440, 291);
            this._pnlAktinischeKeratose.Name = "_pnlAktinischeKeratose";
            this._pnlAktinischeKeratose.Size = new System.Drawing.Size(116, 20);
            this._pnlAktinischeKeratose.TabIndex = 21;
            // 
            // _optAktinischeKeratoseNo
            // 
            this._optAktinischeKeratoseNo.AutoSize = true;
            this._optAktinischeKeratoseNo.Location = new System.Drawing.Point(69, 1);
            this._optAktinischeKeratoseNo.Name = "_optAktinischeKeratoseNo";
            this._optAktinischeKeratoseNo.Size = new System.Drawing.Size(47, 17);
            this._optAktinischeKeratoseNo.TabIndex = 1;
            this._optAktinischeKeratoseNo.TabStop = true;
            this._optAktinischeKeratoseNo.Text = "Nein";
            this._optAktinischeKeratoseNo.UseVisualStyleBackColor = true;
            // 
            // _optAktinischeKeratoseYes
            // 
            this._optAktinischeKeratoseYes.AutoSize = true;
            this._optAktinischeKeratoseYes.Location = new System.Drawing.Point(1, 1);
            this._optAktinischeKeratoseYes.Name = "_optAktinischeKeratoseYes";
            this._optAktinischeKeratoseYes.Size = new System.Drawing.Size(36, 17);
            this._optAktinischeKeratoseYes.TabIndex = 0;
            this._optAktinischeKeratoseYes.TabStop = true;
            this._optAktinischeKeratoseYes.Text = "Ja";
            this._optAktinischeKeratoseYes.UseVisualStyleBackColor = true;
            // 
            // _lbljcdaNN
            // 
            this._lbljcdaNN.AutoSize = true;
            this._lbljcdaNN.Location = new System.Drawing.Point(6, 270);
            this._lbljcdaNN.Name = "_lbljcdaNN";
            this._lbljcdaNN.Size = new System.Drawing.Size(313, 13);
            this._lbljcdaNN.TabIndex = 20;
            this._lbljcdaNN.Text = "5.6 junktionaler, compound, dermaler atypischer Nävuszellnävus:";
            // 
            // _pnljcdaNN
            // 
            this._pnljcdaNN.Controls.Add(this._optjcdaNNNo);
            this._pnljcdaNN.Controls.Add(this._optjcdaNNYes);
            this._pnljcdaNN.Location = new System.Drawing.Point(440, 267);
            this._pnljcdaNN.Name = "_pnljcdaNN";
            this._pnljcdaNN.Size = new System.Drawing.Size(116, 20);
            this._pnljcdaNN.TabIndex = 19;
            // 
            // _optjcdaNNNo
            // 
            this._optjcdaNNNo.AutoSize = true;
            this._optjcdaNNNo.Location = new System.Drawing.Point(69, 1);
            this._optjcdaNNNo.Name = "_optjcdaNNNo";
            this._optjcdaNNNo.Size = new System.Drawing.Size(47, 17);
            this._optjcdaNNNo.TabIndex = 1;
            this._optjcdaNNNo.TabStop = true;
            this._optjcdaNNNo.Text = "Nein";
            this._optjcdaNNNo.UseVisualStyleBackColor = true;
            // 
            // _optjcdaNNYes
            // 
            this._optjcdaNNYes.AutoSize = true;
            this._optjcdaNNYes.Location = new System.Drawing.Point(1, 1);
            this._optjcdaNNYes.Name = "_optjcdaNNYes";
            this._optjcdaNNYes.Size = new System.Drawing.Size(36, 17);
            this._optjcdaNNYes.TabIndex = 0;
            this._optjcdaNNYes.TabStop = true;
            this._optjcdaNNYes.Text = "Ja";
            this._optjcdaNNYes.UseVisualStyleBackColor = true;
            // 
            // _lblAtypischerNN
            // 
            this._lblAtypischerNN.AutoSize = true;
            this._lblAtypischerNN.Location = new System.Drawing.Point(6, 246);
            this._lblAtypischerNN.Name = "_lblAtypischerNN";
            this._lblAtypischerNN.Size = new System.Drawing.Size(155, 13);
            this._lblAtypischerNN.TabIndex = 18;
            this._lblAtypischerNN.Text = "5.5 Atypischer Nävuszellnävus:";
            // 
            // _pnlAtypischerNN
            // 
            this._pnlAtypischerNN.Controls.Add(this._optAtypischerNNNo);
            this._pnlAtypischerNN.Controls.Add(this._optAtypischerNNYes);
            this._pnlAtypischerNN.Location = new System.Drawing.Point(440, 243);
            this._pnlAtypischerNN.Name = "_pnlAtypischerNN";
            this._pnlAtypischerNN.Size = new System.Drawing.Size(116, 20);
            this._pnlAtypischerNN.TabIndex = 17;
            // 
            // _optAtypischerNNNo
            // 
            this._optAtypischerNNNo.AutoSize = true;
            this._optAtypischerNNNo.Location = new System.Drawing.Point(69, 1);
            this._optAtypischerNNNo.Name = "_optAtypischerNNNo";
            this._optAtypischerNNNo.Size = new System.Drawing.Size(47, 17);
            this._optAtypischerNNNo.TabIndex = 1;
            this._optAtypischerNNNo.TabStop = true;
            this._optAtypischerNNNo.Text = "Nein";
            this._optAtypischerNNNo.UseVisualStyleBackColor = true;
            // 
            // _optAtypischerNNYes
            // 
            this._optAtypischerNNYes.AutoSize = true;
            this._optAtypischerNNYes.Location = new System.Drawing.Point(1, 1);
            this._optAtypischerNNYes.Name = "_optAtypischerNNYes";
            this._optAtypischerNNYes.Size = new System.Drawing.Size(36, 17);
            this._optAtypischerNNYes.TabIndex = 0;
            this._optAtypischerNNYes.TabStop = true;
            this._optAtypischerNNYes.Text = "Ja";
            this._optAtypischerNNYes.UseVisualStyleBackColor = true;
			// 
			// _lblAndererHautkrebsHisto
			// 
			this._lblAndererHautkrebsHisto.AutoSize = true;
			this._lblAndererHautkrebsHisto.Location = new System.Drawing.Point(6, 220);
			this._lblAndererHautkrebsHisto.Name = "_lblAndererHautkrebsHisto";
			this._lblAndererHautkrebsHisto.Size = new System.Drawing.Size(117, 13);
			this._lblAndererHautkrebsHisto.TabIndex = 16;
			this._lblAndererHautkrebsHisto.Text = "5.4 Anderer Hautkrebs:";
			// 
			// _pnlAndererHautkrebsHisto
			// 
			this._pnlAndererHautkrebsHisto.Controls.Add(this._optAndererHautkrebsHistoNo);
			this._pnlAndererHautkrebsHisto.Controls.Add(this._optAndererHautkrebsHistoYes);
			this._pnlAndererHautkrebsHisto.Location = new System.Drawing.Point(440, 217);
			this._pnlAndererHautkrebsHisto.Name = "_pnlAndererHautkrebsHisto";
			this._pnlAndererHautkrebsHisto.Size = new System.Drawing.Size(116, 20);
			this._pnlAndererHautkrebsHisto.TabIndex = 15;
			// 
			// _optAndererHautkrebsHistoNo
			// 
			this._optAndererHautkrebsHistoNo.AutoSize = true;
			this._optAndererHautkrebsHistoNo.Location = new System.Drawing.Point(69, 1);
			this._optAndererHautkrebsHistoNo.Name = "_optAndererHautkrebsHistoNo";
			this._optAndererHautkrebsHistoNo.Size = new System.Drawing.Size(47, 17);
			this._optAndererHautkrebsHistoNo.TabIndex = 1;
			this._optAndererHautkrebsHistoNo.TabStop = true;
			this._optAndererHautkrebsHistoNo.Text = "Nein";
			this._optAndererHautkrebsHistoNo.UseVisualStyleBackColor = true;
			// 
			// _optAndererHautkrebsHistoYes
			// 
			this._optAndererHautkrebsHistoYes.AutoSize = true;
			this._optAndererHautkrebsHistoYes.Location = new System.Drawing.Point(1, 1);
			this._optAndererHautkrebsHistoYes.Name = "_optAndererHautkrebsHistoYes";
			this._optAndererHautkrebsHistoYes.Size = new System.Drawing.Size(36, 17);
			this._optAndererHautkrebsHistoYes.TabIndex = 0;
			this._optAndererHautkrebsHistoYes.TabStop = true;
			this._optAndererHautkrebsHistoYes.Text = "Ja";
			this._optAndererHautkrebsHistoYes.UseVisualStyleBackColor = true;
			// 
			// _pnlAllHistoSpinozellularesKarzinomKlassifikation
			// 
            this._pnlAllHistoSpinozellularesKarzinomKlassifikation.Controls.Add(this._lblHistoSpinozellularesKarzinomGrading);
            this._pnlAllHistoSpinozellularesKarzinomKlassifikation.Controls.Add(this._pnlHistoSpinozellularesKarzinomGrading);
			this._pnlAllHistoSpinozellularesKarzinomKlassifikation.Controls.Add(this._lblHistoSpinozellularesKarzinomKlassifikation);
			this._pnlAllHistoSpinozellularesKarzinomKlassifikation.Controls.Add(this._pnlHistoSpinozellularesKarzinomKlassifikation);
			this._pnlAllHistoSpinozellularesKarzinomKlassifikation.Location = new System.Drawing.Point(274, 148);
			this._pnlAllHistoSpinozellularesKarzinomKlassifikation.Name = "_pnlAllHistoSpinozellularesKarzinomKlassifikation";
			this._pnlAllHistoSpinozellularesKarzinomKlassifikation.Size = new System.Drawing.Size(474, 56);
			this._pnlAllHistoSpinozellularesKarzinomKlassifikation.TabIndex = 5;
			// 
            // _lblHistoSpinozellularesKarzinomGrading
            // 
            this._lblHistoSpinozellularesKarzinomGrading.AutoSize = true;
            this._lblHistoSpinozellularesKarzinomGrading.Location = new System.Drawing.Point(6, 34);
            this._lblHistoSpinozellularesKarzinomGrading.Name = "_lblHistoSpinozellularesKarzinomGrading";
            this._lblHistoSpinozellularesKarzinomGrading.Size = new System.Drawing.Size(199, 13);
            this._lblHistoSpinozellularesKarzinomGrading.TabIndex = 17;
            this._lblHistoSpinozellularesKarzinomGrading.Text = "5.3.2 Spinozelluläres Karzinom - Grading:";
            // 
            // _pnlHistoSpinozellularesKarzinomGrading
            // 
            this._pnlHistoSpinozellularesKarzinomGrading.Controls.Add(this._optG4);
            this._pnlHistoSpinozellularesKarzinomGrading.Controls.Add(this._optG3);
            this._pnlHistoSpinozellularesKarzinomGrading.Controls.Add(this._optG2);
            this._pnlHistoSpinozellularesKarzinomGrading.Controls.Add(this._optG1);
            this._pnlHistoSpinozellularesKarzinomGrading.Controls.Add(this._optGx);
            this._pnlHistoSpinozellularesKarzinomGrading.Location = new System.Drawing.Point(243, 31);
            this._pnlHistoSpinozellularesKarzinomGrading.Name = "_pnlHistoSpinozellularesKarzinomGrading";
            this._pnlHistoSpinozellularesKarzinomGrading.Size = new System.Drawing.Size(230, 24);
            this._pnlHistoSpinozellularesKarzinomGrading.TabIndex = 16;
            // 
            // _optG4
            // 
            this._optG4.AutoSize = true;
            this._optG4.Location = new System.Drawing.Point(174, 1);
            this._optG4.Name = "_optG4";
            this._optG4.Size = new System.Drawing.Size(39, 17);
            this._optG4.TabIndex = 4;
            this._optG4.TabStop = true;
            this._optG4.Text = "G4";
            this._optG4.UseVisualStyleBackColor = true;
            // 
            // _optG3
            // 
            this._optG3.AutoSize = true;
            this._optG3.Location = new System.Drawing.Point(129, 1);
            this._optG3.Name = "_optG3";
            this._optG3.Size = new System.Drawing.Size(39, 17);
            this._optG3.TabIndex = 3;
            this._optG3.TabStop = true;
            this._optG3.Text = "G3";
            this._optG3.UseVisualStyleBackColor = true;
            // 
            // _optG2
            // 
            this._optG2.AutoSize = true;
            this._optG2.Location = new System.Drawing.Point(86, 1);
            this._optG2.Name = "_optG2";
            this._optG2.Size = new System.Drawing.Size(39, 17);
            this._optG2.TabIndex = 2;
            this._optG2.TabStop = true;
            this._optG2.Text = "G2";
            this._optG2.UseVisualStyleBackColor = true;
            // 
            // _optG1
            // 
            this._optG1.AutoSize = true;
            this._optG1.Location = new System.Drawing.Point(45, 1);
            this._optG1.Name = "_optG1";
            this._optG1.Size = new System.Drawing.Size(39, 17);
            this._optG1.TabIndex = 1;
            this._optG1.TabStop = true;
            this._optG1.Text = "G1";
            this._optG1.UseVisualStyleBackColor = true;
            // 
            // _optGx
            // 
            this._optGx.AutoSize = true;
            this._optGx.Location = new System.Drawing.Point(1, 1);
            this._optGx.Name = "_optGx";
            this._optGx.Size = new System.Drawing.Size(38, 17);
            this._optGx.TabIndex = 0;
            this._optGx.TabStop = true;
            this._optGx.Text = "Gx";
            this._optGx.UseVisualStyleBackColor = true;
			// 
			// _lblHistoSpinozellularesKarzinomKlassifikation
			// 
			this._lblHistoSpinozellularesKarzinomKlassifikation.AutoSize = true;
			this._lblHistoSpinozellularesKarzinomKlassifikation.Location = new System.Drawing.Point(6, 8);
			this._lblHistoSpinozellularesKarzinomKlassifikation.Name = "_lblHistoSpinozellularesKarzinomKlassifikation";
			this._lblHistoSpinozellularesKarzinomKlassifikation.Size = new System.Drawing.Size(223, 13);
			this._lblHistoSpinozellularesKarzinomKlassifikation.TabIndex = 15;
			this._lblHistoSpinozellularesKarzinomKlassifikation.Text = "5.3.1 Spinozelluläres Karzinom - Klassifikation:";
			// 
			// _pnlHistoSpinozellularesKarzinomKlassifikation
			// 
			this._pnlHistoSpinozellularesKarzinomKlassifikation.Controls.Add(this._optInvasivesKarzinom);
			this._pnlHistoSpinozellularesKarzinomKlassifikation.Controls.Add(this._optKarzinomaInSitu);
			this._pnlHistoSpinozellularesKarzinomKlassifikation.Location = new System.Drawing.Point(229, 5);
			this._pnlHistoSpinozellularesKarzinomKlassifikation.Name = "_pnlHistoSpinozellularesKarzinomKlassifikation";
			this._pnlHistoSpinozellularesKarzinomKlassifikation.Size = new System.Drawing.Size(226, 20);
			this._pnlHistoSpinozellularesKarzinomKlassifikation.TabIndex = 14;
			// 
			// _optInvasivesKarzinom
			// 
			this._optInvasivesKarzinom.AutoSize = true;
			this._optInvasivesKarzinom.Location = new System.Drawing.Point(111, 2);
			this._optInvasivesKarzinom.Name = "_optInvasivesKarzinom";
			this._optInvasivesKarzinom.Size = new System.Drawing.Size(116, 17);
			this._optInvasivesKarzinom.TabIndex = 1;
			this._optInvasivesKarzinom.TabStop = true;
			this._optInvasivesKarzinom.Text = "Invasives Karzinom";
			this._optInvasivesKarzinom.UseVisualStyleBackColor = true;
			// 
			// _optKarzinomaInSitu
			// 
			this._optKarzinomaInSitu.AutoSize = true;
			this._optKarzinomaInSitu.Location = new System.Drawing.Point(1, 1);
			this._optKarzinomaInSitu.Name = "_optKarzinomaInSitu";
			this._optKarzinomaInSitu.Size = new System.Drawing.Size(104, 17);
			this._optKarzinomaInSitu.TabIndex = 0;
			this._optKarzinomaInSitu.TabStop = true;
			this._optKarzinomaInSitu.Text = "Karzinoma in situ";
			this._optKarzinomaInSitu.UseVisualStyleBackColor = true;
			// 
			// _pnlAllBasalkarzinomSize
			// 
			this._pnlAllBasalkarzinomSize.Controls.Add(this._lblBasalkarzinomVertSize);
			this._pnlAllBasalkarzinomSize.Controls.Add(this._lblBasalkarzinomHorSize);
			this._pnlAllBasalkarzinomSize.Controls.Add(this._pnlBasalkarzinomSize);
			this._pnlAllBasalkarzinomSize.Location = new System.Drawing.Point(274, 91);
			this._pnlAllBasalkarzinomSize.Name = "_pnlAllBasalkarzinomSize";
			this._pnlAllBasalkarzinomSize.Size = new System.Drawing.Size(475, 58);
			this._pnlAllBasalkarzinomSize.TabIndex = 3;
			// 
			// _lblBasalkarzinomVertSize
			// 
			this._lblBasalkarzinomVertSize.AutoSize = true;
			this._lblBasalkarzinomVertSize.Location = new System.Drawing.Point(6, 34);
			this._lblBasalkarzinomVertSize.Name = "_lblBasalkarzinomVertSize";
			this._lblBasalkarzinomVertSize.Size = new System.Drawing.Size(308, 13);
			this._lblBasalkarzinomVertSize.TabIndex = 13;
			this._lblBasalkarzinomVertSize.Text = "5.2.2 Basalkarzinom vertikaler Tumordurchmesser (histologisch):";
			// 
			// _lblBasalkarzinomHorSize
			// 
			this._lblBasalkarzinomHorSize.AutoSize = true;
			this._lblBasalkarzinomHorSize.Location = new System.Drawing.Point(6, 8);
			this._lblBasalkarzinomHorSize.Name = "_lblBasalkarzinomHorSize";
			this._lblBasalkarzinomHorSize.Size = new System.Drawing.Size(299, 13);
			this._lblBasalkarzinomHorSize.TabIndex = 11;
			this._lblBasalkarzinomHorSize.Text = "5.2.1 Basalkarzinom horizontaler Tumordurchmesser (klinisch):";
			// 
			// _pnlBasalkarzinomSize
			// 
			this._pnlBasalkarzinomSize.Controls.Add(this.label3);
			this._pnlBasalkarzinomSize.Controls.Add(this._txtTumordurchmesserVert);
			this._pnlBasalkarzinomSize.Controls.Add(this.lblMm1);
			this._pnlBasalkarzinomSize.Controls.Add(this._txtTumordurchmesserHor);
			this._pnlBasalkarzinomSize.Location = new System.Drawing.Point(320, 5);
			this._pnlBasalkarzinomSize.Name = "_pnlBasalkarzinomSize";
			this._pnlBasalkarzinomSize.Size = new System.Drawing.Size(153, 51);
			this._pnlBasalkarzinomSize.TabIndex = 10;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(95, 30);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(23, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "mm";
			// 
			// _txtTumordurchmesserVert
			// 
			this._txtTumordurchmesserVert.Location = new System.Drawing.Point(13, 26);
			this._txtTumordurchmesserVert.Name = "_txtTumordurchmesserVert";
			this._txtTumordurchmesserVert.Size = new System.Drawing.Size(78, 20);
			this._txtTumordurchmesserVert.TabIndex = 2;
			this._txtTumordurchmesserVert.TextChanged += new System.EventHandler(this._txtTumordurchmesserVert_TextChanged);
			// 
			// lblMm1
			// 
			this.lblMm1.AutoSize = true;
			this.lblMm1.Location = new System.Drawing.Point(95, 7);
			this.lblMm1.Name = "lblMm1";
			this.lblMm1.Size = new System.Drawing.Size(23, 13);
			this.lblMm1.TabIndex = 1;
			this.lblMm1.Text = "mm";
			// 
			// _txtTumordurchmesserHor
			// 
			this._txtTumordurchmesserHor.Location = new System.Drawing.Point(13, 3);
			this._txtTumordurchmesserHor.Name = "_txtTumordurchmesserHor";
			this._txtTumordurchmesserHor.Size = new System.Drawing.Size(78, 20);
			this._txtTumordurchmesserHor.TabIndex = 0;
			this._txtTumordurchmesserHor.TextChanged += new System.EventHandler(this._txtTumordurchmesserHor_TextChanged);
			// 
			// _pnlAllHistoMalignesMelanom
			// 
			this._pnlAllHistoMalignesMelanom.Controls.Add(this._lblHistoMalignesMelanomSize);
			this._pnlAllHistoMalignesMelanom.Controls.Add(this._pnlMalignesMelanomTumorSize);
			this._pnlAllHistoMalignesMelanom.Controls.Add(this._lblHistoMalignesMelanomKlassifikation);
			this._pnlAllHistoMalignesMelanom.Controls.Add(this._pnlHistoMalignesMelanomKlassifikation);
			this._pnlAllHistoMalignesMelanom.Location = new System.Drawing.Point(274, 19);
			this._pnlAllHistoMalignesMelanom.Name = "_pnlAllHistoMalignesMelanom";
			this._pnlAllHistoMalignesMelanom.Size = new System.Drawing.Size(476, 73);
			this._pnlAllHistoMalignesMelanom.TabIndex = 1;
			// 
			// _lblHistoMalignesMelanomSize
			// 
			this._lblHistoMalignesMelanomSize.AutoSize = true;
			this._lblHistoMalignesMelanomSize.Location = new System.Drawing.Point(6, 30);
			this._lblHistoMalignesMelanomSize.Name = "_lblHistoMalignesMelanomSize";
			this._lblHistoMalignesMelanomSize.Size = new System.Drawing.Size(236, 13);
			this._lblHistoMalignesMelanomSize.TabIndex = 9;
			this._lblHistoMalignesMelanomSize.Text = "5.1.2 Malignes Melanom - Tumordicke (Breslow):";
			// 
			// _pnlMalignesMelanomTumorSize
			// 
			this._pnlMalignesMelanomTumorSize.Controls.Add(this._optGreaterFour);
			this._pnlMalignesMelanomTumorSize.Controls.Add(this._optTwoToFour);
			this._pnlMalignesMelanomTumorSize.Controls.Add(this._optOneToTwo);
			this._pnlMalignesMelanomTumorSize.Controls.Add(this._optSmallerOne);
			this._pnlMalignesMelanomTumorSize.Location = new System.Drawing.Point(243, 27);
			this._pnlMalignesMelanomTumorSize.Name = "_pnlMalignesMelanomTumorSize";
			this._pnlMalignesMelanomTumorSize.Size = new System.Drawing.Size(230, 44);
			this._pnlMalignesMelanomTumorSize.TabIndex = 8;
			// 
			// _optGreaterFour
			// 
			this._optGreaterFour.AutoSize = true;
			this._optGreaterFour.Location = new System.Drawing.Point(111, 24);
			this._optGreaterFour.Name = "_optGreaterFour";
			this._optGreaterFour.Size = new System.Drawing.Size(59, 17);
			this._optGreaterFour.TabIndex = 3;
			this._optGreaterFour.TabStop = true;
			this._optGreaterFour.Text = "> 4 mm";
			this._optGreaterFour.UseVisualStyleBackColor = true;
			// 
			// _optTwoToFour
			// 
			this._optTwoToFour.AutoSize = true;
			this._optTwoToFour.Location = new System.Drawing.Point(1, 24);
			this._optTwoToFour.Name = "_optTwoToFour";
			this._optTwoToFour.Size = new System.Drawing.Size(80, 17);
			this._optTwoToFour.TabIndex = 2;
			this._optTwoToFour.TabStop = true;
			this._optTwoToFour.Text = "2,01 - 4 mm";
			this._optTwoToFour.UseVisualStyleBackColor = true;
			// 
			// _optOneToTwo
			// 
			this._optOneToTwo.AutoSize = true;
			this._optOneToTwo.Location = new System.Drawing.Point(111, 1);
			this._optOneToTwo.Name = "_optOneToTwo";
			this._optOneToTwo.Size = new System.Drawing.Size(80, 17);
			this._optOneToTwo.TabIndex = 1;
			this._optOneToTwo.TabStop = true;
			this._optOneToTwo.Text = "1,01 - 2 mm";
			this._optOneToTwo.UseVisualStyleBackColor = true;
			// 
			// _optSmallerOne
			// 
			this._optSmallerOne.AutoSize = true;
			this._optSmallerOne.Location = new System.Drawing.Point(1, 1);
			this._optSmallerOne.Name = "_optSmallerOne";
			this._optSmallerOne.Size = new System.Drawing.Size(59, 17);
			this._optSmallerOne.TabIndex = 0;
			this._optSmallerOne.TabStop = true;
			this._optSmallerOne.Text = "< 1 mm";
			this._optSmallerOne.UseVisualStyleBackColor = true;
			// 
			// _lblHistoMalignesMelanomKlassifikation
			// 
			this._lblHistoMalignesMelanomKlassifikation.AutoSize = true;
			this._lblHistoMalignesMelanomKlassifikation.Location = new System.Drawing.Point(6, 4);
			this._lblHistoMalignesMelanomKlassifikation.Name = "_lblHistoMalignesMelanomKlassifikation";
			this._lblHistoMalignesMelanomKlassifikation.Size = new System.Drawing.Size(189, 13);
			this._lblHistoMalignesMelanomKlassifikation.TabIndex = 0;
			this._lblHistoMalignesMelanomKlassifikation.Text = "5.1.1 Malignes Melanom Klassifikation:";
			// 
			// _pnlHistoMalignesMelanomKlassifikation
			// 
			this._pnlHistoMalignesMelanomKlassifikation.Controls.Add(this._optInvasivesMelanom);
			this._pnlHistoMalignesMelanomKlassifikation.Controls.Add(this._optMelanomaInSitu);
			this._pnlHistoMalignesMelanomKlassifikation.Location = new System.Drawing.Point(223, 1);
			this._pnlHistoMalignesMelanomKlassifikation.Name = "_pnlHistoMalignesMelanomKlassifikation";
			this._pnlHistoMalignesMelanomKlassifikation.Size = new System.Drawing.Size(230, 20);
			this._pnlHistoMalignesMelanomKlassifikation.TabIndex = 6;
			// 
			// _optInvasivesMelanom
			// 
			this._optInvasivesMelanom.AutoSize = true;
			this._optInvasivesMelanom.Location = new System.Drawing.Point(111, 2);
			this._optInvasivesMelanom.Name = "_optInvasivesMelanom";
			this._optInvasivesMelanom.Size = new System.Drawing.Size(116, 17);
			this._optInvasivesMelanom.TabIndex = 1;
			this._optInvasivesMelanom.TabStop = true;
			this._optInvasivesMelanom.Text = "Invasives Melanom";
			this._optInvasivesMelanom.UseVisualStyleBackColor = true;
			// 
			// _optMelanomaInSitu
			// 
			this._optMelanomaInSitu.AutoSize = true;
			this._optMelanomaInSitu.Location = new System.Drawing.Point(1, 1);
			this._optMelanomaInSitu.Name = "_optMelanomaInSitu";
			this._optMelanomaInSitu.Size = new System.Drawing.Size(104, 17);
			this._optMelanomaInSitu.TabIndex = 1;
			this._optMelanomaInSitu.TabStop = true;
			this._optMelanomaInSitu.Text = "Melanoma in situ";
			this._optMelanomaInSitu.UseVisualStyleBackColor = true;
			// 
			// _lblHistoSpinozellularesKarzinom
			// 
			this._lblHistoSpinozellularesKarzinom.AutoSize = true;
			this._lblHistoSpinozellularesKarzinom.Location = new System.Drawing.Point(6, 159);
			this._lblHistoSpinozellularesKarzinom.Name = "_lblHistoSpinozellularesKarzinom";
			this._lblHistoSpinozellularesKarzinom.Size = new System.Drawing.Size(144, 13);
			this._lblHistoSpinozellularesKarzinom.TabIndex = 5;
			this._lblHistoSpinozellularesKarzinom.Text = "5.3 Spinozelluläres Karzinom:";
			// 
			// _pnlHistoSpinozellularesKarzinom
			// 
			this._pnlHistoSpinozellularesKarzinom.Controls.Add(this._optHistoSpinozellularesKarzinomNo);
			this._pnlHistoSpinozellularesKarzinom.Controls.Add(this._optHistoSpinozellularesKarzinomYes);
			this._pnlHistoSpinozellularesKarzinom.Location = new System.Drawing.Point(152, 156);
			this._pnlHistoSpinozellularesKarzinom.Name = "_pnlHistoSpinozellularesKarzinom";
			this._pnlHistoSpinozellularesKarzinom.Size = new System.Drawing.Size(106, 20);
			this._pnlHistoSpinozellularesKarzinom.TabIndex = 4;
			// 
			// _optHistoSpinozellularesKarzinomNo
			// 
			this._optHistoSpinozellularesKarzinomNo.AutoSize = true;
			this._optHistoSpinozellularesKarzinomNo.Location = new System.Drawing.Point(59, 1);
			this._optHistoSpinozellularesKarzinomNo.Name = "_optHistoSpinozellularesKarzinomNo";
			this._optHistoSpinozellularesKarzinomNo.Size = new System.Drawing.Size(47, 17);
			this._optHistoSpinozellularesKarzinomNo.TabIndex = 1;
			this._optHistoSpinozellularesKarzinomNo.TabStop = true;
			this._optHistoSpinozellularesKarzinomNo.Text = "Nein";
			this._optHistoSpinozellularesKarzinomNo.UseVisualStyleBackColor = true;
			// 
			// _optHistoSpinozellularesKarzinomYes
			// 
			this._optHistoSpinozellularesKarzinomYes.AutoSize = true;
			this._optHistoSpinozellularesKarzinomYes.Location = new System.Drawing.Point(1, 1);
			this._optHistoSpinozellularesKarzinomYes.Name = "_optHistoSpinozellularesKarzinomYes";
			this._optHistoSpinozellularesKarzinomYes.Size = new System.Drawing.Size(36, 17);
			this._optHistoSpinozellularesKarzinomYes.TabIndex = 0;
			this._optHistoSpinozellularesKarzinomYes.TabStop = true;
			this._optHistoSpinozellularesKarzinomYes.Text = "Ja";
			this._optHistoSpinozellularesKarzinomYes.UseVisualStyleBackColor = true;
			// 
			// _lblHistoBasalzellkarzinom
			// 
			this._lblHistoBasalzellkarzinom.AutoSize = true;
			this._lblHistoBasalzellkarzinom.Location = new System.Drawing.Point(6, 99);
			this._lblHistoBasalzellkarzinom.Name = "_lblHistoBasalzellkarzinom";
			this._lblHistoBasalzellkarzinom.Size = new System.Drawing.Size(111, 13);
			this._lblHistoBasalzellkarzinom.TabIndex = 3;
			this._lblHistoBasalzellkarzinom.Text = "5.2 Basalzellkarzinom:";
			// 
			// _pnlHistoBasalzellkarzinom
			// 
			this._pnlHistoBasalzellkarzinom.Controls.Add(this._optHistoBasalzellkarzinomNo);
			this._pnlHistoBasalzellkarzinom.Controls.Add(this._optHistoBasalzellkarzinomYes);
			this._pnlHistoBasalzellkarzinom.Location = new System.Drawing.Point(152, 96);
			this._pnlHistoBasalzellkarzinom.Name = "_pnlHistoBasalzellkarzinom";
			this._pnlHistoBasalzellkarzinom.Size = new System.Drawing.Size(106, 20);
			this._pnlHistoBasalzellkarzinom.TabIndex = 2;
			// 
			// _optHistoBasalzellkarzinomNo
			// 
			this._optHistoBasalzellkarzinomNo.AutoSize = true;
			this._optHistoBasalzellkarzinomNo.Location = new System.Drawing.Point(59, 1);
			this._optHistoBasalzellkarzinomNo.Name = "_optHistoBasalzellkarzinomNo";
			this._optHistoBasalzellkarzinomNo.Size = new System.Drawing.Size(47, 17);
			this._optHistoBasalzellkarzinomNo.TabIndex = 1;
			this._optHistoBasalzellkarzinomNo.TabStop = true;
			this._optHistoBasalzellkarzinomNo.Text = "Nein";
			this._optHistoBasalzellkarzinomNo.UseVisualStyleBackColor = true;
			// 
			// _optHistoBasalzellkarzinomYes
			// 
			this._optHistoBasalzellkarzinomYes.AutoSize = true;
			this._optHistoBasalzellkarzinomYes.Location = new System.Drawing.Point(1, 1);
			this._optHistoBasalzellkarzinomYes.Name = "_optHistoBasalzellkarzinomYes";
			this._optHistoBasalzellkarzinomYes.Size = new System.Drawing.Size(36, 17);
			this._optHistoBasalzellkarzinomYes.TabIndex = 0;
			this._optHistoBasalzellkarzinomYes.TabStop = true;
			this._optHistoBasalzellkarzinomYes.Text = "Ja";
			this._optHistoBasalzellkarzinomYes.UseVisualStyleBackColor = true;
			// 
			// _lblHistoMalignesMelanom
			// 
			this._lblHistoMalignesMelanom.AutoSize = true;
			this._lblHistoMalignesMelanom.Location = new System.Drawing.Point(6, 22);
			this._lblHistoMalignesMelanom.Name = "_lblHistoMalignesMelanom";
			this._lblHistoMalignesMelanom.Size = new System.Drawing.Size(116, 13);
			this._lblHistoMalignesMelanom.TabIndex = 1;
			this._lblHistoMalignesMelanom.Text = "5.1 Malignes Melanom:";
			// 
			// _pnlHistoMalignesMelanom
			// 
			this._pnlHistoMalignesMelanom.Controls.Add(this._optHistoMalignesMelanomNo);
			this._pnlHistoMalignesMelanom.Controls.Add(this._optHistoMalignesMelanomYes);
			this._pnlHistoMalignesMelanom.Location = new System.Drawing.Point(152, 19);
			this._pnlHistoMalignesMelanom.Name = "_pnlHistoMalignesMelanom";
			this._pnlHistoMalignesMelanom.Size = new System.Drawing.Size(106, 20);
			this._pnlHistoMalignesMelanom.TabIndex = 0;
			// 
			// _optHistoMalignesMelanomNo
			// 
			this._optHistoMalignesMelanomNo.AutoSize = true;
			this._optHistoMalignesMelanomNo.Location = new System.Drawing.Point(59, 1);
			this._optHistoMalignesMelanomNo.Name = "_optHistoMalignesMelanomNo";
			this._optHistoMalignesMelanomNo.Size = new System.Drawing.Size(47, 17);
			this._optHistoMalignesMelanomNo.TabIndex = 1;
			this._optHistoMalignesMelanomNo.TabStop = true;
			this._optHistoMalignesMelanomNo.Text = "Nein";
			this._optHistoMalignesMelanomNo.UseVisualStyleBackColor = true;
			// 
			// _optHistoMalignesMelanomYes
			// 
			this._optHistoMalignesMelanomYes.AutoSize = true;
			this._optHistoMalignesMelanomYes.Location = new System.Drawing.Point(1, 1);
			this._optHistoMalignesMelanomYes.Name = "_optHistoMalignesMelanomYes";
			this._optHistoMalignesMelanomYes.Size = new System.Drawing.Size(36, 17);
			this._optHistoMalignesMelanomYes.TabIndex = 0;
			this._optHistoMalignesMelanomYes.TabStop = true;
			this._optHistoMalignesMelanomYes.Text = "Ja";
			this._optHistoMalignesMelanomYes.UseVisualStyleBackColor = true;
			// 
			// HksDermaControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpHistopathologie);
			this.Controls.Add(this.grpBiopsie);
			this.Controls.Add(this.grpDermaReferral);
			this.Controls.Add(this.grpPresumptiveDiag);
			this.Controls.Add(this.grpHksReferral);
			this.Name = "HksDermaControl";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.Size = new System.Drawing.Size(756, 860);
			this.grpHksReferral.ResumeLayout(false);
			this.grpHksReferral.PerformLayout();
			this._pnlUeberweiserHatHKSDurchgefuehrt.ResumeLayout(false);
			this._pnlUeberweiserHatHKSDurchgefuehrt.PerformLayout();
			this._pnlReferral.ResumeLayout(false);
            this._pnlReferral.PerformLayout();
			this.grpPresumptiveDiag.ResumeLayout(false);
			this.grpPresumptiveDiag.PerformLayout();
			this._pnlAndererHautkrebs.ResumeLayout(false);
			this._pnlAndererHautkrebs.PerformLayout();
			this._pnlVerdachtsdiagnose.ResumeLayout(false);
			this._pnlVerdachtsdiagnose.PerformLayout();
			this._pnlSpinozellularesKarzinom.ResumeLayout(false);
			this._pnlSpinozellularesKarzinom.PerformLayout();
			this._pnlBasalzellkarzinom.ResumeLayout(false);
			this._pnlBasalzellkarzinom.PerformLayout();
			this._pnlMalignesMelanom.ResumeLayout(false);
            this._pnlMalignesMelanom.PerformLayout();
			this.grpDermaReferral.ResumeLayout(false);
			this.grpDermaReferral.PerformLayout();
			this._pnlVerdachtsdiagnoseDerma.ResumeLayout(false);
			this._pnlVerdachtsdiagnoseDerma.PerformLayout();
			this._pnlSonstigerBefund.ResumeLayout(false);
			this._pnlSonstigerBefund.PerformLayout();
			this._pnlAndererHautkrebsDerma.ResumeLayout(false);
			this._pnlAndererHautkrebsDerma.PerformLayout();
			this._pnlRefSpinozellularesKarzinom.ResumeLayout(false);
			this._pnlRefSpinozellularesKarzinom.PerformLayout();
			this._pnlRefBasalzellkarzinom.ResumeLayout(false);
			this._pnlRefBasalzellkarzinom.PerformLayout();
			this._pnlRefMalignesMelanom.ResumeLayout(false);
			this._pnlRefMalignesMelanom.PerformLayout();
			this.grpBiopsie.ResumeLayout(false);
			this.grpBiopsie.PerformLayout();
			this._pnlDerzeitKeineWeitereTherapie.ResumeLayout(false);
			this._pnlDerzeitKeineWeitereTherapie.PerformLayout();
			this._pnlAnderweitigeTherapie.ResumeLayout(false);
			this._pnlAnderweitigeTherapie.PerformLayout();
			this._pnlAnzahlBiopsien.ResumeLayout(false);
			this._pnlAnzahlBiopsien.PerformLayout();
			this._pnlBiopsie.ResumeLayout(false);
			this._pnlBiopsie.PerformLayout();
			this.grpHistopathologie.ResumeLayout(false);
			this.grpHistopathologie.PerformLayout();
			this._pnlAndereNRHautveraenderung.ResumeLayout(false);
			this._pnlAndereNRHautveraenderung.PerformLayout();
			this._pnlAktinischeKeratose.ResumeLayout(false);
			this._pnlAktinischeKeratose.PerformLayout();
			this._pnljcdaNN.ResumeLayout(false);
			this._pnljcdaNN.PerformLayout();
			this._pnlAtypischerNN.ResumeLayout(false);
            this._pnlAtypischerNN.PerformLayout();
			this._pnlAndererHautkrebsHisto.ResumeLayout(false);
			this._pnlAndererHautkrebsHisto.PerformLayout();
            this._pnlAllHistoSpinozellularesKarzinomKlassifikation.ResumeLayout(false);
            this._pnlAllHistoSpinozellularesKarzinomKlassifikation.PerformLayout();
            this._pnlHistoSpinozellularesKarzinomGrading.ResumeLayout(false);
            this._pnlHistoSpinozellularesKarzinomGrading.PerformLayout();
            this._pnlHistoSpinozellularesKarzinomKlassifikation.ResumeLayout(false);
            this._pnlHistoSpinozellularesKarzinomKlassifikation.PerformLayout();
			this._pnlAllBasalkarzinomSize.ResumeLayout(false);
			this._pnlAllBasalkarzinomSize.PerformLayout();
			this._pnlBasalkarzinomSize.ResumeLayout(false);
			this._pnlBasalkarzinomSize.PerformLayout();
			this._pnlAllHistoMalignesMelanom.ResumeLayout(false);
			this._pnlAllHistoMalignesMelanom.PerformLayout();
			this._pnlMalignesMelanomTumorSize.ResumeLayout(false);
			this._pnlMalignesMelanomTumorSize.PerformLayout();
			this._pnlHistoMalignesMelanomKlassifikation.ResumeLayout(false);
			this._pnlHistoMalignesMelanomKlassifikation.PerformLayout();
			this._pnlHistoSpinozellularesKarzinom.ResumeLayout(false);
			this._pnlHistoSpinozellularesKarzinom.PerformLayout();
			this._pnlHistoBasalzellkarzinom.ResumeLayout(false);
			this._pnlHistoBasalzellkarzinom.PerformLayout();
			this._pnlHistoMalignesMelanom.ResumeLayout(false);
			this._pnlHistoMalignesMelanom.PerformLayout();
			this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.GroupBox grpHksReferral;
        private System.Windows.Forms.GroupBox grpPresumptiveDiag;
        private System.Windows.Forms.Panel _pnlReferral;
        private DeselectableRadioButton _optReferralYes;
        private System.Windows.Forms.Label _lblReferral;
        private DeselectableRadioButton _optReferralNo;
        private System.Windows.Forms.Label _lblMalignesMelanom;
        private System.Windows.Forms.Panel _pnlMalignesMelanom;
        private DeselectableRadioButton _optMalignesMelanomNo;
        private DeselectableRadioButton _optMalignesMelanomYes;
        private System.Windows.Forms.Label _lblSpinozellularesKarzinom;
        private System.Windows.Forms.Panel _pnlSpinozellularesKarzinom;
        private DeselectableRadioButton _optSpinozellularesKarzinomNo;
        private DeselectableRadioButton _optSpinozellularesKarzinomYes;
        private System.Windows.Forms.Label _lblBasalzellkarzinom;
        private System.Windows.Forms.Panel _pnlBasalzellkarzinom;
        private DeselectableRadioButton _optBasalzellkarzinomNo;
        private DeselectableRadioButton _optBasalzellkarzinomYes;
        private System.Windows.Forms.GroupBox grpDermaReferral;
        private System.Windows.Forms.Label _lblRefSpinozellularesKarzinom;
        private System.Windows.Forms.Panel _pnlRefSpinozellularesKarzinom;
        private DeselectableRadioButton _optRefSpinozellularesKarzinomNo;
        private DeselectableRadioButton _optRefSpinozellularesKarzinomYes;
        private System.Windows.Forms.Label _lblRefBasalzellkarzinom;
        private System.Windows.Forms.Panel _pnlRefBasalzellkarzinom;
        private DeselectableRadioButton _optRefBasalzellkarzinomNo;
        private DeselectableRadioButton _optRefBasalzellkarzinomYes;
        private System.Windows.Forms.Label _lblRefMalignesMelanom;
        private System.Windows.Forms.Panel _pnlRefMalignesMelanom;
        private DeselectableRadioButton _optRefMalignesMelanomNo;
        private DeselectableRadioButton _optRefMalignesMelanomYes;
        private System.Windows.Forms.GroupBox grpBiopsie;
        private System.Windows.Forms.Label _lblBiopsie;
        private System.Windows.Forms.Panel _pnlBiopsie;
        private DeselectableRadioButton _optBiopsieNo;
        private DeselectableRadioButton _optBiopsieYes;
        private System.Windows.Forms.GroupBox grpHistopathologie;
        private System.Windows.Forms.Label _lblHistoSpinozellularesKarzinom;
        private System.Windows.Forms.Panel _pnlHistoSpinozellularesKarzinom;
        private DeselectableRadioButton _optHistoSpinozellularesKarzinomNo;
        private DeselectableRadioButton _optHistoSpinozellularesKarzinomYes;
        private System.Windows.Forms.Label _lblHistoBasalzellkarzinom;
        private System.Windows.Forms.Panel _pnlHistoBasalzellkarzinom;
        private DeselectableRadioButton _optHistoBasalzellkarzinomNo;
        private DeselectableRadioButton _optHistoBasalzellkarzinomYes;
        private System.Windows.Forms.Label _lblHistoMalignesMelanom;
        private System.Windows.Forms.Panel _pnlHistoMalignesMelanom;
        private DeselectableRadioButton _optHistoMalignesMelanomNo;
        private DeselectableRadioButton _optHistoMalignesMelanomYes;
        private System.Windows.Forms.Label _lblHistoMalignesMelanomSize;
        private System.Windows.Forms.Panel _pnlMalignesMelanomTumorSize;
        private DeselectableRadioButton _optOneToTwo;
        private DeselectableRadioButton _optSmallerOne;
    	private System.Windows.Forms.Label _lblHistoMalignesMelanomKlassifikation;
    	private System.Windows.Forms.Panel _pnlHistoMalignesMelanomKlassifikation;
		private DeselectableRadioButton _optInvasivesMelanom;
		private DeselectableRadioButton _optMelanomaInSitu;
		private DeselectableRadioButton _optGreaterFour;
		private DeselectableRadioButton _optTwoToFour;
		private System.Windows.Forms.Label _lblBasalkarzinomVertSize;
		private System.Windows.Forms.Label _lblBasalkarzinomHorSize;
		private System.Windows.Forms.Panel _pnlBasalkarzinomSize;
		private System.Windows.Forms.TextBox _txtTumordurchmesserHor;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox _txtTumordurchmesserVert;
		private System.Windows.Forms.Label lblMm1;
		private System.Windows.Forms.Label _lblHistoSpinozellularesKarzinomGrading;
		private System.Windows.Forms.Panel _pnlHistoSpinozellularesKarzinomGrading;
		private DeselectableRadioButton _optG3;
		private DeselectableRadioButton _optG2;
		private DeselectableRadioButton _optG1;
		private DeselectableRadioButton _optGx;
		private System.Windows.Forms.Label _lblHistoSpinozellularesKarzinomKlassifikation;
		private System.Windows.Forms.Panel _pnlHistoSpinozellularesKarzinomKlassifikation;
		private DeselectableRadioButton _optInvasivesKarzinom;
		private DeselectableRadioButton _optKarzinomaInSitu;
		private DeselectableRadioButton _optG4;
		private System.Windows.Forms.Panel _pnlAllHistoSpinozellularesKarzinomKlassifikation;
		private System.Windows.Forms.Panel _pnlAllBasalkarzinomSize;
		private System.Windows.Forms.Panel _pnlAllHistoMalignesMelanom;
 		
        #region DMP-582 Neue Dokumentation

        private System.Windows.Forms.Label _lblUeberweiserHatHKSDurchgefuehrt;
        private System.Windows.Forms.Panel _pnlUeberweiserHatHKSDurchgefuehrt;
        private DeselectableRadioButton _optUeberweiserHatHKSDurchgefuehrtNo;
        private DeselectableRadioButton _optUeberweiserHatHKSDurchgefuehrtYes;
        private System.Windows.Forms.Label _lblVerdachtsdiagnose;
        private System.Windows.Forms.Panel _pnlVerdachtsdiagnose;
        private DeselectableRadioButton _optVerdachtsdiagnoseNo;
        private DeselectableRadioButton _optVerdachtsdiagnoseYes;
        private System.Windows.Forms.Label _lblAndererHautkrebs;
        private System.Windows.Forms.Panel _pnlAndererHautkrebs;
        private DeselectableRadioButton _optNIAndererHautkrebsNo;
        private DeselectableRadioButton _optNIAndererHautkrebsYes;
        private System.Windows.Forms.Label _lblVerdachtsdiagnoseDerma;
        private System.Windows.Forms.Panel _pnlVerdachtsdiagnoseDerma;
        private DeselectableRadioButton _optVerdachtsdiagnoseDermaNo;
        private DeselectableRadioButton _optVerdachtsdiagnoseDermaYes;
        private System.Windows.Forms.Label _lblSonstigerBefund;
        private System.Windows.Forms.Panel _pnlSonstigerBefund;
        private DeselectableRadioButton _optSonstigerBefundNo;
        private DeselectableRadioButton _optSonstigerBefundYes;
        private System.Windows.Forms.Label _lblAndererHautkrebsDerma;
        private System.Windows.Forms.Panel _pnlAndererHautkrebsDerma;
        private DeselectableRadioButton _optAndererHautkrebsDermaNo;
        private DeselectableRadioButton _optAndererHautkrebsDermaYes;
        private System.Windows.Forms.Panel _pnlAnzahlBiopsien;
        private System.Windows.Forms.MaskedTextBox _txtAnzahlBiopsien;
        private System.Windows.Forms.Label _lblAnzahlBiopsien;
        private System.Windows.Forms.Label _lblAnderweitigeTherapie;
        private System.Windows.Forms.Panel _pnlAnderweitigeTherapie;
        private DeselectableRadioButton _optAnderweitigeTherapieNo;
        private DeselectableRadioButton _optAnderweitigeTherapieYes;
        private System.Windows.Forms.Label _lblDerzeitKeineWeitereTherapie;
        private System.Windows.Forms.Panel _pnlDerzeitKeineWeitereTherapie;
        private DeselectableRadioButton _optDerzeitKeineWeitereTherapieNo;
        private DeselectableRadioButton _optDerzeitKeineWeitereTherapieYes;
        private System.Windows.Forms.Label _lblAndererHautkrebsHisto;
        private System.Windows.Forms.Panel _pnlAndererHautkrebsHisto;
        private DeselectableRadioButton _optAndererHautkrebsHistoNo;
        private DeselectableRadioButton _optAndererHautkrebsHistoYes;
        private System.Windows.Forms.Label _lblAtypischerNN;
        private System.Windows.Forms.Panel _pnlAtypischerNN;
        private DeselectableRadioButton _optAtypischerNNNo;
        private DeselectableRadioButton _optAtypischerNNYes;
        private System.Windows.Forms.Label _lbljcdaNN;
        private System.Windows.Forms.Panel _pnljcdaNN;
        private DeselectableRadioButton _optjcdaNNNo;
        private DeselectableRadioButton _optjcdaNNYes;
        private System.Windows.Forms.Label _lblAktinischeKeratose;
        private System.Windows.Forms.Panel _pnlAktinischeKeratose;
        private DeselectableRadioButton _optAktinischeKeratoseNo;
        private DeselectableRadioButton _optAktinischeKeratoseYes;
        private System.Windows.Forms.Label _lblAndereNRHautveraenderung;
        private System.Windows.Forms.Panel _pnlAndereNRHautveraenderung;
        private DeselectableRadioButton _optAndereNRHautveraenderungNo;
        private DeselectableRadioButton _optAndereNRHautveraenderungYes;

        #endregion

    }
}
