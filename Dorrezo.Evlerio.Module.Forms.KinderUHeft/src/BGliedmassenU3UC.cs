/*
 * A WinForms user control with three check boxes stacked at y 0, 17 and 34, each binding its
 * CheckState through bindingSource1 to a U3BO property. It has no behavior beyond building and
 * disposing the controls.
 */
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public class BGliedmassenU3UC : Mutterpass.UI.ErrorProviderControl
    {
        #region UI components

        private System.ComponentModel.IContainer components;
        private CheckBox _chU3BodyFehlhaltOderDeformierung;
        private CheckBox _chU3BodyFehlbildung;
        private CheckBox _chU3BodyAbnGelenkbeweglichkeit;
        /// <summary>
        /// It is internal so code in the same assembly can reach it; here its DataSource is only
        /// the U3BO type.
        /// </summary>
        internal BindingSource bindingSource1;

        #endregion UI components

        public BGliedmassenU3UC()
        {            
            InitializeComponent();
        }

        #region InitializeComponent

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            // The container owns bindingSource1, so disposing it disposes the binding source too.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            _chU3BodyFehlhaltOderDeformierung = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            _chU3BodyFehlbildung = new System.Windows.Forms.CheckBox();
            _chU3BodyAbnGelenkbeweglichkeit = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU3BodyFehlhaltOderDeformierung
            // 
            _chU3BodyFehlhaltOderDeformierung.AutoSize = true;
            _chU3BodyFehlhaltOderDeformierung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyFehlhaltOderDeformierung", true));
            _chU3BodyFehlhaltOderDeformierung.Location = new System.Drawing.Point(0, 34);
            _chU3BodyFehlhaltOderDeformierung.Name = "_chU3BodyFehlhaltOderDeformierung";
            _chU3BodyFehlhaltOderDeformierung.Size = new System.Drawing.Size(171, 17);
            _chU3BodyFehlhaltOderDeformierung.TabIndex = 2;
            _chU3BodyFehlhaltOderDeformierung.Text = "Fehlhaltung oder Deformierung";
            _chU3BodyFehlhaltOderDeformierung.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3BO);
            // 
            // _chU3BodyFehlbildung
            // 
            _chU3BodyFehlbildung.AutoSize = true;
            _chU3BodyFehlbildung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyFehlbildung", true));
            _chU3BodyFehlbildung.Location = new System.Drawing.Point(0, 17);
            _chU3BodyFehlbildung.Name = "_chU3BodyFehlbildung";
            _chU3BodyFehlbildung.Size = new System.Drawing.Size(80, 17);
            _chU3BodyFehlbildung.TabIndex = 1;
            _chU3BodyFehlbildung.Text = "Fehlbildung";
            _chU3BodyFehlbildung.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyAbnGelenkbeweglichkeit
            // 
            _chU3BodyAbnGelenkbeweglichkeit.AutoSize = true;
            _chU3BodyAbnGelenkbeweglichkeit.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyAbnGelenkbeweglichkeit", true));
            _chU3BodyAbnGelenkbeweglichkeit.Location = new System.Drawing.Point(0, 0);
            _chU3BodyAbnGelenkbeweglichkeit.Name = "_chU3BodyAbnGelenkbeweglichkeit";
            _chU3BodyAbnGelenkbeweglichkeit.Size = new System.Drawing.Size(169, 17);
            _chU3BodyAbnGelenkbeweglichkeit.TabIndex = 0;
            _chU3BodyAbnGelenkbeweglichkeit.Text = "abnorme Gelenkbeweglichkeit";
            _chU3BodyAbnGelenkbeweglichkeit.UseVisualStyleBackColor = true;
            // 
            // BGliedmassenU3UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(_chU3BodyFehlhaltOderDeformierung);
            this.Controls.Add(_chU3BodyFehlbildung);
            this.Controls.Add(_chU3BodyAbnGelenkbeweglichkeit);
            this.Name = "BGliedmassenU3UC";
            this.Size = new System.Drawing.Size(210, 51);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion InitializeComponent
    }
}
