/*
 * Shows the therapy checkboxes for a locoregional recurrence, keeps them mutually consistent and
 * writes their states into the breast-cancer documentation. Callers must set Document, then
 * Validator, then call InitializeControls. InitializeControls loads the saved flags, applies the
 * exclusion rules and mandatory colouring, and only then attaches the event handlers. From then
 * on, each checkbox change reruns the exclusion rules, copies all eight states into
 * BTR_AndAbgTherapie, validates the panel and recolours the label. Outside PNP mode, changes to
 * four entry-type properties on the document also recolour the label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
	[ToolboxItem(false)]
	public partial class DmpBrkBefuTheraLokoRezControl : UserControl
	{
		#region Memebers

		/// <summary>
		/// _BrkDocument and _ValidationHelper are derived from _Document in the Document setter, so
		/// all three are replaced together.
		/// </summary>
		private DmpDocumentationDocument _Document;
		private DmpDocumentationBrustkrebs _BrkDocument;
        private DmpGuiValidationTool _Validator;
		DmpValidationHelper _ValidationHelper;
		#endregion

		#region Constructor

		public DmpBrkBefuTheraLokoRezControl()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties
		internal DmpDocumentationDocument Document
		{
			get { return _Document; }
			// Must run before InitializeControls, because every method below reads _BrkDocument or
			// _ValidationHelper. A null value throws here when DocumentationBrk is read.
			set
			{
				_Document = value;
				_BrkDocument = _Document.DocumentationBrk;
				_ValidationHelper = new DmpValidationHelper(_Document.DocumentationBrk);
			}
		}

		/// <summary>
		/// Must be assigned before the user changes any checkbox, because the CheckedChanged
		/// handler calls Validator.ValidateField without a null check.
		/// </summary>
		public DmpGuiValidationTool Validator
		{
			get { return _Validator; }
			set { _Validator = value; }
		}
		#endregion

		#region Methods

		internal void InitializeControls()
        {
            // When no therapy object exists yet, the checkboxes keep their designer defaults (all
            // unchecked). Each null flag is shown as unchecked.
            if (_BrkDocument.BTR_AndAbgTherapie != null)
            {
                _chkAAT_Praeoperativ.Checked = _BrkDocument.BTR_AndAbgTherapie.Praeoperativ.GetValueOrDefault(false);
                _chkAAT_Exzision.Checked = _BrkDocument.BTR_AndAbgTherapie.Exzision.GetValueOrDefault(false);
                _chkAAT_Mastektomie.Checked = _BrkDocument.BTR_AndAbgTherapie.Mastektomie.GetValueOrDefault(false);
                _chkAAT_Strahlentherapie.Checked = _BrkDocument.BTR_AndAbgTherapie.Strahlentherapie.GetValueOrDefault(false);
                _chkAAT_Chemotherapie.Checked = _BrkDocument.BTR_AndAbgTherapie.Chemotherapie.GetValueOrDefault(false);
                _chkAAT_EndoTherapie.Checked = _BrkDocument.BTR_AndAbgTherapie.EndokrineTherapie.GetValueOrDefault(false);
                _chkAAT_Andere.Checked = _BrkDocument.BTR_AndAbgTherapie.Andere.GetValueOrDefault(false);
                _chkAAT_Keine.Checked = _BrkDocument.BTR_AndAbgTherapie.Keine.GetValueOrDefault(false);
            }

            // The rules run before InitializeEvents on purpose. Any checkbox they clear while
            // loading therefore does not raise the handler or write back to the document.
            FieldLogicAll();
            ValidateMandatoryFields();
            EnableFields();
            InitializeEvents();
		}
		private void InitializeEvents()
		{
            // Each handler is removed before it is added. Calling InitializeControls again
            // therefore leaves exactly one subscription per event instead of stacking duplicates.
            _chkAAT_Praeoperativ.CheckedChanged -= new EventHandler(_chkAndAbgTherapie_CheckedChanged);
			_chkAAT_Exzision.CheckedChanged -= new EventHandler(_chkAndAbgTherapie_CheckedChanged);
            _chkAAT_Mastektomie.CheckedChanged -= new EventHandler(_chkAndAbgTherapie_CheckedChanged);
            _chkAAT_Strahlentherapie.CheckedChanged -= new EventHandler(_chkAndAbgTherapie_CheckedChanged);
            _chkAAT_Chemotherapie.CheckedChanged -= new EventHandler(_chkAndAbgTherapie_CheckedChanged);
            _chkAAT_EndoTherapie.CheckedChanged -= new EventHandler(_chkAndAbgTherapie_CheckedChanged);
            _chkAAT_Andere.CheckedChanged -= new EventHandler(_chkAndAbgTherapie_CheckedChanged);
            _chkAAT_Keine.CheckedChanged -= new EventHandler(_chkAndAbgTherapie_CheckedChanged);

            _chkAAT_Praeoperativ.CheckedChanged += new EventHandler(_chkAndAbgTherapie_CheckedChanged);
			_chkAAT_Exzision.CheckedChanged += new EventHandler(_chkAndAbgTherapie_CheckedChanged);
            _chkAAT_Mastektomie.CheckedChanged += new EventHandler(_chkAndAbgTherapie_CheckedChanged);
            _chkAAT_Strahlentherapie.CheckedChanged += new EventHandler(_chkAndAbgTherapie_CheckedChanged);
            _chkAAT_Chemotherapie.CheckedChanged += new EventHandler(_chkAndAbgTherapie_CheckedChanged);
            _chkAAT_EndoTherapie.CheckedChanged += new EventHandler(_chkAndAbgTherapie_CheckedChanged);
            _chkAAT_Andere.CheckedChanged += new EventHandler(_chkAndAbgTherapie_CheckedChanged);
            _chkAAT_Keine.CheckedChanged += new EventHandler(_chkAndAbgTherapie_CheckedChanged);

			// PND relevant ?
			if (_BrkDocument.IsPnp == false)
			{
				((DmpDocumentation)_BrkDocument).PropertyChanged -= _BrkDocument_PropertyChanged;
				((DmpDocumentation)_BrkDocument).PropertyChanged += _BrkDocument_PropertyChanged;
				// The document's PropertyChanged delegate references this control, so it is
				// removed again when the control is disposed.
				this.Disposed -= Control_Disposed;
				this.Disposed += Control_Disposed;
			}
		}

		private void Control_Disposed(object sender, EventArgs e)
		{
			if (_BrkDocument != null)
				((DmpDocumentation)_BrkDocument).PropertyChanged -= _BrkDocument_PropertyChanged;
		}

		void _BrkDocument_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only these four property names affect whether the therapy entry is mandatory. Every
			// other change is ignored.
			if (e.PropertyName == "Ein_ErstmanPrimaerTumor" ||
				e.PropertyName == "Ein_ManifestKolatBrustkrebs" ||
				e.PropertyName == "Ein_LokoregionaeresRezidiv" ||
				e.PropertyName == "Ein_FernmetastErstGesichert")
			{
				EnableFields();
				ValidateMandatoryFields();
			}
		}

		private void EnableFields()
		{
			if (_BrkDocument.IsPnp == false)
			{
			}
		}

		void ValidateMandatoryFields()
		{
			// The label is marked mandatory when either condition below matches and no therapy is
			// recorded yet. IsStdCheck5 overrides both. For example, Field12PD defined with no
			// unknown parts, Field13PD undefined and BTR_AndAbgTherapie null gives true, unless
			// IsStdCheck5 also holds. In PNP mode the label is never marked.
			bool set = false;
			// PND relevant ?
			if (_BrkDocument.IsPnp == true)
			{
				set = false;
			}
			else
			{
				if (_ValidationHelper.Field12PD.IsDefined && _ValidationHelper.Field12PD.HasUnknownParts == false &&
					_ValidationHelper.Field13PD.IsDefined == false && (_BrkDocument.BTR_AndAbgTherapie == null || _BrkDocument.BTR_AndAbgTherapie.IsSet == false))
				{
					set = true;
				}
				if (_ValidationHelper.IsStdCheck2() && (_BrkDocument.BTR_AndAbgTherapie == null || _BrkDocument.BTR_AndAbgTherapie.IsSet == false))
				{
					set = true;
				}
				if (_ValidationHelper.IsStdCheck5())
				{
					set = false;
				}
			}
			if (set)
			{
				_lblBTR_AndAbgTherapie.ForeColor = DmpUtilities.MANDATORY_COLOR;
			}
			else
			{
				_lblBTR_AndAbgTherapie.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
			}
		}

		void FieldLogicAll()
		{
			FieldLogicAAT();
		}

		void FieldLogicAAT()
		{
			// "Keine" excludes every other option. It unchecks and disables the other seven boxes
			// and stops, so the rules below only run when "Keine" is unchecked.
			if (_chkAAT_Keine.Checked)
			{
				_chkAAT_Praeoperativ.Checked = false;
				_chkAAT_Praeoperativ.Enabled = false;
				_chkAAT_Exzision.Checked = false;
				_chkAAT_Exzision.Enabled = false;
				_chkAAT_Mastektomie.Checked = false;
				_chkAAT_Mastektomie.Enabled = false;
				_chkAAT_Strahlentherapie.Checked = false;
				_chkAAT_Strahlentherapie.Enabled = false;
				_chkAAT_Chemotherapie.Checked = false;
				_chkAAT_Chemotherapie.Enabled = false;
				_chkAAT_EndoTherapie.Checked = false;
				_chkAAT_EndoTherapie.Enabled = false;
				_chkAAT_Andere.Checked = false;
				_chkAAT_Andere.Enabled = false;
				return;
			}
			else
			{
				// All boxes are re-enabled first, so a restriction from an earlier state is lifted
				// before the checks below disable boxes again.
				_chkAAT_Praeoperativ.Enabled = true;
				_chkAAT_Exzision.Enabled = true;
				_chkAAT_Mastektomie.Enabled = true;
				_chkAAT_Strahlentherapie.Enabled = true;
				_chkAAT_Chemotherapie.Enabled = true;
				_chkAAT_EndoTherapie.Enabled = true;
				_chkAAT_Andere.Enabled = true;
				_chkAAT_Keine.Enabled = true;
			}

			// Keine is already false at this point, so any checked therapy other than Mastektomie
			// locks Keine here. Mastektomie locks Keine through the else branch below.
			if (_chkAAT_Praeoperativ.Checked ||
				_chkAAT_Exzision.Checked ||
				_chkAAT_Keine.Checked ||
				_chkAAT_Strahlentherapie.Checked ||
				_chkAAT_Chemotherapie.Checked ||
				_chkAAT_EndoTherapie.Checked ||
				_chkAAT_Andere.Checked)
			{
				_chkAAT_Keine.Checked = false;
				_chkAAT_Keine.Enabled = false;
			}
			// Praeoperativ and the two surgery options exclude each other. For example, checking
			// Exzision disables Praeoperativ and Keine, while Mastektomie stays enabled.
			if (_chkAAT_Praeoperativ.Checked)
			{
				_chkAAT_Exzision.Checked = false;
				_chkAAT_Exzision.Enabled = false;
				_chkAAT_Mastektomie.Checked = false;
				_chkAAT_Mastektomie.Enabled = false;
			}
			else
			{
				if (_chkAAT_Exzision.Checked == true || _chkAAT_Mastektomie.Checked == true)
				{
					_chkAAT_Praeoperativ.Checked = false;
					_chkAAT_Praeoperativ.Enabled = false;
					_chkAAT_Keine.Checked = false;
					_chkAAT_Keine.Enabled = false;
				}
			}

		}

		#endregion

		#region events

		private void _chkAndAbgTherapie_CheckedChanged(object sender, EventArgs e)
		{
			// The rules run first, so the document receives the states after exclusions have been
			// applied, not the raw click.
			FieldLogicAAT();
            _BrkDocument.BTR_AndAbgTherapie.Praeoperativ = _chkAAT_Praeoperativ.Checked;
            _BrkDocument.BTR_AndAbgTherapie.Exzision = _chkAAT_Exzision.Checked;
            _BrkDocument.BTR_AndAbgTherapie.Mastektomie = _chkAAT_Mastektomie.Checked;
            _BrkDocument.BTR_AndAbgTherapie.Strahlentherapie = _chkAAT_Strahlentherapie.Checked;
            _BrkDocument.BTR_AndAbgTherapie.Chemotherapie = _chkAAT_Chemotherapie.Checked;
            _BrkDocument.BTR_AndAbgTherapie.EndokrineTherapie = _chkAAT_EndoTherapie.Checked;
            _BrkDocument.BTR_AndAbgTherapie.Andere = _chkAAT_Andere.Checked;
            _BrkDocument.BTR_AndAbgTherapie.Keine = _chkAAT_Keine.Checked;
            Validator.ValidateField(_pnlBTRAndAbgTherapie);

            ValidateMandatoryFields();
		}

		#endregion

	}
}
