namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BHueftgelenkeU4UC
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
            this._chU4BodyDysplasieOderLuxationszeichenRechts = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU4BodyDysplasieOderLuxationszeichenLinks = new System.Windows.Forms.CheckBox();
            this._chU4BodyDysplasieOderLuxationszeichen = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU4BodyDysplasieOderLuxationszeichenRechts
            // 
            this._chU4BodyDysplasieOderLuxationszeichenRechts.AutoSize = true;
            this._chU4BodyDysplasieOderLuxationszeichenRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyDysplasieOderLuxationszeichenRechts", true));
            this._chU4BodyDysplasieOderLuxationszeichenRechts.Location = new System.Drawing.Point(140, 7);
            this._chU4BodyDysplasieOderLuxationszeichenRechts.Name = "_chU4BodyDysplasieOderLuxationszeichenRechts";
            this._chU4BodyDysplasieOderLuxationszeichenRechts.Size = new System.Drawing.Size(38, 17);
            this._chU4BodyDysplasieOderLuxationszeichenRechts.TabIndex = 1;
            this._chU4BodyDysplasieOderLuxationszeichenRechts.Text = "re.";
            this._chU4BodyDysplasieOderLuxationszeichenRechts.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U4BO);
            // 
            // _chU4BodyDysplasieOderLuxationszeichenLinks
            // 
            this._chU4BodyDysplasieOderLuxationszeichenLinks.AutoSize = true;
            this._chU4BodyDysplasieOderLuxationszeichenLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyDysplasieOderLuxationszeichenLinks", true));
            this._chU4BodyDysplasieOderLuxationszeichenLinks.Location = new System.Drawing.Point(180, 7);
            this._chU4BodyDysplasieOderLuxationszeichenLinks.Name = "_chU4BodyDysplasieOderLuxationszeichenLinks";
            this._chU4BodyDysplasieOderLuxationszeichenLinks.Size = new System.Drawing.Size(33, 17);
            this._chU4BodyDysplasieOderLuxationszeichenLinks.TabIndex = 2;
            this._chU4BodyDysplasieOderLuxationszeichenLinks.Text = "li.";
            this._chU4BodyDysplasieOderLuxationszeichenLinks.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyDysplasieOderLuxationszeichen
            // 
            this._chU4BodyDysplasieOderLuxationszeichen.AutoSize = true;
            this._chU4BodyDysplasieOderLuxationszeichen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyDysplasieOderLuxationszeichen", true));
            this._chU4BodyDysplasieOderLuxationszeichen.Location = new System.Drawing.Point(0, 0);
            this._chU4BodyDysplasieOderLuxationszeichen.Name = "_chU4BodyDysplasieOderLuxationszeichen";
            this._chU4BodyDysplasieOderLuxationszeichen.Size = new System.Drawing.Size(108, 30);
            this._chU4BodyDysplasieOderLuxationszeichen.TabIndex = 0;
            this._chU4BodyDysplasieOderLuxationszeichen.Text = "Dysplasie oder \r\nLuxationszeichen";
            this._chU4BodyDysplasieOderLuxationszeichen.UseVisualStyleBackColor = true;
            this._chU4BodyDysplasieOderLuxationszeichen.CheckedChanged += new System.EventHandler(_chU4BodyDysplasieOderLuxationszeichen_CheckedChanged);
            // 
            // BHueftgelenkeU4UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU4BodyDysplasieOderLuxationszeichenRechts);
            this.Controls.Add(this._chU4BodyDysplasieOderLuxationszeichenLinks);
            this.Controls.Add(this._chU4BodyDysplasieOderLuxationszeichen);
            this.Name = "BHueftgelenkeU4UC";
            this.Size = new System.Drawing.Size(210, 34);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU4BodyDysplasieOderLuxationszeichenRechts;
        private System.Windows.Forms.CheckBox _chU4BodyDysplasieOderLuxationszeichenLinks;
        private System.Windows.Forms.CheckBox _chU4BodyDysplasieOderLuxationszeichen;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
