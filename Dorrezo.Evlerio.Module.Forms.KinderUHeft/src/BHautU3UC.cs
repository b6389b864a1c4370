/*
 * A WinForms user control with seven check boxes in one column at 17-pixel steps, each binding its
 * CheckState through bindingSource1 to a U3BO property. It contains no behavior beyond building
 * and disposing them.
 */
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public class BHautU3UC : Mutterpass.UI.ErrorProviderControl
    {
        #region UI components

        private System.ComponentModel.IContainer components;
        private CheckBox _chU3BodyEntzuendlicheHautveraenderung;
        private CheckBox _chU3BodyOedem;
        private CheckBox _chU3BodyPigmentanomalie;
        private CheckBox _chU3BodyIkterus;
        private CheckBox _chU3BodyCyanose;
        private CheckBox _chU3BodyAuffaelligeBlaesse;
        private CheckBox _chU3BodyHaematom;
        internal BindingSource bindingSource1;

        #endregion UI components

        public BHautU3UC()
        {            
            InitializeComponent();
        }

        #region InitializeComponent

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            // bindingSource1 was created with this container, so disposing the container also
            // disposes it; base.Dispose then releases the child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        
        /// <summary>
        /// The control height of 119 is the last box's top of 102 plus its height of 17.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            _chU3BodyEntzuendlicheHautveraenderung = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            _chU3BodyOedem = new System.Windows.Forms.CheckBox();
            _chU3BodyPigmentanomalie = new System.Windows.Forms.CheckBox();
            _chU3BodyIkterus = new System.Windows.Forms.CheckBox();
            _chU3BodyCyanose = new System.Windows.Forms.CheckBox();
            _chU3BodyAuffaelligeBlaesse = new System.Windows.Forms.CheckBox();
            _chU3BodyHaematom = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU3BodyEntzuendlicheHautveraenderung
            // 
            _chU3BodyEntzuendlicheHautveraenderung.AutoSize = true;
            _chU3BodyEntzuendlicheHautveraenderung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyEntzuendlicheHautveraenderung", true));
            _chU3BodyEntzuendlicheHautveraenderung.Location = new System.Drawing.Point(0, 102);
            _chU3BodyEntzuendlicheHautveraenderung.Margin = new System.Windows.Forms.Padding(0);
            _chU3BodyEntzuendlicheHautveraenderung.Name = "_chU3BodyEntzuendlicheHautveraenderung";
            _chU3BodyEntzuendlicheHautveraenderung.Size = new System.Drawing.Size(155, 17);
            _chU3BodyEntzuendlicheHautveraenderung.TabIndex = 6;
            _chU3BodyEntzuendlicheHautveraenderung.Text = "entzündl. Hautveränderung";
            _chU3BodyEntzuendlicheHautveraenderung.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3BO);
            // 
            // _chU3BodyOedem
            // 
            _chU3BodyOedem.AutoSize = true;
            _chU3BodyOedem.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyOedem", true));
            _chU3BodyOedem.Location = new System.Drawing.Point(0, 85);
            _chU3BodyOedem.Margin = new System.Windows.Forms.Padding(0);
            _chU3BodyOedem.Name = "_chU3BodyOedem";
            _chU3BodyOedem.Size = new System.Drawing.Size(54, 17);
            _chU3BodyOedem.TabIndex = 5;
            _chU3BodyOedem.Text = "Ödem";
            _chU3BodyOedem.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyPigmentanomalie
            // 
            _chU3BodyPigmentanomalie.AutoSize = true;
            _chU3BodyPigmentanomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyPigmentanomalie", true));
            _chU3BodyPigmentanomalie.Location = new System.Drawing.Point(0, 51);
            _chU3BodyPigmentanomalie.Margin = new System.Windows.Forms.Padding(0);
            _chU3BodyPigmentanomalie.Name = "_chU3BodyPigmentanomalie";
            _chU3BodyPigmentanomalie.Size = new System.Drawing.Size(106, 17);
            _chU3BodyPigmentanomalie.TabIndex = 3;
            _chU3BodyPigmentanomalie.Text = "Pigmentanomalie";
            _chU3BodyPigmentanomalie.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyIkterus
            // 
            _chU3BodyIkterus.AutoSize = true;
            _chU3BodyIkterus.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyIkterus", true));
            _chU3BodyIkterus.Location = new System.Drawing.Point(0, 34);
            _chU3BodyIkterus.Margin = new System.Windows.Forms.Padding(0);
            _chU3BodyIkterus.Name = "_chU3BodyIkterus";
            _chU3BodyIkterus.Size = new System.Drawing.Size(58, 17);
            _chU3BodyIkterus.TabIndex = 2;
            _chU3BodyIkterus.Text = "Ikterus";
            _chU3BodyIkterus.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyCyanose
            // 
            _chU3BodyCyanose.AutoSize = true;
            _chU3BodyCyanose.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyCyanose", true));
            _chU3BodyCyanose.Location = new System.Drawing.Point(0, 17);
            _chU3BodyCyanose.Margin = new System.Windows.Forms.Padding(0);
            _chU3BodyCyanose.Name = "_chU3BodyCyanose";
            _chU3BodyCyanose.Size = new System.Drawing.Size(67, 17);
            _chU3BodyCyanose.TabIndex = 1;
            _chU3BodyCyanose.Text = "Cyanose";
            _chU3BodyCyanose.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyAuffaelligeBlaesse
            // 
            _chU3BodyAuffaelligeBlaesse.AutoSize = true;
            _chU3BodyAuffaelligeBlaesse.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyAuffaelligeBlaesse", true));
            _chU3BodyAuffaelligeBlaesse.Location = new System.Drawing.Point(0, 0);
            _chU3BodyAuffaelligeBlaesse.Margin = new System.Windows.Forms.Padding(0);
            _chU3BodyAuffaelligeBlaesse.Name = "_chU3BodyAuffaelligeBlaesse";
            _chU3BodyAuffaelligeBlaesse.Size = new System.Drawing.Size(102, 17);
            _chU3BodyAuffaelligeBlaesse.TabIndex = 0;
            _chU3BodyAuffaelligeBlaesse.Text = "auffällige Blässe";
            _chU3BodyAuffaelligeBlaesse.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyHaematom
            // 
            _chU3BodyHaematom.AutoSize = true;
            _chU3BodyHaematom.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyHaematom", true));
            _chU3BodyHaematom.Location = new System.Drawing.Point(0, 68);
            _chU3BodyHaematom.Name = "_chU3BodyHaematom";
            _chU3BodyHaematom.Size = new System.Drawing.Size(71, 17);
            _chU3BodyHaematom.TabIndex = 4;
            _chU3BodyHaematom.Text = "Hämatom";
            _chU3BodyHaematom.UseVisualStyleBackColor = true;
            // 
            // BHautU3UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(_chU3BodyHaematom);
            this.Controls.Add(_chU3BodyEntzuendlicheHautveraenderung);
            this.Controls.Add(_chU3BodyOedem);
            this.Controls.Add(_chU3BodyPigmentanomalie);
            this.Controls.Add(_chU3BodyIkterus);
            this.Controls.Add(_chU3BodyCyanose);
            this.Controls.Add(_chU3BodyAuffaelligeBlaesse);
            this.Name = "BHautU3UC";
            this.Size = new System.Drawing.Size(210, 119);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion InitializeComponent
    }



}
