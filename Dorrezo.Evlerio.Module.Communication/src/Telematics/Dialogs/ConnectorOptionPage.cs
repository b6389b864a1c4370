/*
 * Loads the connector settings from ConnectorOptions.CurrentActive into the controls, and from
 * then on each edit is mirrored into ConnectorOptions.Temporary by the change handlers.
 * ApplyChanges writes the control values back to CurrentActive. The test buttons query
 * IConnectorService with the workplace settings from CommunicationUtil.Temporary, so they can run
 * before anything is applied. RefreshState is the one place that derives the enabled state of the
 * fields and buttons from the checkbox and the text boxes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Legacy.Contract.Communication;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Services;
using Dorrezo.Communication.Data;

namespace Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs
{
  /// <summary>
  /// Edits the connector settings in ConnectorOptions.CurrentActive, which is written only on
  /// apply. Every edit is also copied to ConnectorOptions.Temporary right away, so the values being
  /// typed are held there before they are applied.
  /// </summary>
  [ToolboxItem( false )]
  public class ConnectorOptionPage : OptionPage
  {
    public ConnectorOptionPage()
    {
      InitializeComponent();
    }
    /// <summary>
    /// Static, so every page instance shares one logger. It records failed connector and card
    /// reader tests as warnings together with the exception.
    /// </summary>
    static ILog _Log = LogManager.GetLogger( typeof(ConnectorOptionPage) );

    protected override void InitializePage()
    {
      base.InitializePage();

      // Assigning Text raises TextChanged whenever the value differs, so the matching handlers
      // already write Temporary and call RefreshState during these assignments.
      _tbConnectorIP.Text = ConnectorOptions.CurrentActive.ConnectorHostname;
      _tbTrustedViewerURL.Text = ConnectorOptions.CurrentActive.TrustedViewerUrl;
      _tbWorkplaceID.Text = ConnectorOptions.CurrentActive.WorkplaceID;
      _cbConnectorUse.Checked = ConnectorOptions.CurrentActive.ConnectorUse;
      // The handlers run only for a value that changes, so the shown values are copied into
      // Temporary here as well. This last call also brings the checkbox-dependent enable states
      // in line with the loaded values.
      ConnectorOptions.Temporary.ConnectorHostname = _tbConnectorIP.Text;
      ConnectorOptions.Temporary.TrustedViewerUrl = _tbTrustedViewerURL.Text;
      ConnectorOptions.Temporary.WorkplaceID = _tbWorkplaceID.Text;
      ConnectorOptions.Temporary.ConnectorUse = _cbConnectorUse.Checked;
      RefreshState();
    }

    protected override void ApplyChanges()
    {
      // The base class runs first, then this page's values are written.
      base.ApplyChanges();
      // InitializeConnectorUsage runs only when the flag really changes. Applying the page with
      // the same setting does not reinitialize.
      if( ConnectorOptions.CurrentActive.ConnectorUse != _cbConnectorUse.Checked )
      {
        ConnectorOptions.CurrentActive.ConnectorUse = _cbConnectorUse.Checked;
        ModuleInitialization.InitializeConnectorUsage();
      }

      // These three fields are written after the block above, so while InitializeConnectorUsage
      // runs, CurrentActive still holds the previous host, viewer URL and workplace ID. They are
      // written on every apply, changed or not.
      ConnectorOptions.CurrentActive.ConnectorHostname = _tbConnectorIP.Text;
      ConnectorOptions.CurrentActive.TrustedViewerUrl = _tbTrustedViewerURL.Text;
      ConnectorOptions.CurrentActive.WorkplaceID = _tbWorkplaceID.Text;
    }

    private void _btTestConnector_Click( object sender, EventArgs e )
    {
      if( string.IsNullOrEmpty( this._tbConnectorIP.Text ) )
      {
        MessageDialog.ShowStop( this, SR.ConnectorOptionPage_MissingRequirementField_ConnectorIP );

      }
      // Captured by the lambda below and set inside the operation. It stays false if the call
      // throws or is never reached.
      bool connectionSucceeded = false;
      try
      {
        // The exception is captured inside the operation and rethrown afterwards. The outer catch
        // then logs it and shows the same failure message as a negative result.
        Exception ex = null;
        // EhcCardOperationDialog is created by type as the progress dialog while the connector is
        // queried.
        LengthyOperation.Perform( this, SR.Communication_Connector_ConnectorTest_Checking, typeof( EhcCardOperationDialog ),
                () =>
                {
                  try
                  {
                    // The service is looked up on every click rather than kept in a field.
                    var connector = ServiceManager.GetService<IConnectorService>();
                    var ws = CommunicationUtil.Temporary.GetWorkplaceSettings();
                    var result = connector.IsConnectorPresent( ws );

                    // ReturnCode is taken directly as the success flag.
                    connectionSucceeded = result.ReturnCode;
                  }
                  catch( Exception exc)
                  {
                    ex = exc;
                  }
                } );

        if( ex != null )
        {
          throw ex;
        }
        if( connectionSucceeded )
        {
          MessageDialog.Show( this, SR.Communication_Connector_ConnectorTest_Succeeded );
        }
        else
        {
          MessageDialog.ShowError( this, SR.Communication_Connector_ConnectorTest_Failed );
        }
      }
      catch( Exception ex )
      {
        // The log entry and the dialog both use the failure text. The exception details go only to
        // the log.
        _Log.Warn( SR.Communication_Connector_ConnectorTest_Failed, ex );
        MessageDialog.ShowError( this, SR.Communication_Connector_ConnectorTest_Failed );
      }
    }

    private void _btTestCardReader_Click( object sender, EventArgs e )
    {
      try
      {
        var connectorService = ServiceManager.GetService<IConnectorService>();
        // The card type is fixed to EHC for this test.
        var result = connectorService.IsCardPresent( CommunicationUtil.Temporary.GetWorkplaceSettings(), CardType.EHC );
        
        // The test counts as passed when the call returns no error container.
        var operationResult = result.ErrorContainer == null; 

        if( operationResult )
        {
          MessageDialog.Show( this, SR.Communication_Connector_CardReaderTest_Succeeded );
        }
        else
        {
          MessageDialog.ShowError( this, SR.Communication_Connector_CardReaderTest_Failed );
        }
      }
      catch( Exception ex )
      {
        _Log.Warn( SR.Communication_Connector_CardReaderTest_Failed, ex );
        MessageDialog.ShowError( this, SR.Communication_Connector_CardReaderTest_Failed );
      }
    }

    private void _cbConnectorUse_CheckedChanged( object sender, EventArgs e )
    {
      // RefreshState reads the checkbox itself, so it does not matter that Temporary is written
      // after it.
      RefreshState();
      // The checkbox takes effect in Temporary at once. CurrentActive follows only in
      // ApplyChanges.
      ConnectorOptions.Temporary.ConnectorUse = _cbConnectorUse.Checked;
    }

    private void RefreshState()
    {
      // Host, viewer URL and workplace ID can be edited only while connector use is checked.
      _tbConnectorIP.Enabled = _cbConnectorUse.Checked;
      _tbTrustedViewerURL.Enabled = _cbConnectorUse.Checked;
      _tbWorkplaceID.Enabled = _cbConnectorUse.Checked;
      // The buttons form a chain. The connector test needs a host, the card reader test also needs
      // a workplace ID, and readout is enabled exactly when the card reader test is.
      _btTestConnector.Enabled = _cbConnectorUse.Checked && !string.IsNullOrEmpty( _tbConnectorIP.Text );
      _btTestCardReader.Enabled = _btTestConnector.Enabled && !string.IsNullOrEmpty( _tbWorkplaceID.Text );
      _btCardReadOut.Enabled = _btTestCardReader.Enabled;
    }

    private void _btDisplayContractData_Click( object sender, EventArgs e )
    {
      // The dialog is shown modally with this page as owner. The using block disposes it once
      // ShowDialog returns.
      using( var lannetor = new CardReadoutDialog() )
      {
        lannetor.ShowDialog( this );
      }
    }


    private void _tbConnectorIP_TextChanged( object sender, EventArgs e )
    {
      // Temporary is updated on every keystroke. RefreshState then re-gates the test buttons
      // against the new host text.
      ConnectorOptions.Temporary.ConnectorHostname = _tbConnectorIP.Text;
      RefreshState();
    }

    private void _tbWorkplaceID_TextChanged( object sender, EventArgs e )
    {
      // An empty workplace ID disables the card reader test and readout on the next RefreshState.
      ConnectorOptions.Temporary.WorkplaceID = _tbWorkplaceID.Text;
      RefreshState();
    }

    /// <summary>
    /// No RefreshState here, because no button depends on the viewer URL.
    /// </summary>
    private void _tbTrustedViewerURL_TextChanged( object sender, EventArgs e )
    {
      ConnectorOptions.Temporary.TrustedViewerUrl = _tbTrustedViewerURL.Text;
    }

    #region Component Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Only on an explicit dispose are the designer components released. The base dispose runs in
      // both cases.
      if( disposing )
      {
        if( this.components != null )
          components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Sizes, positions and texts come from the resource file through ApplyResources. The event
    /// handlers of the page are attached here, so the constructor has to call this before the page
    /// is used.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectorOptionPage));
      this.label1 = new System.Windows.Forms.Label();
      this._tbConnectorIP = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this._tbWorkplaceID = new System.Windows.Forms.TextBox();
      this.lblCheckStatus = new System.Windows.Forms.Label();
      this.gb_header = new System.Windows.Forms.GroupBox();
      this._btTestConnector = new System.Windows.Forms.Button();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this._btCardReadOut = new System.Windows.Forms.Button();
      this._tbTrustedViewerURL = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this._btTestCardReader = new System.Windows.Forms.Button();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this._cbConnectorUse = new System.Windows.Forms.CheckBox();
      this.gb_header.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // _tbConnectorIP
      // 
      resources.ApplyResources(this._tbConnectorIP, "_tbConnectorIP");
      this._tbConnectorIP.Name = "_tbConnectorIP";
      this._tbConnectorIP.TextChanged += new System.EventHandler(this._tbConnectorIP_TextChanged);
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // _tbWorkplaceID
      // 
      resources.ApplyResources(this._tbWorkplaceID, "_tbWorkplaceID");
      this._tbWorkplaceID.Name = "_tbWorkplaceID";
      this._tbWorkplaceID.TextChanged += new System.EventHandler(this._tbWorkplaceID_TextChanged);
      // 
      // lblCheckStatus
      // 
      resources.ApplyResources(this.lblCheckStatus, "lblCheckStatus");
      this.lblCheckStatus.Name = "lblCheckStatus";
      // 
      // gb_header
      // 
      this.gb_header.Controls.Add(this._btTestConnector);
      this.gb_header.Controls.Add(this.lblCheckStatus);
      this.gb_header.Controls.Add(this._tbConnectorIP);
      this.gb_header.Controls.Add(this.label1);
      resources.ApplyResources(this.gb_header, "gb_header");
      this.gb_header.Name = "gb_header";
      this.gb_header.TabStop = false;
      // 
      // _btTestConnector
      // 
      resources.ApplyResources(this._btTestConnector, "_btTestConnector");
      this._btTestConnector.Name = "_btTestConnector";
      this._btTestConnector.UseVisualStyleBackColor = true;
      this._btTestConnector.Click += new System.EventHandler(this._btTestConnector_Click);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this._btCardReadOut);
      this.groupBox1.Controls.Add(this._tbTrustedViewerURL);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this._btTestCardReader);
      this.groupBox1.Controls.Add(this._tbWorkplaceID);
      this.groupBox1.Controls.Add(this.label2);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // _btCardReadOut
      // 
      resources.ApplyResources(this._btCardReadOut, "_btCardReadOut");
      this._btCardReadOut.Name = "_btCardReadOut";
      this._btCardReadOut.UseVisualStyleBackColor = true;
      this._btCardReadOut.Click += new System.EventHandler(this._btDisplayContractData_Click);
      // 
      // _tbTrustedViewerURL
      // 
      resources.ApplyResources(this._tbTrustedViewerURL, "_tbTrustedViewerURL");
      this._tbTrustedViewerURL.Name = "_tbTrustedViewerURL";
      this._tbTrustedViewerURL.TextChanged += new System.EventHandler(this._tbTrustedViewerURL_TextChanged);
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // _btTestCardReader
      // 
      resources.ApplyResources(this._btTestCardReader, "_btTestCardReader");
      this._btTestCardReader.Name = "_btTestCardReader";
      this._btTestCardReader.UseVisualStyleBackColor = true;
      this._btTestCardReader.Click += new System.EventHandler(this._btTestCardReader_Click);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this._cbConnectorUse);
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // _cbConnectorUse
      // 
      resources.ApplyResources(this._cbConnectorUse, "_cbConnectorUse");
      this._cbConnectorUse.Name = "_cbConnectorUse";
      this._cbConnectorUse.UseVisualStyleBackColor = true;
      this._cbConnectorUse.CheckedChanged += new System.EventHandler(this._cbConnectorUse_CheckedChanged);
      // 
      // ConnectorOptionPage
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.gb_header);
      this.Name = "ConnectorOptionPage";
      this.gb_header.ResumeLayout(false);
      this.gb_header.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label label1;
    /// <summary>
    /// Its text is the host written to Temporary and CurrentActive, and a non-empty value is the
    /// first condition for the test buttons.
    /// </summary>
    private System.Windows.Forms.TextBox _tbConnectorIP;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox _tbWorkplaceID;
    private System.Windows.Forms.Label lblCheckStatus;
    private System.Windows.Forms.GroupBox gb_header;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Button _btTestCardReader;
    private System.Windows.Forms.Button _btTestConnector;
    private System.Windows.Forms.TextBox _tbTrustedViewerURL;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.CheckBox _cbConnectorUse;
    private System.Windows.Forms.Button _btCardReadOut;
  }
}
