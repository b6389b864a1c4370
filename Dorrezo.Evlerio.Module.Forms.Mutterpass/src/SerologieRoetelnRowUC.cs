using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// Eine Zeile vom Typ Serologie Roeteln.
    /// </summary>
    public partial class SerologieRoetelnRowUC : TableRowUC
    {
        /// <summary>
        /// Konstruktor.
        /// </summary>
        public SerologieRoetelnRowUC()
        {
            InitializeComponent();
            // Dates after today can't be picked in the editor; MaxDate is read again whenever the
            // editor is entered, so a row left open past midnight accepts the new day.
            this._dtpRoetelnDate.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(this._dtpRoetelnDate);
        }
        
        
        /// <summary>
        /// Wird überschrieben, wenn von der Basisklasse das Datenbindungs- und Validierungsobjekt bereit gestellt wird .
        /// </summary>
        public override void InitView()
        {           
            // InitView relies on the base class having set Data first; every later step casts Data
            // to SerologieRoeteln, so both checks fail early instead of with a cast or null error
            // further down.
            if (Data == null)
            {
                throw new InvalidOperationException("Property <Data> not initialized");
            }

            if (!(Data is SerologieRoeteln))
            {
                throw new InvalidOperationException("Property <Data> contains the wrong object type");
            }
            
            // The binding source must point at Data before the error provider is attached, so
            // validation errors are reported against the bound record.
            this._bsRoeteln.DataSource = Data;
            this._errorProvider.DataSource = this._bsRoeteln;
            ( (SerologieRoeteln)Data ).RoetelnErgebnis = ((SerologieRoeteln)Data).RoetelnErgebnis;

            this.CancelButton = this._btCancel;
            this.SaveButton = this._btSpeichern;
            RegisterToolTips();

            // SetSignature must run before SetSignatureVisible, because visibility is read from
            // the checkbox that SetSignature may tick. Ticking it here also raises CheckedChanged,
            // which calls FillSignature on the loaded record.
            SetSignature((SerologieRoeteln)Data);
            SetSignatureVisible();

            // Comment and titer fields start in the state that matches the loaded values, before
            // any combo box change has fired.
            this.InitalizeTextFields();
        }

        /// <summary>
        /// Die Unterschrift muss beim neuen und auch beim bearbeiteten Eintrag sichtbar sein.
        /// </summary>
        private void SetSignatureVisible()
        {
            if (this._chUnterschriftDesArztes.Checked)
            {
                this._tbRoetelnHahArzt.Visible = true;
                this._tbRoetelnHahArztTitel.Visible = true;
                this._tbRoetelnHahArztVorname.Visible = true;
                this._ulRoetelnHahTestArzt.Visible = true;
            }
            else
            {
                this._tbRoetelnHahArzt.Visible = false;
                this._tbRoetelnHahArztTitel.Visible = false;
                this._tbRoetelnHahArztVorname.Visible = false;
                this._ulRoetelnHahTestArzt.Visible = false;
            }
        }


        /// <summary>
        /// Aktiviert oder deaktiviert Titer und Titerkommentar abhängig vom Ergebnis.
        /// </summary>
        private void EnableDisableTiter()
        {
            // UserControlUtil decides which results lock the titer; a null or empty result locks it
            // too. InitalizeTextFields calls this at load, so load and later changes use one rule.
            if (UserControlUtil.ShouldDisableTiterAndComment(((SerologieRoeteln)this.Data).RoetelnErgebnis))
            {
                    this._tbRoetelnHahTiter.Enabled = false;
                    this._tbRoetelnHahTiterKommentar.Enabled = false;
            }
            else
            {
                this._tbRoetelnHahTiter.Enabled = true;
                this._tbRoetelnHahTiterKommentar.Enabled = true;
            }
        }

        /// <summary>
        /// Er soll überprüfen, ob bei IgG Antikörper ein Kommentar geschrieben werden darf
        /// </summary>
        private void EnableDisableIggKommentar()
        {
            // The empty first entry in the IgG list counts as no result, so choosing it locks the
            // comment again. Text already typed stays in the record.
            if (string.IsNullOrEmpty(((SerologieRoeteln)this.Data).RoetelnIggAntikoerper))
            {
                this._tbRoetelnHahKommentarIgg.Enabled = false;
            }
            else
            {
                this._tbRoetelnHahKommentarIgg.Enabled = true;
            }
        }

        /// <summary>
        /// Er soll überprüfen, ob bei IgM Antikörper ein Kommentar geschrieben werden darf
        /// </summary>
        private void EnableDisableIgmKommentar()
        {
            if (string.IsNullOrEmpty(((SerologieRoeteln)this.Data).RoetelnIgmAntikoerper))
            {
                this._tbRoetelnHahKommentarIgm.Enabled = false;
            }
            else
            {
                this._tbRoetelnHahKommentarIgm.Enabled = true;
            }
        }

        /// <summary>
        /// Wenn eine Unterschrift vorhanden ist, wird die Checkbox gesetzt. 
        /// Das controlliert auch dann, ob die Unterschrift sichtbar ist.
        /// </summary>
        /// <param name="data">ist die Klasse, von der die Unterschriften gelesen werden</param>
        private void SetSignature(SerologieRoeteln data)
        {
            // The tick is only set here, never cleared: a record with a null or empty last name
            // leaves the checkbox as it was.
            if (data.AuthorLastName != null
                && !string.Empty.Equals(data.AuthorLastName))
            {
                this._chUnterschriftDesArztes.Checked = true;
            }
        }

        /// <summary>
        /// Nachdem der Nutzer die Unterschrift gesetzt hat, soll angezeigt werden, welcher Arzt eingetragen wurde.
        /// </summary>
        private void FillSignature()
        {
            // Only ticking fills the signature. Unticking hides the fields but keeps the author
            // values in the record.
            if (this._chUnterschriftDesArztes.Checked)
            {
                ((SerologieRoeteln) this._bsRoeteln.DataSource).FillSignature();
            }
        }

        /// <summary>
        /// Same rules as the three EnableDisable methods, applied once at load; with no Data every
        /// dependent field stays locked.
        /// </summary>
        private void InitalizeTextFields()
        {
            if (this.Data != null)
            {
                if (string.IsNullOrEmpty(((SerologieRoeteln)this.Data).RoetelnIggAntikoerper))
                {
                    this._tbRoetelnHahKommentarIgg.Enabled = false;
                }
                else
                {
                    this._tbRoetelnHahKommentarIgg.Enabled = true;
                }

                if (string.IsNullOrEmpty(((SerologieRoeteln)this.Data).RoetelnIgmAntikoerper))
                {
                    this._tbRoetelnHahKommentarIgm.Enabled = false;
                }
                else
                {
                    this._tbRoetelnHahKommentarIgm.Enabled = true;
                }

                EnableDisableTiter();
            }
            else
            {
                this._tbRoetelnHahKommentarIgg.Enabled = false;
                this._tbRoetelnHahKommentarIgm.Enabled = false;
                this._tbRoetelnHahTiter.Enabled = false;
                this._tbRoetelnHahTiterKommentar.Enabled = false;
            }
        }

        /// <summary>
        /// Wechselt nach dem Speichern in die Zusammenfassungsansicht.
        /// </summary>
        private void _btSpeichern_Click(object sender, EventArgs e)
        {
            // This only switches the view; any storing of the record is left to the base class.
            this.CurrentViewState = ViewState.SummaryView;
        }

       
        /// <summary>
        /// Der Eventhandler prüft die Keyvalues und leitet eine Neuanlage oder alternativ das Edit - Formular ein.
        /// </summary>
        private void _tbRoetelnHahDatum_Click(object sender, EventArgs e)
        {
            // A summary date label showing AddRecordText marks the placeholder row, so a click
            // there starts a new record instead of opening the edit panel. In any other case the
            // click toggles between summary and detail.
            if(this._ulRoetelnHahDatumOut.Text == this.AddRecordText && this.CurrentViewState == ViewState.SummaryView)
            {
                this.CreateNewRow();
            }
            else if (this.CurrentViewState == ViewState.SummaryView)
            {
                this.CurrentViewState = ViewState.DetailView;
            }
            else
            {
                this.CurrentViewState = ViewState.SummaryView;
            }
        }

        /// <summary>
        /// Die aktuelle Änderung wird verworfen.
        /// </summary>
        private void _btCancel_Click(object sender, EventArgs e)
        {
            this.CancelRow();
        }

        /// <summary>
        /// Sofern die Unterschrift gesetzt ist, müssen die Felder sichtbar sein, ansonsten sollen sie nicht sichtbar sein
        /// Ebenso soll die Unterschrift automatisch gefüllt werden, wenn die Checkbox gesetzt ist.
        /// </summary>
        private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
        {
            // Visibility is updated before filling, so the author fields are already shown when
            // FillSignature writes into them.
            SetSignatureVisible();
            FillSignature();
        }

        private void _cbErgebnis_SelectedValueChanged(object sender, EventArgs e)
        {
            EnableDisableTiter();
        }

        private void _cbIgg_SelectedValueChanged(object sender, EventArgs e)
        {
            EnableDisableIggKommentar();
        }

        private void _cbIgm_SelectedValueChanged(object sender, EventArgs e)
        {
            EnableDisableIgmKommentar();
        }
    }
}
