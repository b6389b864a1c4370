using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
	[ToolboxItem(false)]
	public partial class DmpBrkBehandPrimTumorControl : UserControl
	{
		#region Class fields ********************************************************

		private DmpDocumentationDocument _Document;
		private Services.Dmp.Contract.DmpDocumentationBrustkrebs _BrkDocument;
		private DmpGuiValidationTool _Validator;
		private DmpValidationHelper _ValidationHelper;
		private bool _IsLoading;

		#endregion

		#region Construction ********************************************************

		/// <summary>
		/// Designer-built only. Document and Validator must both be assigned before
		/// InitializeControls runs, because every method below reads _BrkDocument,
		/// _ValidationHelper or _Validator without a null check.
		/// </summary>
		public DmpBrkBehandPrimTumorControl()
		{
			InitializeComponent();
		}

		#endregion

		#region Public properties ***************************************************

		internal DmpDocumentationDocument Document
		{
			get
			{
				return _Document;
			}
			set
			{
				// _BrkDocument and _ValidationHelper are derived from the assigned document here
				// and nowhere else. Assigning a new document replaces both, and the controls show
				// the new data only after InitializeControls runs again. A null value throws at
				// the next line.
				if (null != _BrkDocument)
				{
					((Services.Dmp.Contract.DmpDocumentation)_BrkDocument).PropertyChanged -= new PropertyChangedEventHandler(_BrkDocument_PropertyChanged);
				}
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

		#region Private properties ***************************************************

		/// <summary>
		/// An unknown flag (null) counts as a first documentation here. ValidateMandatoryFields
		/// reads the raw flag with "?? false" instead, so there an unknown flag takes the follow-up
		/// branch.
		/// </summary>
		private bool IsFirstDocumentation
		{
			get
			{
				if (_BrkDocument.IsFirstDocumentation ?? true)
				{
					return true;
				}
				return _BrkDocument.IsFirstDocumentation.GetValueOrDefault();
			}
		}

		/// <summary>
		/// Picks which of the two questionnaire layouts is shown and wired. Without a document it
		/// reports false, so the current layout is assumed.
		/// </summary>
		private bool IsOldInterfaceVersion
		{
			get
			{
				if (null == _BrkDocument)
				{
					return false;
				}
				return Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018(_BrkDocument);
			}
		}

		#endregion

		#region Public methods ******************************************************

		/// <summary>
		/// Loads the stored answers into the layout that matches the document version, sizes the
		/// control, colours the mandatory labels and only then wires the handlers. Because the
		/// handlers are attached last, setting Checked during loading neither writes back to the
		/// document nor triggers validation.
		/// </summary>
		internal void InitializeControls()
		{
			_IsLoading = true;
			// Only one panel is ever visible. The FlowLayoutPanel stacks its children top-down, so
			// hiding one panel moves the other to the top.
			if (IsOldInterfaceVersion)
			{
				pnlOldVersion.Visible = true;
				pnlNewVersion.Visible = false;

				// Start from an empty state so answers of a previously loaded document do not remain.
				_optStrahlentherapie_Geplant.Checked = _optStrahlentherapie_Andauernd.Checked = _optStrahlentherapie_RegAbg.Checked = _optStrahlentherapie_VorzBeend.Checked = _optStrahlentherapie_Keine.Checked = false;
				_optChemotherapie_Geplant.Checked = _optChemotherapie_Andauernd.Checked = _optChemotherapie_RegAbg.Checked = _optChemotherapie_VorzBeend.Checked = _optChemotherapie_Keine.Checked = false;
				_optEndokrineTherapie_Geplant.Checked = _optEndokrineTherapie_Andauernd.Checked = _optEndokrineTherapie_RegAbg.Checked = _optEndokrineTherapie_VorzBeend.Checked = _optEndokrineTherapie_Keine.Checked = false;
				_optAntikTrastuzumab_Geplant.Checked = _optAntikTrastuzumab_Andauernd.Checked = _optAntikTrastuzumab_RegAbg.Checked = _optAntikTrastuzumab_VorzBeend.Checked = _optAntikTrastuzumab_Keine.Checked = false;

				// A null answer leaves every button of the group unchecked. An enum value outside
				// the five listed cases also leaves the group blank.
				if (_BrkDocument.BPK_Strahlentherapie.HasValue)
				{
					if (_BrkDocument.BPK_Strahlentherapie.Value == Services.Dmp.Contract.DmpBK_BPK_Strahlentherapie.Geplant)
					{
						_optStrahlentherapie_Geplant.Checked = true;
					}
					else if (_BrkDocument.BPK_Strahlentherapie.Value == Services.Dmp.Contract.DmpBK_BPK_Strahlentherapie.Andauernd)
					{
						_optStrahlentherapie_Andauernd.Checked = true;
					}
					else if (_BrkDocument.BPK_Strahlentherapie.Value == Services.Dmp.Contract.DmpBK_BPK_Strahlentherapie.RegulaerAbgeschlossen)
					{
						_optStrahlentherapie_RegAbg.Checked = true;
					}
					else if (_BrkDocument.BPK_Strahlentherapie.Value == Services.Dmp.Contract.DmpBK_BPK_Strahlentherapie.VorzeitigBeendet)
					{
						_optStrahlentherapie_VorzBeend.Checked = true;
					}
					else if (_BrkDocument.BPK_Strahlentherapie.Value == Services.Dmp.Contract.DmpBK_BPK_Strahlentherapie.Keine)
					{
						_optStrahlentherapie_Keine.Checked = true;
					}
				}
				if (_BrkDocument.BPK_Chemotherapie.HasValue)
				{
					if (_BrkDocument.BPK_Chemotherapie.Value == Services.Dmp.Contract.DmpBK_BPK_Chemotherapie.Geplant)
					{
						_optChemotherapie_Geplant.Checked = true;
					}
					else if (_BrkDocument.BPK_Chemotherapie.Value == Services.Dmp.Contract.DmpBK_BPK_Chemotherapie.Andauernd)
					{
						_optChemotherapie_Andauernd.Checked = true;
					}
					else if (_BrkDocument.BPK_Chemotherapie.Value == Services.Dmp.Contract.DmpBK_BPK_Chemotherapie.RegulaerAbgeschlossen)
					{
						_optChemotherapie_RegAbg.Checked = true;
					}
					else if (_BrkDocument.BPK_Chemotherapie.Value == Services.Dmp.Contract.DmpBK_BPK_Chemotherapie.VorzeitigBeendet)
					{
						_optChemotherapie_VorzBeend.Checked = true;
					}
					else if (_BrkDocument.BPK_Chemotherapie.Value == Services.Dmp.Contract.DmpBK_BPK_Chemotherapie.Keine)
					{
						_optChemotherapie_Keine.Checked = true;
					}
				}
				if (_BrkDocument.BPK_EndokrineTherapie.HasValue)
				{
					if (_BrkDocument.BPK_EndokrineTherapie.Value == Services.Dmp.Contract.DmpBK_BPK_EndokrineTherapie.Geplant)
					{
						_optEndokrineTherapie_Geplant.Checked = true;
					}
					else if (_BrkDocument.BPK_EndokrineTherapie.Value == Services.Dmp.Contract.DmpBK_BPK_EndokrineTherapie.Andauernd)
					{
						_optEndokrineTherapie_Andauernd.Checked = true;
					}
					else if (_BrkDocument.BPK_EndokrineTherapie.Value == Services.Dmp.Contract.DmpBK_BPK_EndokrineTherapie.RegulaerAbgeschlossen)
					{
						_optEndokrineTherapie_RegAbg.Checked = true;
					}
					else if (_BrkDocument.BPK_EndokrineTherapie.Value == Services.Dmp.Contract.DmpBK_BPK_EndokrineTherapie.VorzeitigBeendet)
					{
						_optEndokrineTherapie_VorzBeend.Checked = true;
					}
					else if (_BrkDocument.BPK_EndokrineTherapie.Value == Services.Dmp.Contract.DmpBK_BPK_EndokrineTherapie.Keine)
					{
						_optEndokrineTherapie_Keine.Checked = true;
					}
				}
				if (_BrkDocument.BPK_AntikTrastuzumab.HasValue)
				{
					if (_BrkDocument.BPK_AntikTrastuzumab.Value == Services.Dmp.Contract.DmpBK_BPK_AntikTrastuzumab.Geplant)
					{
						_optAntikTrastuzumab_Geplant.Checked = true;
					}
					else if (_BrkDocument.BPK_AntikTrastuzumab.Value == Services.Dmp.Contract.DmpBK_BPK_AntikTrastuzumab.Andauernd)
					{
						_optAntikTrastuzumab_Andauernd.Checked = true;
					}
					else if (_BrkDocument.BPK_AntikTrastuzumab.Value == Services.Dmp.Contract.DmpBK_BPK_AntikTrastuzumab.RegulaerAbgeschlossen)
					{
						_optAntikTrastuzumab_RegAbg.Checked = true;
					}
					else if (_BrkDocument.BPK_AntikTrastuzumab.Value == Services.Dmp.Contract.DmpBK_BPK_AntikTrastuzumab.VorzeitigBeendet)
					{
						_optAntikTrastuzumab_VorzBeend.Checked = true;
					}
					else if (_BrkDocument.BPK_AntikTrastuzumab.Value == Services.Dmp.Contract.DmpBK_BPK_AntikTrastuzumab.Keine)
					{
						_optAntikTrastuzumab_Keine.Checked = true;
					}
				}


				// The height follows the visible panel so the hosting form does not reserve room
				// for the hidden one. With the designer sizes this gives 256 + 40 = 296.
				this.Height = pnlOldVersion.Height + 40;
			}
			else
			{
				pnlOldVersion.Visible = false;
				pnlNewVersion.Visible = true;

				// Start from an empty state so answers of a previously loaded document do not remain.
				_optBPK_AktAdjEndokrineTherapie_ATI.Checked = _optBPK_AktAdjEndokrineTherapie_Tamoxifen.Checked = _optBPK_AktAdjEndokrineTherapie_Andere.Checked = _optBPK_AktAdjEndokrineTherapie_Keine.Checked = _optBPK_AktAdjEndokrineTherapie_Geplant.Checked = false;
				_optBPK_NebenwAktAdjEndokrineTherapie_Nein.Checked = _optBPK_NebenwAktAdjEndokrineTherapie_NB.Checked = _optBPK_NebenwAktAdjEndokrineTherapie_MB.Checked = _optBPK_NebenwAktAdjEndokrineTherapie_SB.Checked = _optBPK_NebenwAktAdjEndokrineTherapie_NE.Checked = false;
				_optBPK_FortfAdjEndokrineTherapie_Abgebrochen.Checked = _optBPK_FortfAdjEndokrineTherapie_Abgeschlossen.Checked = _optBPK_FortfAdjEndokrineTherapie_Andauernd_4.Checked = _optBPK_FortfAdjEndokrineTherapie_Andauernd_5.Checked = _optBPK_FortfAdjEndokrineTherapie_Keine.Checked = false;
				_optBPK_DXABefund_Auff.Checked = _optBPK_DXABefund_Unauff.Checked = _optBPK_DXABefund_Unbek.Checked = false;

				// This answer is a flags value shown as independent check boxes, so several boxes
				// can end up checked at once. For example, ATI | Tamoxifen checks both of those
				// boxes.
				if (_BrkDocument.BPK_AktAdjEndokrineTherapie.HasValue)
				{
					if (_BrkDocument.BPK_AktAdjEndokrineTherapie.Value.HasFlag(Services.Dmp.Contract.DmpBK_BPK_AktAdjEndokrineTherapie.Aromataseinhibitoren))
					{
						_optBPK_AktAdjEndokrineTherapie_ATI.Checked = true;
					}
					if (_BrkDocument.BPK_AktAdjEndokrineTherapie.Value.HasFlag(Services.Dmp.Contract.DmpBK_BPK_AktAdjEndokrineTherapie.Tamoxifen))
					{
						_optBPK_AktAdjEndokrineTherapie_Tamoxifen.Checked = true;
					}
					if (_BrkDocument.BPK_AktAdjEndokrineTherapie.Value.HasFlag(Services.Dmp.Contract.DmpBK_BPK_AktAdjEndokrineTherapie.Andere))
					{
						_optBPK_AktAdjEndokrineTherapie_Andere.Checked = true;
					}
					if (_BrkDocument.BPK_AktAdjEndokrineTherapie.Value.HasFlag(Services.Dmp.Contract.DmpBK_BPK_AktAdjEndokrineTherapie.Keine))
					{
						_optBPK_AktAdjEndokrineTherapie_Keine.Checked = true;
					}
					if (_BrkDocument.BPK_AktAdjEndokrineTherapie.Value.HasFlag(Services.Dmp.Contract.DmpBK_BPK_AktAdjEndokrineTherapie.EndokrineTherapieGeplant))
					{
						_optBPK_AktAdjEndokrineTherapie_Geplant.Checked = true;
					}
				}


				if (_BrkDocument.BPK_NebenwAktAdjEndokrineTherapie.HasValue)
				{
					// Switching on the nullable value is fine here: a case label matches only when
					// the value is non-null and equal, so any other value leaves the group
					// unchecked.
					switch (_BrkDocument.BPK_NebenwAktAdjEndokrineTherapie)
					{
						case Services.Dmp.Contract.DmpBK_BPK_NebenwAktAdjEndokrineTherapie.Nein:
							_optBPK_NebenwAktAdjEndokrineTherapie_Nein.Checked = true;
							break;
						case Services.Dmp.Contract.DmpBK_BPK_NebenwAktAdjEndokrineTherapie.NichtBelastend:
							_optBPK_NebenwAktAdjEndokrineTherapie_NB.Checked = true;
							break;
						case Services.Dmp.Contract.DmpBK_BPK_NebenwAktAdjEndokrineTherapie.MaessigBelastend:
							_optBPK_NebenwAktAdjEndokrineTherapie_MB.Checked = true;
							break;
						case Services.Dmp.Contract.DmpBK_BPK_NebenwAktAdjEndokrineTherapie.StarkBelastend:
							_optBPK_NebenwAktAdjEndokrineTherapie_SB.Checked = true;
							break;
						case Services.Dmp.Contract.DmpBK_BPK_NebenwAktAdjEndokrineTherapie.NichtErfragt:
							_optBPK_NebenwAktAdjEndokrineTherapie_NE.Checked = true;
							break;
					}
				}

				if (_BrkDocument.BPK_FortfAdjEndokrineTherapie.HasValue)
				{
					switch (_BrkDocument.BPK_FortfAdjEndokrineTherapie)
					{
						// The "Abgebrochen" button corresponds to the VorAbgeschlosseneun member.
						// The "_4" and "_5" buttons correspond to SeitWeniger5Jahren and Fuenf.
						// The handler below must keep the same pairing in the other direction.
						case Services.Dmp.Contract.DmpBK_BPK_FortfAdjEndokrineTherapie.AbbruchVor5Jahren:
							_optBPK_FortfAdjEndokrineTherapie_Abgebrochen.Checked = true;
							break;
						case Services.Dmp.Contract.DmpBK_BPK_FortfAdjEndokrineTherapie.AbschlussNach5Jahren:
							_optBPK_FortfAdjEndokrineTherapie_Abgeschlossen.Checked = true;
							break;
						case Services.Dmp.Contract.DmpBK_BPK_FortfAdjEndokrineTherapie.AndauerndUnter5Jahren:
							_optBPK_FortfAdjEndokrineTherapie_Andauernd_4.Checked = true;
							break;
						case Services.Dmp.Contract.DmpBK_BPK_FortfAdjEndokrineTherapie.AndauerndUeber5Jahre:
							_optBPK_FortfAdjEndokrineTherapie_Andauernd_5.Checked = true;
							break;
						case Services.Dmp.Contract.DmpBK_BPK_FortfAdjEndokrineTherapie.KeineEndokrineTherapie:
							_optBPK_FortfAdjEndokrineTherapie_Keine.Checked = true;
							break;
					}
				}

				if (_BrkDocument.BPK_DXABefund.HasValue)
				{
					switch (_BrkDocument.BPK_DXABefund)
					{
						case Services.Dmp.Contract.DmpBK_BPK_DXABefund.Auffaellig:
							_optBPK_DXABefund_Auff.Checked = true;
							break;
						case Services.Dmp.Contract.DmpBK_BPK_DXABefund.Unauffaellig:
							_optBPK_DXABefund_Unauff.Checked = true;
							break;
						case Services.Dmp.Contract.DmpBK_BPK_DXABefund.Unbekannt:
							_optBPK_DXABefund_Unbek.Checked = true;
							break;
					}
				}

				// With the designer sizes this gives 494 + 40 = 534.
				this.Height = pnlNewVersion.Height + 40;
			}


			// Runs before the handlers are attached, so the initial label colours come from the
			// stored data alone.
			_IsLoading = false;
			ValidateMandatoryFields();
			EnableFields();
			InitializeEvents();
		}

		/// <summary>
		/// Every handler is removed before it is added, so calling InitializeControls again does
		/// not register a handler twice. Removing a delegate that was never added is a no-op, so
		/// the first call is unaffected. Only the visible layout's buttons are wired.
		/// </summary>
		private void InitializeEvents()
		{
			if (IsOldInterfaceVersion)
			{
				// Each group shares one handler per question. The handler reads every button of
				// that group, so it does not matter which one raised the event.
				_optStrahlentherapie_Geplant.CheckedChanged -= new EventHandler(_optStrahlentherapie_CheckedChanged);
				_optStrahlentherapie_Andauernd.CheckedChanged -= new EventHandler(_optStrahlentherapie_CheckedChanged);
				_optStrahlentherapie_RegAbg.CheckedChanged -= new EventHandler(_optStrahlentherapie_CheckedChanged);
				_optStrahlentherapie_VorzBeend.CheckedChanged -= new EventHandler(_optStrahlentherapie_CheckedChanged);
				_optStrahlentherapie_Keine.CheckedChanged -= new EventHandler(_optStrahlentherapie_CheckedChanged);

				_optChemotherapie_Geplant.CheckedChanged -= new EventHandler(_optChemotherapie_CheckedChanged);
				_optChemotherapie_Andauernd.CheckedChanged -= new EventHandler(_optChemotherapie_CheckedChanged);
				_optChemotherapie_RegAbg.CheckedChanged -= new EventHandler(_optChemotherapie_CheckedChanged);
				_optChemotherapie_VorzBeend.CheckedChanged -= new EventHandler(_optChemotherapie_CheckedChanged);
				_optChemotherapie_Keine.CheckedChanged -= new EventHandler(_optChemotherapie_CheckedChanged);

				_optEndokrineTherapie_Geplant.CheckedChanged -= new EventHandler(_optEndokrineTherapie_CheckedChanged);
				_optEndokrineTherapie_Andauernd.CheckedChanged -= new EventHandler(_optEndokrineTherapie_CheckedChanged);
				_optEndokrineTherapie_RegAbg.CheckedChanged -= new EventHandler(_optEndokrineTherapie_CheckedChanged);
				_optEndokrineTherapie_VorzBeend.CheckedChanged -= new EventHandler(_optEndokrineTherapie_CheckedChanged);
				_optEndokrineTherapie_Keine.CheckedChanged -= new EventHandler(_optEndokrineTherapie_CheckedChanged);

				_optAntikTrastuzumab_Geplant.CheckedChanged -= new EventHandler(_optAntikTrastuzumab_CheckedChanged);
				_optAntikTrastuzumab_Andauernd.CheckedChanged -= new EventHandler(_optAntikTrastuzumab_CheckedChanged);
				_optAntikTrastuzumab_RegAbg.CheckedChanged -= new EventHandler(_optAntikTrastuzumab_CheckedChanged);
				_optAntikTrastuzumab_VorzBeend.CheckedChanged -= new EventHandler(_optAntikTrastuzumab_CheckedChanged);
				_optAntikTrastuzumab_Keine.CheckedChanged -= new EventHandler(_optAntikTrastuzumab_CheckedChanged);

				_optStrahlentherapie_Geplant.CheckedChanged += new EventHandler(_optStrahlentherapie_CheckedChanged);
				_optStrahlentherapie_Andauernd.CheckedChanged += new EventHandler(_optStrahlentherapie_CheckedChanged);
				_optStrahlentherapie_RegAbg.CheckedChanged += new EventHandler(_optStrahlentherapie_CheckedChanged);
				_optStrahlentherapie_VorzBeend.CheckedChanged += new EventHandler(_optStrahlentherapie_CheckedChanged);
				_optStrahlentherapie_Keine.CheckedChanged += new EventHandler(_optStrahlentherapie_CheckedChanged);

				_optChemotherapie_Geplant.CheckedChanged += new EventHandler(_optChemotherapie_CheckedChanged);
				_optChemotherapie_Andauernd.CheckedChanged += new EventHandler(_optChemotherapie_CheckedChanged);
				_optChemotherapie_RegAbg.CheckedChanged += new EventHandler(_optChemotherapie_CheckedChanged);
				_optChemotherapie_VorzBeend.CheckedChanged += new EventHandler(_optChemotherapie_CheckedChanged);
				_optChemotherapie_Keine.CheckedChanged += new EventHandler(_optChemotherapie_CheckedChanged);

				_optEndokrineTherapie_Geplant.CheckedChanged += new EventHandler(_optEndokrineTherapie_CheckedChanged);
				_optEndokrineTherapie_Andauernd.CheckedChanged += new EventHandler(_optEndokrineTherapie_CheckedChanged);
				_optEndokrineTherapie_RegAbg.CheckedChanged += new EventHandler(_optEndokrineTherapie_CheckedChanged);
				_optEndokrineTherapie_VorzBeend.CheckedChanged += new EventHandler(_optEndokrineTherapie_CheckedChanged);
				_optEndokrineTherapie_Keine.CheckedChanged += new EventHandler(_optEndokrineTherapie_CheckedChanged);

				_optAntikTrastuzumab_Geplant.CheckedChanged += new EventHandler(_optAntikTrastuzumab_CheckedChanged);
				_optAntikTrastuzumab_Andauernd.CheckedChanged += new EventHandler(_optAntikTrastuzumab_CheckedChanged);
				_optAntikTrastuzumab_RegAbg.CheckedChanged += new EventHandler(_optAntikTrastuzumab_CheckedChanged);
				_optAntikTrastuzumab_VorzBeend.CheckedChanged += new EventHandler(_optAntikTrastuzumab_CheckedChanged);
				_optAntikTrastuzumab_Keine.CheckedChanged += new EventHandler(_optAntikTrastuzumab_CheckedChanged);
			}
			else
			{
				_optBPK_AktAdjEndokrineTherapie_ATI.CheckedChanged -= new EventHandler(_optBPK_AktAdjEndokrineTherapie_CheckedChanged);
				_optBPK_AktAdjEndokrineTherapie_Tamoxifen.CheckedChanged -= new EventHandler(_optBPK_AktAdjEndokrineTherapie_CheckedChanged);
				_optBPK_AktAdjEndokrineTherapie_Andere.CheckedChanged -= new EventHandler(_optBPK_AktAdjEndokrineTherapie_CheckedChanged);
				_optBPK_AktAdjEndokrineTherapie_Geplant.CheckedChanged -= new EventHandler(_optBPK_AktAdjEndokrineTherapie_CheckedChanged);
				_optBPK_AktAdjEndokrineTherapie_Keine.CheckedChanged -= new EventHandler(_optBPK_AktAdjEndokrineTherapie_CheckedChanged);

				_optBPK_NebenwAktAdjEndokrineTherapie_MB.CheckedChanged -= new EventHandler(_optBPK_NebenwAktAdjEndokrineTherapie_CheckedChanged);
				_optBPK_NebenwAktAdjEndokrineTherapie_NB.CheckedChanged -= new EventHandler(_optBPK_NebenwAktAdjEndokrineTherapie_CheckedChanged);
				_optBPK_NebenwAktAdjEndokrineTherapie_NE.CheckedChanged -= new EventHandler(_optBPK_NebenwAktAdjEndokrineTherapie_CheckedChanged);
				_optBPK_NebenwAktAdjEndokrineTherapie_Nein.CheckedChanged -= new EventHandler(_optBPK_NebenwAktAdjEndokrineTherapie_CheckedChanged);
				_optBPK_NebenwAktAdjEndokrineTherapie_SB.CheckedChanged -= new EventHandler(_optBPK_NebenwAktAdjEndokrineTherapie_CheckedChanged);

				_optBPK_FortfAdjEndokrineTherapie_Abgebrochen.CheckedChanged -= new EventHandler(_optBPK_FortfAdjEndokrineTherapie_CheckedChanged);
				_optBPK_FortfAdjEndokrineTherapie_Abgeschlossen.CheckedChanged -= new EventHandler(_optBPK_FortfAdjEndokrineTherapie_CheckedChanged);
				_optBPK_FortfAdjEndokrineTherapie_Andauernd_4.CheckedChanged -= new EventHandler(_optBPK_FortfAdjEndokrineTherapie_CheckedChanged);
				_optBPK_FortfAdjEndokrineTherapie_Andauernd_5.CheckedChanged -= new EventHandler(_optBPK_FortfAdjEndokrineTherapie_CheckedChanged);
				_optBPK_FortfAdjEndokrineTherapie_Keine.CheckedChanged -= new EventHandler(_optBPK_FortfAdjEndokrineTherapie_CheckedChanged);

				_optBPK_DXABefund_Auff.CheckedChanged -= new EventHandler(_optBPK_DXABefund_CheckedChanged);
				_optBPK_DXABefund_Unauff.CheckedChanged -= new EventHandler(_optBPK_DXABefund_CheckedChanged);
				_optBPK_DXABefund_Unbek.CheckedChanged -= new EventHandler(_optBPK_DXABefund_CheckedChanged);

				_optBPK_AktAdjEndokrineTherapie_ATI.CheckedChanged += new EventHandler(_optBPK_AktAdjEndokrineTherapie_CheckedChanged);
				_optBPK_AktAdjEndokrineTherapie_Tamoxifen.CheckedChanged += new EventHandler(_optBPK_AktAdjEndokrineTherapie_CheckedChanged);
				_optBPK_AktAdjEndokrineTherapie_Andere.CheckedChanged += new EventHandler(_optBPK_AktAdjEndokrineTherapie_CheckedChanged);
				_optBPK_AktAdjEndokrineTherapie_Geplant.CheckedChanged += new EventHandler(_optBPK_AktAdjEndokrineTherapie_CheckedChanged);
				_optBPK_AktAdjEndokrineTherapie_Keine.CheckedChanged += new EventHandler(_optBPK_AktAdjEndokrineTherapie_CheckedChanged);

				_optBPK_NebenwAktAdjEndokrineTherapie_MB.CheckedChanged += new EventHandler(_optBPK_NebenwAktAdjEndokrineTherapie_CheckedChanged);
				_optBPK_NebenwAktAdjEndokrineTherapie_NB.CheckedChanged += new EventHandler(_optBPK_NebenwAktAdjEndokrineTherapie_CheckedChanged);
				_optBPK_NebenwAktAdjEndokrineTherapie_NE.CheckedChanged += new EventHandler(_optBPK_NebenwAktAdjEndokrineTherapie_CheckedChanged);
				_optBPK_NebenwAktAdjEndokrineTherapie_Nein.CheckedChanged += new EventHandler(_optBPK_NebenwAktAdjEndokrineTherapie_CheckedChanged);
				_optBPK_NebenwAktAdjEndokrineTherapie_SB.CheckedChanged += new EventHandler(_optBPK_NebenwAktAdjEndokrineTherapie_CheckedChanged);

				_optBPK_FortfAdjEndokrineTherapie_Abgebrochen.CheckedChanged += new EventHandler(_optBPK_FortfAdjEndokrineTherapie_CheckedChanged);
				_optBPK_FortfAdjEndokrineTherapie_Abgeschlossen.CheckedChanged += new EventHandler(_optBPK_FortfAdjEndokrineTherapie_CheckedChanged);
				_optBPK_FortfAdjEndokrineTherapie_Andauernd_4.CheckedChanged += new EventHandler(_optBPK_FortfAdjEndokrineTherapie_CheckedChanged);
				_optBPK_FortfAdjEndokrineTherapie_Andauernd_5.CheckedChanged += new EventHandler(_optBPK_FortfAdjEndokrineTherapie_CheckedChanged);
				_optBPK_FortfAdjEndokrineTherapie_Keine.CheckedChanged += new EventHandler(_optBPK_FortfAdjEndokrineTherapie_CheckedChanged);

				_optBPK_DXABefund_Auff.CheckedChanged += new EventHandler(_optBPK_DXABefund_CheckedChanged);
				_optBPK_DXABefund_Unauff.CheckedChanged += new EventHandler(_optBPK_DXABefund_CheckedChanged);
				_optBPK_DXABefund_Unbek.CheckedChanged += new EventHandler(_optBPK_DXABefund_CheckedChanged);

			}


			// The document's change notifications are followed only when the document is known not
			// to be PNP. A null IsPnp counts as PNP here, so no subscription is made.
			if (false == (_BrkDocument.IsPnp ?? true))
			{
				((Services.Dmp.Contract.DmpDocumentation)_BrkDocument).PropertyChanged -= new PropertyChangedEventHandler(_BrkDocument_PropertyChanged);
				((Services.Dmp.Contract.DmpDocumentation)_BrkDocument).PropertyChanged += new PropertyChangedEventHandler(_BrkDocument_PropertyChanged);
			}
		}

		/// <summary>
		/// Reads the whole group rather than the sender. Switching between two buttons raises
		/// CheckedChanged twice, once for the button being cleared and once for the one being set,
		/// and both calls end with the same final value. When all buttons are cleared
		/// (DeselectableRadioButton allows that), the answer becomes null.
		/// </summary>
		private void _optBPK_DXABefund_CheckedChanged(object sender, EventArgs e)
		{
			if (_IsLoading)
			{
				return;
			}
			if (_optBPK_DXABefund_Auff.Checked)
			{
				_BrkDocument.BPK_DXABefund = Services.Dmp.Contract.DmpBK_BPK_DXABefund.Auffaellig;
			}
			else if (_optBPK_DXABefund_Unauff.Checked)
			{
				_BrkDocument.BPK_DXABefund = Services.Dmp.Contract.DmpBK_BPK_DXABefund.Unauffaellig;
			}
			else if (_optBPK_DXABefund_Unbek.Checked)
			{
				_BrkDocument.BPK_DXABefund = Services.Dmp.Contract.DmpBK_BPK_DXABefund.Unbekannt;
			}
			else
			{
				_BrkDocument.BPK_DXABefund = null;
			}
			ValidateAll();
		}

		/// <summary>
		/// Same pattern as the DXA handler. Note the mapping from the "Abgebrochen" button to
		/// VorAbgeschlosseneun, which must match the load code in InitializeControls.
		/// </summary>
		private void _optBPK_FortfAdjEndokrineTherapie_CheckedChanged(object sender, EventArgs e)
		{
			if (_IsLoading)
			{
				return;
			}
			if (_optBPK_FortfAdjEndokrineTherapie_Abgebrochen.Checked)
			{
				_BrkDocument.BPK_FortfAdjEndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_FortfAdjEndokrineTherapie.AbbruchVor5Jahren;
			}
			else if (_optBPK_FortfAdjEndokrineTherapie_Abgeschlossen.Checked)
			{
				_BrkDocument.BPK_FortfAdjEndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_FortfAdjEndokrineTherapie.AbschlussNach5Jahren;
			}
			else if (_optBPK_FortfAdjEndokrineTherapie_Andauernd_4.Checked)
			{
				_BrkDocument.BPK_FortfAdjEndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_FortfAdjEndokrineTherapie.AndauerndUnter5Jahren;
			}
			else if (_optBPK_FortfAdjEndokrineTherapie_Andauernd_5.Checked)
			{
				_BrkDocument.BPK_FortfAdjEndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_FortfAdjEndokrineTherapie.AndauerndUeber5Jahre;
			}
			else if (_optBPK_FortfAdjEndokrineTherapie_Keine.Checked)
			{
				_BrkDocument.BPK_FortfAdjEndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_FortfAdjEndokrineTherapie.KeineEndokrineTherapie;
			}
			else
			{
				_BrkDocument.BPK_FortfAdjEndokrineTherapie = null;
			}
			ValidateAll();
		}

		/// <summary>
		/// Same pattern as the DXA handler: the last state of the whole group decides, and an empty
		/// group stores null.
		/// </summary>
		private void _optBPK_NebenwAktAdjEndokrineTherapie_CheckedChanged(object sender, EventArgs e)
		{
			if (_IsLoading)
			{
				return;
			}
			if (_optBPK_NebenwAktAdjEndokrineTherapie_Nein.Checked)
			{
				_BrkDocument.BPK_NebenwAktAdjEndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_NebenwAktAdjEndokrineTherapie.Nein;
			}
			else if (_optBPK_NebenwAktAdjEndokrineTherapie_NB.Checked)
			{
				_BrkDocument.BPK_NebenwAktAdjEndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_NebenwAktAdjEndokrineTherapie.NichtBelastend;
			}
			else if (_optBPK_NebenwAktAdjEndokrineTherapie_MB.Checked)
			{
				_BrkDocument.BPK_NebenwAktAdjEndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_NebenwAktAdjEndokrineTherapie.MaessigBelastend;
			}
			else if (_optBPK_NebenwAktAdjEndokrineTherapie_SB.Checked)
			{
				_BrkDocument.BPK_NebenwAktAdjEndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_NebenwAktAdjEndokrineTherapie.StarkBelastend;
			}
			else if (_optBPK_NebenwAktAdjEndokrineTherapie_NE.Checked)
			{
				_BrkDocument.BPK_NebenwAktAdjEndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_NebenwAktAdjEndokrineTherapie.NichtErfragt;
			}
			else
			{
				_BrkDocument.BPK_NebenwAktAdjEndokrineTherapie = null;
			}
			ValidateAll();
		}


		/// <summary>
		/// The stored value is rebuilt from all five boxes on every change, so unchecking a box
		/// removes its flag. The value is reset to null first and stays null when no box is
		/// checked, which keeps "nothing chosen" apart from the None member.
		/// </summary>
		private void _optBPK_AktAdjEndokrineTherapie_CheckedChanged(object sender, EventArgs e)
		{
			if (_IsLoading)
			{
				return;
			}
			_BrkDocument.BPK_AktAdjEndokrineTherapie = null;

			if (_optBPK_AktAdjEndokrineTherapie_ATI.Checked)
			{
				// This step must come before the |= below. A lifted |= on a null nullable enum
				// yields null again, so the value has to start from None before the first flag is
				// added.
				if (null == _BrkDocument.BPK_AktAdjEndokrineTherapie)
				{
					_BrkDocument.BPK_AktAdjEndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_AktAdjEndokrineTherapie.None;
				}
				// Example: with ATI and Keine checked, the result is None | ATI | Keine. No rule
				// stops "Keine" from being combined with a therapy.
				_BrkDocument.BPK_AktAdjEndokrineTherapie |= Services.Dmp.Contract.DmpBK_BPK_AktAdjEndokrineTherapie.Aromataseinhibitoren;
			}
			if (_optBPK_AktAdjEndokrineTherapie_Tamoxifen.Checked)
			{
				if (null == _BrkDocument.BPK_AktAdjEndokrineTherapie)
				{
					_BrkDocument.BPK_AktAdjEndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_AktAdjEndokrineTherapie.None;
				}
				_BrkDocument.BPK_AktAdjEndokrineTherapie |= Services.Dmp.Contract.DmpBK_BPK_AktAdjEndokrineTherapie.Tamoxifen;
			}
			if (_optBPK_AktAdjEndokrineTherapie_Andere.Checked)
			{
				if (null == _BrkDocument.BPK_AktAdjEndokrineTherapie)
				{
					_BrkDocument.BPK_AktAdjEndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_AktAdjEndokrineTherapie.None;
				}
				_BrkDocument.BPK_AktAdjEndokrineTherapie |= Services.Dmp.Contract.DmpBK_BPK_AktAdjEndokrineTherapie.Andere;
			}
			if (_optBPK_AktAdjEndokrineTherapie_Keine.Checked)
			{
				if (null == _BrkDocument.BPK_AktAdjEndokrineTherapie)
				{
					_BrkDocument.BPK_AktAdjEndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_AktAdjEndokrineTherapie.None;
				}
				_BrkDocument.BPK_AktAdjEndokrineTherapie |= Services.Dmp.Contract.DmpBK_BPK_AktAdjEndokrineTherapie.Keine;
			}
			if (_optBPK_AktAdjEndokrineTherapie_Geplant.Checked)
			{
				if (null == _BrkDocument.BPK_AktAdjEndokrineTherapie)
				{
					_BrkDocument.BPK_AktAdjEndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_AktAdjEndokrineTherapie.None;
				}
				_BrkDocument.BPK_AktAdjEndokrineTherapie |= Services.Dmp.Contract.DmpBK_BPK_AktAdjEndokrineTherapie.EndokrineTherapieGeplant;
			}

			ValidateAll();
		}

		/// <summary>
		/// Re-evaluates the four current-layout panels together, because a change to one answer can
		/// affect the result for another. It needs _Validator to be set.
		/// </summary>
		private void ValidateAll()
		{
			_Validator.ValidateField(_pnlAktAdjEndokrineTherapie);
			_Validator.ValidateField(_pnlNebenwAktAdjEndokrineTherapie);
			_Validator.ValidateField(_pnlFortfAdjEndokrineTherapie);
			_Validator.ValidateField(_pnlDXABefund);
		}



		/// <summary>
		/// Reacts only to the enrolment and anamnesis properties that feed the mandatory rules. The
		/// names are compared as strings, so renaming one of those properties on the document
		/// silently stops this refresh.
		/// </summary>
		private void _BrkDocument_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "Ein_ErstmanPrimaerTumor"
				|| e.PropertyName == "Ein_ManifestKolatBrustkrebs"
				|| e.PropertyName == "Ein_LokoregionaeresRezidiv"
				|| e.PropertyName == "Ein_FernmetastErstGesichert"
				|| e.PropertyName == "Ana_AktBehandStatusOpVorgehen"
				|| e.PropertyName == "EEW_EinschreibungWegen")
			{
				// Label colours are refreshed before the panels are validated. Which panels get
				// validated depends on the layout currently shown.
				EnableFields();
				ValidateMandatoryFields();

				if (IsOldInterfaceVersion)
				{
					_Validator.ValidateField(_pnlStrahlentherapie);
					_Validator.ValidateField(_pnlChemotherapie);
					_Validator.ValidateField(_pnlEndokrineTherapie);
					_Validator.ValidateField(_pnlAntikTrastuzumab);
				}
				else
				{
					ValidateAll();

				}
			}
		}

		/// <summary>
		/// Has no visible effect on any control.
		/// </summary>
		private void EnableFields()
		{
			if (false == (_BrkDocument.IsPnp ?? true))
			{
				bool firstDocu = IsFirstDocumentation;
			}
		}

		/// <summary>
		/// Colours the four old-layout labels as mandatory or optional. On a first documentation
		/// this happens only in the old layout; the current-layout questions are covered by
		/// ValidateAll through the validator instead. A follow-up documentation uses FdIsStdCheck1
		/// alone.
		/// </summary>
		private void ValidateMandatoryFields()
		{
			// A null flag is treated as a follow-up documentation here (see IsFirstDocumentation
			// for the opposite default).
			if (_BrkDocument.IsFirstDocumentation ?? false)
			{
				if (IsOldInterfaceVersion)
				{
					//Behandlung des Primärtumors / Kontralateralen Brustkrebses
					{
						// The same rule is repeated below for chemotherapy, endocrine therapy and
						// trastuzumab; only the field and the label differ. A change to one block
						// has to be mirrored in the other three.
						bool mandatory = false;

						// For PNP documents the rule is simply: mandatory while unanswered.
						if (_BrkDocument.IsPnp ?? false)
						{
							if (false == _BrkDocument.BPK_Strahlentherapie.HasValue)
							{
								mandatory = true;
							}
						}
						else
						{
							// Records that at least one of the five checks matched. The final
							// status check below can only raise the mandatory flag when this is
							// true.
							bool mandatoryExists = false;

							//PNP-Option 2: Patienten mit der Option PNP (Eingeschrieben) können noch mit dem Status 'Entscheidung andere Therapieoption' eingeschrieben sein. Mit diesem Status bleiben die Diagnostikfragebögen offen. Das Behandlungsprotokoll muss nachdokumentiert werden, muss aber nicht umfangreich ausgefüllt werden. Die HB Chirurgie und die HB Stand Nachsorge muss nicht dokumentiert werden. (Entscheidung andere Therapieoption)   
							//Wenn alle HB abgeschlossen sind, kann die Ersterfassung zugeschickt werden
							if (_ValidationHelper.IsStdCheck1())
							{
								if (false == _BrkDocument.BPK_Strahlentherapie.HasValue)
								{
									mandatory = true;
									mandatoryExists = true;
								}
							}

							//PNP-Option 4: In seltenen Einzelfällen kann es sein, dass ein Datensatz mit dem Status "Entscheidung andere Therapieoption" und den dazugehörigen Pflichtfeldern in den verschiedenen Diagnostik-/Behandlungstypen an den ZfP übertragen wird. Erst zu einem späteren Zeitpunkt erfolgt dann die Schließung der Diagnostikfragebögen, ohne dass zwischenzeitlich Daten im KIS verändert wurden. Der DM-Dokumentationsbogen enthält dann alle Pflichtdaten. Damit der Ersterfassungsbogen trotzdem maschinell an den ZfP übertragen werden kann, soll der DM-Dokumentationsbogen im Nachhinein auf den Status "habe PNP" gesetzt werden.
							if (_ValidationHelper.IsStdCheck2())
							{
								if (false == _BrkDocument.BPK_Strahlentherapie.HasValue)
								{
									mandatory = true;
									mandatoryExists = true;
								}
							}

							//PNP-Option 6: Patienten mit der Option PNP (Eingeschrieben) können mit dem Status 'Entscheidung gegen Einschreibung' eingeschrieben sein und die Diagnostikfragebögen sind geschlossen worden. Das Behandlungsprotokoll muss in Folge nicht umfangreich ausgefüllt werden. Damit der Ersterfassungsbogen trotzdem maschinell an den ZfP übertragen werden kann, führen Sie bitte folgende Arbeitsschritte im KIS/Evlerio durch:öffnen Sie den DM-Dokumentationsbogen über die Klinikliste auf dem Modulstarter Patientenakte.Auf der Seite Behandlungsdaten (PNP) setzen Sie den Status des Patienten über die Auswahlliste auf "habe PNP" und klicken auf Speichern. Bitte ergänzen Sie Pflichtfelder im Dokumentationsbogen, falls diese beim Speichern als offen gekennzeichnet werden. Der Patient muss nicht auf dem Diagnostikfragebogen markiert werden. Verwenden Sie bitte weiterhin den Status 'Entscheidung gegen Einschreibung' im Diagnostikfragebogen.
							if (_ValidationHelper.IsStdCheck3())
							{
								mandatory = false;
								mandatoryExists = true;
							}

							//PNP-Option 7: In seltenen Einzelfällen kann es sein, dass bei PNP-Patienten mit Option 4 aus den Diagnostikfragebögen nie Informationen für den DM-Doku-Export durch den Arzt zur Verfügung gestellt worden sind. Dann sind im DM-Doku auch keine Pflichtfelder ausgefüllt worden. Dies betrifft dann auch die HB Chirurgie mit den Fragen "Therapieverzicht Op" und "Art Operation", sowie die HB Stand Nachsorge mit den Fragen "Datum Feststellung", "Nachsorge Art" und "Assoziierter Tumor". Damit der Ersterfassungsbogen maschinell übertragen werden kann, sind diese Pflichtfelder dann im Export mit einem Wert zu versehen. Bitte beachten Sie dabei die Implementierungshinweise.
							if (_ValidationHelper.IsStdCheck4())
							{
								mandatory = false;
								mandatoryExists = true;
							}

							//PNP-Option 8: Patienten mit der Option PNP (Eingeschrieben) können mit dem Status 'Entscheidung gegen Einschreibung' eingeschrieben sein und die Diagnostikfragebögen sind geschlossen worden. Das Behandlungsprotokoll muss zwingend ausgefüllt werden. Dazu loggen Sie sich auf auf der Plattform ein und rufen die Übersichtsseite auf. Im linken Bereich sehen Sie die eingeschriebene Patientin. In der Zeile befindet sich ein Icon bei Bearbeiten. Klicken Sie auf PNP. Sie werden dann zur Seite Behandlungsprotokoll PNP geleitet. Bitte senden Sie von dort die Ersterfassung zum ZfP.
							if (_ValidationHelper.IsStdCheck5())
							{
								mandatory = false;
								mandatoryExists = true;
							}


							//wenn man mit keinem ++ (PNP) aussteigt, dann gelbe Stellen nach * prüfen
							//AnaBehandStatusOpVorgehen = 1 = OP Vorgehen = Therapieverzicht (OP-Vorgehen)
							//AnaBehandStatusOpVorgehen = 2 = Anti-HormonTherapie verordnet
							if (_BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue)
							{
								if (_BrkDocument.Ana_AktBehandStatusOpVorgehen.Value == Services.Dmp.Contract.DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant ||
									_BrkDocument.Ana_AktBehandStatusOpVorgehen.Value == Services.Dmp.Contract.DmpBK_Ana_AktBehandStatusOpVorgehen.Postoperativ)
								{
									if (false == _BrkDocument.BPK_Strahlentherapie.HasValue)
									{
										if (mandatoryExists)
										{
											mandatory = true;
										};
									}
								}
							}


						}

						// Both colours are always assigned, so a label that was marked earlier
						// returns to normal once the rule no longer applies.
						if (mandatory)
						{
							_lblBPK_Strahlentherapie.ForeColor = DmpUtilities.MANDATORY_COLOR;
						}
						else
						{
							_lblBPK_Strahlentherapie.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
						}
					}


					{
						// Same rule as the radiotherapy block above, applied to chemotherapy.
						bool mandatory = false;

						if (_BrkDocument.IsPnp ?? false)
						{
							if (false == _BrkDocument.BPK_Chemotherapie.HasValue)
							{
								mandatory = true;
							}
						}
						else
						{
							bool mandatoryExists = false;

							//PNP-Option 2: Patienten mit der Option PNP (Eingeschrieben) können noch mit dem Status 'Entscheidung andere Therapieoption' eingeschrieben sein. Mit diesem Status bleiben die Diagnostikfragebögen offen. Das Behandlungsprotokoll muss nachdokumentiert werden, muss aber nicht umfangreich ausgefüllt werden. Die HB Chirurgie und die HB Stand Nachsorge muss nicht dokumentiert werden. (Entscheidung andere Therapieoption)   
							//Wenn alle HB abgeschlossen sind, kann die Ersterfassung zugeschickt werden
							if (_ValidationHelper.IsStdCheck1())
							{
								if (false == _BrkDocument.BPK_Chemotherapie.HasValue)
								{
									mandatory = true;
									mandatoryExists = true;
								}
							}

							//PNP-Option 4: In seltenen Einzelfällen kann es sein, dass ein Datensatz mit dem Status "Entscheidung andere Therapieoption" und den dazugehörigen Pflichtfeldern in den verschiedenen Diagnostik-/Behandlungstypen an den ZfP übertragen wird. Erst zu einem späteren Zeitpunkt erfolgt dann die Schließung der Diagnostikfragebögen, ohne dass zwischenzeitlich Daten im KIS verändert wurden. Der DM-Dokumentationsbogen enthält dann alle Pflichtdaten. Damit der Ersterfassungsbogen trotzdem maschinell an den ZfP übertragen werden kann, soll der DM-Dokumentationsbogen im Nachhinein auf den Status "habe PNP" gesetzt werden.
							if (_ValidationHelper.IsStdCheck2())
							{
								if (false == _BrkDocument.BPK_Chemotherapie.HasValue)
								{
									mandatory = true;
									mandatoryExists = true;
								}
							}

							//PNP-Option 6: Patienten mit der Option PNP (Eingeschrieben) können mit dem Status 'Entscheidung gegen Einschreibung' eingeschrieben sein und die Diagnostikfragebögen sind geschlossen worden. Das Behandlungsprotokoll muss in Folge nicht umfangreich ausgefüllt werden. Damit der Ersterfassungsbogen trotzdem maschinell an den ZfP übertragen werden kann, führen Sie bitte folgende Arbeitsschritte im KIS/Evlerio durch:öffnen Sie den DM-Dokumentationsbogen über die Klinikliste auf dem Modulstarter Patientenakte.Auf der Seite Behandlungsdaten (PNP) setzen Sie den Status des Patienten über die Auswahlliste auf "habe PNP" und klicken auf Speichern. Bitte ergänzen Sie Pflichtfelder im Dokumentationsbogen, falls diese beim Speichern als offen gekennzeichnet werden. Der Patient muss nicht auf dem Diagnostikfragebogen markiert werden. Verwenden Sie bitte weiterhin den Status 'Entscheidung gegen Einschreibung' im Diagnostikfragebogen.
							if (_ValidationHelper.IsStdCheck3())
							{
								mandatory = false;
								mandatoryExists = true;
							}

							//PNP-Option 7: In seltenen Einzelfällen kann es sein, dass bei PNP-Patienten mit Option 4 aus den Diagnostikfragebögen nie Informationen für den DM-Doku-Export durch den Arzt zur Verfügung gestellt worden sind. Dann sind im DM-Doku auch keine Pflichtfelder ausgefüllt worden. Dies betrifft dann auch die HB Chirurgie mit den Fragen "Therapieverzicht Op" und "Art Operation", sowie die HB Stand Nachsorge mit den Fragen "Datum Feststellung", "Nachsorge Art" und "Assoziierter Tumor". Damit der Ersterfassungsbogen maschinell übertragen werden kann, sind diese Pflichtfelder dann im Export mit einem Wert zu versehen. Bitte beachten Sie dabei die Implementierungshinweise.
							if (_ValidationHelper.IsStdCheck4())
							{
								mandatory = false;
								mandatoryExists = true;
							}

							//PNP-Option 8: Patienten mit der Option PNP (Eingeschrieben) können mit dem Status 'Entscheidung gegen Einschreibung' eingeschrieben sein und die Diagnostikfragebögen sind geschlossen worden. Das Behandlungsprotokoll muss zwingend ausgefüllt werden. Dazu loggen Sie sich auf auf der Plattform ein und rufen die Übersichtsseite auf. Im linken Bereich sehen Sie die eingeschriebene Patientin. In der Zeile befindet sich ein Icon bei Bearbeiten. Klicken Sie auf PNP. Sie werden dann zur Seite Behandlungsprotokoll PNP geleitet. Bitte senden Sie von dort die Ersterfassung zum ZfP.
							if (_ValidationHelper.IsStdCheck5())
							{
								mandatory = false;
								mandatoryExists = true;
							}


							//wenn man mit keinem ++ (PNP) aussteigt, dann gelbe Stellen nach * prüfen
							//AnaBehandStatusOpVorgehen = 1 = OP Vorgehen = Therapieverzicht (OP-Vorgehen)
							//AnaBehandStatusOpVorgehen = 2 = Anti-HormonTherapie verordnet
							if (_BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue)
							{
								if (_BrkDocument.Ana_AktBehandStatusOpVorgehen.Value == Services.Dmp.Contract.DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant ||
									_BrkDocument.Ana_AktBehandStatusOpVorgehen.Value == Services.Dmp.Contract.DmpBK_Ana_AktBehandStatusOpVorgehen.Postoperativ)
								{
									if (false == _BrkDocument.BPK_Chemotherapie.HasValue)
									{
										if (mandatoryExists)
										{
											mandatory = true;
										};
									}
								}
							}


						}

						if (mandatory)
						{
							_lblChemotherapie.ForeColor = DmpUtilities.MANDATORY_COLOR;
						}
						else
						{
							_lblChemotherapie.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
						}
					}


					{
						// Same rule as the radiotherapy block, applied to endocrine therapy.
						bool mandatory = false;

						if (_BrkDocument.IsPnp ?? false)
						{
							if (false == _BrkDocument.BPK_EndokrineTherapie.HasValue)
							{
								mandatory = true;
							}
						}
						else
						{
							bool mandatoryExists = false;

							//PNP-Option 2: Patienten mit der Option PNP (Eingeschrieben) können noch mit dem Status 'Entscheidung andere Therapieoption' eingeschrieben sein. Mit diesem Status bleiben die Diagnostikfragebögen offen. Das Behandlungsprotokoll muss nachdokumentiert werden, muss aber nicht umfangreich ausgefüllt werden. Die HB Chirurgie und die HB Stand Nachsorge muss nicht dokumentiert werden. (Entscheidung andere Therapieoption)   
							//Wenn alle HB abgeschlossen sind, kann die Ersterfassung zugeschickt werden
							if (_ValidationHelper.IsStdCheck1())
							{
								if (false == _BrkDocument.BPK_EndokrineTherapie.HasValue)
								{
									mandatory = true;
									mandatoryExists = true;
								}
							}

							//PNP-Option 4: In seltenen Einzelfällen kann es sein, dass ein Datensatz mit dem Status "Entscheidung andere Therapieoption" und den dazugehörigen Pflichtfeldern in den verschiedenen Diagnostik-/Behandlungstypen an den ZfP übertragen wird. Erst zu einem späteren Zeitpunkt erfolgt dann die Schließung der Diagnostikfragebögen, ohne dass zwischenzeitlich Daten im KIS verändert wurden. Der DM-Dokumentationsbogen enthält dann alle Pflichtdaten. Damit der Ersterfassungsbogen trotzdem maschinell an den ZfP übertragen werden kann, soll der DM-Dokumentationsbogen im Nachhinein auf den Status "habe PNP" gesetzt werden.
							if (_ValidationHelper.IsStdCheck2())
							{
								if (false == _BrkDocument.BPK_EndokrineTherapie.HasValue)
								{
									mandatory = true;
									mandatoryExists = true;
								}
							}

							//PNP-Option 6: Patienten mit der Option PNP (Eingeschrieben) können mit dem Status 'Entscheidung gegen Einschreibung' eingeschrieben sein und die Diagnostikfragebögen sind geschlossen worden. Das Behandlungsprotokoll muss in Folge nicht umfangreich ausgefüllt werden. Damit der Ersterfassungsbogen trotzdem maschinell an den ZfP übertragen werden kann, führen Sie bitte folgende Arbeitsschritte im KIS/Evlerio durch:öffnen Sie den DM-Dokumentationsbogen über die Klinikliste auf dem Modulstarter Patientenakte.Auf der Seite Behandlungsdaten (PNP) setzen Sie den Status des Patienten über die Auswahlliste auf "habe PNP" und klicken auf Speichern. Bitte ergänzen Sie Pflichtfelder im Dokumentationsbogen, falls diese beim Speichern als offen gekennzeichnet werden. Der Patient muss nicht auf dem Diagnostikfragebogen markiert werden. Verwenden Sie bitte weiterhin den Status 'Entscheidung gegen Einschreibung' im Diagnostikfragebogen.
							if (_ValidationHelper.IsStdCheck3())
							{
								mandatory = false;
								mandatoryExists = true;
							}

							//PNP-Option 7: In seltenen Einzelfällen kann es sein, dass bei PNP-Patienten mit Option 4 aus den Diagnostikfragebögen nie Informationen für den DM-Doku-Export durch den Arzt zur Verfügung gestellt worden sind. Dann sind im DM-Doku auch keine Pflichtfelder ausgefüllt worden. Dies betrifft dann auch die HB Chirurgie mit den Fragen "Therapieverzicht Op" und "Art Operation", sowie die HB Stand Nachsorge mit den Fragen "Datum Feststellung", "Nachsorge Art" und "Assoziierter Tumor". Damit der Ersterfassungsbogen maschinell übertragen werden kann, sind diese Pflichtfelder dann im Export mit einem Wert zu versehen. Bitte beachten Sie dabei die Implementierungshinweise.
							if (_ValidationHelper.IsStdCheck4())
							{
								mandatory = false;
								mandatoryExists = true;
							}

							//PNP-Option 8: Patienten mit der Option PNP (Eingeschrieben) können mit dem Status 'Entscheidung gegen Einschreibung' eingeschrieben sein und die Diagnostikfragebögen sind geschlossen worden. Das Behandlungsprotokoll muss zwingend ausgefüllt werden. Dazu loggen Sie sich auf auf der Plattform ein und rufen die Übersichtsseite auf. Im linken Bereich sehen Sie die eingeschriebene Patientin. In der Zeile befindet sich ein Icon bei Bearbeiten. Klicken Sie auf PNP. Sie werden dann zur Seite Behandlungsprotokoll PNP geleitet. Bitte senden Sie von dort die Ersterfassung zum ZfP.
							if (_ValidationHelper.IsStdCheck5())
							{
								mandatory = false;
								mandatoryExists = true;
							}


							//wenn man mit keinem ++ (PNP) aussteigt, dann gelbe Stellen nach * prüfen
							//AnaBehandStatusOpVorgehen = 1 = OP Vorgehen = Therapieverzicht (OP-Vorgehen)
							//AnaBehandStatusOpVorgehen = 2 = Anti-HormonTherapie verordnet
							if (_BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue)
							{
								if (_BrkDocument.Ana_AktBehandStatusOpVorgehen.Value == Services.Dmp.Contract.DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant ||
									_BrkDocument.Ana_AktBehandStatusOpVorgehen.Value == Services.Dmp.Contract.DmpBK_Ana_AktBehandStatusOpVorgehen.Postoperativ)
								{
									if (false == _BrkDocument.BPK_EndokrineTherapie.HasValue)
									{
										if (mandatoryExists)
										{
											mandatory = true;
										};
									}
								}
							}


						}


						if (mandatory)
						{
							_lblBPK_EndokrineTherapie.ForeColor = DmpUtilities.MANDATORY_COLOR;
						}
						else
						{
							_lblBPK_EndokrineTherapie.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
						}
					}


					{
						// Same rule as the radiotherapy block, applied to trastuzumab.
						bool mandatory = false;

						if (_BrkDocument.IsPnp ?? false)
						{
							if (false == _BrkDocument.BPK_AntikTrastuzumab.HasValue)
							{
								mandatory = true;
							}
						}
						else
						{
							bool mandatoryExists = false;

							//PNP-Option 2: Patienten mit der Option PNP (Eingeschrieben) können noch mit dem Status 'Entscheidung andere Therapieoption' eingeschrieben sein. Mit diesem Status bleiben die Diagnostikfragebögen offen. Das Behandlungsprotokoll muss nachdokumentiert werden, muss aber nicht umfangreich ausgefüllt werden. Die HB Chirurgie und die HB Stand Nachsorge muss nicht dokumentiert werden. (Entscheidung andere Therapieoption)   
							//Wenn alle HB abgeschlossen sind, kann die Ersterfassung zugeschickt werden
							if (_ValidationHelper.IsStdCheck1())
							{
								if (false == _BrkDocument.BPK_AntikTrastuzumab.HasValue)
								{
									mandatory = true;
									mandatoryExists = true;
								}
							}

							//PNP-Option 4: In seltenen Einzelfällen kann es sein, dass ein Datensatz mit dem Status "Entscheidung andere Therapieoption" und den dazugehörigen Pflichtfeldern in den verschiedenen Diagnostik-/Behandlungstypen an den ZfP übertragen wird. Erst zu einem späteren Zeitpunkt erfolgt dann die Schließung der Diagnostikfragebögen, ohne dass zwischenzeitlich Daten im KIS verändert wurden. Der DM-Dokumentationsbogen enthält dann alle Pflichtdaten. Damit der Ersterfassungsbogen trotzdem maschinell an den ZfP übertragen werden kann, soll der DM-Dokumentationsbogen im Nachhinein auf den Status "habe PNP" gesetzt werden.
							if (_ValidationHelper.IsStdCheck2())
							{
								if (false == _BrkDocument.BPK_AntikTrastuzumab.HasValue)
								{
									mandatory = true;
									mandatoryExists = true;
								}
							}

							//PNP-Option 6: Patienten mit der Option PNP (Eingeschrieben) können mit dem Status 'Entscheidung gegen Einschreibung' eingeschrieben sein und die Diagnostikfragebögen sind geschlossen worden. Das Behandlungsprotokoll muss in Folge nicht umfangreich ausgefüllt werden. Damit der Ersterfassungsbogen trotzdem maschinell an den ZfP übertragen werden kann, führen Sie bitte folgende Arbeitsschritte im KIS/Evlerio durch:öffnen Sie den DM-Dokumentationsbogen über die Klinikliste auf dem Modulstarter Patientenakte.Auf der Seite Behandlungsdaten (PNP) setzen Sie den Status des Patienten über die Auswahlliste auf "habe PNP" und klicken auf Speichern. Bitte ergänzen Sie Pflichtfelder im Dokumentationsbogen, falls diese beim Speichern als offen gekennzeichnet werden. Der Patient muss nicht auf dem Diagnostikfragebogen markiert werden. Verwenden Sie bitte weiterhin den Status 'Entscheidung gegen Einschreibung' im Diagnostikfragebogen.
							if (_ValidationHelper.IsStdCheck3())
							{
								mandatory = false;
								mandatoryExists = true;
							}

							//PNP-Option 7: In seltenen Einzelfällen kann es sein, dass bei PNP-Patienten mit Option 4 aus den Diagnostikfragebögen nie Informationen für den DM-Doku-Export durch den Arzt zur Verfügung gestellt worden sind. Dann sind im DM-Doku auch keine Pflichtfelder ausgefüllt worden. Dies betrifft dann auch die HB Chirurgie mit den Fragen "Therapieverzicht Op" und "Art Operation", sowie die HB Stand Nachsorge mit den Fragen "Datum Feststellung", "Nachsorge Art" und "Assoziierter Tumor". Damit der Ersterfassungsbogen maschinell übertragen werden kann, sind diese Pflichtfelder dann im Export mit einem Wert zu versehen. Bitte beachten Sie dabei die Implementierungshinweise.
							if (_ValidationHelper.IsStdCheck4())
							{
								mandatory = false;
								mandatoryExists = true;
							}

							//PNP-Option 8: Patienten mit der Option PNP (Eingeschrieben) können mit dem Status 'Entscheidung gegen Einschreibung' eingeschrieben sein und die Diagnostikfragebögen sind geschlossen worden. Das Behandlungsprotokoll muss zwingend ausgefüllt werden. Dazu loggen Sie sich auf auf der Plattform ein und rufen die Übersichtsseite auf. Im linken Bereich sehen Sie die eingeschriebene Patientin. In der Zeile befindet sich ein Icon bei Bearbeiten. Klicken Sie auf PNP. Sie werden dann zur Seite Behandlungsprotokoll PNP geleitet. Bitte senden Sie von dort die Ersterfassung zum ZfP.
							if (_ValidationHelper.IsStdCheck5())
							{
								mandatory = false;
								mandatoryExists = true;
							}


							//wenn man mit keinem ++ (PNP) aussteigt, dann gelbe Stellen nach * prüfen
							//AnaBehandStatusOpVorgehen = 1 = OP Vorgehen = Therapieverzicht (OP-Vorgehen)
							//AnaBehandStatusOpVorgehen = 2 = Anti-HormonTherapie verordnet
							if (_BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue)
							{
								if (_BrkDocument.Ana_AktBehandStatusOpVorgehen.Value == Services.Dmp.Contract.DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant ||
									_BrkDocument.Ana_AktBehandStatusOpVorgehen.Value == Services.Dmp.Contract.DmpBK_Ana_AktBehandStatusOpVorgehen.Postoperativ)
								{
									if (false == _BrkDocument.BPK_AntikTrastuzumab.HasValue)
									{
										if (mandatoryExists)
										{
											mandatory = true;
										};
									}
								}
							}


						}


						if (mandatory)
						{
							_lblBPK_AntikTrastuzumab.ForeColor = DmpUtilities.MANDATORY_COLOR;
						}
						else
						{
							_lblBPK_AntikTrastuzumab.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
						}
					}
				}

			}
			else
			{
				// Follow-up documentation: when FdIsStdCheck1 holds, each of the four answers is
				// mandatory while empty; otherwise all four are optional. The PNP flag and the
				// treatment status play no part here.
				if (_ValidationHelper.FdIsStdCheck1())
				{
					if (false == _BrkDocument.BPK_Strahlentherapie.HasValue)
					{
						_lblBPK_Strahlentherapie.ForeColor = DmpUtilities.MANDATORY_COLOR;
					}
					else
					{
						_lblBPK_Strahlentherapie.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
					}
				}
				else
				{
					_lblBPK_Strahlentherapie.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
				}

				if (_ValidationHelper.FdIsStdCheck1())
				{
					if (false == _BrkDocument.BPK_Chemotherapie.HasValue)
					{
						_lblChemotherapie.ForeColor = DmpUtilities.MANDATORY_COLOR;
					}
					else
					{
						_lblChemotherapie.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
					}
				}
				else
				{
					_lblChemotherapie.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
				}


				if (_ValidationHelper.FdIsStdCheck1())
				{
					if (false == _BrkDocument.BPK_EndokrineTherapie.HasValue)
					{
						_lblBPK_EndokrineTherapie.ForeColor = DmpUtilities.MANDATORY_COLOR;
					}
					else
					{
						_lblBPK_EndokrineTherapie.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
					}
				}
				else
				{
					_lblBPK_EndokrineTherapie.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
				}

				if (_ValidationHelper.FdIsStdCheck1())
				{
					if (false == _BrkDocument.BPK_AntikTrastuzumab.HasValue)
					{
						_lblBPK_AntikTrastuzumab.ForeColor = DmpUtilities.MANDATORY_COLOR;
					}
					else
					{
						_lblBPK_AntikTrastuzumab.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
					}
				}
				else
				{
					_lblBPK_AntikTrastuzumab.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
				}

			}
		}

		#endregion

		#region Events **************************************************************

		/// <summary>
		/// Old-layout handler, same group-wide pattern as the DXA handler. In addition it
		/// recomputes the label colours, because answering a question can clear its own mandatory
		/// mark.
		/// </summary>
		private void _optStrahlentherapie_CheckedChanged(object sender, EventArgs e)
		{
			if (_IsLoading)
			{
				return;
			}
			if (_optStrahlentherapie_Geplant.Checked)
			{
				_BrkDocument.BPK_Strahlentherapie = Services.Dmp.Contract.DmpBK_BPK_Strahlentherapie.Geplant;
			}
			else if (_optStrahlentherapie_Andauernd.Checked)
			{
				_BrkDocument.BPK_Strahlentherapie = Services.Dmp.Contract.DmpBK_BPK_Strahlentherapie.Andauernd;
			}
			else if (_optStrahlentherapie_RegAbg.Checked)
			{
				_BrkDocument.BPK_Strahlentherapie = Services.Dmp.Contract.DmpBK_BPK_Strahlentherapie.RegulaerAbgeschlossen;
			}
			else if (_optStrahlentherapie_VorzBeend.Checked)
			{
				_BrkDocument.BPK_Strahlentherapie = Services.Dmp.Contract.DmpBK_BPK_Strahlentherapie.VorzeitigBeendet;
			}
			else if (_optStrahlentherapie_Keine.Checked)
			{
				_BrkDocument.BPK_Strahlentherapie = Services.Dmp.Contract.DmpBK_BPK_Strahlentherapie.Keine;
			}
			else
			{
				_BrkDocument.BPK_Strahlentherapie = null;
			}
			// The panel is validated before the colours are recomputed. Both steps read the value
			// stored just above, so this assignment must come first.
			_Validator.ValidateField(_pnlStrahlentherapie);
			ValidateMandatoryFields();

		}

		/// <summary>
		/// Same as the radiotherapy handler, for chemotherapy.
		/// </summary>
		private void _optChemotherapie_CheckedChanged(object sender, EventArgs e)
		{
			if (_IsLoading)
			{
				return;
			}
			if (_optChemotherapie_Geplant.Checked)
			{
				_BrkDocument.BPK_Chemotherapie = Services.Dmp.Contract.DmpBK_BPK_Chemotherapie.Geplant;
			}
			else if (_optChemotherapie_Andauernd.Checked)
			{
				_BrkDocument.BPK_Chemotherapie = Services.Dmp.Contract.DmpBK_BPK_Chemotherapie.Andauernd;
			}
			else if (_optChemotherapie_RegAbg.Checked)
			{
				_BrkDocument.BPK_Chemotherapie = Services.Dmp.Contract.DmpBK_BPK_Chemotherapie.RegulaerAbgeschlossen;
			}
			else if (_optChemotherapie_VorzBeend.Checked)
			{
				_BrkDocument.BPK_Chemotherapie = Services.Dmp.Contract.DmpBK_BPK_Chemotherapie.VorzeitigBeendet;
			}
			else if (_optChemotherapie_Keine.Checked)
			{
				_BrkDocument.BPK_Chemotherapie = Services.Dmp.Contract.DmpBK_BPK_Chemotherapie.Keine;
			}
			else
			{
				_BrkDocument.BPK_Chemotherapie = null;
			}
			_Validator.ValidateField(_pnlChemotherapie);
			ValidateMandatoryFields();
		}

		/// <summary>
		/// Same as the radiotherapy handler, for endocrine therapy.
		/// </summary>
		private void _optEndokrineTherapie_CheckedChanged(object sender, EventArgs e)
		{
			if (_IsLoading)
			{
				return;
			}
			if (_optEndokrineTherapie_Geplant.Checked)
			{
				_BrkDocument.BPK_EndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_EndokrineTherapie.Geplant;
			}
			else if (_optEndokrineTherapie_Andauernd.Checked)
			{
				_BrkDocument.BPK_EndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_EndokrineTherapie.Andauernd;
			}
			else if (_optEndokrineTherapie_RegAbg.Checked)
			{
				_BrkDocument.BPK_EndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_EndokrineTherapie.RegulaerAbgeschlossen;
			}
			else if (_optEndokrineTherapie_VorzBeend.Checked)
			{
				_BrkDocument.BPK_EndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_EndokrineTherapie.VorzeitigBeendet;
			}
			else if (_optEndokrineTherapie_Keine.Checked)
			{
				_BrkDocument.BPK_EndokrineTherapie = Services.Dmp.Contract.DmpBK_BPK_EndokrineTherapie.Keine;
			}
			else
			{
				_BrkDocument.BPK_EndokrineTherapie = null;
			}
			_Validator.ValidateField(_pnlEndokrineTherapie);
			ValidateMandatoryFields();
		}

		/// <summary>
		/// Same as the radiotherapy handler, for trastuzumab.
		/// </summary>
		private void _optAntikTrastuzumab_CheckedChanged(object sender, EventArgs e)
		{
			if (_IsLoading)
			{
				return;
			}
			if (_optAntikTrastuzumab_Geplant.Checked)
			{
				_BrkDocument.BPK_AntikTrastuzumab = Services.Dmp.Contract.DmpBK_BPK_AntikTrastuzumab.Geplant;
			}
			else if (_optAntikTrastuzumab_Andauernd.Checked)
			{
				_BrkDocument.BPK_AntikTrastuzumab = Services.Dmp.Contract.DmpBK_BPK_AntikTrastuzumab.Andauernd;
			}
			else if (_optAntikTrastuzumab_RegAbg.Checked)
			{
				_BrkDocument.BPK_AntikTrastuzumab = Services.Dmp.Contract.DmpBK_BPK_AntikTrastuzumab.RegulaerAbgeschlossen;
			}
			else if (_optAntikTrastuzumab_VorzBeend.Checked)
			{
				_BrkDocument.BPK_AntikTrastuzumab = Services.Dmp.Contract.DmpBK_BPK_AntikTrastuzumab.VorzeitigBeendet;
			}
			else if (_optAntikTrastuzumab_Keine.Checked)
			{
				_BrkDocument.BPK_AntikTrastuzumab = Services.Dmp.Contract.DmpBK_BPK_AntikTrastuzumab.Keine;
			}
			else
			{
				_BrkDocument.BPK_AntikTrastuzumab = null;
			}
			_Validator.ValidateField(_pnlAntikTrastuzumab);
			ValidateMandatoryFields();
		}
		#endregion
	}
}
