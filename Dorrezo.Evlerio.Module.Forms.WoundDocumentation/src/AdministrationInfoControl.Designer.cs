namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation
{
    partial class AdministrationInfoControl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdministrationInfoControl));
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtpDocDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.tbDoctorNumber = new System.Windows.Forms.TextBox();
            this.tbProtocolNumber = new System.Windows.Forms.TextBox();
            this.tbDocumentingDoctor = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.mtbPatientBirthdate = new System.Windows.Forms.MaskedTextBox();
            this.tbPatientGender = new System.Windows.Forms.TextBox();
            this.tbPatientTelefon = new System.Windows.Forms.TextBox();
            this.tbPatientDomicile = new System.Windows.Forms.TextBox();
            this.tbPatientStreetNumber = new System.Windows.Forms.TextBox();
            this.tbPatientAge = new System.Windows.Forms.TextBox();
            this.tbPatientClubNr = new System.Windows.Forms.TextBox();
            this.tbPatientInsuranceNr = new System.Windows.Forms.TextBox();
            this.tbForeName = new System.Windows.Forms.TextBox();
            this.tbPatientSurname = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tbFdTelefon = new System.Windows.Forms.TextBox();
            this.tbFdName = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDocDate)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.AutoEllipsis = true;
            this.label3.Name = "label3";
            this.label3.UseCompatibleTextRendering = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.AutoEllipsis = true;
            this.label4.Name = "label4";
            this.label4.UseCompatibleTextRendering = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.AutoEllipsis = true;
            this.label2.Name = "label2";
            this.label2.UseCompatibleTextRendering = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.AutoEllipsis = true;
            this.label5.Name = "label5";
            this.label5.UseCompatibleTextRendering = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtpDocDate);
            this.groupBox1.Controls.Add(this.tbDoctorNumber);
            this.groupBox1.Controls.Add(this.tbProtocolNumber);
            this.groupBox1.Controls.Add(this.tbDocumentingDoctor);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // dtpDocDate
            // 
            resources.ApplyResources(this.dtpDocDate, "dtpDocDate");
            this.dtpDocDate.Name = "dtpDocDate";
            this.dtpDocDate.ValueChanged += new System.EventHandler(this.OnDTPValueChanged);
            // 
            // tbDoctorNumber
            // 
            this.tbDoctorNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbDoctorNumber, "tbDoctorNumber");
            this.tbDoctorNumber.Name = "tbDoctorNumber";
            // 
            // tbProtocolNumber
            // 
            this.tbProtocolNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbProtocolNumber, "tbProtocolNumber");
            this.tbProtocolNumber.Name = "tbProtocolNumber";
            // 
            // tbDocumentingDoctor
            // 
            this.tbDocumentingDoctor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbDocumentingDoctor, "tbDocumentingDoctor");
            this.tbDocumentingDoctor.Name = "tbDocumentingDoctor";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.AutoEllipsis = true;
            this.label16.Name = "label16";
            this.label16.UseCompatibleTextRendering = true;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.AutoEllipsis = true;
            this.label15.Name = "label15";
            this.label15.UseCompatibleTextRendering = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.AutoEllipsis = true;
            this.label12.Name = "label12";
            this.label12.UseCompatibleTextRendering = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.AutoEllipsis = true;
            this.label10.Name = "label10";
            this.label10.UseCompatibleTextRendering = true;
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.AutoEllipsis = true;
            this.label25.Name = "label25";
            this.label25.UseCompatibleTextRendering = true;
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.AutoEllipsis = true;
            this.label24.Name = "label24";
            this.label24.UseCompatibleTextRendering = true;
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.AutoEllipsis = true;
            this.label21.Name = "label21";
            this.label21.UseCompatibleTextRendering = true;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.AutoEllipsis = true;
            this.label20.Name = "label20";
            this.label20.UseCompatibleTextRendering = true;
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.AutoEllipsis = true;
            this.label29.Name = "label29";
            this.label29.UseCompatibleTextRendering = true;
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.AutoEllipsis = true;
            this.label27.Name = "label27";
            this.label27.UseCompatibleTextRendering = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.mtbPatientBirthdate);
            this.groupBox2.Controls.Add(this.tbPatientGender);
            this.groupBox2.Controls.Add(this.tbPatientTelefon);
            this.groupBox2.Controls.Add(this.tbPatientDomicile);
            this.groupBox2.Controls.Add(this.tbPatientStreetNumber);
            this.groupBox2.Controls.Add(this.tbPatientAge);
            this.groupBox2.Controls.Add(this.tbPatientClubNr);
            this.groupBox2.Controls.Add(this.tbPatientInsuranceNr);
            this.groupBox2.Controls.Add(this.tbForeName);
            this.groupBox2.Controls.Add(this.tbPatientSurname);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label16);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.groupBox2.UseCompatibleTextRendering = true;
            // 
            // mtbPatientBirthdate
            // 
            resources.ApplyResources(this.mtbPatientBirthdate, "mtbPatientBirthdate");
            this.mtbPatientBirthdate.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtbPatientBirthdate.Name = "mtbPatientBirthdate";
            // 
            // tbPatientGender
            // 
            this.tbPatientGender.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbPatientGender, "tbPatientGender");
            this.tbPatientGender.Name = "tbPatientGender";
            // 
            // tbPatientTelefon
            // 
            this.tbPatientTelefon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbPatientTelefon, "tbPatientTelefon");
            this.tbPatientTelefon.Name = "tbPatientTelefon";
            // 
            // tbPatientDomicile
            // 
            this.tbPatientDomicile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbPatientDomicile, "tbPatientDomicile");
            this.tbPatientDomicile.Name = "tbPatientDomicile";
            // 
            // tbPatientStreetNumber
            // 
            this.tbPatientStreetNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbPatientStreetNumber, "tbPatientStreetNumber");
            this.tbPatientStreetNumber.Name = "tbPatientStreetNumber";
            // 
            // tbPatientAge
            // 
            this.tbPatientAge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbPatientAge, "tbPatientAge");
            this.tbPatientAge.Name = "tbPatientAge";
            // 
            // tbPatientClubNr
            // 
            this.tbPatientClubNr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbPatientClubNr, "tbPatientClubNr");
            this.tbPatientClubNr.Name = "tbPatientClubNr";
            // 
            // tbPatientInsuranceNr
            // 
            this.tbPatientInsuranceNr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbPatientInsuranceNr, "tbPatientInsuranceNr");
            this.tbPatientInsuranceNr.Name = "tbPatientInsuranceNr";
            // 
            // tbForeName
            // 
            this.tbForeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbForeName, "tbForeName");
            this.tbForeName.Name = "tbForeName";
            // 
            // tbPatientSurname
            // 
            this.tbPatientSurname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbPatientSurname, "tbPatientSurname");
            this.tbPatientSurname.Name = "tbPatientSurname";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.AutoEllipsis = true;
            this.label40.Name = "label40";
            this.label40.UseCompatibleTextRendering = true;
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.AutoEllipsis = true;
            this.label38.Name = "label38";
            this.label38.UseCompatibleTextRendering = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tbFdTelefon);
            this.groupBox3.Controls.Add(this.tbFdName);
            this.groupBox3.Controls.Add(this.label38);
            this.groupBox3.Controls.Add(this.label40);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tbFdTelefon
            // 
            this.tbFdTelefon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbFdTelefon, "tbFdTelefon");
            this.tbFdTelefon.Name = "tbFdTelefon";
            // 
            // tbFdName
            // 
            this.tbFdName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbFdName, "tbFdName");
            this.tbFdName.Name = "tbFdName";
            // 
            // AdministrationInfoControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "AdministrationInfoControl";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDocDate)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbDoctorNumber;
        private System.Windows.Forms.TextBox tbProtocolNumber;
        private System.Windows.Forms.TextBox tbDocumentingDoctor;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tbPatientGender;
        private System.Windows.Forms.TextBox tbPatientTelefon;
        private System.Windows.Forms.TextBox tbPatientDomicile;
        private System.Windows.Forms.TextBox tbPatientStreetNumber;
        private System.Windows.Forms.TextBox tbPatientAge;
        private System.Windows.Forms.TextBox tbPatientClubNr;
        private System.Windows.Forms.TextBox tbPatientInsuranceNr;
        private System.Windows.Forms.TextBox tbForeName;
        private System.Windows.Forms.TextBox tbPatientSurname;
        private System.Windows.Forms.TextBox tbFdTelefon;
        private System.Windows.Forms.TextBox tbFdName;
        private System.Windows.Forms.MaskedTextBox mtbPatientBirthdate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpDocDate;
    }
}
