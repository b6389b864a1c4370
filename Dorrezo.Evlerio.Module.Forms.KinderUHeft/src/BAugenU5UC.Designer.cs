namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI {
    partial class BAugenU5UC {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.CheckBox _chU5BodyFixierungBlickverfolgungFehlt;
        private System.Windows.Forms.CheckBox _chU5BodyAnomalie;
        private System.Windows.Forms.CheckBox _chU5BodyMotilitaetsstoerung;
        private System.Windows.Forms.CheckBox _chU5BodyPupillenreflexeFehlen;
        private System.Windows.Forms.CheckBox _chU5BodyKonstantesSchielen;
        private System.Windows.Forms.CheckBox _chU5BodyKonstantesSchielenLinks;
        private System.Windows.Forms.CheckBox _chU5BodyKonstantesSchielenRechts;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this._chU5BodyFixierungBlickverfolgungFehlt = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU5BodyAnomalie = new System.Windows.Forms.CheckBox();
            this._chU5BodyMotilitaetsstoerung = new System.Windows.Forms.CheckBox();
            this._chU5BodyPupillenreflexeFehlen = new System.Windows.Forms.CheckBox();
            this._chU5BodyKonstantesSchielen = new System.Windows.Forms.CheckBox();
            this._chU5BodyKonstantesSchielenLinks = new System.Windows.Forms.CheckBox();
            this._chU5BodyKonstantesSchielenRechts = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU5BodyFixierungBlickverfolgungFehlt
            // 
            this._chU5BodyFixierungBlickverfolgungFehlt.AutoSize = true;
            this._chU5BodyFixierungBlickverfolgungFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyFixierungBlickverfolgungFehlt", true));
            this._chU5BodyFixierungBlickverfolgungFehlt.Location = new System.Drawing.Point(0, 0);
            this._chU5BodyFixierungBlickverfolgungFehlt.Name = "_chU5BodyFixierungBlickverfolgungFehlt";
            this._chU5BodyFixierungBlickverfolgungFehlt.Size = new System.Drawing.Size(208, 17);
            this._chU5BodyFixierungBlickverfolgungFehlt.TabIndex = 0;
            this._chU5BodyFixierungBlickverfolgungFehlt.Text = "Fixieren und/oder Blickverfolgung fehlt";
            this._chU5BodyFixierungBlickverfolgungFehlt.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U5BO);
            // 
            // _chU5BodyAnomalie
            // 
            this._chU5BodyAnomalie.AutoSize = true;
            this._chU5BodyAnomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyAnomalie", true));
            this._chU5BodyAnomalie.Location = new System.Drawing.Point(0, 68);
            this._chU5BodyAnomalie.Name = "_chU5BodyAnomalie";
            this._chU5BodyAnomalie.Size = new System.Drawing.Size(69, 17);
            this._chU5BodyAnomalie.TabIndex = 6;
            this._chU5BodyAnomalie.Text = "Anomalie";
            this._chU5BodyAnomalie.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyMotilitaetsstoerung
            // 
            this._chU5BodyMotilitaetsstoerung.AutoSize = true;
            this._chU5BodyMotilitaetsstoerung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyMotilitaetsstoerung", true));
            this._chU5BodyMotilitaetsstoerung.Location = new System.Drawing.Point(0, 17);
            this._chU5BodyMotilitaetsstoerung.Name = "_chU5BodyMotilitaetsstoerung";
            this._chU5BodyMotilitaetsstoerung.Size = new System.Drawing.Size(102, 17);
            this._chU5BodyMotilitaetsstoerung.TabIndex = 1;
            this._chU5BodyMotilitaetsstoerung.Text = "Motilitätsstörung";
            this._chU5BodyMotilitaetsstoerung.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyPupillenreflexeFehlen
            // 
            this._chU5BodyPupillenreflexeFehlen.AutoSize = true;
            this._chU5BodyPupillenreflexeFehlen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyPupillenreflexeFehlen", true));
            this._chU5BodyPupillenreflexeFehlen.Location = new System.Drawing.Point(0, 34);
            this._chU5BodyPupillenreflexeFehlen.Name = "_chU5BodyPupillenreflexeFehlen";
            this._chU5BodyPupillenreflexeFehlen.Size = new System.Drawing.Size(126, 17);
            this._chU5BodyPupillenreflexeFehlen.TabIndex = 2;
            this._chU5BodyPupillenreflexeFehlen.Text = "Pupillenreflexe fehlen";
            this._chU5BodyPupillenreflexeFehlen.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyKonstantesSchielen
            // 
            this._chU5BodyKonstantesSchielen.AutoSize = true;
            this._chU5BodyKonstantesSchielen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyKonstantesSchielen", true));
            this._chU5BodyKonstantesSchielen.Location = new System.Drawing.Point(0, 51);
            this._chU5BodyKonstantesSchielen.Name = "_chU5BodyKonstantesSchielen";
            this._chU5BodyKonstantesSchielen.Size = new System.Drawing.Size(122, 17);
            this._chU5BodyKonstantesSchielen.TabIndex = 3;
            this._chU5BodyKonstantesSchielen.Text = "konstantes Schielen";
            this._chU5BodyKonstantesSchielen.UseVisualStyleBackColor = true;
            this._chU5BodyKonstantesSchielen.CheckedChanged += new System.EventHandler(this._chU5BodyKonstantesSchielen_CheckedChanged);
            // 
            // _chU5BodyKonstantesSchielenLinks
            // 
            this._chU5BodyKonstantesSchielenLinks.AutoSize = true;
            this._chU5BodyKonstantesSchielenLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyKonstantesSchielenLinks", true));
            this._chU5BodyKonstantesSchielenLinks.Location = new System.Drawing.Point(180, 51);
            this._chU5BodyKonstantesSchielenLinks.Name = "_chU5BodyKonstantesSchielenLinks";
            this._chU5BodyKonstantesSchielenLinks.Size = new System.Drawing.Size(33, 17);
            this._chU5BodyKonstantesSchielenLinks.TabIndex = 5;
            this._chU5BodyKonstantesSchielenLinks.Text = "li.";
            this._chU5BodyKonstantesSchielenLinks.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyKonstantesSchielenRechts
            // 
            this._chU5BodyKonstantesSchielenRechts.AutoSize = true;
            this._chU5BodyKonstantesSchielenRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyKonstantesSchielenRechts", true));
            this._chU5BodyKonstantesSchielenRechts.Location = new System.Drawing.Point(140, 51);
            this._chU5BodyKonstantesSchielenRechts.Name = "_chU5BodyKonstantesSchielenRechts";
            this._chU5BodyKonstantesSchielenRechts.Size = new System.Drawing.Size(38, 17);
            this._chU5BodyKonstantesSchielenRechts.TabIndex = 4;
            this._chU5BodyKonstantesSchielenRechts.Text = "re.";
            this._chU5BodyKonstantesSchielenRechts.UseVisualStyleBackColor = true;
            // 
            // BAugenU5UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU5BodyKonstantesSchielenRechts);
            this.Controls.Add(this._chU5BodyKonstantesSchielenLinks);
            this.Controls.Add(this._chU5BodyKonstantesSchielen);
            this.Controls.Add(this._chU5BodyPupillenreflexeFehlen);
            this.Controls.Add(this._chU5BodyFixierungBlickverfolgungFehlt);
            this.Controls.Add(this._chU5BodyAnomalie);
            this.Controls.Add(this._chU5BodyMotilitaetsstoerung);
            this.Name = "BAugenU5UC";
            this.Size = new System.Drawing.Size(210, 85);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion
	}
}
