/*
 * Shows a wait dialog for EHC card operations, with a fixed EHC picture and a description label.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs
{
  /// <summary>
  /// CardOperationDialog is a functional dialog to hide the lenghty operations.
  /// </summary>
  public class EhcCardOperationDialog : LengthyOperationDialogBase
  {
    public EhcCardOperationDialog()
    {
      InitializeComponent();
    }



    private IContainer components = null;
    private PictureBox _pictureImage;
    private Label _lblDescription;

    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
        components.Dispose();

      base.Dispose( disposing );
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( EhcCardOperationDialog ) );
      this._lblDescription = new System.Windows.Forms.Label();
      this._pictureImage = new System.Windows.Forms.PictureBox();
      ( (System.ComponentModel.ISupportInitialize)( this._pictureImage ) ).BeginInit();
      this.SuspendLayout();
      // 
      // _lblDescription
      // 
      resources.ApplyResources( this._lblDescription, "_lblDescription" );
      this._lblDescription.Name = "_lblDescription";
      // 
      // _pictureImage
      // 
      this._pictureImage.Image = IR.EHC_Operation;
      this._pictureImage.InitialImage = IR.EHC_Operation;
      resources.ApplyResources( this._pictureImage, "_pictureImage" );
      this._pictureImage.Name = "_pictureImage";
      this._pictureImage.TabStop = false;
      // 
      // EhcCardOperationDialog
      // 
      resources.ApplyResources( this, "$this" );
      this.Controls.Add( this._lblDescription );
      this.Controls.Add( this._pictureImage );
      this.Name = "EhcCardOperationDialog";
      this.Load += new System.EventHandler( this.EhcCardOperationDialog_Load );
      ( (System.ComponentModel.ISupportInitialize)( this._pictureImage ) ).EndInit();
      this.ResumeLayout( false );

    }


    #endregion

    /// <summary>
    /// The label takes Description when the form loads rather than in the constructor, so a value
    /// set on the dialog after creation but before it is shown still appears.
    /// </summary>
    private void EhcCardOperationDialog_Load( object sender, EventArgs e )
    {
      _lblDescription.Text = Description;
    }
  }
}
