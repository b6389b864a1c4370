namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BNaseU7UC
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
            this._chU7BodyBehinderteNasenatmung = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU7BodyBehinderteNasenatmung
            // 
            this._chU7BodyBehinderteNasenatmung.AutoSize = true;
            this._chU7BodyBehinderteNasenatmung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyBehinderteNasenatmung", true));
            this._chU7BodyBehinderteNasenatmung.Location = new System.Drawing.Point(0, 0);
            this._chU7BodyBehinderteNasenatmung.Name = "_chU7BodyBehinderteNasenatmung";
            this._chU7BodyBehinderteNasenatmung.Size = new System.Drawing.Size(145, 17);
            this._chU7BodyBehinderteNasenatmung.TabIndex = 0;
            this._chU7BodyBehinderteNasenatmung.Text = "behinderte Nasenatmung";
            this._chU7BodyBehinderteNasenatmung.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U7BO);
            // 
            // BNaseU7UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU7BodyBehinderteNasenatmung);
            this.Name = "BNaseU7UC";
            this.Size = new System.Drawing.Size(210, 17);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU7BodyBehinderteNasenatmung;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
