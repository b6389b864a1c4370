/*
 * Binds the four enrolment dates of a breast-cancer documentation to masked date boxes and keeps
 * them in sync both ways. The Document setter must run first, since it caches the breast-cancer
 * part and builds the validation helper that the later steps read. InitializeControls then picks
 * label texts, fills or hides the boxes, colours the labels and wires the events. From then on,
 * each TextChanged writes the box text back into the document and re-runs validation. A change of
 * the document's SignatureDate triggers the same validation.
 */
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
  [ToolboxItem(false)]
  public partial class DmpBrkEinschreibungControl : UserControl
  {    
    #region Private fields

    /// <summary>
    /// Whole documentation; only its DocumentationBrk part is edited here.
    /// </summary>
    private DmpDocumentationDocument _Document;
    /// <summary>
    /// Cached DocumentationBrk of _Document, read and written by every method below.
    /// </summary>
    private DmpDocumentationBrustkrebs _BrkDocument;
    /// <summary>
    /// Supplied from outside; it must be set before any text change or SignatureDate change,
    /// because ValidateAllFields calls it whenever IsPnp is false.
    /// </summary>
    private DmpGuiValidationTool _Validator;
    /// <summary>
    /// Rebuilt on each Document assignment, so it always reads the current DocumentationBrk.
    /// </summary>
    private DmpValidationHelper _ValidationHelper;

    #endregion

    #region Constructor

    public DmpBrkEinschreibungControl()
    {
      this.InitializeComponent();
    }

    #endregion

    #region Internal properties
        
    internal DmpDocumentationDocument Document
    {
      get
      {
        return _Document;
      }
      // Reads value.DocumentationBrk straight away, so assigning null fails here rather than
      // later.
      set
      {
        _Document = value;
        _BrkDocument = _Document.DocumentationBrk;
        _ValidationHelper = new DmpValidationHelper(_Document.DocumentationBrk);
      }
    }

    public DmpGuiValidationTool Validator
    {
      get
      {
        return _Validator;
      }
      set
      {
        _Validator = value;
      }
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Must run after Document is set. The text boxes are filled before InitializeEvents runs, so
    /// on the first call loading stored values does not write them back into the document.
    /// </summary>
    internal void InitializeControls()
    {
      // Older documentations get the label texts ending in _old; all others get the current ones.
      if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018(_BrkDocument))
      {
        _lblEin_ErstmanPrimaerTumor.Text = SR.BrkEinschreibungCtrl_lblEin_ErstmanPrimaerTumor_old;
        _lblEin_ManifestKolatBrustkrebs.Text = SR.BrkEinschreibungCtrl_lblEin_ManifestKolatBrustkrebs_old;
        _lblEin_LokoregionaeresRezidiv.Text = SR.BrkEinschreibungCtrl_lblEin_LokoregionaeresRezidiv_old;
        _lblEin_FernmetastErstGesichert.Text = SR.BrkEinschreibungCtrl_lblEin_FernmetastErstGesichert_old;
      }
      else
      {
        _lblEin_ErstmanPrimaerTumor.Text = SR.BrkEinschreibungCtrl_lblEin_ErstmanPrimaerTumor;
        _lblEin_ManifestKolatBrustkrebs.Text = SR.BrkEinschreibungCtrl_lblEin_ManifestKolatBrustkrebs;
        _lblEin_LokoregionaeresRezidiv.Text = SR.BrkEinschreibungCtrl_lblEin_LokoregionaeresRezidiv;
        _lblEin_FernmetastErstGesichert.Text = SR.BrkEinschreibungCtrl_lblEin_FernmetastErstGesichert;
      }

      if (_BrkDocument.IsPnp == false)
      {
        // The boxes use ExcludePromptAndLiterals, so the stored strings are digits only. For
        // example, "15032019" shows as 15/03/2019, and an empty value clears the box.
        if(!String.IsNullOrEmpty(_BrkDocument.Ein_ErstmanPrimaerTumorStr))
          _txtEin_ErstmanPrimaerTumor.Text = _BrkDocument.Ein_ErstmanPrimaerTumorStr;
        else
          _txtEin_ErstmanPrimaerTumor.Text = null;

        if (!String.IsNullOrEmpty(_BrkDocument.Ein_ManifestKolatBrustkrebsStr))
          _txtEin_ManifestKolatBrustkrebs.Text = _BrkDocument.Ein_ManifestKolatBrustkrebsStr;
        else
          _txtEin_ManifestKolatBrustkrebs.Text = null;

        if (!String.IsNullOrEmpty(_BrkDocument.Ein_LokoregionaeresRezidivStr))
          _txtEin_LokoregionaeresRezidiv.Text = _BrkDocument.Ein_LokoregionaeresRezidivStr;
        else
          _txtEin_LokoregionaeresRezidiv.Text = null;

        if (!String.IsNullOrEmpty(_BrkDocument.Ein_FernmetastErstGesichertStr))
          _txtEin_FernmetastErstGesichert.Text = _BrkDocument.Ein_FernmetastErstGesichertStr;
        else
          _txtEin_FernmetastErstGesichert.Text = null;
      }
      else
      {
        // In this case the first label becomes a fixed notice and every date box plus the other
        // three labels are hidden. Nothing is loaded or wired to the document.
        _lblEin_ErstmanPrimaerTumor.Text = "Postoperative Einschreibung nach präoperativer Einschreibung";
        _txtEin_ErstmanPrimaerTumor.Visible = false;
        _lblEin_ManifestKolatBrustkrebs.Visible = false;
        _txtEin_ManifestKolatBrustkrebs.Visible = false;
        _lblEin_LokoregionaeresRezidiv.Visible = false;
        _txtEin_LokoregionaeresRezidiv.Visible = false;
        _lblEin_FernmetastErstGesichert.Visible = false;
        _txtEin_FernmetastErstGesichert.Visible = false;
      }

      ValidateMandatoryFields();
      InitializeEvents();
    }

    /// <summary>
    /// Removing each handler before adding it keeps one subscription per text box, however often
    /// InitializeControls runs. On a repeat call the handlers from before are already attached
    /// while the boxes are refilled.
    /// </summary>
    private void InitializeEvents()
    {
      // avoid multiple event registration for GUI elements
      _txtEin_ErstmanPrimaerTumor.TextChanged -= _txtEin_ErstmanPrimaerTumor_ValueChanged;
      _txtEin_ManifestKolatBrustkrebs.TextChanged -= _txtEin_ManifestKolatBrustkrebs_ValueChanged;
      _txtEin_LokoregionaeresRezidiv.TextChanged -= _txtEin_LokoregionaeresRezidiv_ValueChanged;
      _txtEin_FernmetastErstGesichert.TextChanged -= _txtEin_FernmetastErstGesichert_ValueChanged;

      _txtEin_ErstmanPrimaerTumor.TextChanged += _txtEin_ErstmanPrimaerTumor_ValueChanged;
      _txtEin_ManifestKolatBrustkrebs.TextChanged += _txtEin_ManifestKolatBrustkrebs_ValueChanged; ;
      _txtEin_LokoregionaeresRezidiv.TextChanged += _txtEin_LokoregionaeresRezidiv_ValueChanged;
      _txtEin_FernmetastErstGesichert.TextChanged += _txtEin_FernmetastErstGesichert_ValueChanged;

      // The document is only watched when the date boxes are in use.
      if (_BrkDocument.IsPnp == false)
      {
        _BrkDocument.PropertyChanged += _BrkDocument_PropertyChanged;
      }
    }

    /// <summary>
    /// Only SignatureDate matters here; it re-runs the mandatory colouring and the per-field
    /// validation, and other properties are ignored.
    /// </summary>
    private void _BrkDocument_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == nameof(_BrkDocument.SignatureDate))
      {
        ValidateMandatoryFields();
        ValidateAllFields();
      }
    }

    /// <summary>
    /// Hands each date box to the external validator. The hidden boxes are skipped by the IsPnp
    /// check.
    /// </summary>
    private void ValidateAllFields()
    {
      if (_BrkDocument.IsPnp == false)
      {
        _Validator.ValidateField(_txtEin_ErstmanPrimaerTumor);
        _Validator.ValidateField(_txtEin_ManifestKolatBrustkrebs);
        _Validator.ValidateField(_txtEin_LokoregionaeresRezidiv);
        _Validator.ValidateField(_txtEin_FernmetastErstGesichert);
      }
    }

    private void ValidateMandatoryFields()
    {
      if (_BrkDocument.IsPnp == false)
      {
        // The four dates are treated as a group. If any one of the helper fields reports
        // IsDefined, all four labels take the non-mandatory colour. If none does, all four take
        // the mandatory colour, so entering one date clears the mandatory colour from all four.
        if (_ValidationHelper.Field10PD.IsDefined || _ValidationHelper.Field11PD.IsDefined || _ValidationHelper.Field12PD.IsDefined || _ValidationHelper.Field13PD.IsDefined)
        {
          _lblEin_ErstmanPrimaerTumor.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
          _lblEin_ManifestKolatBrustkrebs.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
          _lblEin_LokoregionaeresRezidiv.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
          _lblEin_FernmetastErstGesichert.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
        }
        else
        {
          _lblEin_ErstmanPrimaerTumor.ForeColor = DmpUtilities.MANDATORY_COLOR;
          _lblEin_ManifestKolatBrustkrebs.ForeColor = DmpUtilities.MANDATORY_COLOR;
          _lblEin_LokoregionaeresRezidiv.ForeColor = DmpUtilities.MANDATORY_COLOR;
          _lblEin_FernmetastErstGesichert.ForeColor = DmpUtilities.MANDATORY_COLOR;
        }
      }
    }

    #endregion

    #region Event handlers


    /// <summary>
    /// Stores the digits-only box text, or null when empty. It then re-validates all four boxes,
    /// because a change to one date affects the mandatory state of the others.
    /// </summary>
    private void _txtEin_ErstmanPrimaerTumor_ValueChanged(object sender, EventArgs e)
    {
      if (!String.IsNullOrEmpty(_txtEin_ErstmanPrimaerTumor.Text))
        _BrkDocument.Ein_ErstmanPrimaerTumorStr = _txtEin_ErstmanPrimaerTumor.Text;
      else
        _BrkDocument.Ein_ErstmanPrimaerTumorStr = null;

      ValidateAllFields();
      ValidateMandatoryFields();
    }

    /// <summary>
    /// Same write-back as the first handler, for the contralateral-manifestation date.
    /// </summary>
    private void _txtEin_ManifestKolatBrustkrebs_ValueChanged(object sender, EventArgs e)
    {
      if (!String.IsNullOrEmpty(_txtEin_ManifestKolatBrustkrebs.Text))
        _BrkDocument.Ein_ManifestKolatBrustkrebsStr = _txtEin_ManifestKolatBrustkrebs.Text;
      else
        _BrkDocument.Ein_ManifestKolatBrustkrebsStr = null;

      ValidateAllFields();
      ValidateMandatoryFields();
    }

    /// <summary>
    /// Same write-back as the first handler, for the lokoregionary-recurrence date.
    /// </summary>
    private void _txtEin_LokoregionaeresRezidiv_ValueChanged(object sender, EventArgs e)
    {
      if (!String.IsNullOrEmpty(_txtEin_LokoregionaeresRezidiv.Text))
        _BrkDocument.Ein_LokoregionaeresRezidivStr = _txtEin_LokoregionaeresRezidiv.Text;
      else
        _BrkDocument.Ein_LokoregionaeresRezidivStr = null;

      ValidateAllFields();
      ValidateMandatoryFields();
    }

    /// <summary>
    /// Same write-back and re-validation as the other handlers, for the distant-metastases date.
    /// </summary>
    private void _txtEin_FernmetastErstGesichert_ValueChanged(object sender, EventArgs e)
    {
      if (!String.IsNullOrEmpty(_txtEin_FernmetastErstGesichert.Text))
        _BrkDocument.Ein_FernmetastErstGesichertStr = _txtEin_FernmetastErstGesichert.Text;
      else
        _BrkDocument.Ein_FernmetastErstGesichertStr = string.Empty;

      ValidateAllFields();
      ValidateMandatoryFields();
    }
    #endregion
  }
}
