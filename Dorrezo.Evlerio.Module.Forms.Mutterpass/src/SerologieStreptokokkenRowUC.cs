/*
 * Edits one streptococcus serology record as a row that switches between a one-line summary strip
 * and a detail group box, both bound to the record through _bsStreptokokken. InitView must run
 * once Data has been set: it binds the record, sets the save and cancel buttons, and derives the
 * signature checkbox from AuthorLastName. Ticking the checkbox shows the doctor name fields and
 * calls the record's FillSignature; unticking only hides them.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
  public partial class SerologieStreptokokkenRowUC : TableRowUC
  {
    public SerologieStreptokokkenRowUC()
    {
      InitializeComponent();

      // Caps the editor at today's date so a future examination date cannot be chosen.
      _dtpStreptokokkenDatum.MaxDate = System.DateTime.Today;
      UserControlUtil.RenewMaxDateOnEnter(_dtpStreptokokkenDatum);
    }

    /// <summary>
    /// Unterschriftsfelder sichtbar / unsichtbar
    /// </summary>
    private void SetSignatureVisible()
    {
      if (_chUnterschriftDesArztes.Checked)
      {
        _tbStreptokokkenArzt.Visible = true;
        _tbStreptokokkenArztTitel.Visible = true;
        _tbStreptokokkenArztVorname.Visible = true;
        _ulStreptokokkenArzt.Visible = true;
      }

      else
      {
        _tbStreptokokkenArzt.Visible = false;
        _tbStreptokokkenArztTitel.Visible = false;
        _tbStreptokokkenArztVorname.Visible = false;
        _ulStreptokokkenArzt.Visible = false;
      }
    }

    /// <summary>
    /// Unterschrift anzeigen oder nicht
    /// </summary>
    private void SetSignature(SerologieStreptokokken data)
    {
      // A null or empty last name leaves the box as it is, so this can tick the box but never
      // untick it.
      if (null != data.AuthorLastName
        && !string.Empty.Equals(data.AuthorLastName))
      {
        _chUnterschriftDesArztes.Checked = true;
      }
    }

    private void FillSignature()
    {
      if (_chUnterschriftDesArztes.Checked)
      {
        ((SerologieStreptokokken)_bsStreptokokken.DataSource).FillSignature();
      }
    }

    public override void InitView()
    {
      if ( Data == null )
        throw new System.InvalidOperationException( "Property <Data> not initialized" );

      if ( !( Data is SerologieStreptokokken ) )
        throw new System.InvalidOperationException( "Property <Data> contains the wrong object type" );

      _bsStreptokokken.DataSource = Data;

      _errorProvider.DataSource = _bsStreptokokken;

      CancelButton = _btCancel;
      SaveButton = _btSpeichern;

      RegisterToolTips();

      // If this ticks the box, CheckedChanged runs and FillSignature is called on the record. The
      // next call is still needed because an unchanged box raises no event, and the name fields
      // would otherwise keep their designer visibility.
      SetSignature( (SerologieStreptokokken)Data );
      SetSignatureVisible();
    }

    #region UI Handler

    private void _tbStreptokokkenDatum_Click( object sender, System.EventArgs e )
    {
      // In summary view, a label that still shows AddRecordText starts a new row. Any other click
      // switches between summary and detail view.
      if ( this._ulStreptokokkenDatumOut.Text == AddRecordText && CurrentViewState == ViewState.SummaryView )
      {
        CreateNewRow();
      }
      else if ( CurrentViewState == ViewState.SummaryView )
      {
        CurrentViewState = ViewState.DetailView;
      }
      else
      {
        CurrentViewState = ViewState.SummaryView;
      }
    }

    private void _btSpeichern_Click( object sender, System.EventArgs e )
    {
      // This handler only returns to summary view and writes nothing itself.
      CurrentViewState = ViewState.SummaryView;
    }

    private void _btCancel_Click( object sender, System.EventArgs e )
    {
      CancelRow();
    }

    private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
    {
      SetSignatureVisible();
      FillSignature();
    }

    #endregion
  }
}
