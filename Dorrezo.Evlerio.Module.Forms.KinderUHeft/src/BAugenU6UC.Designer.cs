namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BAugenU6UC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this._chU6BodySchielenLinks = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU6BodySchielenRechts = new System.Windows.Forms.CheckBox();
            this._chU6BodySchielen = new System.Windows.Forms.CheckBox();
            this._chU6BodyPupillenreflexeFehlen = new System.Windows.Forms.CheckBox();
            this._chU6BodyFixierungBlickverfolgungFehlt = new System.Windows.Forms.CheckBox();
            this._chU6BodyAnomalie = new System.Windows.Forms.CheckBox();
            this._chU6BodyMotilitaetsstoerung = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU6BodySchielenLinks
            // 
            this._chU6BodySchielenLinks.AutoSize = true;
            this._chU6BodySchielenLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodySchielenLinks", true));
            this._chU6BodySchielenLinks.Location = new System.Drawing.Point(180, 51);
            this._chU6BodySchielenLinks.Name = "_chU6BodySchielenLinks";
            this._chU6BodySchielenLinks.Size = new System.Drawing.Size(33, 17);
            this._chU6BodySchielenLinks.TabIndex = 5;
            this._chU6BodySchielenLinks.Text = "li.";
            this._chU6BodySchielenLinks.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO);
            // 
            // _chU6BodySchielenRechts
            // 
            this._chU6BodySchielenRechts.AutoSize = true;
            this._chU6BodySchielenRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodySchielenRechts", true));
            this._chU6BodySchielenRechts.Location = new System.Drawing.Point(140, 51);
            this._chU6BodySchielenRechts.Name = "_chU6BodySchielenRechts";
            this._chU6BodySchielenRechts.Size = new System.Drawing.Size(38, 17);
            this._chU6BodySchielenRechts.TabIndex = 4;
            this._chU6BodySchielenRechts.Text = "re.";
            this._chU6BodySchielenRechts.UseVisualStyleBackColor = true;
            // 
            // _chU6BodySchielen
            // 
            this._chU6BodySchielen.AutoSize = true;
            this._chU6BodySchielen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodySchielen", true));
            this._chU6BodySchielen.Location = new System.Drawing.Point(0, 51);
            this._chU6BodySchielen.Name = "_chU6BodySchielen";
            this._chU6BodySchielen.Size = new System.Drawing.Size(67, 17);
            this._chU6BodySchielen.TabIndex = 3;
            this._chU6BodySchielen.Text = "Schielen";
            this._chU6BodySchielen.UseVisualStyleBackColor = true;
            this._chU6BodySchielen.CheckedChanged += new System.EventHandler(this._chU6BodySchielen_CheckedChanged);
            // 
            // _chU6BodyPupillenreflexeFehlen
            // 
            this._chU6BodyPupillenreflexeFehlen.AutoSize = true;
            this._chU6BodyPupillenreflexeFehlen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyPupillenreflexeFehlen", true));
            this._chU6BodyPupillenreflexeFehlen.Location = new System.Drawing.Point(0, 34);
            this._chU6BodyPupillenreflexeFehlen.Name = "_chU6BodyPupillenreflexeFehlen";
            this._chU6BodyPupillenreflexeFehlen.Size = new System.Drawing.Size(126, 17);
            this._chU6BodyPupillenreflexeFehlen.TabIndex = 2;
            this._chU6BodyPupillenreflexeFehlen.Text = "Pupillenreflexe fehlen";
            this._chU6BodyPupillenreflexeFehlen.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyFixierungBlickverfolgungFehlt
            // 
            this._chU6BodyFixierungBlickverfolgungFehlt.AutoSize = true;
            this._chU6BodyFixierungBlickverfolgungFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyFixierungBlickverfolgungFehlt", true));
            this._chU6BodyFixierungBlickverfolgungFehlt.Location = new System.Drawing.Point(0, 0);
            this._chU6BodyFixierungBlickverfolgungFehlt.Name = "_chU6BodyFixierungBlickverfolgungFehlt";
            this._chU6BodyFixierungBlickverfolgungFehlt.Size = new System.Drawing.Size(208, 17);
            this._chU6BodyFixierungBlickverfolgungFehlt.TabIndex = 0;
            this._chU6BodyFixierungBlickverfolgungFehlt.Text = "Fixieren und/oder Blickverfolgung fehlt";
            this._chU6BodyFixierungBlickverfolgungFehlt.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyAnomalie
            // 
            this._chU6BodyAnomalie.AutoSize = true;
            this._chU6BodyAnomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyAnomalie", true));
            this._chU6BodyAnomalie.Location = new System.Drawing.Point(0, 68);
            this._chU6BodyAnomalie.Name = "_chU6BodyAnomalie";
            this._chU6BodyAnomalie.Size = new System.Drawing.Size(75, 17);
            this._chU6BodyAnomalie.TabIndex = 6;
            this._chU6BodyAnomalie.Text = "Anomalien";
            this._chU6BodyAnomalie.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyMotilitaetsstoerung
            // 
            this._chU6BodyMotilitaetsstoerung.AutoSize = true;
            this._chU6BodyMotilitaetsstoerung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyMotilitaetsstoerung", true));
            this._chU6BodyMotilitaetsstoerung.Location = new System.Drawing.Point(0, 17);
            this._chU6BodyMotilitaetsstoerung.Name = "_chU6BodyMotilitaetsstoerung";
            this._chU6BodyMotilitaetsstoerung.Size = new System.Drawing.Size(102, 17);
            this._chU6BodyMotilitaetsstoerung.TabIndex = 1;
            this._chU6BodyMotilitaetsstoerung.Text = "Motilitätsstörung";
            this._chU6BodyMotilitaetsstoerung.UseVisualStyleBackColor = true;
            // 
            // BAugenU6UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU6BodySchielenLinks);
            this.Controls.Add(this._chU6BodySchielenRechts);
            this.Controls.Add(this._chU6BodySchielen);
            this.Controls.Add(this._chU6BodyPupillenreflexeFehlen);
            this.Controls.Add(this._chU6BodyFixierungBlickverfolgungFehlt);
            this.Controls.Add(this._chU6BodyAnomalie);
            this.Controls.Add(this._chU6BodyMotilitaetsstoerung);
            this.Name = "BAugenU6UC";
            this.Size = new System.Drawing.Size(210, 85);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU6BodySchielenLinks;
        private System.Windows.Forms.CheckBox _chU6BodySchielenRechts;
        private System.Windows.Forms.CheckBox _chU6BodySchielen;
        private System.Windows.Forms.CheckBox _chU6BodyPupillenreflexeFehlen;
        private System.Windows.Forms.CheckBox _chU6BodyFixierungBlickverfolgungFehlt;
        private System.Windows.Forms.CheckBox _chU6BodyAnomalie;
        private System.Windows.Forms.CheckBox _chU6BodyMotilitaetsstoerung;
        internal System.Windows.Forms.BindingSource bindingSource1;

    }
}
