namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BMundU4UC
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
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU4BodyGrosseZunge = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U4BO);
            // 
            // _chU4BodyGrosseZunge
            // 
            this._chU4BodyGrosseZunge.AutoSize = true;
            this._chU4BodyGrosseZunge.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyGrosseZunge", true));
            this._chU4BodyGrosseZunge.Location = new System.Drawing.Point(0, 0);
            this._chU4BodyGrosseZunge.Name = "_chU4BodyGrosseZunge";
            this._chU4BodyGrosseZunge.Size = new System.Drawing.Size(87, 17);
            this._chU4BodyGrosseZunge.TabIndex = 0;
            this._chU4BodyGrosseZunge.Text = "große Zunge";
            this._chU4BodyGrosseZunge.UseVisualStyleBackColor = true;
            // 
            // BMundU4UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU4BodyGrosseZunge);
            this.Name = "BMundU4UC";
            this.Size = new System.Drawing.Size(210, 20);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU4BodyGrosseZunge;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
