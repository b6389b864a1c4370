/*
 * Shows one two-line check box, its text split by a CR LF pair, whose CheckState is bound through
 * bindingSource1 to the U9BodyXBeineOderOBeine property of U9BO. The control is 210 by 32 so that
 * both lines of the 184 by 30 box fit.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public class BGliedmassenU9UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public BGliedmassenU9UC()
        {
            InitializeComponent();
        }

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
            this._chU9BodyXBeineOderOBeine = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU9BodyXBeineOderOBeine
            // 
            this._chU9BodyXBeineOderOBeine.AutoSize = true;
            this._chU9BodyXBeineOderOBeine.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyXBeineOderOBeine", true));
            this._chU9BodyXBeineOderOBeine.Location = new System.Drawing.Point(0, 0);
            this._chU9BodyXBeineOderOBeine.Name = "_chU9BodyXBeineOderOBeine";
            this._chU9BodyXBeineOderOBeine.Size = new System.Drawing.Size(184, 30);
            this._chU9BodyXBeineOderOBeine.TabIndex = 0;
            this._chU9BodyXBeineOderOBeine.Text = "unphysiol. X-Beine oder O-Beine, \r\nFrage Schuhwerk richtig?";
            this._chU9BodyXBeineOderOBeine.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U9BO);
            // 
            // BGliedmassenU9UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU9BodyXBeineOderOBeine);
            this.Name = "BGliedmassenU9UC";
            this.Size = new System.Drawing.Size(210, 32);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox _chU9BodyXBeineOderOBeine;
        /// <summary>
        /// Internal so that code in the same assembly can hand this source the U9BO object to show;
        /// until then it carries only the type.
        /// </summary>
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
