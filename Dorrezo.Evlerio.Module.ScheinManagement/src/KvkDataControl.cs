/*
 * A Windows Forms control that shows a patient's insurance-card record (KVK) over a header picture
 * and lets the user edit status, validity, DMP and BPG codes, proof of insurance and the Schein
 * creation date. Assigning Kvk takes an XML snapshot of the record and rebinds the panel's
 * controls. The Patient, Schein and Quarter setters all run the Kvk setter again, so the display
 * always follows the latest context. ContainsModifiedKvkData compares the live record with the
 * snapshot, and that result drives SaveKvk and CheckKvkData. UndoKvkChanges copies the snapshot
 * back. User edits are reported through the public events.
 */
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;
using Dorrezo.Common.DataContainer;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ToolTip = System.Windows.Forms.ToolTip;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
  /// <summary>
  /// Kvk must be assigned before the control loads, because OnLoad throws otherwise. Schein and
  /// Quarter should also be set first, since OnLoad reads both.
  /// </summary>
  [ToolboxItem(false)]
  public class KvkDataControl : UserControl
  {
    private IContainer components;
    /// <summary>
    /// The card record being shown. Replace it only through the Kvk setter so that bindings and the
    /// snapshot stay consistent.
    /// </summary>
    private KVK _Kvk;
    private DateTime? _ScheinCreationDate;
    /// <summary>
    /// XML snapshot of the record, taken each time Kvk is set. Quarter, ContainsModifiedKvkData,
    /// CheckKvkData and UndoKvkChanges read it. CreateNewKvk sets it to null, so the new record
    /// then counts as modified.
    /// </summary>
    private string _UnchangedKvkData;
    /// <summary>
    /// Quarter code of the Schein, compared with the codes from
    /// IScheinManagementService.GetQuarter. A value of 0 makes CheckScheinCreationDate skip all
    /// checks.
    /// </summary>
    private int _Quarter;
    /// <summary>
    /// Cache for CurrentQuarter. It is filled only once the service has answered.
    /// </summary>
    private int? _CurrentQuarter;
    private Patient _Patient;
    private IScheinManagementService _SmService;
    private Schein _Schein;
    private string _Lanr = string.Empty;
    /// <summary>
    /// Set through EnableKTSearch. It decides whether OnLoad shows the cost-carrier search, and
    /// whether a search result resets the record as an Angehöriger entry.
    /// </summary>
    private bool _JuSchuEnabled;
    /// <summary>
    /// Becomes true only in the EnableKTSearch branch of Btn_KTValidation_Click and is never reset.
    /// </summary>
    private bool _JuSchuSelected;
    private Label labelBirth;
    private TextBox textBoxVersNumber;
    private TextBox textBoxStatus;
    private CheckBox checkBoxProofOfInsurance;
    private UltraDateTimeEditor dte_ScheinCreateDate;
    private UltraButton btn_KTValidation;
    private Button buttonReadKvk;
    private Label labelName;
    private Label labelFirstName;
    private Label labelStreet;
    private Label labelCity;
    private Label labelInsuranceNo;
    private Label labelDoctorNo;
    private KvkDataControl.PatientHeaderPicturePanel panelPicture;
    private Label labelVersNumber;
    private Label labelValidUntil;
    private Label labelStatus;
    private Label labelKasseName;
    private Label labelSearchInsurance;
    private Panel panelPatientHeader;
    private Label labelVknr;
    private Label labelLanr;
    private CustomDateTimePicker dtpValidUntil;
    private MaskedTextBox textboxBPG;
    private MaskedTextBox textboxDMPKennzeichen;
    private ToolTip toolTip1;
    private Label labelDMPKennzeichen;
    private Label labelBPG;

    [Description("Thrown, after DMP-Kennzeichen was manually changed by user")]
    public event EventHandler DMPKennzeichenChanged;

    [Description("Thrown, after BPG-Kennzeichen was manually changed by user")]
    public event EventHandler BPGKennzeichenChanged;

    [Description("Thrown, after insurant type was manually changed by user")]
    public event EventHandler InsurantTypeChanged;

    public event EventHandler ProofOfInsuranceCheckedChanged;

    public event EventHandler KTChanged;

    internal event EventHandler<EventArgs> ProofOfInsuranceCheckableChanged;

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public KVK Kvk
    {
      get
      {
        return this._Kvk;
      }
      set
      {
        // Design mode and null are both ignored, so assigning null never clears the current
        // record.
        if (this.DesignMode)
          return;
        if (value == null)
          return;
        this._Kvk = value;
        // The snapshot is taken before any binding is added. It therefore holds the record exactly
        // as it was handed in.
        this._UnchangedKvkData = ContainerTools.SerializeObjectToXml((object) this._Kvk);
        // Only the bindings that point at a KVK are removed from the panel's children. Because the
        // setter runs many times (from Patient, Schein, Quarter and itself), this keeps the
        // bindings from piling up. Bindings to other sources stay in place.
        foreach (Control control in this.panelPicture.Controls)
        {
          for (int index = control.DataBindings.Count - 1; index >= 0; --index)
          {
            if (control.DataBindings[index].DataSource is KVK)
              control.DataBindings.RemoveAt(index);
          }
        }
        // _Kvk has just been assigned, so IsPrivatePatient (which needs Kvk to be null) is false
        // at this point. The branch therefore depends only on the Schein type. Private and IGeL
        // Scheine get fixed text instead of the bound fund name, and no VKNR.
        if (!this.IsPrivatePatient && (this.IsPrivateSchein || this.IsIGeLSchein))
        {
          if (this.Schein is PrivatSchein)
          {
            VertragsartPrivat vertragsart = ((PrivatSchein) this.Schein).Vertragsart;
            // A collective contract shows the display text of its contract type. Every other
            // contract type shows the generic private label.
            switch (vertragsart)
            {
              case VertragsartPrivat.CollectivContract:
                this.labelKasseName.Text = ContainerTools.GetDisplayText((object) ((PrivatSchein) this.Schein).Vertragsart, (System.Resources.ResourceManager) null);
                break;
              default:
                this.labelKasseName.Text = SR.Private;
                break;
            }
          }
          else
            this.labelKasseName.Text = SR.Private;
          this.labelVknr.Text = string.Empty;
        }
        else
        {
          // The fund name is bound both ways. The VKNR label prefers WOP when it is non-empty.
          // That label is set once and not bound, so it changes only when this setter runs again
          // or the search button writes it.
          this.labelKasseName.DataBindings.Add("Text", (object) this._Kvk, "KVName", true, DataSourceUpdateMode.OnPropertyChanged);
          if (string.IsNullOrEmpty(this._Kvk.WOP))
            this.labelVknr.Text = this._Kvk.VKNR;
          else
            this.labelVknr.Text = this._Kvk.WOP;
        }
        // Status fields are bound only for Scheine that are neither private nor IGeL.
        if (!this.IsPrivateSchein && !this.IsIGeLSchein)
        {
          this.textBoxStatus.DataBindings.Add("Text", (object) this._Kvk, "Versichertenstatus", true, DataSourceUpdateMode.OnPropertyChanged);
          this.labelStatus.DataBindings.Add("Text", (object) this._Kvk, "Versichertenstatus", true, DataSourceUpdateMode.OnPropertyChanged);
        }
        // Validity and membership number are bound for private patients or for statutory Scheine.
        // The IK label is bound only for statutory Scheine.
        if (this.IsPrivatePatient || !this.IsPrivateSchein && !this.IsIGeLSchein)
        {
          this.dtpValidUntil.DataBindings.Add("Value", (object) this._Kvk, "ValidUntil", true, DataSourceUpdateMode.OnPropertyChanged);
          // The format string shows month and two-digit year, with an escaped literal slash
          // between them.
          this.labelValidUntil.DataBindings.Add("Text", (object) this._Kvk, "ValidUntil", true, DataSourceUpdateMode.OnPropertyChanged).FormatString = "MM\\/yy";
          this.textBoxVersNumber.DataBindings.Add("Text", (object) this._Kvk, "MembershipID", true, DataSourceUpdateMode.OnPropertyChanged);
          this.labelVersNumber.DataBindings.Add("Text", (object) this._Kvk, "MembershipID", true, DataSourceUpdateMode.OnPropertyChanged);
          if (!this.IsPrivateSchein && !this.IsIGeLSchein)
            this.labelInsuranceNo.DataBindings.Add("Text", (object) this._Kvk, "IK", true, DataSourceUpdateMode.OnPropertyChanged);
        }
        this.labelName.Text = this._Kvk.Name;
        // DMP and BPG fields receive the integer value of the enum only when it is not NONE.
        // Otherwise the text they already hold is left as it is.
        if (this._Kvk.DmpKennzeichen != DMPKennzeichen.NONE)
        {
          this.textboxDMPKennzeichen.Text = ((int) this._Kvk.DmpKennzeichen).ToString();
          this.labelDMPKennzeichen.Text = ((int) this._Kvk.DmpKennzeichen).ToString();
        }
        if (this._Kvk.BesPersonengruppe != BesonderePersonengruppe.NONE)
        {
          this.textboxBPG.Text = ((int) this._Kvk.BesPersonengruppe).ToString();
          this.labelBPG.Text = ((int) this._Kvk.BesPersonengruppe).ToString();
        }
        // Title, first name, affix and prefix word are joined, each followed by a space, and empty
        // parts are skipped. The trailing space is then trimmed: Title "Dr." with FirstName "Eva"
        // gives "Dr. Eva".
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append(string.IsNullOrEmpty(this._Kvk.Title) ? string.Empty : string.Format("{0} ", (object) this._Kvk.Title));
        stringBuilder.Append(string.IsNullOrEmpty(this._Kvk.FirstName) ? string.Empty : string.Format("{0} ", (object) this._Kvk.FirstName));
        stringBuilder.Append(string.IsNullOrEmpty(this._Kvk.NameAffix) ? string.Empty : string.Format("{0} ", (object) this._Kvk.NameAffix));
        stringBuilder.Append(string.IsNullOrEmpty(this._Kvk.Vorsatzwort) ? string.Empty : string.Format("{0} ", (object) this._Kvk.Vorsatzwort));
        this.labelFirstName.Text = stringBuilder.ToString().Trim();
        this.labelStreet.Text = this._Kvk.Street;
        this.labelCity.Text = this._Kvk.GetCityforFormsHeader(false, new int?());
        // DateOfBirth is read as eight characters, ddmmyyyy, and split into 2+2+4 with dots in
        // between. A non-empty value shorter than eight characters would make Substring throw.
        this.labelBirth.Text = string.IsNullOrEmpty(this._Kvk.DateOfBirth) ? string.Empty : string.Format("{0}.{1}.{2}", (object) this._Kvk.DateOfBirth.Substring(0, 2), (object) this._Kvk.DateOfBirth.Substring(2, 2), (object) this._Kvk.DateOfBirth.Substring(4, 4));
        // Raised at the end of every assignment, with the record's insurant type passed as the
        // sender.
        if (this.InsurantTypeChanged == null)
          return;
        this.InsurantTypeChanged((object) this._Kvk.GetInsurantType(), EventArgs.Empty);
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Patient Patient
    {
      get
      {
        return this._Patient;
      }
      set
      {
        // Null is ignored. The new patient's ID is copied into the current record, and the Kvk
        // setter runs again to refresh the display.
        if (value == null)
          return;
        this._Patient = value;
        if (this._Kvk != null)
          this._Kvk.PatientID = this._Patient.PatientID;
        if (this.Kvk == null)
          return;
        this.Kvk = this.Kvk;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public DateTime? ScheinCreationDate
    {
      get
      {
        return this._ScheinCreationDate;
      }
      set
      {
        // The value is pushed into the editor. The editor's ValueChanged handler then writes it
        // back into _ScheinCreationDate.
        this._ScheinCreationDate = value;
        this.dte_ScheinCreateDate.Value = (object) this._ScheinCreationDate;
      }
    }

    public bool ProofOfInsuranceCheckable
    {
      get
      {
        return this.checkBoxProofOfInsurance.Visible;
      }
      set
      {
        // True shows the editable text boxes, the checkbox and the search controls. False shows
        // the read-only labels and moves the picture panel up 20 pixels. The event is raised only
        // when the value is set to true.
        this.checkBoxProofOfInsurance.Visible = value;
        this.labelVersNumber.Visible = this.labelValidUntil.Visible = !value;
        this.labelStatus.Visible = this.labelDMPKennzeichen.Visible = this.labelBPG.Visible = !value;
        this.textBoxStatus.Visible = this.textboxDMPKennzeichen.Visible = this.textboxBPG.Visible = this.textBoxVersNumber.Visible = this.dtpValidUntil.Visible = this.btn_KTValidation.Visible = this.labelSearchInsurance.Visible = value;
        this.panelPicture.Location = new Point(this.panelPicture.Location.X, value ? 0 : -20);
        if (!value || this.ProofOfInsuranceCheckableChanged == null)
          return;
        this.ProofOfInsuranceCheckableChanged((object) this, EventArgs.Empty);
      }
    }

    public bool EnableKTSearch
    {
      set
      {
        this._JuSchuEnabled = value;
      }
    }

    public bool JuSchuSelected
    {
      get
      {
        return this._JuSchuSelected;
      }
    }

    public bool ProofOfInsuranceChecked
    {
      get
      {
        return this.checkBoxProofOfInsurance.Checked;
      }
      set
      {
        this.checkBoxProofOfInsurance.Checked = value;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public int Quarter
    {
      get
      {
        return this._Quarter;
      }
      set
      {
        // The previous value is kept so that the code can detect a switch into the current
        // quarter.
        int quarter = this._Quarter;
        this._Quarter = value;
        // When the Schein moves from another quarter into the current one, the record is rebuilt
        // from the snapshot. This drops any unsaved edits, and the Kvk setter re-snapshots the
        // restored data.
        if (this.CurrentQuarter == this._Quarter && quarter != this._Quarter && (this.Kvk != null && !string.IsNullOrEmpty(this._UnchangedKvkData)))
        {
          KVK fromXml = ContainerTools.DeserializeObjectFromXml<KVK>(this._UnchangedKvkData);
          this.Kvk = fromXml;
        }
        // An unsaved Schein (ScheinId ≤ 0) in a quarter other than the current one gets no
        // creation date. In every other case the stored date is kept if it lies in the current
        // quarter, and otherwise the date becomes now.
        if (this._Quarter != 0 && this._Quarter != this.CurrentQuarter && (this.Schein != null && this.Schein.ScheinId <= 0L))
        {
          this.dte_ScheinCreateDate.Value = (object) null;
        }
        else
        {
          if (this._ScheinCreationDate.HasValue && this.SmService.GetQuarter(this._ScheinCreationDate.Value) == this.CurrentQuarter)
            this.dte_ScheinCreateDate.Value = (object) this._ScheinCreationDate.Value;
          else
            this.dte_ScheinCreateDate.Value = (object) DateTime.Now;
        }
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    private int CurrentQuarter
    {
      // Returns 0 without caching when the service is missing, so a later call tries the lookup
      // again.
      get
      {
        if (this._CurrentQuarter.HasValue)
          return this._CurrentQuarter.Value;
        IScheinManagementService service = ServiceManager.GetService<IScheinManagementService>();
        if (service == null)
          return 0;
        this._CurrentQuarter = new int?(service.GetCurrentQuarter());
        return this._CurrentQuarter.Value;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public bool ContainsModifiedKvkData
    {
      get
      {
        // With no snapshot, or one that cannot be deserialized, the record always counts as
        // modified.
        if (string.IsNullOrEmpty(this._UnchangedKvkData))
          return true;
        KVK fromXml = ContainerTools.DeserializeObjectFromXml<KVK>(this._UnchangedKvkData);
        if (fromXml == null)
          return true;
        // Compares fund name, IK, VKNR, membership ID, status and status supplement. It also
        // compares the snapshot's IsApproved with the checkbox state, not with the record's own
        // flag. ValidUntil must be null on both sides, or equal. Names, address, DMP and BPG are
        // not part of the comparison.
        if (string.Compare(fromXml.KVName, this.Kvk.KVName) == 0 && string.Compare(fromXml.IK, this.Kvk.IK) == 0 && (string.Compare(fromXml.VKNR, this.Kvk.VKNR) == 0 && string.Compare(fromXml.MembershipID, this.Kvk.MembershipID) == 0) && (string.Compare(fromXml.Versichertenstatus, this.Kvk.Versichertenstatus) == 0 && string.Compare(fromXml.Statusergaenzung, this.Kvk.Statusergaenzung) == 0 && (fromXml.IsApproved == this.ProofOfInsuranceChecked && fromXml.ValidUntil.HasValue == this._Kvk.ValidUntil.HasValue)) && (!fromXml.ValidUntil.HasValue || fromXml.ValidUntil.Value == this._Kvk.ValidUntil.Value))
          return false;
        return true;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IScheinManagementService SmService
    {
      get
      {
        // Resolved lazily and cached. At runtime a missing service throws. In design mode the
        // property returns null.
        if (this._SmService == null && !this.DesignMode)
        {
          this._SmService = ServiceManager.GetService<IScheinManagementService>();
          if (this._SmService == null)
            throw new Exception("sm service not found.");
        }
        return this._SmService;
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Schein Schein
    {
      get
      {
        return this._Schein;
      }
      set
      {
        // The Kvk setter runs again because its branches depend on the Schein type. The header
        // image is then chosen in this order: the private image for private or IGeL Scheine, the
        // VaendG image for compliant Scheine, otherwise the default image.
        this._Schein = value;
        if (this.Kvk != null)
          this.Kvk = this.Kvk;
        this.panelPicture.BackgroundImage = (Image) (Bitmap) (this.IsPrivateSchein || this.IsIGeLSchein ? SR.PatientHeaderPrivate : (this._Schein != null && this._Schein.IsVaendGCompliant ? SR.VaendGPatientHeader : SR.PatientHeader));
        // Only a saved Schein (ScheinId > 0) pushes its creation date into the editor.
        if (this._Schein == null || this._Schein.ScheinId <= 0L)
          return;
        this.dte_ScheinCreateDate.Value = (object) this._Schein.CreationDate;
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    private bool IsPrivateSchein
    {
      get
      {
        if (this.Schein != null)
          return this.Schein is PrivatSchein;
        return false;
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    private bool IsIGeLSchein
    {
      get
      {
        if (this.Schein != null)
          return this.Schein is IGELSchein;
        return false;
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    private bool IsBGSchein
    {
      get
      {
        if (this.Schein != null)
          return this.Schein is BGSchein;
        return false;
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    private bool IsPrivatePatient
    {
      get
      {
        // True only when no record is set, so it is always false once Kvk has been assigned.
        if (this.Patient != null && this.Kvk == null)
          return this.Patient.GetInsuranceType() == InsuranceTypes.Privat;
        return false;
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Lanr
    {
      get
      {
        return this._Lanr;
      }
      set
      {
        this._Lanr = value;
      }
    }

    public KvkDataControl()
    {
      this.InitializeComponent();
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Ten digits repeated five times give a 50-character filler that shows field widths in the
      // designer.
      string designModeText = string.Format("{0}{0}{0}{0}{0}", (object) "0123456789");
      if (this.DesignMode)
      {
        this.labelKasseName.Text = this.labelBirth.Text = this.textBoxStatus.Text = this.dtpValidUntil.Text = this.textBoxVersNumber.Text = this.labelStatus.Text = this.labelDMPKennzeichen.Text = this.labelBPG.Text = this.labelStreet.Text = designModeText;
      }
      else
      {
        // At runtime the control cannot load without a record.
        if (this._Kvk == null)
          throw new InvalidOperationException("no kvk");
        // Only statutory-style Scheine (not private, BG or IGeL) get the practice numbers and the
        // proof-of-insurance setup. VaendG-compliant Scheine show BSNR plus LANR and move the
        // validity controls. All other Scheine show the billing number and hide LANR.
        if (this.Schein != null && !this.IsPrivateSchein && (!this.IsBGSchein && !this.IsIGeLSchein))
        {
          CostCenter costCenter = CostCenter.FindByID(this.Schein.SurgeryId);
          if (this.Schein.IsVaendGCompliant)
          {
            this.labelDoctorNo.Text = costCenter.BSNR;
            this.labelValidUntil.Location = new Point(260, 104);
            this.dtpValidUntil.Location = new Point(232, 100);
            this.labelLanr.Text = this._Lanr;
          }
          else
          {
            this.labelDoctorNo.Text = costCenter.KVAbrechnungsnummer;
            this.labelLanr.Visible = false;
          }
          if (this.Schein.ScheinType == ScheinType.IGel)
          {
            this.checkBoxProofOfInsurance.Checked = true;
            this.checkBoxProofOfInsurance.Visible = false;
          }
          // Kvk is non-null here, so the result comes from IsKvkEditableForQuarter. This setter
          // sets the checkbox's visibility, so it runs after, and takes precedence over, the IGeL
          // hiding above.
          this.ProofOfInsuranceCheckable = this.Kvk == null || this.SmService.IsKvkEditableForQuarter(this.Kvk, this.Quarter, (IWin32Window) this);
        }
        // The offset is recomputed here. It overrides the placement set by
        // ProofOfInsuranceCheckable: 0 when the box is checked or the search is enabled, otherwise
        // -20.
        this.panelPicture.Location = new Point(this.panelPicture.Location.X, this.checkBoxProofOfInsurance.Checked || this._JuSchuEnabled ? 0 : -20);
        if (this.ProofOfInsuranceCheckable)
        {
          // Approval survives only when the record's quarter matches this Schein's quarter. In any
          // other quarter, approval, LastRead and ApprovalDate are all cleared. Changing the
          // checkbox can fire CheckBoxProofOfInsurance_CheckedChanged, which writes the approval
          // again.
          bool approved = new QuarterComparer().Compare(this.SmService.GetQuarter(this.Kvk.Quarter), this.Quarter) == 0 && this.Kvk.IsApproved;
          this.Kvk.IsApproved = approved;
          this.ProofOfInsuranceChecked = approved;
          this.Kvk.LastRead = new QuarterComparer().Compare(this.SmService.GetQuarter(this.Kvk.Quarter), this.Quarter) != 0 ? new DateTime?() : this.Kvk.LastRead;
          this.Kvk.ApprovalDate = new QuarterComparer().Compare(this.SmService.GetQuarter(this.Kvk.Quarter), this.Quarter) != 0 ? new DateTime?() : this.Kvk.ApprovalDate;
        }
        // With the search enabled, the search button and hint are shown whether or not the record
        // is editable.
        if (!this._JuSchuEnabled)
          return;
        this.btn_KTValidation.Visible = this.labelSearchInsurance.Visible = true;
      }
    }

    private void CheckBoxProofOfInsurance_CheckedChanged(object sender, EventArgs e)
    {
      // IGeL Scheine leave the record untouched. Checking the box approves the record, dated to
      // the Schein creation date or, when there is none, to the first day of the quarter.
      // Unchecking clears both values.
      if (this.Kvk != null && this.Schein.ScheinType != ScheinType.IGel)
      {
        if (this.checkBoxProofOfInsurance.Checked)
        {
          this.Kvk.IsApproved = true;
          this.Kvk.ApprovalDate = new DateTime?(this._ScheinCreationDate.HasValue ? this._ScheinCreationDate.Value : this.SmService.GetFirstDateOfQuarter(this.Quarter));
        }
        else
        {
          this.Kvk.IsApproved = false;
          this.Kvk.ApprovalDate = new DateTime?();
        }
      }
      if (this.ProofOfInsuranceCheckedChanged == null)
        return;
      // The new checked state is passed as the sender.
      this.ProofOfInsuranceCheckedChanged((object) this.checkBoxProofOfInsurance.Checked, EventArgs.Empty);
    }

    private void Btn_KTValidation_Click(object sender, EventArgs e)
    {
      // Without the cost-carrier service the click does nothing.
      IKTService service = ServiceManager.GetService<IKTService>();
      if (service == null)
        return;
      KTValidationResult ktValidationResult;
      // IV Scheine restrict the search to the IV contract named in the patient's participation.
      // Both searches are bounded by the last date of the quarter.
      if (this._Schein is IvSchein)
      {
        SearchWindowFilter searchWindowFilter = new SearchWindowFilter(this.SmService.GetLastDataOfQuarter(this.Quarter))
        {
          SearchType = SearchWindowFilter.KTSearchType.IVContract,
          EditMode = false,
          HaIdentifyingName = ((IvSchein) this._Schein).PatientParticipation.IdentifyingContractName
        };
        ktValidationResult = service.ShowKostentraegerSearchDialog((Control) this.ParentForm, searchWindowFilter);
      }
      else
        ktValidationResult = service.ShowKostentraegerSearchDialog((Control) this.ParentForm, new SearchWindowFilter(this.SmService.GetLastDataOfQuarter(this.Quarter)));
      // A null result means the dialog produced nothing, and the record stays unchanged.
      if (ktValidationResult == null)
        return;
      this.labelKasseName.Text = ktValidationResult.KTKostentraegerValidationResult.Kassensuchname;
      this.labelVknr.Text = ktValidationResult.KTKostentraegerValidationResult.AbrechnungsVknr;
      // When the billing VKNR is in this fixed list, the record becomes a new unsaved GKV
      // Versicherter entry (KVKID -1), approved on the creation date, hidden, and dated to the
      // start of the quarter. Both reset branches read _ScheinCreationDate.Value, so a creation
      // date must be set.
      List<string> stringList = new List<string>() { "71800", "71801", "61900", "48850", "38825", "98999", "48850", "40810", "38820", "38820" };
      if (stringList.Contains(ktValidationResult.KTKostentraegerValidationResult.AbrechnungsVknr))
      {
        this._Kvk.KVKID = -1L;
        this._Kvk.ApprovalDate = new DateTime?(this._ScheinCreationDate.Value);
        this._Kvk.BesPersonengruppe = BesonderePersonengruppe.NONE;
        this._Kvk.HistoricalKVKNumber = (string) null;
        this._Kvk.InsuranceType = InsuranceTypes.GKV;
        this._Kvk.InsurantType = InsurantTypes.Versicherter;
        this._Kvk.IsApproved = true;
        this._Kvk.LastRead = new DateTime?();
        this._Kvk.Visible = false;
        this._Kvk.Quarter = new Quarter(this.Quarter).GetStartDate();
      }
      else if (this._JuSchuEnabled)
      {
        this._Kvk.KVKID = -1L;
        this._Kvk.ApprovalDate = new DateTime?(this._ScheinCreationDate.Value);
        this._Kvk.BesPersonengruppe = BesonderePersonengruppe.NONE;
        this._Kvk.HistoricalKVKNumber = (string) null;
        this._Kvk.InsuranceType = InsuranceTypes.GKV;
        this._Kvk.InsurantType = InsurantTypes.Angehöriger;
        this._Kvk.IsApproved = true;
        this._Kvk.LastRead = new DateTime?();
        this._Kvk.MembershipID = (string) null;
        this._Kvk.Visible = false;
        this._Kvk.WOP = string.Empty;
        this._JuSchuSelected = true;
      }
      // In every case, fund name, IK and VKNR are then copied from the result, and KTChanged is
      // raised with the record as the sender.
      this._Kvk.KVName = ktValidationResult.KTKostentraegerValidationResult.Kassensuchname;
      this._Kvk.IK = ktValidationResult.KTIkValidationResult.AbrechnungsIk;
      this._Kvk.VKNR = ktValidationResult.KTKostentraegerValidationResult.AbrechnungsVknr;
      if (this.KTChanged == null)
        return;
      this.KTChanged((object) this._Kvk, EventArgs.Empty);
    }

    private void Dte_ScheinCreateDate_AfterCloseUp(object sender, EventArgs e)
    {
      // The Cancel flag of this throwaway argument is ignored. Only the dialog and the reset of
      // the date take effect.
      this.CheckScheinCreationDate(new CancelEventArgs(false));
    }

    private void Dte_ScheinCreateDate_Leave(object sender, EventArgs e)
    {
      this.CheckScheinCreationDate(new CancelEventArgs(false));
    }

    private void Dte_ScheinCreateDate_ValueChanged(object sender, EventArgs e)
    {
      // Keeps the field in step with the editor. This includes every value set by code, such as
      // the Quarter and Schein setters.
      if (this.dte_ScheinCreateDate.Value == null)
        this._ScheinCreationDate = new DateTime?();
      else
        this._ScheinCreationDate = new DateTime?(this.dte_ScheinCreateDate.DateTime);
    }

    public void SaveKvk(CancelEventArgs e)
    {
      // Only a changed record is stored. KVKID ≤ 0 means it has not been saved yet and is
      // inserted, otherwise it is updated. The snapshot is not refreshed afterwards.
      if (!this.ContainsModifiedKvkData)
        return;
      IPatientManagementService service = ServiceManager.GetService<IPatientManagementService>();
      if (service == null)
        return;
      if (this._Kvk.KVKID <= 0L)
        service.InsertKvk(this.Kvk);
      else
        service.UpdateKvk(this._Kvk);
    }

    public void CreateNewKvk()
    {
      // Works on an XML clone, so the old record object is not changed. A Schein creation date is
      // required, because Quarter and ApprovalDate read its Value.
      KVK source = ContainerTools.CloneObjectXml<KVK>((object) this.Kvk);
      source.KVKID = -1L;
      source.Quarter = this._ScheinCreationDate.Value;
      source.LastRead = new DateTime?();
      // Approval carries over only when the box can be edited and is checked.
      if (this.ProofOfInsuranceCheckable && this.ProofOfInsuranceChecked)
      {
        source.IsApproved = true;
        source.ApprovalDate = new DateTime?(this._ScheinCreationDate.Value);
      }
      else
      {
        source.IsApproved = false;
        source.ApprovalDate = new DateTime?();
      }
      this.Kvk = source;
      // Clearing the snapshot after the setter makes ContainsModifiedKvkData report true, so
      // SaveKvk will insert this record.
      this._UnchangedKvkData = (string) null;
    }

    private void ButtonReadKvk_Click(object sender, EventArgs e)
    {
    }

    private void TextBoxStatus_TextChanged(object sender, EventArgs e)
    {
      // Acts only on the user's own typing (box focused and not read-only) with non-empty text
      // whose first character differs from the stored status.
      if (this.textBoxStatus.ReadOnly || !this.textBoxStatus.Focused || (string.IsNullOrEmpty(this.textBoxStatus.Text) || !string.IsNullOrEmpty(this._Kvk.Versichertenstatus) && this._Kvk.Versichertenstatus.Substring(0, 1).Equals(this.textBoxStatus.Text.Substring(0, 1))))
        return;
      // The first digit decides the type: 1 gives Versicherter, 3 Angehöriger, 5
      // FreiwilligGetrennt, 0 KeineAngabe, and any other character -1. For example, typing "3"
      // over status "1…" sets Angehöriger.
      if (this.textBoxStatus.Text.Substring(0, 1).Equals("1"))
        this._Kvk.InsurantType = InsurantTypes.Versicherter;
      else if (this.textBoxStatus.Text.Substring(0, 1).Equals("3"))
        this._Kvk.InsurantType = InsurantTypes.Angehöriger;
      else if (this.textBoxStatus.Text.Substring(0, 1).Equals("5"))
        this._Kvk.InsurantType = InsurantTypes.FreiwilligGetrennt;
      else if (this.textBoxStatus.Text.Substring(0, 1).Equals("0"))
        this._Kvk.InsurantType = InsurantTypes.KeineAngabe;
      else
        this._Kvk.InsurantType = (InsurantTypes) (-1);
      // The event is raised only for 1, 3 or 5.
      if ((int) this._Kvk.InsurantType == -1 || this._Kvk.InsurantType == InsurantTypes.KeineAngabe || this.InsurantTypeChanged == null)
        return;
      this.InsurantTypeChanged((object) this._Kvk.InsurantType, EventArgs.Empty);
    }

    public void CheckScheinCreationDate(CancelEventArgs e)
    {
      // Without a date or a Schein quarter there is nothing to check.
      if (this.dte_ScheinCreateDate.Value == null || this._Quarter == 0)
        return;
      DateTime dateTime = this.dte_ScheinCreateDate.DateTime;
      int quarter = this.SmService.GetQuarter(dateTime);
      Quarter quarter1 = new Quarter(dateTime);
      // quarter2 is the quarter before the Schein's. A KT Schein also accepts dates from that
      // quarter; for a Schein in quarter 2 of a year, a KT date in quarter 1 passes.
      Quarter quarter2 = new Quarter(this._Quarter) - 1;
      bool isKtSchein = this.Schein != null && this.Schein.ScheinType == ScheinType.KT;
      if (quarter != this._Quarter && (!isKtSchein || quarter1.CompareTo(quarter2) != 0))
      {
        string messageText = isKtSchein ? SR.KvkDataControl_DateNotInQNorPreviousQ : SR.KvkDataControl_DateNotInQuarter;
        MessageDialog.ShowError((Control) this, messageText);
        e.Cancel = true;
        // After rejecting a date, the editor falls back to now in the current quarter and is
        // cleared in any other quarter.
        if (this._Quarter == this.CurrentQuarter)
          this.dte_ScheinCreateDate.Value = (object) DateTime.Now;
        else
          this.dte_ScheinCreateDate.Value = (object) null;
      }
      else if (dateTime.Date > DateTime.Today)
      {
        MessageDialog.ShowError((Control) this, SR.KvkDataControl_ForwardDating);
        e.Cancel = true;
        if (this._Quarter == this.CurrentQuarter)
          this.dte_ScheinCreateDate.Value = (object) DateTime.Now;
        else
          this.dte_ScheinCreateDate.Value = (object) null;
      }
      else
      {
        // The validity-range check runs only when both Schein bounds are set.
        if (this.Schein == null || this.Schein.ValidFrom == DateTime.MinValue || this.Schein.ValidUntil == DateTime.MinValue)
          return;
        DateTime startDate = (new Quarter(this.Schein.ValidFrom.Date) - 1).GetStartDate();
        // Non-KT dates must not lie before ValidFrom. KT dates may reach back to the start of the
        // quarter before ValidFrom's quarter. No date may lie after ValidUntil. A rejected date is
        // replaced by the Schein's creation date, or cleared when that is MinValue.
        if (!isKtSchein && dateTime.Date < this.Schein.ValidFrom.Date || isKtSchein && dateTime < startDate || dateTime.Date > this.Schein.ValidUntil.Date)
        {
          MessageDialog.ShowError((Control) this, SR.KvkDataControl_ScheinCreationDateFailure);
          e.Cancel = true;
          if (this.Schein == null)
            return;
          UltraDateTimeEditor dateTimeEditor = this.dte_ScheinCreateDate;
          DateTime? creationDate;
          if (!(this.Schein.CreationDate == DateTime.MinValue))
            creationDate = new DateTime?(this.Schein.CreationDate);
          else
            creationDate = new DateTime?();
          dateTimeEditor.Value = (object) creationDate;
        }
      }
    }

    internal void CheckKvkData(CancelEventArgs e)
    {
      // A record with LastRead set, or one without changes, is not validated.
      if (this.Kvk.LastRead.HasValue || !this.ContainsModifiedKvkData)
        return;
      // When the status is empty, the insurant type is restored from the snapshot before
      // validation.
      if (string.IsNullOrEmpty(this.Kvk.Versichertenstatus) && ContainerTools.DeserializeObjectFromXml(this._UnchangedKvkData, typeof (KVK)) is KVK fromXml)
        this.Kvk.InsurantType = fromXml.InsurantType;
      // The license flag and a reference date are passed in: the creation date or, when that is
      // missing, the first day of the quarter.
      ValidationResultSet result = this.Kvk.Validate(FeatureProvider.hasFunction(AppClientLicenseFunction.ScheinSignedNoKVK), this.ScheinCreationDate.HasValue ? this.ScheinCreationDate.Value : this.SmService.GetFirstDateOfQuarter(this._Quarter), false);
      if (!string.IsNullOrEmpty(this.Kvk.Versichertenstatus) && !this.Kvk.IsValidVersichertenstatus())
        result.AddError(SR.KvkDataControl_InvalidInsurantType);
      if (result == null || ((List<ValidationResult>) result).Count <= 0)
        return;
      // All results are shown, but only Error severity sets Cancel. Warnings and info never block.
      bool flag = false;
      foreach (ValidationResult validationResult in (List<ValidationResult>) result)
      {
        if (validationResult.Severity == SeverityCode.Error)
          flag = true;
      }
      this.ShowKvkErrors(result);
      if (!flag)
        return;
      e.Cancel = true;
    }

    private void ShowKvkErrors(ValidationResultSet result)
    {
      // A single result gets a dialog that matches its severity. Several results share one dialog
      // with all messages, whose kind follows the highest severity: Error, then Warning, then
      // anything else.
      if (((List<ValidationResult>) result).Count <= 0)
        return;
      if (((List<ValidationResult>) result).Count == 1)
      {
        switch (((List<ValidationResult>) result)[0].Severity)
        {
          case SeverityCode.Error:
            MessageDialog.ShowError((Control) this, ((List<ValidationResult>) result)[0].Message);
            break;
          case SeverityCode.Warning:
            MessageDialog.ShowWarning((Control) this, ((List<ValidationResult>) result)[0].Message);
            break;
          case SeverityCode.Undefined:
          case SeverityCode.Info:
            MessageDialog.Show((Control) this, ((List<ValidationResult>) result)[0].Message);
            break;
        }
      }
      else if (((List<ValidationResult>) result).Exists((Predicate<ValidationResult>) (r => r.Severity == SeverityCode.Error)))
        MessageDialog.ShowError((Control) this, result.AllMessages());
      else if (((List<ValidationResult>) result).Exists((Predicate<ValidationResult>) (r => r.Severity == SeverityCode.Warning)))
        MessageDialog.ShowWarning((Control) this, result.AllMessages());
      else
        MessageDialog.Show((Control) this, result.AllMessages());
    }

    internal void UndoKvkChanges()
    {
      // Does nothing without a record or a readable snapshot.
      if (this.Kvk == null || string.IsNullOrEmpty(this._UnchangedKvkData) || !(ContainerTools.DeserializeObjectFromXml(this._UnchangedKvkData, typeof (KVK)) is KVK fromXml))
        return;
      // Every public settable property is copied into the existing _Kvk instance rather than
      // replacing it. Bindings and outside references to that object therefore see the restored
      // values. The snapshot itself stays as it is.
      foreach (PropertyInfo property in ((object) fromXml).GetType().GetProperties())
      {
        if (!(property.GetSetMethod(false) == (MethodInfo) null))
          property.SetValue((object) this._Kvk, property.GetValue((object) fromXml, new object[0]), new object[0]);
      }
    }

    private void textboxDMPKennzeichen_TextChanged(object sender, EventArgs e)
    {
      // Runs only when someone listens and the user is typing in an editable box.
      if (this.DMPKennzeichenChanged == null || this.textboxDMPKennzeichen.ReadOnly || !this.textboxDMPKennzeichen.Focused)
        return;
      // Non-empty text must be a single digit from 1 to 6. Anything else shows an error and clears
      // the box.
      if (!string.IsNullOrEmpty(this.textboxDMPKennzeichen.Text) && !new Regex("^[1-6]$").IsMatch(this.textboxDMPKennzeichen.Text))
      {
        MessageDialog.ShowError((Control) this, SR.KvkDataControl_InvalidDMPKennzeichen);
        this.textboxDMPKennzeichen.Text = string.Empty;
      }
      else
      {
        int result;
        // Empty text fails to parse and becomes 0. The enum cast does not check the range, and the
        // try block guards only the property setter.
        if (!int.TryParse(this.textboxDMPKennzeichen.Text, out result))
          result = 0;
        try
        {
          this.Kvk.DmpKennzeichen = (DMPKennzeichen) result;
        }
        catch
        {
        }
        // The parsed integer is passed as the sender.
        this.DMPKennzeichenChanged((object) result, EventArgs.Empty);
      }
    }

    private void textboxBPG_TextChanged(object sender, EventArgs e)
    {
      // Same guards as the DMP box.
      if (this.BPGKennzeichenChanged == null || this.textboxBPG.ReadOnly || !this.textboxBPG.Focused)
        return;
      // Non-empty text must be one character that the regex class accepts. Otherwise the user sees
      // an error and the box is cleared.
      if (!string.IsNullOrEmpty(this.textboxBPG.Text) && !new Regex("^[4|6-8]$").IsMatch(this.textboxBPG.Text))
      {
        MessageDialog.ShowError((Control) this, SR.KvkDataControl_InvalidBPG);
        this.textboxBPG.Text = string.Empty;
      }
      else
      {
        int result;
        // Empty text becomes 0. The value is written to the record and then passed as the event's
        // sender.
        if (!int.TryParse(this.textboxBPG.Text, out result))
          result = 0;
        try
        {
          this.Kvk.BesPersonengruppe = (BesonderePersonengruppe) result;
        }
        catch
        {
        }
        this.BPGKennzeichenChanged((object) result, EventArgs.Empty);
      }
    }

    /// <summary>
    /// True attaches the hint to the date editor and pops it up for 6000 ms. False removes it by
    /// setting empty tooltip text.
    /// </summary>
    public void ShowSUG27_28_Hinweis(bool show)
    {
      string hintText = "Bitte übernehmen Sie das Ausstellungsdatum\r des Überweisungssscheins, falls es vom\r vorausgefüllten Datum abweicht!";
      if (show)
      {
        this.toolTip1.SetToolTip((Control) this.dte_ScheinCreateDate, hintText);
        this.toolTip1.Show(hintText, (IWin32Window) this.dte_ScheinCreateDate, 6000);
      }
      else
        this.toolTip1.SetToolTip((Control) this.dte_ScheinCreateDate, string.Empty);
    }

    /// <summary>
    /// components owns the tooltip, so disposing it releases the hint along with the control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. Nearly all data fields are children of panelPicture, which is what lets
    /// the Kvk setter strip their KVK bindings. The checkbox and the read button sit directly on
    /// the control.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (KvkDataControl));
      this.labelBirth = new Label();
      this.textBoxVersNumber = new TextBox();
      this.textBoxStatus = new TextBox();
      this.checkBoxProofOfInsurance = new CheckBox();
      this.dte_ScheinCreateDate = new UltraDateTimeEditor();
      this.btn_KTValidation = new UltraButton();
      this.buttonReadKvk = new Button();
      this.labelName = new Label();
      this.labelFirstName = new Label();
      this.labelStreet = new Label();
      this.labelCity = new Label();
      this.labelInsuranceNo = new Label();
      this.labelDoctorNo = new Label();
      this.panelPicture = new KvkDataControl.PatientHeaderPicturePanel();
      this.labelBPG = new Label();
      this.labelDMPKennzeichen = new Label();
      this.textboxBPG = new MaskedTextBox();
      this.textboxDMPKennzeichen = new MaskedTextBox();
      this.dtpValidUntil = new CustomDateTimePicker();
      this.labelLanr = new Label();
      this.labelVknr = new Label();
      this.labelSearchInsurance = new Label();
      this.labelKasseName = new Label();
      this.labelValidUntil = new Label();
      this.labelStatus = new Label();
      this.labelVersNumber = new Label();
      this.panelPatientHeader = new Panel();
      this.toolTip1 = new ToolTip(this.components);
      ((ISupportInitialize) this.dte_ScheinCreateDate).BeginInit();
      this.panelPicture.SuspendLayout();
      ((ISupportInitialize) this.dtpValidUntil).BeginInit();
      this.panelPatientHeader.SuspendLayout();
      this.SuspendLayout();
      componentResourceManager.ApplyResources((object) this.labelBirth, "labelBirth");
      this.labelBirth.BackColor = Color.Transparent;
      this.labelBirth.ForeColor = SystemColors.ControlText;
      this.labelBirth.Name = "labelBirth";
      componentResourceManager.ApplyResources((object) this.textBoxVersNumber, "textBoxVersNumber");
      this.textBoxVersNumber.Name = "textBoxVersNumber";
      componentResourceManager.ApplyResources((object) this.textBoxStatus, "textBoxStatus");
      this.textBoxStatus.Name = "textBoxStatus";
      this.textBoxStatus.TextChanged += new EventHandler(this.TextBoxStatus_TextChanged);
      componentResourceManager.ApplyResources((object) this.checkBoxProofOfInsurance, "checkBoxProofOfInsurance");
      this.checkBoxProofOfInsurance.Name = "checkBoxProofOfInsurance";
      this.checkBoxProofOfInsurance.UseVisualStyleBackColor = true;
      this.checkBoxProofOfInsurance.CheckedChanged += new EventHandler(this.CheckBoxProofOfInsurance_CheckedChanged);
      componentResourceManager.ApplyResources((object) this.dte_ScheinCreateDate, "dte_ScheinCreateDate");
      this.dte_ScheinCreateDate.Name = "dte_ScheinCreateDate";
      this.dte_ScheinCreateDate.ValueChanged += new EventHandler(this.Dte_ScheinCreateDate_ValueChanged);
      this.dte_ScheinCreateDate.AfterCloseUp += new EventHandler(this.Dte_ScheinCreateDate_AfterCloseUp);
      this.dte_ScheinCreateDate.Leave += new EventHandler(this.Dte_ScheinCreateDate_Leave);
      componentResourceManager.ApplyResources((object) this.btn_KTValidation, "btn_KTValidation");
      this.btn_KTValidation.Name = "btn_KTValidation";
      this.btn_KTValidation.Click += new EventHandler(this.Btn_KTValidation_Click);
      this.buttonReadKvk.BackgroundImage = (Image) SR.ChipCardIcon;
      componentResourceManager.ApplyResources((object) this.buttonReadKvk, "buttonReadKvk");
      this.buttonReadKvk.Name = "buttonReadKvk";
      this.buttonReadKvk.UseVisualStyleBackColor = true;
      this.buttonReadKvk.Click += new EventHandler(this.ButtonReadKvk_Click);
      this.labelName.BackColor = Color.Transparent;
      componentResourceManager.ApplyResources((object) this.labelName, "labelName");
      this.labelName.Name = "labelName";
      this.labelFirstName.BackColor = Color.Transparent;
      componentResourceManager.ApplyResources((object) this.labelFirstName, "labelFirstName");
      this.labelFirstName.Name = "labelFirstName";
      this.labelStreet.BackColor = Color.Transparent;
      componentResourceManager.ApplyResources((object) this.labelStreet, "labelStreet");
      this.labelStreet.Name = "labelStreet";
      this.labelCity.BackColor = Color.Transparent;
      componentResourceManager.ApplyResources((object) this.labelCity, "labelCity");
      this.labelCity.Name = "labelCity";
      this.labelInsuranceNo.BackColor = Color.Transparent;
      componentResourceManager.ApplyResources((object) this.labelInsuranceNo, "labelInsuranceNo");
      this.labelInsuranceNo.Name = "labelInsuranceNo";
      this.labelDoctorNo.BackColor = Color.Transparent;
      componentResourceManager.ApplyResources((object) this.labelDoctorNo, "labelDoctorNo");
      this.labelDoctorNo.Name = "labelDoctorNo";
      componentResourceManager.ApplyResources((object) this.panelPicture, "panelPicture");
      this.panelPicture.BackgroundImage = (Image) SR.PatientHeader;
      this.panelPicture.Controls.Add((Control) this.labelBPG);
      this.panelPicture.Controls.Add((Control) this.labelDMPKennzeichen);
      this.panelPicture.Controls.Add((Control) this.textboxBPG);
      this.panelPicture.Controls.Add((Control) this.textboxDMPKennzeichen);
      this.panelPicture.Controls.Add((Control) this.dtpValidUntil);
      this.panelPicture.Controls.Add((Control) this.labelLanr);
      this.panelPicture.Controls.Add((Control) this.labelVknr);
      this.panelPicture.Controls.Add((Control) this.labelSearchInsurance);
      this.panelPicture.Controls.Add((Control) this.btn_KTValidation);
      this.panelPicture.Controls.Add((Control) this.labelKasseName);
      this.panelPicture.Controls.Add((Control) this.labelValidUntil);
      this.panelPicture.Controls.Add((Control) this.labelStatus);
      this.panelPicture.Controls.Add((Control) this.labelVersNumber);
      this.panelPicture.Controls.Add((Control) this.labelDoctorNo);
      this.panelPicture.Controls.Add((Control) this.labelName);
      this.panelPicture.Controls.Add((Control) this.dte_ScheinCreateDate);
      this.panelPicture.Controls.Add((Control) this.labelInsuranceNo);
      this.panelPicture.Controls.Add((Control) this.labelFirstName);
      this.panelPicture.Controls.Add((Control) this.labelCity);
      this.panelPicture.Controls.Add((Control) this.labelStreet);
      this.panelPicture.Controls.Add((Control) this.textBoxStatus);
      this.panelPicture.Controls.Add((Control) this.labelBirth);
      this.panelPicture.Controls.Add((Control) this.textBoxVersNumber);
      this.panelPicture.Name = "panelPicture";
      this.labelBPG.BackColor = Color.Transparent;
      componentResourceManager.ApplyResources((object) this.labelBPG, "labelBPG");
      this.labelBPG.Name = "labelBPG";
      this.toolTip1.SetToolTip((Control) this.labelBPG, componentResourceManager.GetString("labelBPG.ToolTip"));
      this.labelDMPKennzeichen.BackColor = Color.Transparent;
      componentResourceManager.ApplyResources((object) this.labelDMPKennzeichen, "labelDMPKennzeichen");
      this.labelDMPKennzeichen.Name = "labelDMPKennzeichen";
      this.toolTip1.SetToolTip((Control) this.labelDMPKennzeichen, componentResourceManager.GetString("labelDMPKennzeichen.ToolTip"));
      this.textboxBPG.HidePromptOnLeave = true;
      componentResourceManager.ApplyResources((object) this.textboxBPG, "textboxBPG");
      this.textboxBPG.Name = "textboxBPG";
      this.textboxBPG.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
      this.toolTip1.SetToolTip((Control) this.textboxBPG, componentResourceManager.GetString("textboxBPG.ToolTip"));
      this.textboxBPG.TextChanged += new EventHandler(this.textboxBPG_TextChanged);
      this.textboxDMPKennzeichen.HidePromptOnLeave = true;
      componentResourceManager.ApplyResources((object) this.textboxDMPKennzeichen, "textboxDMPKennzeichen");
      this.textboxDMPKennzeichen.Name = "textboxDMPKennzeichen";
      this.textboxDMPKennzeichen.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
      this.toolTip1.SetToolTip((Control) this.textboxDMPKennzeichen, componentResourceManager.GetString("textboxDMPKennzeichen.ToolTip"));
      this.textboxDMPKennzeichen.TextChanged += new EventHandler(this.textboxDMPKennzeichen_TextChanged);
      this.dtpValidUntil.AlphaBlendMode = AlphaBlendMode.Disabled;
      this.dtpValidUntil.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
      this.dtpValidUntil.FillUpCenturyNumber = 20;
      this.dtpValidUntil.FormatString = "MM/yy";
      componentResourceManager.ApplyResources((object) this.dtpValidUntil, "dtpValidUntil");
      this.dtpValidUntil.MaskInput = "{LOC}mm/yy";
      this.dtpValidUntil.Mode = CustomDateTimePicker.CustomDateTimeControlMode.MaskEdit;
      this.dtpValidUntil.Name = "dtpValidUntil";
      this.dtpValidUntil.PromptChar = ' ';
      this.dtpValidUntil.SelectedDate = new DateTime?();
      this.dtpValidUntil.SpinButtonDisplayStyle = ButtonDisplayStyle.OnMouseEnter;
      this.dtpValidUntil.Value = (object) null;
      this.labelLanr.BackColor = Color.Transparent;
      componentResourceManager.ApplyResources((object) this.labelLanr, "labelLanr");
      this.labelLanr.Name = "labelLanr";
      this.labelVknr.BackColor = Color.Transparent;
      componentResourceManager.ApplyResources((object) this.labelVknr, "labelVknr");
      this.labelVknr.Name = "labelVknr";
      this.labelSearchInsurance.BackColor = Color.Transparent;
      componentResourceManager.ApplyResources((object) this.labelSearchInsurance, "labelSearchInsurance");
      this.labelSearchInsurance.ForeColor = Color.LightCoral;
      this.labelSearchInsurance.Name = "labelSearchInsurance";
      this.labelKasseName.BackColor = Color.Transparent;
      componentResourceManager.ApplyResources((object) this.labelKasseName, "labelKasseName");
      this.labelKasseName.Name = "labelKasseName";
      this.labelValidUntil.BackColor = Color.Transparent;
      componentResourceManager.ApplyResources((object) this.labelValidUntil, "labelValidUntil");
      this.labelValidUntil.Name = "labelValidUntil";
      this.labelStatus.BackColor = Color.Transparent;
      componentResourceManager.ApplyResources((object) this.labelStatus, "labelStatus");
      this.labelStatus.Name = "labelStatus";
      this.labelVersNumber.BackColor = Color.Transparent;
      componentResourceManager.ApplyResources((object) this.labelVersNumber, "labelVersNumber");
      this.labelVersNumber.Name = "labelVersNumber";
      componentResourceManager.ApplyResources((object) this.panelPatientHeader, "panelPatientHeader");
      this.panelPatientHeader.Controls.Add((Control) this.panelPicture);
      this.panelPatientHeader.Name = "panelPatientHeader";
      componentResourceManager.ApplyResources((object) this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = SystemColors.Control;
      this.Controls.Add((Control) this.panelPatientHeader);
      this.Controls.Add((Control) this.buttonReadKvk);
      this.Controls.Add((Control) this.checkBoxProofOfInsurance);
      this.Name = nameof (KvkDataControl);
      ((ISupportInitialize) this.dte_ScheinCreateDate).EndInit();
      this.panelPicture.ResumeLayout(false);
      this.panelPicture.PerformLayout();
      ((ISupportInitialize) this.dtpValidUntil).EndInit();
      this.panelPatientHeader.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Header panel that finds its owning KvkDataControl and, for private or IGeL Scheine or in the
    /// designer, paints white caption boxes over the background image.
    /// </summary>
    internal class PatientHeaderPicturePanel : Panel
    {
      /// <summary>
      /// Each flag is cached the first time it can be computed and is never reset, so a later
      /// Schein change does not alter what the panel paints.
      /// </summary>
      private bool? _IsPrivateSchein;
      private bool? _IsPrivatePatient;
      private bool? _IsIGeLSchein;

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      internal bool IsPrivateSchein
      {
        get
        {
          // With no owner or no Schein it returns false without caching, so a later call tries
          // again.
          if (!this._IsPrivateSchein.HasValue)
          {
            KvkDataControl parentKvkDataControl = this.GetParentKvkDataControl((Control) this);
            if (parentKvkDataControl == null || parentKvkDataControl.Schein == null)
              return false;
            this._IsPrivateSchein = new bool?(parentKvkDataControl.Schein is PrivatSchein);
          }
          if (!this._IsPrivateSchein.HasValue)
            return false;
          return this._IsPrivateSchein.Value;
        }
      }

      internal bool IsPrivatePatient
      {
        get
        {
          if (!this._IsPrivatePatient.HasValue)
          {
            KvkDataControl parentKvkDataControl = this.GetParentKvkDataControl((Control) this);
            // Unlike the outer control, this check requires a record to be present before it asks
            // the patient.
            if (parentKvkDataControl == null || parentKvkDataControl.Patient == null || parentKvkDataControl.Kvk == null)
              return false;
            this._IsPrivatePatient = new bool?(parentKvkDataControl.Patient.GetInsuranceType() == InsuranceTypes.Privat);
          }
          if (!this._IsPrivatePatient.HasValue)
            return false;
          return this._IsPrivatePatient.Value;
        }
      }

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      internal bool IsIGeLSchein
      {
        get
        {
          if (!this._IsIGeLSchein.HasValue)
          {
            KvkDataControl parentKvkDataControl = this.GetParentKvkDataControl((Control) this);
            if (parentKvkDataControl == null || parentKvkDataControl.Schein == null)
              return false;
            this._IsIGeLSchein = new bool?(parentKvkDataControl.Schein is IGELSchein);
          }
          if (!this._IsIGeLSchein.HasValue)
            return false;
          return this._IsIGeLSchein.Value;
        }
      }

      /// <summary>
      /// Walks up the Parent chain recursively and returns null at the top when no KvkDataControl
      /// is found.
      /// </summary>
      private KvkDataControl GetParentKvkDataControl(Control control)
      {
        if (control == null)
          throw new ArgumentNullException("control");
        if (control.Parent == null)
          return (KvkDataControl) null;
        if (control.Parent is KvkDataControl)
          return (KvkDataControl) control.Parent;
        return this.GetParentKvkDataControl(control.Parent);
      }

      protected override void OnPaint(PaintEventArgs e)
      {
        base.OnPaint(e);
        // Outside the designer, normal statutory Scheine keep the plain background.
        if (!this.DesignMode && !this.IsPrivateSchein && !this.IsIGeLSchein)
          return;
        // The captions are keyed by their localized text, so two identical captions would keep
        // only the last rectangle.
        SortedList<string, Rectangle> sortedList = new SortedList<string, Rectangle>();
        int height = 7;
        sortedList[SR.KvkDataControl_PName] = new Rectangle(2, 42, 105, height);
        sortedList[SR.KvkDataControl_PBirthdate] = new Rectangle(237, 60, 25, height);
        sortedList[SR.KvkDataControl_PCompanyNo] = new Rectangle(3, 125, 35, height);
        sortedList[SR.KvkDataControl_PInsurantNo] = new Rectangle(94, 125, 50, height);
        sortedList[SR.KvkDataControl_PPersonNo] = new Rectangle(231, 125, 20, height);
        sortedList[SR.KvkDataControl_PCardIssueDate] = new Rectangle(124, 159, 39, height);
        sortedList[SR.KvkDataControl_PDate] = new Rectangle(217, 159, 20, height);
        Font font = new Font("Arial", 6f, FontStyle.Regular);
        foreach (KeyValuePair<string, Rectangle> keyValuePair in sortedList)
        {
          // Each white box is drawn 3 pixels taller than the 7-pixel height. The 6-point text is
          // placed at the box origin and is not clipped to the box width.
          e.Graphics.FillRectangle(Brushes.White, keyValuePair.Value.X, keyValuePair.Value.Y, keyValuePair.Value.Width, keyValuePair.Value.Height + 3);
          e.Graphics.DrawString(keyValuePair.Key, font, Brushes.Black, (float) keyValuePair.Value.X, (float) keyValuePair.Value.Y);
        }
      }
    }
  }
}
