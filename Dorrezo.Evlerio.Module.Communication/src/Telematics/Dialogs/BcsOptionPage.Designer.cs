using System.Windows.Forms;
using System;
using Dorrezo.Evlerio.Client.DocumentView;


namespace Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs
{
    partial class BcsOptionPage
    {
        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxAllg = new GroupBox();
            this._cbBcsUse = new CheckBox();
            this.groupBoxOptions = new GroupBox();

            this._tbTransportservertype = new TextBox();
            this._lbTransportServerType = new Label();

            this._tbInterfaceSpeed = new TextBox();
            this._tbInterfacePort = new TextBox();
            this._lbInterfaceSpeed = new Label();
            this._lbInterfacePort = new Label();
            this._tbInterfaceCt = new TextBox();
            this._tbInterfaceType = new TextBox();
            this._tbReadertype = new TextBox();
            this._lbInterfaceCt = new Label();
            this._lbInterfaceType = new Label();
            this._lbReadertype = new Label();

            this.lblConfig = new System.Windows.Forms.Label();
            this.cboConfig = new System.Windows.Forms.ComboBox();
            this.groupBoxAllg.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAllg
            // 
            this.groupBoxAllg.Controls.Add(this._cbBcsUse);
            this.groupBoxAllg.Location = new System.Drawing.Point(3, 1);
            this.groupBoxAllg.Name = "groupBoxAllg";
            this.groupBoxAllg.Size = new System.Drawing.Size(417, 60);
            this.groupBoxAllg.TabIndex = 5;
            this.groupBoxAllg.TabStop = false;
            this.groupBoxAllg.Text = "Allgemeine Einstellungen";
            // 
            // _cbBcsUse
            // 
            this._cbBcsUse.AutoSize = true;
            this._cbBcsUse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbBcsUse.Location = new System.Drawing.Point(25, 28);
            this._cbBcsUse.Name = "_cbBcsUse";
            this._cbBcsUse.Size = new System.Drawing.Size(260, 17);
            this._cbBcsUse.TabIndex = 0;
            this._cbBcsUse.Text = "Bcs-eHealth Terminal für Kartenzugriff verwenden";
            this._cbBcsUse.UseVisualStyleBackColor = true;
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Controls.Add(this.cboConfig);
            this.groupBoxOptions.Controls.Add(this.lblConfig);
            this.groupBoxOptions.Controls.Add(this._tbTransportservertype);
            this.groupBoxOptions.Controls.Add(this._lbTransportServerType);
            this.groupBoxOptions.Controls.Add(this._tbInterfaceSpeed);
            this.groupBoxOptions.Controls.Add(this._tbInterfacePort);
            this.groupBoxOptions.Controls.Add(this._lbInterfaceSpeed);
            this.groupBoxOptions.Controls.Add(this._lbInterfacePort);
            this.groupBoxOptions.Controls.Add(this._tbInterfaceCt);
            this.groupBoxOptions.Controls.Add(this._tbInterfaceType);
            this.groupBoxOptions.Controls.Add(this._tbReadertype);
            this.groupBoxOptions.Controls.Add(this._lbInterfaceCt);
            this.groupBoxOptions.Controls.Add(this._lbInterfaceType);
            this.groupBoxOptions.Controls.Add(this._lbReadertype);
            this.groupBoxOptions.Location = new System.Drawing.Point(3, 66);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(417, 225);
            this.groupBoxOptions.TabIndex = 6;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "Parameter Einstellungen";
            // 
            // _tbTransportservertype
            // 
            this._tbTransportservertype.Location = new System.Drawing.Point(112, 60);
            this._tbTransportservertype.Name = "_tbTransportservertype";
            this._tbTransportservertype.Size = new System.Drawing.Size(288, 20);
            this._tbTransportservertype.TabIndex = 12;
            // 
            // _lbTransportServerType
            // 
            this._lbTransportServerType.AutoSize = true;
            this._lbTransportServerType.Location = new System.Drawing.Point(22, 63);
            this._lbTransportServerType.Name = "_lbTransportServerType";
            this._lbTransportServerType.Size = new System.Drawing.Size(79, 13);
            this._lbTransportServerType.TabIndex = 11;
            this._lbTransportServerType.Text = "TransportType:";
            // 
            // _tbInterfaceSpeed
            // 
            this._tbInterfaceSpeed.Location = new System.Drawing.Point(112, 195);
            this._tbInterfaceSpeed.Name = "_tbInterfaceSpeed";
            this._tbInterfaceSpeed.Size = new System.Drawing.Size(288, 20);
            this._tbInterfaceSpeed.TabIndex = 10;
            // 
            // _tbInterfacePort
            // 
            this._tbInterfacePort.Location = new System.Drawing.Point(112, 168);
            this._tbInterfacePort.Name = "_tbInterfacePort";
            this._tbInterfacePort.Size = new System.Drawing.Size(288, 20);
            this._tbInterfacePort.TabIndex = 9;
            // 
            // _lbInterfaceSpeed
            // 
            this._lbInterfaceSpeed.AutoSize = true;
            this._lbInterfaceSpeed.Location = new System.Drawing.Point(22, 198);
            this._lbInterfaceSpeed.Name = "_lbInterfaceSpeed";
            this._lbInterfaceSpeed.Size = new System.Drawing.Size(83, 13);
            this._lbInterfaceSpeed.TabIndex = 8;
            this._lbInterfaceSpeed.Text = "InterfaceSpeed:";
            // 
            // _lbInterfacePort
            // 
            this._lbInterfacePort.AutoSize = true;
            this._lbInterfacePort.Location = new System.Drawing.Point(22, 171);
            this._lbInterfacePort.Name = "_lbInterfacePort";
            this._lbInterfacePort.Size = new System.Drawing.Size(74, 13);
            this._lbInterfacePort.TabIndex = 7;
            this._lbInterfacePort.Text = "Interface Port:";
            // 
            // _tbInterfaceCt
            // 
            this._tbInterfaceCt.Location = new System.Drawing.Point(112, 141);
            this._tbInterfaceCt.Name = "_tbInterfaceCt";
            this._tbInterfaceCt.Size = new System.Drawing.Size(288, 20);
            this._tbInterfaceCt.TabIndex = 6;
            // 
            // _tbInterfaceType
            // 
            this._tbInterfaceType.Location = new System.Drawing.Point(112, 114);
            this._tbInterfaceType.Name = "_tbInterfaceType";
            this._tbInterfaceType.Size = new System.Drawing.Size(288, 20);
            this._tbInterfaceType.TabIndex = 5;
            // 
            // _tbReadertype
            // 
            this._tbReadertype.Location = new System.Drawing.Point(112, 87);
            this._tbReadertype.Name = "_tbReadertype";
            this._tbReadertype.Size = new System.Drawing.Size(288, 20);
            this._tbReadertype.TabIndex = 4;
            // 
            // _lbInterfaceCt
            // 
            this._lbInterfaceCt.AutoSize = true;
            this._lbInterfaceCt.Location = new System.Drawing.Point(22, 144);
            this._lbInterfaceCt.Name = "_lbInterfaceCt";
            this._lbInterfaceCt.Size = new System.Drawing.Size(62, 13);
            this._lbInterfaceCt.TabIndex = 2;
            this._lbInterfaceCt.Text = "InterfaceCt:";
            // 
            // _lbInterfaceType
            // 
            this._lbInterfaceType.AutoSize = true;
            this._lbInterfaceType.Location = new System.Drawing.Point(22, 117);
            this._lbInterfaceType.Name = "_lbInterfaceType";
            this._lbInterfaceType.Size = new System.Drawing.Size(76, 13);
            this._lbInterfaceType.TabIndex = 1;
            this._lbInterfaceType.Text = "InterfaceType:";
            // 
            // _lbReadertype
            // 
            this._lbReadertype.AutoSize = true;
            this._lbReadertype.Location = new System.Drawing.Point(22, 90);
            this._lbReadertype.Name = "_lbReadertype";
            this._lbReadertype.Size = new System.Drawing.Size(65, 13);
            this._lbReadertype.TabIndex = 0;
            this._lbReadertype.Text = "Readertype:";
            // 
            // lblConfig
            // 
            this.lblConfig.AutoSize = true;
            this.lblConfig.Location = new System.Drawing.Point(22, 30);
            this.lblConfig.Name = "lblConfig";
            this.lblConfig.Size = new System.Drawing.Size(116, 13);
            this.lblConfig.TabIndex = 13;
            this.lblConfig.Text = "Konfigurationsauswahl:";
            // 
            // cboConfig
            // 
            this.cboConfig.FormattingEnabled = true;
            this.cboConfig.Location = new System.Drawing.Point(157, 27);
            this.cboConfig.Name = "cboConfig";
            this.cboConfig.Size = new System.Drawing.Size(243, 21);
            this.cboConfig.TabIndex = 14;
            this.cboConfig.SelectedValueChanged += new System.EventHandler(this.cboConfig_SelectedValueChanged);
            // 
            // BcsOptionPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.groupBoxAllg);
            this.Name = "BcsOptionPage";
            this.Size = new System.Drawing.Size(423, 318);
            this.groupBoxAllg.ResumeLayout(false);
            this.groupBoxAllg.PerformLayout();
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupBoxAllg;
        private CheckBox _cbBcsUse;
        private GroupBox groupBoxOptions;
        private Label _lbInterfaceCt;
        private Label _lbInterfaceType;
        private Label _lbReadertype;
        private TextBox _tbInterfaceSpeed;
        private TextBox _tbInterfacePort;
        private Label _lbInterfaceSpeed;
        private Label _lbInterfacePort;
        private TextBox _tbInterfaceCt;
        private TextBox _tbInterfaceType;
        private TextBox _tbReadertype;

        private TextBox _tbTransportservertype;
        private Label _lbTransportServerType;
        private Label lblConfig;
        private ComboBox cboConfig;
    }
}
