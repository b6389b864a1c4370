namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BOhrenU4UC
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
            this._chU4BodyReaktionAufAkustischenReizFehlt = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU4BodyReaktionAufAkustischenReizFehlt
            // 
            this._chU4BodyReaktionAufAkustischenReizFehlt.AutoSize = true;
            this._chU4BodyReaktionAufAkustischenReizFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyReaktionAufAkustischenReizFehlt", true));
            this._chU4BodyReaktionAufAkustischenReizFehlt.Location = new System.Drawing.Point(0, 0);
            this._chU4BodyReaktionAufAkustischenReizFehlt.Name = "_chU4BodyReaktionAufAkustischenReizFehlt";
            this._chU4BodyReaktionAufAkustischenReizFehlt.Size = new System.Drawing.Size(194, 17);
            this._chU4BodyReaktionAufAkustischenReizFehlt.TabIndex = 0;
            this._chU4BodyReaktionAufAkustischenReizFehlt.Text = "Reaktion auf akustischen Reiz fehlt";
            this._chU4BodyReaktionAufAkustischenReizFehlt.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U4BO);
            // 
            // BOhrenU4UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU4BodyReaktionAufAkustischenReizFehlt);
            this.Name = "BOhrenU4UC";
            this.Size = new System.Drawing.Size(210, 17);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU4BodyReaktionAufAkustischenReizFehlt;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
