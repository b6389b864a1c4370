/*
 * Shows three findings, Struma, the heart murmur and the rhythm disorder, as check boxes, each
 * bound through bindingSource1 to one U9BO property. There is no logic beyond the layout and
 * bindings built in InitializeComponent.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Neck and heart findings. Struma sits at y=2, and each box below is 17 pixels further down
    /// (19, 36), inside a 55-pixel-high control.
    /// </summary>
    public class BHalsU9UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nothing else runs at construction, so every box starts unchecked until a record is
        /// bound.
        /// </summary>
        public BHalsU9UC()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // bindingSource1 belongs to components, so it is disposed here, and base.Dispose then
            // releases the three child boxes.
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
            this._chU9BodyRhythmusstoerungen = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU9BodyHerzgeraeusch = new System.Windows.Forms.CheckBox();
            this._chU9BodyStruma = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU9BodyRhythmusstoerungen
            // 
            this._chU9BodyRhythmusstoerungen.AutoSize = true;
            this._chU9BodyRhythmusstoerungen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyRhythmusstoerungen", true));
            this._chU9BodyRhythmusstoerungen.Location = new System.Drawing.Point(0, 36);
            this._chU9BodyRhythmusstoerungen.Name = "_chU9BodyRhythmusstoerungen";
            this._chU9BodyRhythmusstoerungen.Size = new System.Drawing.Size(108, 17);
            this._chU9BodyRhythmusstoerungen.TabIndex = 2;
            this._chU9BodyRhythmusstoerungen.Text = "Rhythmusstörung";
            this._chU9BodyRhythmusstoerungen.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U9BO);
            // 
            // _chU9BodyHerzgeraeusch
            // 
            this._chU9BodyHerzgeraeusch.AutoSize = true;
            this._chU9BodyHerzgeraeusch.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyHerzgeraeusch", true));
            this._chU9BodyHerzgeraeusch.Location = new System.Drawing.Point(0, 19);
            this._chU9BodyHerzgeraeusch.Name = "_chU9BodyHerzgeraeusch";
            this._chU9BodyHerzgeraeusch.Size = new System.Drawing.Size(148, 17);
            this._chU9BodyHerzgeraeusch.TabIndex = 1;
            this._chU9BodyHerzgeraeusch.Text = "lageunabh. Herzgeräusch";
            this._chU9BodyHerzgeraeusch.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyStruma
            // 
            this._chU9BodyStruma.AutoSize = true;
            this._chU9BodyStruma.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyStruma", true));
            this._chU9BodyStruma.Location = new System.Drawing.Point(0, 2);
            this._chU9BodyStruma.Name = "_chU9BodyStruma";
            this._chU9BodyStruma.Size = new System.Drawing.Size(59, 17);
            this._chU9BodyStruma.TabIndex = 0;
            this._chU9BodyStruma.Text = "Struma";
            this._chU9BodyStruma.UseVisualStyleBackColor = true;
            // 
            // BHalsU9UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU9BodyRhythmusstoerungen);
            this.Controls.Add(this._chU9BodyHerzgeraeusch);
            this.Controls.Add(this._chU9BodyStruma);
            this.Name = "BHalsU9UC";
            this.Size = new System.Drawing.Size(210, 55);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// TabIndex 0, 1 and 2 go to Struma, Herzgeräusch and Rhythmusstörung, matching their
        /// top-to-bottom order in the control.
        /// </summary>
        private System.Windows.Forms.CheckBox _chU9BodyRhythmusstoerungen;
        private System.Windows.Forms.CheckBox _chU9BodyHerzgeraeusch;
        private System.Windows.Forms.CheckBox _chU9BodyStruma;
        /// <summary>
        /// Internal, so code in this assembly can give it a U9BO record.
        /// </summary>
        internal System.Windows.Forms.BindingSource bindingSource1;


    }
}
