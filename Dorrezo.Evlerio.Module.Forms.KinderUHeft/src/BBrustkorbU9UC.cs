/*
 * Shows one check box whose CheckState is bound through bindingSource1 to the
 * U9BodyFehlbildungOderFehlhaltung property of U9BO. The binding source is only typed to U9BO at
 * first, so the box shows a value only once an object is assigned to its DataSource.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public class BBrustkorbU9UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public BBrustkorbU9UC()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns bindingSource1, so disposing it here also disposes the
            // binding source.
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
            this._chU9BodyFehlbildungOderFehlhaltung = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU9BodyFehlbildungOderFehlhaltung
            // 
            this._chU9BodyFehlbildungOderFehlhaltung.AutoSize = true;
            this._chU9BodyFehlbildungOderFehlhaltung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyFehlbildungOderFehlhaltung", true));
            this._chU9BodyFehlbildungOderFehlhaltung.Location = new System.Drawing.Point(0, 0);
            this._chU9BodyFehlbildungOderFehlhaltung.Name = "_chU9BodyFehlbildungOderFehlhaltung";
            this._chU9BodyFehlbildungOderFehlhaltung.Size = new System.Drawing.Size(162, 17);
            this._chU9BodyFehlbildungOderFehlhaltung.TabIndex = 0;
            this._chU9BodyFehlbildungOderFehlhaltung.Text = "Fehlbildung oder Fehlhaltung";
            this._chU9BodyFehlbildungOderFehlhaltung.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U9BO);
            // 
            // BBrustkorbU9UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU9BodyFehlbildungOderFehlhaltung);
            this.Name = "BBrustkorbU9UC";
            this.Size = new System.Drawing.Size(210, 18);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox _chU9BodyFehlbildungOderFehlhaltung;
        internal System.Windows.Forms.BindingSource bindingSource1;


    }
}
