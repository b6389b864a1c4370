namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
    partial class CostCenterEditPage
    {
        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for the Windows.Forms Designer support - do not use
        /// the code editor to modify the content of this method!
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CostCenterEditPage));
            this.txtPhone = new System.Windows.Forms.TextBox( );
            this.txtName = new System.Windows.Forms.TextBox( );
            this.lblPhone = new System.Windows.Forms.Label( );
            this.lblName = new System.Windows.Forms.Label( );
            this.txtFax = new System.Windows.Forms.TextBox( );
            this.lblFax = new System.Windows.Forms.Label( );
            this.txtEMail = new System.Windows.Forms.TextBox( );
            this.lblEMail = new System.Windows.Forms.Label( );
            this.lblAbrechnungsArt = new System.Windows.Forms.Label( );
            this.cbxAbrechnungsArtGesetzlich = new System.Windows.Forms.CheckBox( );
            this.cbxAbrechnungsArtPrivat = new System.Windows.Forms.CheckBox( );
            this.cbxAbrechnungsArtIV = new System.Windows.Forms.CheckBox( );
            this.lblCity = new System.Windows.Forms.Label( );
            this.umePostCode = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit( );
            this.txtCity = new System.Windows.Forms.TextBox( );
            this.lblPostCode = new System.Windows.Forms.Label( );
            this.txtStreet = new System.Windows.Forms.TextBox( );
            this.lblStreet = new System.Windows.Forms.Label( );
            this.txtHouseNumber = new System.Windows.Forms.TextBox( );
            this.lblHouseNr = new System.Windows.Forms.Label( );
            this.surgeryStampControl = new Dorrezo.Evlerio.Module.UserManagement.Controls.SurgeryStampControl( );
            this.cbxAbrechnungsArtBG = new System.Windows.Forms.CheckBox();
            this.cbInterdisciplinaryGP = new System.Windows.Forms.CheckBox();
            this.cbxAbrechnungsArtIGEL = new System.Windows.Forms.CheckBox();
            this.SuspendLayout( );
            // 
            // txtPhone
            // 
            resources.ApplyResources( this.txtPhone , "txtPhone" );
            this.mandatoryFieldExtender.SetDescription( this.txtPhone , resources.GetString( "txtPhone.Description" ) );
            this.mandatoryFieldExtender.SetDescriptionControl( this.txtPhone , this.lblPhone );
            this.mandatoryFieldExtender.SetForceInput( this.txtPhone , true );
            this.mandatoryFieldExtender.SetIsMandatoryField( this.txtPhone , true );
            this.txtPhone.Name = "txtPhone";
            this.mandatoryFieldExtender.SetSortIndex( this.txtPhone , 5 );
            this.txtPhone.TextChanged += new System.EventHandler( this.LocalControlChanged );
            // 
            // txtName
            // 
            resources.ApplyResources( this.txtName , "txtName" );
            this.mandatoryFieldExtender.SetDescription( this.txtName , resources.GetString( "txtName.Description" ) );
            this.mandatoryFieldExtender.SetDescriptionControl( this.txtName , this.lblName );
            this.mandatoryFieldExtender.SetForceInput( this.txtName , true );
            this.mandatoryFieldExtender.SetIsMandatoryField( this.txtName , true );
            this.txtName.Name = "txtName";
            this.mandatoryFieldExtender.SetSortIndex( this.txtName , 0 );
            this.txtName.TextChanged += new System.EventHandler( this.LocalControlChanged );
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtName_KeyPress);
            this.txtName.Leave += new System.EventHandler(this.TxtName_Leave);
            // 
            // lblPhone
            // 
            resources.ApplyResources( this.lblPhone , "lblPhone" );
            this.lblPhone.ForeColor = System.Drawing.Color.Red;
            this.lblPhone.Name = "lblPhone";
            // 
            // lblName
            // 
            this.lblName.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources( this.lblName , "lblName" );
            this.lblName.Name = "lblName";
            // 
            // txtFax
            // 
            resources.ApplyResources( this.txtFax , "txtFax" );
            this.mandatoryFieldExtender.SetDescription( this.txtFax , resources.GetString( "txtFax.Description" ) );
            this.mandatoryFieldExtender.SetDescriptionControl( this.txtFax , null );
            this.mandatoryFieldExtender.SetForceInput( this.txtFax , false );
            this.mandatoryFieldExtender.SetIsMandatoryField( this.txtFax , false );
            this.txtFax.Name = "txtFax";
            this.mandatoryFieldExtender.SetSortIndex( this.txtFax , -1 );
            this.txtFax.TextChanged += new System.EventHandler( this.LocalControlChanged );
            // 
            // lblFax
            // 
            resources.ApplyResources( this.lblFax , "lblFax" );
            this.lblFax.Name = "lblFax";
            // 
            // txtEMail
            // 
            resources.ApplyResources( this.txtEMail , "txtEMail" );
            this.mandatoryFieldExtender.SetDescription( this.txtEMail , resources.GetString( "txtEMail.Description" ) );
            this.mandatoryFieldExtender.SetDescriptionControl( this.txtEMail , null );
            this.mandatoryFieldExtender.SetForceInput( this.txtEMail , false );
            this.mandatoryFieldExtender.SetIsMandatoryField( this.txtEMail , false );
            this.txtEMail.Name = "txtEMail";
            this.mandatoryFieldExtender.SetSortIndex( this.txtEMail , -1 );
            this.txtEMail.TextChanged += new System.EventHandler( this.LocalControlChanged );
            // 
            // lblEMail
            // 
            resources.ApplyResources( this.lblEMail , "lblEMail" );
            this.lblEMail.Name = "lblEMail";
            // 
            // lblAbrechnungsArt
            // 
            resources.ApplyResources( this.lblAbrechnungsArt , "lblAbrechnungsArt" );
            this.lblAbrechnungsArt.ForeColor = System.Drawing.Color.Red;
            this.lblAbrechnungsArt.Name = "lblAbrechnungsArt";
            this.lblAbrechnungsArt.Tag = "lblBillingType";
            // 
            // cbxAbrechnungsArtGesetzlich
            // 
            resources.ApplyResources( this.cbxAbrechnungsArtGesetzlich , "cbxAbrechnungsArtGesetzlich" );
            this.cbxAbrechnungsArtGesetzlich.ForeColor = System.Drawing.Color.Red;
            this.cbxAbrechnungsArtGesetzlich.Name = "cbxAbrechnungsArtGesetzlich";
            this.cbxAbrechnungsArtGesetzlich.Tag = "cbxPublic";
            this.cbxAbrechnungsArtGesetzlich.UseVisualStyleBackColor = true;
            this.cbxAbrechnungsArtGesetzlich.CheckedChanged += new System.EventHandler( this.CheckBox_CheckedChanged );
            // 
            // cbxAbrechnungsArtPrivat
            // 
            resources.ApplyResources( this.cbxAbrechnungsArtPrivat , "cbxAbrechnungsArtPrivat" );
            this.cbxAbrechnungsArtPrivat.ForeColor = System.Drawing.Color.Red;
            this.cbxAbrechnungsArtPrivat.Name = "cbxAbrechnungsArtPrivat";
            this.cbxAbrechnungsArtPrivat.Tag = "cbxPrivate";
            this.cbxAbrechnungsArtPrivat.UseVisualStyleBackColor = true;
            this.cbxAbrechnungsArtPrivat.CheckedChanged += new System.EventHandler( this.CheckBox_CheckedChanged );
            // 
            // cbxAbrechnungsArtIV
            // 
            resources.ApplyResources( this.cbxAbrechnungsArtIV , "cbxAbrechnungsArtIV" );
            this.cbxAbrechnungsArtIV.ForeColor = System.Drawing.Color.Red;
            this.cbxAbrechnungsArtIV.Name = "cbxAbrechnungsArtIV";
            this.cbxAbrechnungsArtIV.Tag = "";
            this.cbxAbrechnungsArtIV.UseVisualStyleBackColor = true;
            this.cbxAbrechnungsArtIV.CheckedChanged += new System.EventHandler( this.CheckBox_CheckedChanged );
            // 
            // lblCity
            // 
            resources.ApplyResources( this.lblCity , "lblCity" );
            this.lblCity.ForeColor = System.Drawing.Color.Red;
            this.lblCity.Name = "lblCity";
            // 
            // umePostCode
            // 
            resources.ApplyResources( this.umePostCode , "umePostCode" );
            this.mandatoryFieldExtender.SetDescription( this.umePostCode , resources.GetString( "umePostCode.Description" ) );
            this.mandatoryFieldExtender.SetDescriptionControl( this.umePostCode , this.lblPostCode );
            this.umePostCode.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Text;
            this.mandatoryFieldExtender.SetForceInput( this.umePostCode , true );
            this.umePostCode.InputMask = "aaaaaaa";
            this.mandatoryFieldExtender.SetIsMandatoryField( this.umePostCode , true );
            this.umePostCode.Name = "umePostCode";
            this.umePostCode.PromptChar = ' ';
            this.mandatoryFieldExtender.SetSortIndex( this.umePostCode , 3 );
            this.umePostCode.TextChanged += new System.EventHandler( this.LocalControlChanged );
            // 
            // txtCity
            // 
            resources.ApplyResources( this.txtCity , "txtCity" );
            this.mandatoryFieldExtender.SetDescription( this.txtCity , resources.GetString( "txtCity.Description" ) );
            this.mandatoryFieldExtender.SetDescriptionControl( this.txtCity , this.lblCity );
            this.mandatoryFieldExtender.SetForceInput( this.txtCity , true );
            this.mandatoryFieldExtender.SetIsMandatoryField( this.txtCity , true );
            this.txtCity.Name = "txtCity";
            this.mandatoryFieldExtender.SetSortIndex( this.txtCity , 4 );
            this.txtCity.TextChanged += new System.EventHandler( this.LocalControlChanged );
            // 
            // lblPostCode
            // 
            resources.ApplyResources( this.lblPostCode , "lblPostCode" );
            this.lblPostCode.ForeColor = System.Drawing.Color.Red;
            this.lblPostCode.Name = "lblPostCode";
            // 
            // txtStreet
            // 
            resources.ApplyResources( this.txtStreet , "txtStreet" );
            this.mandatoryFieldExtender.SetDescription( this.txtStreet , resources.GetString( "txtStreet.Description" ) );
            this.mandatoryFieldExtender.SetDescriptionControl( this.txtStreet , this.lblStreet );
            this.mandatoryFieldExtender.SetForceInput( this.txtStreet , true );
            this.mandatoryFieldExtender.SetIsMandatoryField( this.txtStreet , true );
            this.txtStreet.Name = "txtStreet";
            this.mandatoryFieldExtender.SetSortIndex( this.txtStreet , 1 );
            this.txtStreet.TextChanged += new System.EventHandler( this.LocalControlChanged );
            // 
            // lblStreet
            // 
            resources.ApplyResources( this.lblStreet , "lblStreet" );
            this.lblStreet.ForeColor = System.Drawing.Color.Red;
            this.lblStreet.Name = "lblStreet";
            // 
            // txtHouseNumber
            // 
            resources.ApplyResources( this.txtHouseNumber , "txtHouseNumber" );
            this.mandatoryFieldExtender.SetDescription( this.txtHouseNumber , resources.GetString( "txtHouseNumber.Description" ) );
            this.mandatoryFieldExtender.SetDescriptionControl( this.txtHouseNumber , this.lblHouseNr );
            this.mandatoryFieldExtender.SetForceInput( this.txtHouseNumber , true );
            this.mandatoryFieldExtender.SetIsMandatoryField( this.txtHouseNumber , true );
            this.txtHouseNumber.Name = "txtHouseNumber";
            this.mandatoryFieldExtender.SetSortIndex( this.txtHouseNumber , 2 );
            this.txtHouseNumber.TextChanged += new System.EventHandler( this.LocalControlChanged );
            // 
            // lblHouseNr
            // 
            resources.ApplyResources( this.lblHouseNr , "lblHouseNr" );
            this.lblHouseNr.ForeColor = System.Drawing.Color.Red;
            this.lblHouseNr.Name = "lblHouseNr";
            // 
            // surgeryStampControl
            // 
            this.surgeryStampControl.IsGeneralSurgeryStamp = false;
            resources.ApplyResources( this.surgeryStampControl , "surgeryStampControl" );
            this.surgeryStampControl.Name = "surgeryStampControl";
            this.surgeryStampControl.SurgeryStampBackColor = System.Drawing.SystemColors.Window;
            this.surgeryStampControl.SurgeryStampLocation = new System.Drawing.Point( 151, 6 );
            this.surgeryStampControl.SurgeryStampSize = new System.Drawing.Size( 230, 140 );
            // 
            // cbxAbrechnungsArtBG
            // 
            resources.ApplyResources( this.cbxAbrechnungsArtBG , "cbxAbrechnungsArtBG" );
            this.cbxAbrechnungsArtBG.ForeColor = System.Drawing.Color.Red;
            this.cbxAbrechnungsArtBG.Name = "cbxAbrechnungsArtBG";
            this.cbxAbrechnungsArtBG.Tag = "";
            this.cbxAbrechnungsArtBG.UseVisualStyleBackColor = true;
            this.cbxAbrechnungsArtBG.CheckedChanged += new System.EventHandler( this.CheckBox_CheckedChanged );
            //
            // cbInterdisciplinaryGP
            // 
            resources.ApplyResources(this.cbInterdisciplinaryGP, "cbInterdisciplinaryGP");
            this.cbInterdisciplinaryGP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbInterdisciplinaryGP.Name = "cbInterdisciplinaryGP";
            this.cbInterdisciplinaryGP.Tag = "";
            this.cbInterdisciplinaryGP.UseVisualStyleBackColor = true;
            this.cbInterdisciplinaryGP.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            //
            // cbxAbrechnungsArtIGEL
            // 
            resources.ApplyResources(this.cbxAbrechnungsArtIGEL, "cbxAbrechnungsArtIGEL");
            this.cbxAbrechnungsArtIGEL.ForeColor = System.Drawing.Color.Red;
            this.cbxAbrechnungsArtIGEL.Name = "cbxAbrechnungsArtIGEL";
            this.cbxAbrechnungsArtIGEL.Tag = "cbxIGEL";
            this.cbxAbrechnungsArtIGEL.UseVisualStyleBackColor = true;
            // 
            // CostCenterEditPage
            // 
            resources.ApplyResources( this , "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add( this.cbxAbrechnungsArtIGEL);
            this.Controls.Add(this.cbInterdisciplinaryGP);
            this.Controls.Add( this.cbxAbrechnungsArtBG );
            this.Controls.Add( this.surgeryStampControl );
            this.Controls.Add( this.lblHouseNr );
            this.Controls.Add( this.txtHouseNumber );
            this.Controls.Add( this.lblCity );
            this.Controls.Add( this.umePostCode );
            this.Controls.Add( this.txtCity );
            this.Controls.Add( this.lblPostCode );
            this.Controls.Add( this.txtStreet );
            this.Controls.Add( this.lblStreet );
            this.Controls.Add( this.cbxAbrechnungsArtIV );
            this.Controls.Add( this.cbxAbrechnungsArtPrivat );
            this.Controls.Add( this.cbxAbrechnungsArtGesetzlich );
            this.Controls.Add( this.lblAbrechnungsArt );
            this.Controls.Add( this.txtEMail );
            this.Controls.Add( this.lblEMail );
            this.Controls.Add( this.txtFax );
            this.Controls.Add( this.lblFax );
            this.Controls.Add( this.txtPhone );
            this.Controls.Add( this.txtName );
            this.Controls.Add( this.lblPhone );
            this.Controls.Add( this.lblName );
            this.Name = "CostCenterEditPage";
            this.ResumeLayout( false );
            this.PerformLayout( );

        }

        #endregion

        #region Private Controlls

        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.TextBox txtEMail;
        private System.Windows.Forms.Label lblEMail;
        private System.Windows.Forms.Label lblAbrechnungsArt;
        private System.Windows.Forms.CheckBox cbxAbrechnungsArtGesetzlich;
        private System.Windows.Forms.CheckBox cbxAbrechnungsArtPrivat;
        private System.Windows.Forms.CheckBox cbxAbrechnungsArtIV;
        private System.Windows.Forms.Label lblCity;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umePostCode;
        private System.Windows.Forms.Label lblPostCode;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.TextBox txtStreet;
        private System.Windows.Forms.Label lblStreet;
        private System.Windows.Forms.TextBox txtHouseNumber;
        private System.Windows.Forms.Label lblHouseNr;
        private Dorrezo.Evlerio.Module.UserManagement.Controls.SurgeryStampControl surgeryStampControl;
        private System.Windows.Forms.CheckBox cbxAbrechnungsArtBG;
        private System.Windows.Forms.CheckBox cbInterdisciplinaryGP;
        private System.Windows.Forms.CheckBox cbxAbrechnungsArtIGEL;

        #endregion
    }
}
