namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BLaborU2UC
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
            this._chU2BodyErweitertesNeugeborenenScreeningDurchgefuehrt = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU2BodyErweitertesNeugeborenenScreeningDurchgefuehrt
            // 
            this._chU2BodyErweitertesNeugeborenenScreeningDurchgefuehrt.AutoSize = true;
            this._chU2BodyErweitertesNeugeborenenScreeningDurchgefuehrt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyErweitertesNeugeborenenScreeningDurchgefuehrt", true));
            this._chU2BodyErweitertesNeugeborenenScreeningDurchgefuehrt.Location = new System.Drawing.Point(0, 0);
            this._chU2BodyErweitertesNeugeborenenScreeningDurchgefuehrt.Name = "_chU2BodyErweitertesNeugeborenenScreeningDurchgefuehrt";
            this._chU2BodyErweitertesNeugeborenenScreeningDurchgefuehrt.Size = new System.Drawing.Size(155, 30);
            this._chU2BodyErweitertesNeugeborenenScreeningDurchgefuehrt.TabIndex = 0;
            this._chU2BodyErweitertesNeugeborenenScreeningDurchgefuehrt.Text = "Erweitertes Neugeborenen-\r\nScreening durchgeführt";
            this._chU2BodyErweitertesNeugeborenenScreeningDurchgefuehrt.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO);
            // 
            // BLaborU2UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU2BodyErweitertesNeugeborenenScreeningDurchgefuehrt);
            this.Name = "BLaborU2UC";
            this.Size = new System.Drawing.Size(210, 30);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU2BodyErweitertesNeugeborenenScreeningDurchgefuehrt;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
