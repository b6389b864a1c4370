/*
 * Shows X.509 certificates, either a list read from a card or one given certificate, and lets the
 * user inspect or open one. Both constructors fill _CertInfos with label-to-certificate pairs and
 * add the same labels to the list box, so both handlers look a selection up by its text. Selecting
 * a label fills read-only boxes with subject, issuer and serial number. The open button writes the
 * certificate to a temporary .cer file, starts it as a process and deletes it after that process
 * exits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;

using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Services.Legacy.Contract.Communication;
using Dorrezo.Common;
using Dorrezo.Communication.Data;

namespace Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs
{
  public class DisplayCertificateDialog : DialogBase
  {
    /// <summary>
    /// Displays the KVK certificates.
    /// </summary>
    public DisplayCertificateDialog( WorkplaceSetting ws, CardType card )
    {
      InitializeComponent();

      
      // certs is filled through the out parameter of ReadCertificateList inside the lambda, which
      // ConnectorUtil.CardOperation runs under the EHC or KVK card check chosen from card.
      X509Certificate[]certs = null;
      ConnectorUtil.CardOperation( AppRuntime.MainWindow, 
                                   SR.Communication_Connector_ReadCertificate,
                                   card == CardType.EHC ? CardPresentCheck.EHC : CardPresentCheck.KVK,
                                   null,
                                   ( c, ch, cd ) => c.ReadCertificateList( ch, card, out certs ),
                                   ws );

      // Labels are numbered from 1 in the order the card returns them, so three certificates
      // become CERT1, CERT2 and CERT3, which keeps the keys unique.
      int i = 1;
      _CertInfos = new Dictionary<string, X509Certificate>();
      foreach( X509Certificate cert in certs )
      {
        _CertInfos.Add( "CERT" + i, cert );
        i++;
      }

      foreach( string label in _CertInfos.Keys )
      {
        _lbCertificates.Items.Add( label );
      }
    }

    /// <summary>
    /// Displays the FSIG certificate.
    /// </summary>
    public DisplayCertificateDialog( X509Certificate cert )
    {
      InitializeComponent();
      _CertInfos = new Dictionary<string, X509Certificate>();

      string label = "CERT";
      int index = _lbCertificates.Items.Add( label );
      _CertInfos.Add( label, cert );
      // Set only after _CertInfos.Add, because changing SelectedIndex raises SelectedIndexChanged,
      // which looks the label up and fills the text boxes; disabling the list then keeps that
      // single entry shown.
      _lbCertificates.SelectedIndex = index;
      _lbCertificates.Enabled = false;
    }

    /// <summary>
    /// Shows the details of the selected certificate
    /// </summary>
    private void _lbCertificates_SelectedIndexChanged( object sender, EventArgs e )
    {
      // An empty selection skips the lookup, and any failure while reading the certificate shows
      // one generic error.
      string label = (string)_lbCertificates.SelectedItem;
      if( !string.IsNullOrEmpty( label ) )
      {
        try
        {
          X509Certificate cert = _CertInfos[ label ];
          _tbIssuer.Text = cert.Subject;
          _tbCreator.Text = cert.Issuer;
          _tbSerial.Text = cert.GetSerialNumberString();
        }
        catch
        {
          MessageDialog.ShowError( SR.DisplayCertificateDialog_CannotAccessCertificate );
        }
      }
    }

    /// <summary>
    /// Shows the selected certificate
    /// </summary>
    private void _btOpen_Click( object sender, EventArgs e )
    {
      string label = (string)_lbCertificates.SelectedItem;
      if( !string.IsNullOrEmpty( label ) )
      {
        // A random name in the temp folder gives each click its own file; X509ContentType.Cert
        // exports the DER-encoded certificate.
        string filename = Path.GetTempPath() + Path.GetRandomFileName() + ".cer";
        try
        {
          X509Certificate cert = _CertInfos[ label ];
          File.WriteAllBytes( filename, cert.Export( X509ContentType.Cert ) );
          ProcessStartInfo startInfo = new ProcessStartInfo();
          startInfo.FileName = filename;
          using( Process process = new Process() )
          {
            process.StartInfo = startInfo;
            process.Start();
            // Waiting for the started process keeps the file in place while it is shown; the
            // finally block removes it whether opening succeeded or threw.
            process.WaitForExit();
          }
        }
        catch
        {
          MessageDialog.ShowError( SR.DisplayCertificateDialog_CannotAccessCertificate );
        }
        finally
        {
          File.Delete( filename );
        }
      }
    }

    #region Component Designer generated code

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if( this.components != null )
          components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayCertificateDialog));
      this._lbCertificates = new System.Windows.Forms.ListBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this._btOpen = new System.Windows.Forms.Button();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this._tbSerial = new System.Windows.Forms.TextBox();
      this._tbCreator = new System.Windows.Forms.TextBox();
      this._tbIssuer = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.ContentPanel.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // ContentPanel
      // 
      this.ContentPanel.Controls.Add(this.groupBox1);
      this.ContentPanel.Controls.Add(this.groupBox2);
      resources.ApplyResources(this.ContentPanel, "ContentPanel");
      // 
      // BtnPanel
      // 
      resources.ApplyResources(this.BtnPanel, "BtnPanel");
      // 
      // _lbCertificates
      // 
      this._lbCertificates.FormattingEnabled = true;
      resources.ApplyResources(this._lbCertificates, "_lbCertificates");
      this._lbCertificates.Name = "_lbCertificates";
      this._lbCertificates.SelectedIndexChanged += new System.EventHandler(this._lbCertificates_SelectedIndexChanged);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this._btOpen);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this._tbSerial);
      this.groupBox1.Controls.Add(this._tbCreator);
      this.groupBox1.Controls.Add(this._tbIssuer);
      this.groupBox1.Controls.Add(this.label1);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // _btOpen
      // 
      resources.ApplyResources(this._btOpen, "_btOpen");
      this._btOpen.Name = "_btOpen";
      this._btOpen.UseVisualStyleBackColor = true;
      this._btOpen.Click += new System.EventHandler(this._btOpen_Click);
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // _tbSerial
      // 
      resources.ApplyResources(this._tbSerial, "_tbSerial");
      this._tbSerial.Name = "_tbSerial";
      this._tbSerial.ReadOnly = true;
      // 
      // _tbCreator
      // 
      resources.ApplyResources(this._tbCreator, "_tbCreator");
      this._tbCreator.Name = "_tbCreator";
      this._tbCreator.ReadOnly = true;
      // 
      // _tbIssuer
      // 
      resources.ApplyResources(this._tbIssuer, "_tbIssuer");
      this._tbIssuer.Name = "_tbIssuer";
      this._tbIssuer.ReadOnly = true;
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this._lbCertificates);
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // DisplayCertificateDialog
      // 
      resources.ApplyResources(this, "$this");
      this.Name = "DisplayCertificateDialog";
      this.ContentPanel.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Collections.Generic.Dictionary<string, X509Certificate> _CertInfos;
    private IContainer components;
    private ListBox _lbCertificates;
    private GroupBox groupBox1;
    private GroupBox groupBox2;
    private Label label3;
    private Label label2;
    private TextBox _tbSerial;
    private TextBox _tbCreator;
    private TextBox _tbIssuer;
    private Label label1;
    private Button _btOpen;
    
    
  }
}
