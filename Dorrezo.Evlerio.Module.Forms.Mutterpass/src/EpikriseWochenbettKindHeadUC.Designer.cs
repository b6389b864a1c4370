namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class EpikriseWochenbettKindHeadUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this._ulWochenbettKinderBlutgruppe = new System.Windows.Forms.Label();
            this._ulKindVerstorbenAm = new System.Windows.Forms.Label();
            this._ulKindUnauffaelligEntlassen = new System.Windows.Forms.Label();
            this._ulDirekterCoombstest = new System.Windows.Forms.Label();
            this._ulWochenbettKinderRhesusFaktor = new System.Windows.Forms.Label();
            this._ulKindVerlegtAm = new System.Windows.Forms.Label();
            this._ulSonstige = new System.Windows.Forms.Label();
            this._ulWochenbettKinderDatum = new System.Windows.Forms.Label();
            this._ulWochenbettKinderArzt = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._ulWochenbettKinderGeburtName = new System.Windows.Forms.Label();
            this._ulWochenbettKinderGeburtVorname = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _ulWochenbettKinderBlutgruppe
            // 
            this._ulWochenbettKinderBlutgruppe.AutoSize = true;
            this._ulWochenbettKinderBlutgruppe.Location = new System.Drawing.Point(479, 3);
            this._ulWochenbettKinderBlutgruppe.Name = "_ulWochenbettKinderBlutgruppe";
            this._ulWochenbettKinderBlutgruppe.Size = new System.Drawing.Size(57, 13);
            this._ulWochenbettKinderBlutgruppe.TabIndex = 86;
            this._ulWochenbettKinderBlutgruppe.Text = "Rh.-Faktor";
            this.toolTip1.SetToolTip(this._ulWochenbettKinderBlutgruppe, "Rhesusfaktor");
            // 
            // _ulKindVerstorbenAm
            // 
            this._ulKindVerstorbenAm.AutoSize = true;
            this._ulKindVerstorbenAm.Location = new System.Drawing.Point(403, 3);
            this._ulKindVerstorbenAm.Name = "_ulKindVerstorbenAm";
            this._ulKindVerstorbenAm.Size = new System.Drawing.Size(75, 13);
            this._ulKindVerstorbenAm.TabIndex = 75;
            this._ulKindVerstorbenAm.Text = "Verstorben am";
            this.toolTip1.SetToolTip(this._ulKindVerstorbenAm, "Verstorben am");
            // 
            // _ulKindUnauffaelligEntlassen
            // 
            this._ulKindUnauffaelligEntlassen.AutoSize = true;
            this._ulKindUnauffaelligEntlassen.Location = new System.Drawing.Point(253, 3);
            this._ulKindUnauffaelligEntlassen.Name = "_ulKindUnauffaelligEntlassen";
            this._ulKindUnauffaelligEntlassen.Size = new System.Drawing.Size(62, 13);
            this._ulKindUnauffaelligEntlassen.TabIndex = 78;
            this._ulKindUnauffaelligEntlassen.Text = "Unauf. entl.";
            this.toolTip1.SetToolTip(this._ulKindUnauffaelligEntlassen, "Unauffällig entlassen am");
            // 
            // _ulDirekterCoombstest
            // 
            this._ulDirekterCoombstest.AutoSize = true;
            this._ulDirekterCoombstest.Location = new System.Drawing.Point(595, 3);
            this._ulDirekterCoombstest.Name = "_ulDirekterCoombstest";
            this._ulDirekterCoombstest.Size = new System.Drawing.Size(62, 13);
            this._ulDirekterCoombstest.TabIndex = 89;
            this._ulDirekterCoombstest.Text = "Coombstest";
            this.toolTip1.SetToolTip(this._ulDirekterCoombstest, "Direkter Coombstest");
            // 
            // _ulWochenbettKinderRhesusFaktor
            // 
            this._ulWochenbettKinderRhesusFaktor.AutoSize = true;
            this._ulWochenbettKinderRhesusFaktor.Location = new System.Drawing.Point(537, 3);
            this._ulWochenbettKinderRhesusFaktor.Name = "_ulWochenbettKinderRhesusFaktor";
            this._ulWochenbettKinderRhesusFaktor.Size = new System.Drawing.Size(58, 13);
            this._ulWochenbettKinderRhesusFaktor.TabIndex = 88;
            this._ulWochenbettKinderRhesusFaktor.Text = "Blutgruppe";
            this.toolTip1.SetToolTip(this._ulWochenbettKinderRhesusFaktor, "Blutgruppe");
            // 
            // _ulKindVerlegtAm
            // 
            this._ulKindVerlegtAm.AutoSize = true;
            this._ulKindVerlegtAm.Location = new System.Drawing.Point(328, 3);
            this._ulKindVerlegtAm.Name = "_ulKindVerlegtAm";
            this._ulKindVerlegtAm.Size = new System.Drawing.Size(57, 13);
            this._ulKindVerlegtAm.TabIndex = 78;
            this._ulKindVerlegtAm.Text = "Verlegt am";
            this.toolTip1.SetToolTip(this._ulKindVerlegtAm, "Verlegt am");
            // 
            // _ulSonstige
            // 
            this._ulSonstige.AutoSize = true;
            this._ulSonstige.Location = new System.Drawing.Point(720, 129);
            this._ulSonstige.Name = "_ulSonstige";
            this._ulSonstige.Size = new System.Drawing.Size(16, 13);
            this._ulSonstige.TabIndex = 83;
            this._ulSonstige.Text = "...";
            // 
            // _ulWochenbettKinderDatum
            // 
            this._ulWochenbettKinderDatum.AutoSize = true;
            this._ulWochenbettKinderDatum.Location = new System.Drawing.Point(7, 3);
            this._ulWochenbettKinderDatum.Name = "_ulWochenbettKinderDatum";
            this._ulWochenbettKinderDatum.Size = new System.Drawing.Size(38, 13);
            this._ulWochenbettKinderDatum.TabIndex = 90;
            this._ulWochenbettKinderDatum.Text = "Datum";
            this.toolTip1.SetToolTip(this._ulWochenbettKinderDatum, "Datum");
            // 
            // _ulWochenbettKinderArzt
            // 
            this._ulWochenbettKinderArzt.AutoSize = true;
            this._ulWochenbettKinderArzt.Location = new System.Drawing.Point(658, 3);
            this._ulWochenbettKinderArzt.Name = "_ulWochenbettKinderArzt";
            this._ulWochenbettKinderArzt.Size = new System.Drawing.Size(25, 13);
            this._ulWochenbettKinderArzt.TabIndex = 91;
            this._ulWochenbettKinderArzt.Text = "Arzt";
            this.toolTip1.SetToolTip(this._ulWochenbettKinderArzt, "Arzt");
            // 
            // _ulWochenbettKinderGeburtName
            // 
            this._ulWochenbettKinderGeburtName.AutoSize = true;
            this._ulWochenbettKinderGeburtName.Location = new System.Drawing.Point(82, 3);
            this._ulWochenbettKinderGeburtName.Name = "_ulWochenbettKinderGeburtName";
            this._ulWochenbettKinderGeburtName.Size = new System.Drawing.Size(35, 13);
            this._ulWochenbettKinderGeburtName.TabIndex = 93;
            this._ulWochenbettKinderGeburtName.Text = "Name";
            this.toolTip1.SetToolTip(this._ulWochenbettKinderGeburtName, "Name des Kindes");
            // 
            // _ulWochenbettKinderGeburtVorname
            // 
            this._ulWochenbettKinderGeburtVorname.AutoSize = true;
            this._ulWochenbettKinderGeburtVorname.Location = new System.Drawing.Point(168, 3);
            this._ulWochenbettKinderGeburtVorname.Name = "_ulWochenbettKinderGeburtVorname";
            this._ulWochenbettKinderGeburtVorname.Size = new System.Drawing.Size(49, 13);
            this._ulWochenbettKinderGeburtVorname.TabIndex = 92;
            this._ulWochenbettKinderGeburtVorname.Text = "Vorname";
            this.toolTip1.SetToolTip(this._ulWochenbettKinderGeburtVorname, "Vorname des Kindes");

            // 
            // EpikriseWochenbettKindHeadUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ulWochenbettKinderGeburtName);
            this.Controls.Add(this._ulWochenbettKinderGeburtVorname);
            this.Controls.Add(this._ulWochenbettKinderArzt);
            this.Controls.Add(this._ulWochenbettKinderDatum);
            this.Controls.Add(this._ulSonstige);
            this.Controls.Add(this._ulWochenbettKinderBlutgruppe);
            this.Controls.Add(this._ulKindVerstorbenAm);
            this.Controls.Add(this._ulKindVerlegtAm);
            this.Controls.Add(this._ulKindUnauffaelligEntlassen);
            this.Controls.Add(this._ulDirekterCoombstest);
            this.Controls.Add(this._ulWochenbettKinderRhesusFaktor);
            this.Name = "EpikriseWochenbettKindHeadUC";
            this.Size = new System.Drawing.Size(753, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _ulWochenbettKinderBlutgruppe;
        private System.Windows.Forms.Label _ulKindVerstorbenAm;
        private System.Windows.Forms.Label _ulKindUnauffaelligEntlassen;
        private System.Windows.Forms.Label _ulDirekterCoombstest;
        private System.Windows.Forms.Label _ulWochenbettKinderRhesusFaktor;
        private System.Windows.Forms.Label _ulKindVerlegtAm;
        private System.Windows.Forms.Label _ulSonstige;
        private System.Windows.Forms.Label _ulWochenbettKinderDatum;
        private System.Windows.Forms.Label _ulWochenbettKinderArzt;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label _ulWochenbettKinderGeburtName;
        private System.Windows.Forms.Label _ulWochenbettKinderGeburtVorname;
    }
}
