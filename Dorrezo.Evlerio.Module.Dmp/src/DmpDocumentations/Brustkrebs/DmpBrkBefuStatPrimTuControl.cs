/*
 * Connects the status fields of the primary-tumour section of a DmpDocumentationBrustkrebs record
 * to the check boxes and radio buttons built in the designer part. The caller sets Document and
 * Validator, then calls InitializeControls. InitializeControls picks one of two layouts from
 * DmpUtilities.IsDocumentationPreQ42018, copies the stored values into the controls, applies the
 * exclusion rules, colours mandatory labels and enables panels. Only after that does it attach the
 * event handlers. From then on, each control change is written back to the record, the panel is
 * validated through the DmpGuiValidationTool, and the label colours are recomputed. Changes to
 * certain other record properties re-run the enabling and validation logic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;

using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
	[ToolboxItem(false)]
	public partial class DmpBrkBefuStatPrimTuControl : UserControl
	{
		#region private Members

		/// <summary>
		/// Container document assigned through the Document property. Its DocumentationBrk part is
		/// what this control reads and writes.
		/// </summary>
		DmpDocumentationDocument _Document;
		/// <summary>
		/// Cached DocumentationBrk of _Document. All control values, field logic and label colours
		/// are based on it, so every method except the constructor needs Document to have been set
		/// first.
		/// </summary>
		DmpDocumentationBrustkrebs _BrkDocument;

		/// <summary>
		/// Validation tool supplied from outside. The event handlers and the PropertyChanged
		/// callback call ValidateField on it, so it must be set before any of those can run.
		/// </summary>
		DmpGuiValidationTool _Validator;
		/// <summary>
		/// Built by the Document setter from the same DocumentationBrk object. Its IsStdCheck1 to
		/// IsStdCheck5 results decide which of the mandatory and enabling rules below apply.
		/// </summary>
		DmpValidationHelper _ValidationHelper;

		#endregion

		public DmpBrkBefuStatPrimTuControl()
		{
			// Builds the controls with designer defaults. No document is bound yet, so no values
			// are shown until Document is set and InitializeControls is called.
			this.InitializeComponent();
		}

		#region public members

		/// <summary>
		/// Assigning a document replaces both cached references and creates a new validation
		/// helper. It does not refresh the controls by itself; InitializeControls must be called
		/// afterwards.
		/// </summary>
		internal DmpDocumentationDocument Document
		{
			get { return this._Document; }
			set
			{
				this._Document = value;
				// value must not be null, because its DocumentationBrk is read at once.
				this._BrkDocument = _Document.DocumentationBrk;

				// A new helper is built on each assignment, so the StdCheck results always refer
				// to the current record.
				this._ValidationHelper = new DmpValidationHelper(_Document.DocumentationBrk);
			}
		}

		/// <summary>
		/// Eingebaut, um zu prüfen ob es sich um eine alte Schnittstellenversion handelt,
		/// um dann die alten Schnittstellenwerte nutzen und ggf. dokumentieren zu können.
		/// Die alte TNM-Klassifizierung wird nicht berücksichtigt, da diese nur beim Lesen
		/// vom KIS werten kann.
		/// </summary>
		private bool IsOldInterfaceVersion
		{
			get
			{
				// With no record assigned, the new layout is assumed instead of calling into
				// DmpUtilities with null.
				if (this._BrkDocument == null)
				{
					return false;
				}

				return Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018(this._BrkDocument);
			}
		}

		/// <summary>
		/// Must be assigned before InitializeControls attaches the handlers. Every handler and the
		/// PropertyChanged callback call ValidateField on this object without checking it for null.
		/// </summary>
		public DmpGuiValidationTool Validator
		{
			get { return this._Validator; }
			set { this._Validator = value; }
		}

		/// <summary>
		/// Fills the controls from _BrkDocument and then runs the field logic, the label colouring
		/// and the enabling, in that order. Handlers are attached last, so the Checked assignments
		/// made here do not write back into the record or trigger validation. Requires Document to
		/// be set; a null _BrkDocument would fail at the first property access.
		/// </summary>
		internal void InitializeControls()
		{
			// The control height is rebuilt from panel heights for each layout. With the designer
			// sizes pT 29, pN 25 and M 25, the base is 79. The old layout adds 25+25+25+35+25+100
			// for a total of 314. The new layout adds 49+35+60 for a total of 223.
			int baseHeight = this._pnlPT.Height + this._pnlPN.Height + this._pnlM.Height;

			// Old layout: shows the pre-operative therapy, grading, resection and HER2 panels,
			// along with the KeineOP boxes and M x. The TNM classification panel stays hidden.
			if (this.IsOldInterfaceVersion)
			{
				// alte Schnittstellenversion
				this._pnl_TNMClassification.Visible = false;
				this._pnlPraeNeoTherapie.Visible = true;

				// Labels are reset explicitly because the new layout renames them to T: and N:,
				// and the same control instance may be initialised again.
				this._lblBSP_pT.Text = "pT:";
				this._chkPT_KeineOP.Visible = true;
				this._lblBSP_pN.Text = "pN:";
				this._chkPN_KeineOP.Visible = true;

				this._optM_x.Visible = true;
				this._pnlGrading.Visible = true;
				this._pnlResektionsstatus.Visible = true;
				this._pnlHer2NeuStatus.Visible = true;

				// The hormone-receptor label text comes from the resource class SR, with a
				// separate entry for each layout.
				this._lblBSP_ImmunhistHormonstatus.Text = SR.BrkBefStatPrimCtrol_lblBSP_ImmunhistHormonstatus_old;

				// Both radios are derived from one nullable bool, so exactly one is checked when a
				// value exists. When there is no value, neither is checked.
				if (this._BrkDocument.BSP_PraeNeoTherapie.HasValue)
				{
					this._optPraeNeoTherapie_Ja.Checked = this._BrkDocument.BSP_PraeNeoTherapie.Value;
					this._optPraeNeoTherapie_Nein.Checked = !this._BrkDocument.BSP_PraeNeoTherapie.Value;
				}

				// Each enum value maps to one radio. Any other value leaves the whole grading
				// group unchecked.
				if (this._BrkDocument.BSP_Grading.HasValue)
				{
					if (this._BrkDocument.BSP_Grading.Value == DmpBK_BSP_Grading.Eins)
					{
						this._optGrading_1.Checked = true;
					}
					else if (this._BrkDocument.BSP_Grading.Value == DmpBK_BSP_Grading.Zwei)
					{
						this._optGrading_2.Checked = true;
					}
					else if (this._BrkDocument.BSP_Grading.Value == DmpBK_BSP_Grading.Drei)
					{
						this._optGrading_3.Checked = true;
					}
					else if (this._BrkDocument.BSP_Grading.Value == DmpBK_BSP_Grading.Unbekannt)
					{
						this._optGrading_Unbekannt.Checked = true;
					}
				}

				// Each flag is copied with false as the default for null. Several flags can
				// therefore end up checked here; FieldLogicResektionsstatus resolves that later
				// through FieldLogicAll.
				if (this._BrkDocument.BSP_Resektionsstatus != null)
				{
					this._chkResektionsstatus_R0.Checked = this._BrkDocument.BSP_Resektionsstatus.R0.GetValueOrDefault(false);
					this._chkResektionsstatus_R1.Checked = this._BrkDocument.BSP_Resektionsstatus.R1.GetValueOrDefault(false);
					this._chkResektionsstatus_R2.Checked = this._BrkDocument.BSP_Resektionsstatus.R2.GetValueOrDefault(false);
					this._chkResektionsstatus_Unbekannt.Checked = this._BrkDocument.BSP_Resektionsstatus.Unbekannt.GetValueOrDefault(false);
					this._chkResektionsstatus_KeineOP.Checked = this._BrkDocument.BSP_Resektionsstatus.KeineOP.GetValueOrDefault(false);
				}

				if (this._BrkDocument.BSP_Her2NeuStatus.HasValue)
				{
					if (this._BrkDocument.BSP_Her2NeuStatus.Value == DmpBK_BSP_Her2NeuStatus.Positiv)
					{
						this._optHer2NeuStatus_Positiv.Checked = true;
					}
					else if (this._BrkDocument.BSP_Her2NeuStatus.Value == DmpBK_BSP_Her2NeuStatus.Negativ)
					{
						this._optHer2NeuStatus_Negativ.Checked = true;
					}
					else if (this._BrkDocument.BSP_Her2NeuStatus.Value == DmpBK_BSP_Her2NeuStatus.Unbekannt)
					{
						this._optHer2NeuStatus_Unbekannt.Checked = true;
					}
				}

				// Höhe für die zusätzlichen Panels hinzurechnen.
				this.Height = baseHeight + this._pnlPraeNeoTherapie.Height + this._pnlResektionsstatus.Height + this._pnlGrading.Height + this._pnlImmunhistHormonstatus.Height + this._pnlHer2NeuStatus.Height + 100;
			}
			else
			{
				// neue Schnittstellenversion
				this._pnlPraeNeoTherapie.Visible = false;
				// New layout: hides the old-only panels and the KeineOP and M x choices. It shows
				// the TNM classification panel, whose designer default is invisible.
				this._pnl_TNMClassification.Visible = true;
				// In this layout the labels read T: and N: instead of pT: and pN:, while the same
				// check boxes and record properties are used.
				this._lblBSP_pT.Text = "T:";
				this._chkPT_KeineOP.Visible = false;
				this._lblBSP_pN.Text = "N:";
				this._chkPN_KeineOP.Visible = false;
				// Hiding M x means a stored X is shown as no selection here. The switch further
				// down checks _optM_x only for the old layout.
				this._optM_x.Visible = false;
				this._pnlGrading.Visible = false;
				this._pnlResektionsstatus.Visible = false;
				this._pnlHer2NeuStatus.Visible = false;
				this._lblBSP_ImmunhistHormonstatus.Text = SR.BrkBefStatPrimCtrol_lblBSP_ImmunhistHormonstatus;

				// Each of the three classification values selects its matching radio. An unlisted
				// value leaves the group unchecked.
				if (this._BrkDocument.BSP_TNMClassification.HasValue)
				{
					switch (this._BrkDocument.BSP_TNMClassification.Value)
					{
						case DmpBK_BSP_TNMCLassification.PathologischPostOp:
							this._opt_TNMClassification_p.Checked = true;
							break;
						case DmpBK_BSP_TNMCLassification.Klinisch:
							this._opt_TNMClassification_c.Checked = true;
							break;
						case DmpBK_BSP_TNMCLassification.PathologischPostOpNeoAdjTherapie:
							this._opt_TNMClassification_yp.Checked = true;
							break;
					}
				}

				// Höhe für die zusätzlichen Panels hinzurechnen.
				this.Height = baseHeight + this._pnl_TNMClassification.Height + this._pnlImmunhistHormonstatus.Height + 60;
			}


			//pT
			if (this._BrkDocument.BSP_pT != null)
			{
				// Boxes are copied flag by flag, with null read as false. If the record holds
				// several true flags, they all appear checked until FieldLogicPT keeps only the
				// first one in its order.
				this._chkPT_Tis.Checked = this._BrkDocument.BSP_pT.Tis.GetValueOrDefault(false);
				this._chkPT_x.Checked = this._BrkDocument.BSP_pT.x.GetValueOrDefault(false);
				this._chkPT_0.Checked = this._BrkDocument.BSP_pT.Null.GetValueOrDefault(false);
				this._chkPT_1.Checked = this._BrkDocument.BSP_pT.Eins.GetValueOrDefault(false);
				this._chkPT_2.Checked = this._BrkDocument.BSP_pT.Zwei.GetValueOrDefault(false);
				this._chkPT_3.Checked = this._BrkDocument.BSP_pT.Drei.GetValueOrDefault(false);
				this._chkPT_4.Checked = this._BrkDocument.BSP_pT.Vier.GetValueOrDefault(false);
				// KeineOP is read only in the old layout. In the new layout the box is hidden, and
				// the handler never writes it.
				if (this.IsOldInterfaceVersion)
				{
					this._chkPT_KeineOP.Checked = this._BrkDocument.BSP_pT.KeineOP.GetValueOrDefault(false);
				}
			}

			//pN
			if (this._BrkDocument.BSP_pN != null)
			{
				this._chkPN_x.Checked = this._BrkDocument.BSP_pN.X.GetValueOrDefault(false);
				this._chkPN_0.Checked = this._BrkDocument.BSP_pN.Null.GetValueOrDefault(false);
				this._chkPN_1.Checked = this._BrkDocument.BSP_pN.Eins.GetValueOrDefault(false);
				this._chkPN_2.Checked = this._BrkDocument.BSP_pN.Zwei.GetValueOrDefault(false);
				this._chkPN_3.Checked = this._BrkDocument.BSP_pN.Drei.GetValueOrDefault(false);
				if (this.IsOldInterfaceVersion)
				{
					this._chkPN_KeineOP.Checked = this._BrkDocument.BSP_pN.KeineOP.GetValueOrDefault(false);
				}
			}

			//M
			if (this._BrkDocument.BSP_M.HasValue)
			{
				// Null and Eins map to the 0 and 1 radios in both layouts. X is shown only in the
				// old layout, so a new-layout record holding X keeps that value until an M radio
				// changes.
				switch (this._BrkDocument.BSP_M.Value)
				{
					case DmpBK_BSP_M.Null:
						this._optM_0.Checked = true;
						break;
					case DmpBK_BSP_M.Eins:
						this._optM_1.Checked = true;
						break;
					case DmpBK_BSP_M.X:
						if (this.IsOldInterfaceVersion)
						{
							this._optM_x.Checked = true;
						}
						break;
				}
			}

			// Shown in both layouts; an unmatched value leaves all three radios unchecked.
			if (this._BrkDocument.BSP_ImmunhistHormonstatus.HasValue)
			{
				if (this._BrkDocument.BSP_ImmunhistHormonstatus.Value == DmpBK_BSP_ImmunhistHormonstatus.Positiv)
				{
					this._optImmunhistHormonstatus_Positiv.Checked = true;
				}
				else if (this._BrkDocument.BSP_ImmunhistHormonstatus.Value == DmpBK_BSP_ImmunhistHormonstatus.Negativ)
				{
					this._optImmunhistHormonstatus_Negativ.Checked = true;
				}
				else if (this._BrkDocument.BSP_ImmunhistHormonstatus.Value == DmpBK_BSP_ImmunhistHormonstatus.Unbekannt)
				{
					this._optImmunhistHormonstatus_Unbekannt.Checked = true;
				}
			}

			// Field logic runs first so that conflicting stored flags are reduced to one per group
			// before the labels are coloured and panels enabled. The handlers are not attached
			// yet, so these corrections stay in the controls and reach the record only on the next
			// change.
			this.FieldLogicAll();
			this.ValidateMandatoryFields();
			this.EnableFields();
			// Attaching handlers last keeps the initial Checked assignments above from writing
			// back to the record.
			this.InitializeEvents();
		}

		// Events werden erst angehängt, nachdem die UI fertig initialisiert ist,
		// um unnötige Event-Aufrufe zu vermeiden.
		private void InitializeEvents()
		{
			// Bestehende Events entfernen (falls vorhanden)
			this._optPraeNeoTherapie_Ja.CheckedChanged -= new EventHandler(this._optPraeNeoTherapie_CheckedChanged);
			// Detaching before attaching keeps each listed handler attached only once when
			// InitializeControls runs again. Removing a handler that is not attached does nothing,
			// and a new delegate for the same instance method compares equal to the attached one.
			this._optPraeNeoTherapie_Nein.CheckedChanged -= new EventHandler(this._optPraeNeoTherapie_CheckedChanged);
			this._chkPT_Tis.CheckedChanged -= new EventHandler(this._chkPT_CheckedChanged);
			this._chkPT_x.CheckedChanged -= new EventHandler(this._chkPT_CheckedChanged);
			this._chkPT_0.CheckedChanged -= new EventHandler(this._chkPT_CheckedChanged);
			this._chkPT_1.CheckedChanged -= new EventHandler(this._chkPT_CheckedChanged);
			this._chkPT_2.CheckedChanged -= new EventHandler(this._chkPT_CheckedChanged);
			this._chkPT_3.CheckedChanged -= new EventHandler(this._chkPT_CheckedChanged);
			this._chkPT_4.CheckedChanged -= new EventHandler(this._chkPT_CheckedChanged);
			this._chkPT_KeineOP.CheckedChanged -= new EventHandler(this._chkPT_CheckedChanged);
			this._chkPN_x.CheckedChanged -= new EventHandler(this._chkPN_CheckedChanged);
			this._chkPN_0.CheckedChanged -= new EventHandler(this._chkPN_CheckedChanged);
			this._chkPN_1.CheckedChanged -= new EventHandler(this._chkPN_CheckedChanged);
			this._chkPN_2.CheckedChanged -= new EventHandler(this._chkPN_CheckedChanged);
			this._chkPN_3.CheckedChanged -= new EventHandler(this._chkPN_CheckedChanged);
			this._chkPN_KeineOP.CheckedChanged -= new EventHandler(this._chkPN_CheckedChanged);
			this._optM_x.CheckedChanged -= new EventHandler(this._optM_CheckedChanged);
			this._optM_0.CheckedChanged -= new EventHandler(this._optM_CheckedChanged);
			this._optM_1.CheckedChanged -= new EventHandler(this._optM_CheckedChanged);
			this._optGrading_1.CheckedChanged -= new EventHandler(this._optGrading_CheckedChanged);
			this._optGrading_2.CheckedChanged -= new EventHandler(this._optGrading_CheckedChanged);
			this._optGrading_3.CheckedChanged -= new EventHandler(this._optGrading_CheckedChanged);
			this._optGrading_Unbekannt.CheckedChanged -= new EventHandler(this._optGrading_CheckedChanged);
			this._chkResektionsstatus_R0.CheckedChanged -= new EventHandler(this._chkResektionsstatus_CheckedChanged);
			this._chkResektionsstatus_R1.CheckedChanged -= new EventHandler(this._chkResektionsstatus_CheckedChanged);
			this._chkResektionsstatus_R2.CheckedChanged -= new EventHandler(this._chkResektionsstatus_CheckedChanged);
			this._chkResektionsstatus_Unbekannt.CheckedChanged -= new EventHandler(this._chkResektionsstatus_CheckedChanged);
			this._chkResektionsstatus_KeineOP.CheckedChanged -= new EventHandler(this._chkResektionsstatus_CheckedChanged);
			this._optImmunhistHormonstatus_Positiv.CheckedChanged -= new EventHandler(this._optImmunhistHormonstatus_CheckedChanged);
			this._optImmunhistHormonstatus_Negativ.CheckedChanged -= new EventHandler(this._optImmunhistHormonstatus_CheckedChanged);
			this._optImmunhistHormonstatus_Unbekannt.CheckedChanged -= new EventHandler(this._optImmunhistHormonstatus_CheckedChanged);
			this._optHer2NeuStatus_Positiv.CheckedChanged -= new EventHandler(this._optHer2NeuStatus_CheckedChanged);
			this._optHer2NeuStatus_Negativ.CheckedChanged -= new EventHandler(this._optHer2NeuStatus_CheckedChanged);
			this._optHer2NeuStatus_Unbekannt.CheckedChanged -= new EventHandler(this._optHer2NeuStatus_CheckedChanged);

			// These handlers belong to controls that are visible only in the old layout, so they
			// are attached only when that layout is active.
			if (this.IsOldInterfaceVersion)
			{
				this._optPraeNeoTherapie_Ja.CheckedChanged += new EventHandler(this._optPraeNeoTherapie_CheckedChanged);
				this._optPraeNeoTherapie_Nein.CheckedChanged += new EventHandler(this._optPraeNeoTherapie_CheckedChanged);
				this._chkPT_KeineOP.CheckedChanged += new EventHandler(this._chkPT_CheckedChanged);
				this._chkPN_KeineOP.CheckedChanged += new EventHandler(this._chkPN_CheckedChanged);
				this._optM_x.CheckedChanged += new EventHandler(this._optM_CheckedChanged);
				this._optGrading_1.CheckedChanged += new EventHandler(this._optGrading_CheckedChanged);
				this._optGrading_2.CheckedChanged += new EventHandler(this._optGrading_CheckedChanged);
				this._optGrading_3.CheckedChanged += new EventHandler(this._optGrading_CheckedChanged);
				this._optGrading_Unbekannt.CheckedChanged += new EventHandler(this._optGrading_CheckedChanged);
				this._chkResektionsstatus_R0.CheckedChanged += new EventHandler(this._chkResektionsstatus_CheckedChanged);
				this._chkResektionsstatus_R1.CheckedChanged += new EventHandler(this._chkResektionsstatus_CheckedChanged);
				this._chkResektionsstatus_R2.CheckedChanged += new EventHandler(this._chkResektionsstatus_CheckedChanged);
				this._chkResektionsstatus_Unbekannt.CheckedChanged += new EventHandler(this._chkResektionsstatus_CheckedChanged);
				this._chkResektionsstatus_KeineOP.CheckedChanged += new EventHandler(this._chkResektionsstatus_CheckedChanged);
				this._optHer2NeuStatus_Positiv.CheckedChanged += new EventHandler(this._optHer2NeuStatus_CheckedChanged);
				this._optHer2NeuStatus_Negativ.CheckedChanged += new EventHandler(this._optHer2NeuStatus_CheckedChanged);
				this._optHer2NeuStatus_Unbekannt.CheckedChanged += new EventHandler(this._optHer2NeuStatus_CheckedChanged);
			}
			else
			{
				// TNM classification is edited only in the new layout.
				this._opt_TNMClassification_c.CheckedChanged += new EventHandler(this._optTNMClassification_CheckedChanged);
				this._opt_TNMClassification_p.CheckedChanged += new EventHandler(this._optTNMClassification_CheckedChanged);
				this._opt_TNMClassification_yp.CheckedChanged += new EventHandler(this._optTNMClassification_CheckedChanged);
			}

			// These handlers serve the controls both layouts share. The pT and pN KeineOP boxes
			// and M x are left out here because they were attached above for the old layout only.
			this._chkPT_Tis.CheckedChanged += new EventHandler(this._chkPT_CheckedChanged);
			this._chkPT_x.CheckedChanged += new EventHandler(this._chkPT_CheckedChanged);
			this._chkPT_0.CheckedChanged += new EventHandler(this._chkPT_CheckedChanged);
			this._chkPT_1.CheckedChanged += new EventHandler(this._chkPT_CheckedChanged);
			this._chkPT_2.CheckedChanged += new EventHandler(this._chkPT_CheckedChanged);
			this._chkPT_3.CheckedChanged += new EventHandler(this._chkPT_CheckedChanged);
			this._chkPT_4.CheckedChanged += new EventHandler(this._chkPT_CheckedChanged);
			this._chkPN_x.CheckedChanged += new EventHandler(this._chkPN_CheckedChanged);
			this._chkPN_0.CheckedChanged += new EventHandler(this._chkPN_CheckedChanged);
			this._chkPN_1.CheckedChanged += new EventHandler(this._chkPN_CheckedChanged);
			this._chkPN_2.CheckedChanged += new EventHandler(this._chkPN_CheckedChanged);
			this._chkPN_3.CheckedChanged += new EventHandler(this._chkPN_CheckedChanged);
			this._optM_0.CheckedChanged += new EventHandler(this._optM_CheckedChanged);
			this._optM_1.CheckedChanged += new EventHandler(this._optM_CheckedChanged);
			this._optImmunhistHormonstatus_Positiv.CheckedChanged += new EventHandler(this._optImmunhistHormonstatus_CheckedChanged);
			this._optImmunhistHormonstatus_Negativ.CheckedChanged += new EventHandler(this._optImmunhistHormonstatus_CheckedChanged);
			this._optImmunhistHormonstatus_Unbekannt.CheckedChanged += new EventHandler(this._optImmunhistHormonstatus_CheckedChanged);

			// Listens to the record itself, so that edits made elsewhere to the listed properties
			// update this control's enabling and validation.
			this._BrkDocument.PropertyChanged += this._BrkDocument_PropertyChanged;
		}

		private void _BrkDocument_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Only these property names trigger a refresh. They are the inputs EnableFields and
			// ValidateMandatoryFields read, plus BSP_M. A change to any other property is ignored
			// here.
			if (e.PropertyName == "Ein_ErstmanPrimaerTumor" ||
				e.PropertyName == "Ein_ManifestKolatBrustkrebs" ||
				e.PropertyName == "Ein_LokoregionaeresRezidiv" ||
				e.PropertyName == "Ein_FernmetastErstGesichert" ||
				e.PropertyName == "Ana_AktBehandStatusOpVorgehen" ||
				e.PropertyName == "Ana_ArtOperativeTherapie" ||
				e.PropertyName == "BSP_M")
			{
				// Enabling runs before colouring, and both run before the panel validation, so
				// ValidateField sees the updated panel state.
				EnableFields();
				this.ValidateMandatoryFields();

				// Validates the panels of the layout currently in use and then the four panels
				// both layouts share. The layout test here calls DmpUtilities directly, which
				// matches IsOldInterfaceVersion while _BrkDocument is set.
				if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018(_BrkDocument))
				{
					this._Validator.ValidateField(this._pnlPraeNeoTherapie);
					this._Validator.ValidateField(this._pnlGrading);
					this._Validator.ValidateField(this._pnlResektionsstatus);
					this._Validator.ValidateField(this._pnlHer2NeuStatus);
				}
				else
				{
					this._Validator.ValidateField(this._pnl_TNMClassification);
				}
				this._Validator.ValidateField(this._pnlPT);
				this._Validator.ValidateField(this._pnlPN);
				this._Validator.ValidateField(this._pnlM);
				this._Validator.ValidateField(this._pnlImmunhistHormonstatus);
			}
		}

		private void EnableFields()
		{
			// Non-PnP records: the pre-operative therapy panel is touched only when one of the
			// five standard checks holds. In all other cases the panel keeps whatever Enabled
			// state it already has.
			if (this._BrkDocument.IsPnp == false)
			{
				// When the status is OPGeplant, the panel is disabled and cleared. Any other
				// status, including no value, enables it.
				if (this._ValidationHelper.IsStdCheck1() ||
					this._ValidationHelper.IsStdCheck2() ||
					this._ValidationHelper.IsStdCheck3() ||
					this._ValidationHelper.IsStdCheck4() ||
					this._ValidationHelper.IsStdCheck5())
				{
					// Im Standard sind Felder teilweise automatisch ausgefüllt und read-only...
					if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue &&
						this._BrkDocument.Ana_AktBehandStatusOpVorgehen == DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant)
					{
						// ... bsp. wenn Operation stattgefunden hat.
						this._pnlPraeNeoTherapie.Enabled = false;
						// Unchecking a radio that was checked raises CheckedChanged. In the old
						// layout, once handlers are attached, this sets BSP_PraeNeoTherapie to
						// null.
						this._optPraeNeoTherapie_Ja.Checked = false;
						this._optPraeNeoTherapie_Nein.Checked = false;
					}
					else
					{
						this._pnlPraeNeoTherapie.Enabled = true;
					}
				}
			}
			else
			{
				// PnP records: OPGeplant disables the panel and Postoperativ enables it. Other
				// status values leave it as it was, and a missing status disables it.
				if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue)
				{
					// Nun immer prüfen, da ja nun der Fall eintreten kann, dass bereits eine Operation erfolgt ist.
					if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant)
					{
						this._pnlPraeNeoTherapie.Enabled = false;
					}
					else if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.Postoperativ)
					{
						this._pnlPraeNeoTherapie.Enabled = true;
					}
				}
				else
				{
					this._pnlPraeNeoTherapie.Enabled = false;
				}

				// The three KeineOP boxes are enabled unless operative therapy is set with KeineOP
				// true. In that case their current Enabled state is left alone.
				if (this._BrkDocument.Ana_ArtOperativeTherapie.IsSet == false || this._BrkDocument.Ana_ArtOperativeTherapie.KeineOP != true)
				{
					this._chkPT_KeineOP.Enabled = true;
					this._chkPN_KeineOP.Enabled = true;
					this._chkResektionsstatus_KeineOP.Enabled = true;
				}

				// In the PnP branch every field panel is enabled, whichever layout is visible.
				this._pnlPT.Enabled = true;
				this._pnlPN.Enabled = true;
				this._pnlM.Enabled = true;
				this._pnlGrading.Enabled = true;
				this._pnlResektionsstatus.Enabled = true;
				this._pnlImmunhistHormonstatus.Enabled = true;
				this._pnlHer2NeuStatus.Enabled = true;
			}
		}

		private void ValidateMandatoryFields()
		{
			// Computes, for eight fields, whether the label must be painted in the mandatory
			// colour. Each block starts from false. Rules are applied in a fixed order, and later
			// rules overwrite earlier ones, so moving a rule changes the outcome.
			bool inValid = false;

			// ---------------------- #startValidation 1 ------------------------
			if (this._BrkDocument.IsPnp == false)
			{
				// Prüfung grundsätzlich zulassen
				if (this._ValidationHelper.IsStdCheck1())
				{
					// StdCheck1 or StdCheck2 makes an empty value mandatory.
					if (this._BrkDocument.BSP_PraeNeoTherapie.HasValue == false)
					{
						inValid = true;
					}
				}
				if (this._ValidationHelper.IsStdCheck2())
				{
					if (this._BrkDocument.BSP_PraeNeoTherapie.HasValue == false)
					{
						inValid = true;
					}
				}

				// Prüfung grundsätzlich unterdrücken
				if (this._ValidationHelper.IsStdCheck3())
				{
					// StdCheck3, 4 or 5 clears the flag again. So if StdCheck1 and StdCheck3 both
					// hold, the field is not mandatory.
					inValid = false;
				}
				if (this._ValidationHelper.IsStdCheck4())
				{
					inValid = false;
				}
				if (this._ValidationHelper.IsStdCheck5())
				{
					inValid = false;
				}

				// Prüfung unterdrücken, wenn Vorsorgeuntersuchung
				if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue)
				{
					// OPNichtGeplant also clears the flag, overriding the standard checks above.
					if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen == DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant)
					{
						inValid = false;
					}
				}

				// Prüfung auch bei Vorsorgeuntersuchung zulassen, wenn OP bereits statt gefunden hat, weil dann keine prae-neoTherapie mehr möglich ist
				if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue)
				{
					// Postoperativ with no value sets the flag again, and this last rule wins.
					// Example: StdCheck3 holds and the status is Postoperativ with no therapy
					// answer, so the label is mandatory.
					if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen == DmpBK_Ana_AktBehandStatusOpVorgehen.Postoperativ)
					{
						if (this._BrkDocument.BSP_PraeNeoTherapie.HasValue == false)
						{
							inValid = true;
						}
					}
				}
			}
			else
			{
				// For PnP records the therapy answer is mandatory only when the status is
				// Postoperativ. A status with no value compares unequal, so the field stays
				// optional.
				if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen == DmpBK_Ana_AktBehandStatusOpVorgehen.Postoperativ)
				{
					if (this._BrkDocument.BSP_PraeNeoTherapie.HasValue == false)
					{
						inValid = true;
					}
				}
			}

			if (inValid)
			{
				// Only the label colour changes; no value is set or rejected here.
				this._lblBSP_PraeNeoTherapie.ForeColor = DmpUtilities.MANDATORY_COLOR;
			}
			else
			{
				this._lblBSP_PraeNeoTherapie.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
			}
			// ---------------------- #stopValidation 1 -------------------------



			// ---------------------- #startValidation 2 ------------------------
			inValid = false;
			// Same rule order as block 1, applied to pT, but without a Postoperativ override.
			// Example: non-PnP, StdCheck1 true, pT empty, status OPGeplant gives true and then
			// false, so the label is not mandatory.
			if (this._BrkDocument.IsPnp != true)
			{
				if (this._ValidationHelper.IsStdCheck1())
				{
					if (this._BrkDocument.BSP_pT.IsSet == false)
					{
						inValid = true;
					}
				}
				if (this._ValidationHelper.IsStdCheck2())
				{
					if (this._BrkDocument.BSP_pT.IsSet == false)
					{
						inValid = true;
					}
				}

				if (this._ValidationHelper.IsStdCheck3())
				{
					inValid = false;
				}
				if (this._ValidationHelper.IsStdCheck4())
				{
					inValid = false;
				}
				if (this._ValidationHelper.IsStdCheck5())
				{
					inValid = false;
				}

				// Pflichtfeld nun nur noch abhängig von der OP/Diagnose-Sicherung
				if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue)
				{
					// Both OPNichtGeplant and OPGeplant suppress the flag, whereas block 1
					// suppresses only OPNichtGeplant.
					if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen == DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant ||
            this._BrkDocument.Ana_AktBehandStatusOpVorgehen == DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant)
					{
						inValid = false;
					}
				}
			}
			else
			{
				// For PnP records pT is mandatory whenever it is empty, whatever the status.
				if (this._BrkDocument.BSP_pT.IsSet == false)
				{
					inValid = true;
				}
			}

			if (inValid)
			{
				this._lblBSP_pT.ForeColor = DmpUtilities.MANDATORY_COLOR;
			}
			else
			{
				this._lblBSP_pT.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
			}
			// ---------------------- #stopValidation 2 -------------------------



			// ---------------------- #startValidation 3 ------------------------
			inValid = false;
			// Same pattern as block 2, for pN.
			if (this._BrkDocument.IsPnp != true)
			{
				// Prüfung grundsätzlich zulassen
				if (this._ValidationHelper.IsStdCheck1())
				{
					if (this._BrkDocument.BSP_pN.IsSet == false)
					{
						inValid = true;
					}
				}
				if (this._ValidationHelper.IsStdCheck2())
				{
					if (this._BrkDocument.BSP_pN.IsSet == false)
					{
						inValid = true;
					}
				}

				// Prüfung grundsätzlich unterdrücken
				if (this._ValidationHelper.IsStdCheck3())
				{
					inValid = false;
				}
				if (this._ValidationHelper.IsStdCheck4())
				{
					inValid = false;
				}
				if (this._ValidationHelper.IsStdCheck5())
				{
					inValid = false;
				}

				// Prüfung unterdrücken, wenn Vorsorgeuntersuchung
				if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue)
				{
					// Pflichtfeld nun nur noch abhängig von der OP/Diagnose-Sicherung
					if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen == DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant ||
            this._BrkDocument.Ana_AktBehandStatusOpVorgehen == DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant)
					{
						inValid = false;
					}
				}
			}
			else
			{
				if (this._BrkDocument.BSP_pN.IsSet == false)
				{
					inValid = true;
				}
			}

			if (inValid)
			{
				this._lblBSP_pN.ForeColor = DmpUtilities.MANDATORY_COLOR;
			}
			else
			{
				this._lblBSP_pN.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
			}
			// ---------------------- #stopValidation 3 -------------------------



			// ---------------------- #startValidation 4 ------------------------
			inValid = false;
			// Same pattern for M. Emptiness here means BSP_M has no value; a stored X counts as
			// filled even in the new layout, where it is not shown.
			if (this._BrkDocument.IsPnp != true)
			{
				// Prüfung grundsätzlich zulassen
				if (this._ValidationHelper.IsStdCheck1())
				{
					if (this._BrkDocument.BSP_M.HasValue == false)
					{
						inValid = true;
					}
				}
				if (this._ValidationHelper.IsStdCheck2())
				{
					if (this._BrkDocument.BSP_M.HasValue == false)
					{
						inValid = true;
					}
				}

				// Prüfung grundsätzlich unterdrücken
				if (this._ValidationHelper.IsStdCheck3())
				{
					inValid = false;
				}
				if (this._ValidationHelper.IsStdCheck4())
				{
					inValid = false;
				}
				if (this._ValidationHelper.IsStdCheck5())
				{
					inValid = false;
				}

				// Prüfung unterdrücken, wenn Vorsorgeuntersuchung
				if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue)
				{
					// Pflichtfeld nun nur noch abhängig von der OP/Diagnose-Sicherung
					if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen == DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant ||
            this._BrkDocument.Ana_AktBehandStatusOpVorgehen == DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant)
					{
						inValid = false;
					}
				}
			}
			else
			{
				if (this._BrkDocument.BSP_M.HasValue == false)
				{
					inValid = true;
				}
			}

			if (inValid)
			{
				this._lblBSP_M.ForeColor = DmpUtilities.MANDATORY_COLOR;
			}
			else
			{
				this._lblBSP_M.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
			}
			// ---------------------- #stopValidation 4 -------------------------



			// ---------------------- #startValidation 5 ------------------------
			inValid = false;
			// Grading is coloured in both layouts, even though its panel is visible only in the
			// old one.
			if (this._BrkDocument.IsPnp != true)
			{
				// Prüfung grundsätzlich zulassen
				if (this._ValidationHelper.IsStdCheck1())
				{
					if (this._BrkDocument.BSP_Grading.HasValue == false)
					{
						inValid = true;
					}
				}
				if (this._ValidationHelper.IsStdCheck2())
				{
					if (this._BrkDocument.BSP_Grading.HasValue == false)
					{
						inValid = true;
					}
				}

				// Prüfung grundsätzlich unterdrücken
				if (this._ValidationHelper.IsStdCheck3())
				{
					inValid = false;
				}
				if (this._ValidationHelper.IsStdCheck4())
				{
					inValid = false;
				}
				if (this._ValidationHelper.IsStdCheck5())
				{
					inValid = false;
				}

				// Prüfung unterdrücken, wenn Vorsorgeuntersuchung
				if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue)
				{
					// Pflichtfeld nun nur noch abhängig von der OP/Diagnose-Sicherung
					if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen == DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant ||
            this._BrkDocument.Ana_AktBehandStatusOpVorgehen == DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant)
					{
						inValid = false;
					}
				}
			}
			else
			{
				if (this._BrkDocument.BSP_Grading.HasValue == false)
				{
					inValid = true;
				}
			}

			if (inValid)
			{
				this._lblBSP_Grading.ForeColor = DmpUtilities.MANDATORY_COLOR;
			}
			else
			{
				this._lblBSP_Grading.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
			}
			// ---------------------- #stopValidation 5 -------------------------



			// ---------------------- #startValidation 6 ------------------------
			inValid = false;
			// Resection status counts as filled when its IsSet is true. The exact flags IsSet
			// tests are not visible here.
			if (this._BrkDocument.IsPnp != true)
			{
				// Prüfung grundsätzlich zulassen
				if (this._ValidationHelper.IsStdCheck1())
				{
					if (this._BrkDocument.BSP_Resektionsstatus.IsSet == false)
					{
						inValid = true;
					}
				}
				if (this._ValidationHelper.IsStdCheck2())
				{
					if (this._BrkDocument.BSP_Resektionsstatus.IsSet == false)
					{
						inValid = true;
					}
				}

				// Prüfung grundsätzlich unterdrücken
				if (this._ValidationHelper.IsStdCheck3())
				{
					inValid = false;
				}
				if (this._ValidationHelper.IsStdCheck4())
				{
					inValid = false;
				}
				if (this._ValidationHelper.IsStdCheck5())
				{
					inValid = false;
				}

				// Prüfung unterdrücken, wenn Vorsorgeuntersuchung
				if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue)
				{
					// Pflichtfeld nun nur noch abhängig von der OP/Diagnose-Sicherung
					if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen == DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant ||
            this._BrkDocument.Ana_AktBehandStatusOpVorgehen == DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant)
					{
						inValid = false;
					}
				}
			}
			else
			{
				if (this._BrkDocument.BSP_Resektionsstatus.IsSet == false)
				{
					inValid = true;
				}
			}

			if (inValid)
			{
				this._lblBSP_Resektionsstatus.ForeColor = DmpUtilities.MANDATORY_COLOR;
			}
			else
			{
				this._lblBSP_Resektionsstatus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
			}
			// ---------------------- #stopValidation 6 -------------------------



			// ---------------------- #startValidation 7 ------------------------
			inValid = false;
			// Same pattern for the hormone-receptor status, which is visible in both layouts.
			if (this._BrkDocument.IsPnp != true)
			{
				// Prüfung grundsätzlich zulassen
				if (this._ValidationHelper.IsStdCheck1())
				{
					if (this._BrkDocument.BSP_ImmunhistHormonstatus.HasValue == false)
					{
						inValid = true;
					}
				}
				if (this._ValidationHelper.IsStdCheck2())
				{
					if (this._BrkDocument.BSP_ImmunhistHormonstatus.HasValue == false)
					{
						inValid = true;
					}
				}

				// Prüfung grundsätzlich unterdrücken
				if (this._ValidationHelper.IsStdCheck3())
				{
					inValid = false;
				}
				if (this._ValidationHelper.IsStdCheck4())
				{
					inValid = false;
				}
				if (this._ValidationHelper.IsStdCheck5())
				{
					inValid = false;
				}

				// Prüfung unterdrücken, wenn Vorsorgeuntersuchung
				if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue)
				{
					// Pflichtfeld nun nur noch abhängig von der OP/Diagnose-Sicherung
					if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen == DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant ||
            this._BrkDocument.Ana_AktBehandStatusOpVorgehen == DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant)
					{
						inValid = false;
					}
				}
			}
			else
			{
				if (this._BrkDocument.BSP_ImmunhistHormonstatus.HasValue == false)
				{
					inValid = true;
				}
			}

			if (inValid)
			{
				this._lblBSP_ImmunhistHormonstatus.ForeColor = DmpUtilities.MANDATORY_COLOR;
			}
			else
			{
				this._lblBSP_ImmunhistHormonstatus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
			}
			// ---------------------- #stopValidation 7 -------------------------



			// ---------------------- #startValidation 8 ------------------------
			inValid = false;
			// Same pattern for HER2/neu. Like grading and resection, it is computed even when its
			// panel is hidden.
			if (this._BrkDocument.IsPnp != true)
			{
				// Prüfung grundsätzlich zulassen
				if (this._ValidationHelper.IsStdCheck1())
				{
					if (this._BrkDocument.BSP_Her2NeuStatus.HasValue == false)
					{
						inValid = true;
					}
				}
				if (this._ValidationHelper.IsStdCheck2())
				{
					if (this._BrkDocument.BSP_Her2NeuStatus.HasValue == false)
					{
						inValid = true;
					}
				}

				// Prüfung grundsätzlich unterdrücken
				if (this._ValidationHelper.IsStdCheck3())
				{
					inValid = false;
				}
				if (this._ValidationHelper.IsStdCheck4())
				{
					inValid = false;
				}
				if (this._ValidationHelper.IsStdCheck5())
				{
					inValid = false;
				}

				// Prüfung unterdrücken, wenn Vorsorgeuntersuchung
				if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue)
				{
					// Pflichtfeld nun nur noch abhängig von der OP/Diagnose-Sicherung
					if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen == DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant ||
            this._BrkDocument.Ana_AktBehandStatusOpVorgehen == DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant)
					{
						inValid = false;
					}
				}
			}
			else
			{
				if (this._BrkDocument.BSP_Her2NeuStatus.HasValue == false)
				{
					inValid = true;
				}
			}

			if (inValid)
			{
				this._lblBSP_Her2NeuStatus.ForeColor = DmpUtilities.MANDATORY_COLOR;
			}
			else
			{
				this._lblBSP_Her2NeuStatus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
			}
			// ---------------------- #stopValidation 8 -------------------------
		}

		private void FieldLogicAll()
		{
			// pT and pN rules run in both layouts. The resection rules are skipped in the new
			// layout because their panel is hidden and their handler is not attached there.
			this.FieldLogicPT();
			this.FieldLogicPN();
			if (this.IsOldInterfaceVersion)
				this.FieldLogicResektionsstatus();
		}

		private void FieldLogicPT()
		{
			// Cached once because IsOldInterfaceVersion calls into DmpUtilities on each read.
			bool old = IsOldInterfaceVersion;

			// ---------------------- #startInitialisierung
			if (this._chkPT_x.Checked ||
				(old && this._chkPT_KeineOP.Checked))
			{
				// The branches below make the pT boxes act as a single choice. The first checked
				// box in the order x or KeineOP, Tis, 0, 1, 2, 3, 4 wins; every other box is
				// unchecked and disabled, and the winner stays enabled so the user can clear it.
				// In this branch x and KeineOP both stay enabled, so in the old layout they can be
				// checked together.
				this._chkPT_Tis.Checked = false;
				this._chkPT_Tis.Enabled = false;
				this._chkPT_0.Checked = false;
				this._chkPT_0.Enabled = false;
				this._chkPT_1.Checked = false;
				this._chkPT_1.Enabled = false;
				this._chkPT_2.Checked = false;
				this._chkPT_2.Enabled = false;
				this._chkPT_3.Checked = false;
				this._chkPT_3.Enabled = false;
				this._chkPT_4.Checked = false;
				this._chkPT_4.Enabled = false;
			}
			else if (this._chkPT_Tis.Checked)
			{
				// Tis wins: every other value, and in the old layout KeineOP too, is cleared and
				// locked.
				this._chkPT_x.Checked = false;
				this._chkPT_x.Enabled = false;
				this._chkPT_0.Checked = false;
				this._chkPT_0.Enabled = false;
				this._chkPT_1.Checked = false;
				this._chkPT_1.Enabled = false;
				this._chkPT_2.Checked = false;
				this._chkPT_2.Enabled = false;
				this._chkPT_3.Checked = false;
				this._chkPT_3.Enabled = false;
				this._chkPT_4.Checked = false;
				this._chkPT_4.Enabled = false;
				if (old)
				{
					this._chkPT_KeineOP.Checked = false;
					this._chkPT_KeineOP.Enabled = false;
				}
			}
			else if (this._chkPT_0.Checked)
			{
				// The branches for 0 to 4 follow the same pattern as the Tis branch, each
				// excluding itself. Example: checking 2 clears and disables Tis, x, 0, 1, 3, 4 and
				// KeineOP.
				this._chkPT_Tis.Checked = false;
				this._chkPT_Tis.Enabled = false;
				this._chkPT_x.Checked = false;
				this._chkPT_x.Enabled = false;
				this._chkPT_1.Checked = false;
				this._chkPT_1.Enabled = false;
				this._chkPT_2.Checked = false;
				this._chkPT_2.Enabled = false;
				this._chkPT_3.Checked = false;
				this._chkPT_3.Enabled = false;
				this._chkPT_4.Checked = false;
				this._chkPT_4.Enabled = false;
				if (old)
				{
					this._chkPT_KeineOP.Checked = false;
					this._chkPT_KeineOP.Enabled = false;
				}
			}
			else if (this._chkPT_1.Checked)
			{
				this._chkPT_Tis.Checked = false;
				this._chkPT_Tis.Enabled = false;
				this._chkPT_x.Checked = false;
				this._chkPT_x.Enabled = false;
				this._chkPT_0.Checked = false;
				this._chkPT_0.Enabled = false;
				this._chkPT_2.Checked = false;
				this._chkPT_2.Enabled = false;
				this._chkPT_3.Checked = false;
				this._chkPT_3.Enabled = false;
				this._chkPT_4.Checked = false;
				this._chkPT_4.Enabled = false;
				if (old)
				{
					this._chkPT_KeineOP.Checked = false;
					this._chkPT_KeineOP.Enabled = false;
				}
			}
			else if (this._chkPT_2.Checked)
			{
				this._chkPT_Tis.Checked = false;
				this._chkPT_Tis.Enabled = false;
				this._chkPT_x.Checked = false;
				this._chkPT_x.Enabled = false;
				this._chkPT_0.Checked = false;
				this._chkPT_0.Enabled = false;
				this._chkPT_1.Checked = false;
				this._chkPT_1.Enabled = false;
				this._chkPT_3.Checked = false;
				this._chkPT_3.Enabled = false;
				this._chkPT_4.Checked = false;
				this._chkPT_4.Enabled = false;
				if (old)
				{
					this._chkPT_KeineOP.Checked = false;
					this._chkPT_KeineOP.Enabled = false;
				}
			}
			else if (this._chkPT_3.Checked)
			{
				this._chkPT_Tis.Checked = false;
				this._chkPT_Tis.Enabled = false;
				this._chkPT_x.Checked = false;
				this._chkPT_x.Enabled = false;
				this._chkPT_0.Checked = false;
				this._chkPT_0.Enabled = false;
				this._chkPT_1.Checked = false;
				this._chkPT_1.Enabled = false;
				this._chkPT_2.Checked = false;
				this._chkPT_2.Enabled = false;
				this._chkPT_4.Checked = false;
				this._chkPT_4.Enabled = false;
				if (old)
				{
					this._chkPT_KeineOP.Checked = false;
					this._chkPT_KeineOP.Enabled = false;
				}
			}
			else if (this._chkPT_4.Checked)
			{
				this._chkPT_Tis.Checked = false;
				this._chkPT_Tis.Enabled = false;
				this._chkPT_x.Checked = false;
				this._chkPT_x.Enabled = false;
				this._chkPT_0.Checked = false;
				this._chkPT_0.Enabled = false;
				this._chkPT_1.Checked = false;
				this._chkPT_1.Enabled = false;
				this._chkPT_2.Checked = false;
				this._chkPT_2.Enabled = false;
				this._chkPT_3.Checked = false;
				this._chkPT_3.Enabled = false;
				if (old)
				{
					this._chkPT_KeineOP.Checked = false;
					this._chkPT_KeineOP.Enabled = false;
				}
			}
			else if (this._chkPT_Tis.Checked == false &&
					 this._chkPT_x.Checked == false &&
					 this._chkPT_0.Checked == false &&
					 this._chkPT_1.Checked == false &&
					 this._chkPT_2.Checked == false &&
					 this._chkPT_3.Checked == false &&
					 this._chkPT_4.Checked == false)
			{
				// alle gemachten Einschränkungen wieder aufheben...
				bool allUncheck = true;

				// Reached when nothing wins above, meaning x, Tis and 0 to 4 are all unchecked
				// and, in the old layout, so is KeineOP. Every box is re-enabled, for example
				// after the user unchecks the single chosen value.
				if (old)
				{
					//Hier noch zusätzliche prüfung auf KeineOP, da diese ja immer geönnet werden soll.
					allUncheck = (this._chkPT_KeineOP.Checked == false);
				}

				if (allUncheck)
				{
					this._chkPT_Tis.Enabled = true;
					this._chkPT_x.Enabled = true;
					this._chkPT_0.Enabled = true;
					this._chkPT_1.Enabled = true;
					this._chkPT_2.Enabled = true;
					this._chkPT_3.Enabled = true;
					this._chkPT_4.Enabled = true;
					if (old)
					{
						this._chkPT_KeineOP.Enabled = true;
					}
				}
			}
			// ---------------------- #stopInitialisierung
		}

		private void FieldLogicPN()
		{
			bool old = IsOldInterfaceVersion;

			// pN uses the same single-choice pattern as pT without a Tis option. As there, x and
			// KeineOP stay enabled alongside each other.
			if (this._chkPN_x.Checked ||
				(old && this._chkPN_KeineOP.Checked))
			{
				this._chkPN_0.Checked = false;
				this._chkPN_0.Enabled = false;
				this._chkPN_1.Checked = false;
				this._chkPN_1.Enabled = false;
				this._chkPN_2.Checked = false;
				this._chkPN_2.Enabled = false;
				this._chkPN_3.Checked = false;
				this._chkPN_3.Enabled = false;
			}
			else if (this._chkPN_0.Checked)
			{
				// 0 wins: x, 1, 2, 3 and in the old layout KeineOP are cleared and locked. The
				// branches for 1, 2 and 3 mirror this.
				this._chkPN_x.Checked = false;
				this._chkPN_x.Enabled = false;
				this._chkPN_1.Checked = false;
				this._chkPN_1.Enabled = false;
				this._chkPN_2.Checked = false;
				this._chkPN_2.Enabled = false;
				this._chkPN_3.Checked = false;
				this._chkPN_3.Enabled = false;
				if (old)
				{
					this._chkPN_KeineOP.Checked = false;
					this._chkPN_KeineOP.Enabled = false;
				}
			}
			else if (this._chkPN_1.Checked)
			{
				this._chkPN_x.Checked = false;
				this._chkPN_x.Enabled = false;
				this._chkPN_0.Checked = false;
				this._chkPN_0.Enabled = false;
				this._chkPN_2.Checked = false;
				this._chkPN_2.Enabled = false;
				this._chkPN_3.Checked = false;
				this._chkPN_3.Enabled = false;
				if (old)
				{
					this._chkPN_KeineOP.Checked = false;
					this._chkPN_KeineOP.Enabled = false;
				}
			}
			else if (this._chkPN_2.Checked)
			{
				this._chkPN_x.Checked = false;
				this._chkPN_x.Enabled = false;
				this._chkPN_0.Checked = false;
				this._chkPN_0.Enabled = false;
				this._chkPN_1.Checked = false;
				this._chkPN_1.Enabled = false;
				this._chkPN_3.Checked = false;
				this._chkPN_3.Enabled = false;
				if (old)
				{
					this._chkPN_KeineOP.Checked = false;
					this._chkPN_KeineOP.Enabled = false;
				}
			}
			else if (this._chkPN_3.Checked)
			{
				this._chkPN_x.Checked = false;
				this._chkPN_x.Enabled = false;
				this._chkPN_0.Checked = false;
				this._chkPN_0.Enabled = false;
				this._chkPN_1.Checked = false;
				this._chkPN_1.Enabled = false;
				this._chkPN_2.Checked = false;
				this._chkPN_2.Enabled = false;
				if (old)
				{
					this._chkPN_KeineOP.Checked = false;
					this._chkPN_KeineOP.Enabled = false;
				}
			}
			else if (this._chkPN_x.Checked == false &&
					 this._chkPN_0.Checked == false &&
					 this._chkPN_1.Checked == false &&
					 this._chkPN_2.Checked == false &&
					 this._chkPN_3.Checked == false)
			{
				// alle gemachten Einschränkungen wieder aufheben...
				bool allUncheck = true;

				// Re-enables every pN box once none of them, including KeineOP in the old layout,
				// is checked.
				if (old)
				{
					//Hier noch zusätzliche prüfung auf KeineOP, da diese ja immer geönnet werden soll.
					allUncheck = (this._chkPN_KeineOP.Checked == false);
				}

				if (allUncheck)
				{
					this._chkPN_x.Enabled = true;
					this._chkPN_0.Enabled = true;
					this._chkPN_1.Enabled = true;
					this._chkPN_2.Enabled = true;
					this._chkPN_3.Enabled = true;
					if (old)
					{
						this._chkPN_KeineOP.Enabled = true;
					}
				}
			}
		}

		private void FieldLogicResektionsstatus()
		{
			// Unbekannt and KeineOP both lock R0 to R2 but not each other, so both can be checked
			// together. Any R value locks all four other boxes.
			if (this._chkResektionsstatus_Unbekannt.Checked ||
				this._chkResektionsstatus_KeineOP.Checked)
			{
				this._chkResektionsstatus_R0.Checked = false;
				this._chkResektionsstatus_R0.Enabled = false;
				this._chkResektionsstatus_R1.Checked = false;
				this._chkResektionsstatus_R1.Enabled = false;
				this._chkResektionsstatus_R2.Checked = false;
				this._chkResektionsstatus_R2.Enabled = false;
			}
			else if (this._chkResektionsstatus_R0.Checked)
			{
				// R0 wins: R1, R2, Unbekannt and KeineOP are cleared and disabled. The R1 and R2
				// branches mirror this.
				this._chkResektionsstatus_R1.Checked = false;
				this._chkResektionsstatus_R1.Enabled = false;
				this._chkResektionsstatus_R2.Checked = false;
				this._chkResektionsstatus_R2.Enabled = false;
				this._chkResektionsstatus_Unbekannt.Checked = false;
				this._chkResektionsstatus_Unbekannt.Enabled = false;
				this._chkResektionsstatus_KeineOP.Checked = false;
				this._chkResektionsstatus_KeineOP.Enabled = false;
			}
			else if (this._chkResektionsstatus_R1.Checked)
			{
				this._chkResektionsstatus_R0.Checked = false;
				this._chkResektionsstatus_R0.Enabled = false;
				this._chkResektionsstatus_R2.Checked = false;
				this._chkResektionsstatus_R2.Enabled = false;
				this._chkResektionsstatus_Unbekannt.Checked = false;
				this._chkResektionsstatus_Unbekannt.Enabled = false;
				this._chkResektionsstatus_KeineOP.Checked = false;
				this._chkResektionsstatus_KeineOP.Enabled = false;
			}
			else if (this._chkResektionsstatus_R2.Checked)
			{
				this._chkResektionsstatus_R0.Checked = false;
				this._chkResektionsstatus_R0.Enabled = false;
				this._chkResektionsstatus_R1.Checked = false;
				this._chkResektionsstatus_R1.Enabled = false;
				this._chkResektionsstatus_Unbekannt.Checked = false;
				this._chkResektionsstatus_Unbekannt.Enabled = false;
				this._chkResektionsstatus_KeineOP.Checked = false;
				this._chkResektionsstatus_KeineOP.Enabled = false;
			}
			else if (this._chkResektionsstatus_R0.Checked == false &&
					 this._chkResektionsstatus_R1.Checked == false &&
					 this._chkResektionsstatus_R2.Checked == false &&
					 this._chkResektionsstatus_Unbekannt.Checked == false &&
					 this._chkResektionsstatus_KeineOP.Checked == false)
			{
				// With nothing checked, all five resection boxes become selectable again.
				this._chkResektionsstatus_R0.Enabled = true;
				this._chkResektionsstatus_R1.Enabled = true;
				this._chkResektionsstatus_R2.Enabled = true;
				this._chkResektionsstatus_Unbekannt.Enabled = true;
				this._chkResektionsstatus_KeineOP.Enabled = true;
			}
		}

		#endregion

		#region Control-Events

		private void _optPraeNeoTherapie_CheckedChanged(object sender, EventArgs e)
		{
			// Reads both radios rather than the sender, so every CheckedChanged raised in the
			// group leads to the same stored value. With no radio checked, the value becomes null.
			if (this._optPraeNeoTherapie_Ja.Checked)
			{
				this._BrkDocument.BSP_PraeNeoTherapie = true;
			}
			else if (this._optPraeNeoTherapie_Nein.Checked)
			{
				this._BrkDocument.BSP_PraeNeoTherapie = false;
			}
			else
			{
				this._BrkDocument.BSP_PraeNeoTherapie = null;
			}

			// Panel validation runs first, then the label colours are recomputed from the updated
			// record.
			this._Validator.ValidateField(this._pnlPraeNeoTherapie);
			this.ValidateMandatoryFields();
		}

		private void _chkPT_CheckedChanged(object sender, EventArgs e)
		{
			// Exclusion runs before the write-back, so the record receives the reduced selection.
			// Setting Checked to false on a box that was already unchecked raises no further
			// event.
			this.FieldLogicPT();

			// All seven shared flags are written each time, not just the changed one, so the
			// record always mirrors the visible boxes.
			this._BrkDocument.BSP_pT.Tis = this._chkPT_Tis.Checked;
			this._BrkDocument.BSP_pT.x = this._chkPT_x.Checked;
			this._BrkDocument.BSP_pT.Null = this._chkPT_0.Checked;
			this._BrkDocument.BSP_pT.Eins = this._chkPT_1.Checked;
			this._BrkDocument.BSP_pT.Zwei = this._chkPT_2.Checked;
			this._BrkDocument.BSP_pT.Drei = this._chkPT_3.Checked;
			this._BrkDocument.BSP_pT.Vier = this._chkPT_4.Checked;
			// KeineOP is written only in the old layout, so a value stored in the record stays
			// untouched in the new one.
			if (this.IsOldInterfaceVersion)
			{
				this._BrkDocument.BSP_pT.KeineOP = this._chkPT_KeineOP.Checked;
			}

			this._Validator.ValidateField(this._pnlPT);
			this.ValidateMandatoryFields();
		}

		private void _chkPN_CheckedChanged(object sender, EventArgs e)
		{
			// Same sequence as the pT handler: exclusion, full write-back, then validation.
			this.FieldLogicPN();

			this._BrkDocument.BSP_pN.X = this._chkPN_x.Checked;
			this._BrkDocument.BSP_pN.Null = this._chkPN_0.Checked;
			this._BrkDocument.BSP_pN.Eins = this._chkPN_1.Checked;
			this._BrkDocument.BSP_pN.Zwei = this._chkPN_2.Checked;
			this._BrkDocument.BSP_pN.Drei = this._chkPN_3.Checked;
			if (this.IsOldInterfaceVersion)
			{
				this._BrkDocument.BSP_pN.KeineOP = this._chkPN_KeineOP.Checked;
			}

			this._Validator.ValidateField(this._pnlPN);
			this.ValidateMandatoryFields();
		}

		private void _optM_CheckedChanged(object sender, EventArgs e)
		{
			// The old layout maps M x to X. In the new layout, neither 0 nor 1 checked means null,
			// which replaces a stored X as soon as any M radio changes.
			if (this._optM_0.Checked)
			{
				this._BrkDocument.BSP_M = DmpBK_BSP_M.Null;
			}
			else if (this._optM_1.Checked)
			{
				this._BrkDocument.BSP_M = DmpBK_BSP_M.Eins;
			}
			else
			{
				if (this.IsOldInterfaceVersion)
				{
					if (this._optM_x.Checked)
					{
						this._BrkDocument.BSP_M = DmpBK_BSP_M.X;
					}
					else
					{
						this._BrkDocument.BSP_M = null;
					}
				}
				else
				{
					this._BrkDocument.BSP_M = null;
				}
			}

			this._Validator.ValidateField(this._pnlM);
			this.ValidateMandatoryFields();
		}

		private void _optGrading_CheckedChanged(object sender, EventArgs e)
		{
			// Maps the checked radio to its enum value, with null when none is checked. It is
			// attached only in the old layout.
			if (this._optGrading_1.Checked)
			{
				this._BrkDocument.BSP_Grading = DmpBK_BSP_Grading.Eins;
			}
			else if (this._optGrading_2.Checked)
			{
				this._BrkDocument.BSP_Grading = DmpBK_BSP_Grading.Zwei;
			}
			else if (this._optGrading_3.Checked)
			{
				this._BrkDocument.BSP_Grading = DmpBK_BSP_Grading.Drei;
			}
			else if (this._optGrading_Unbekannt.Checked)
			{
				this._BrkDocument.BSP_Grading = DmpBK_BSP_Grading.Unbekannt;
			}
			else
			{
				this._BrkDocument.BSP_Grading = null;
			}

			this._Validator.ValidateField(this._pnlGrading);
			this.ValidateMandatoryFields();
		}
		private void _chkResektionsstatus_CheckedChanged(object sender, EventArgs e)
		{
			// Runs the exclusion first, then writes all five flags so that the record matches the
			// boxes.
			this.FieldLogicResektionsstatus();

			this._BrkDocument.BSP_Resektionsstatus.R0 = this._chkResektionsstatus_R0.Checked;
			this._BrkDocument.BSP_Resektionsstatus.R1 = this._chkResektionsstatus_R1.Checked;
			this._BrkDocument.BSP_Resektionsstatus.R2 = this._chkResektionsstatus_R2.Checked;
			this._BrkDocument.BSP_Resektionsstatus.Unbekannt = this._chkResektionsstatus_Unbekannt.Checked;
			this._BrkDocument.BSP_Resektionsstatus.KeineOP = this._chkResektionsstatus_KeineOP.Checked;

			this._Validator.ValidateField(this._pnlResektionsstatus);
			this.ValidateMandatoryFields();
		}
		private void _optImmunhistHormonstatus_CheckedChanged(object sender, EventArgs e)
		{
			// Same mapping pattern as grading, for the hormone-receptor status in both layouts.
			if (this._optImmunhistHormonstatus_Positiv.Checked)
			{
				this._BrkDocument.BSP_ImmunhistHormonstatus = DmpBK_BSP_ImmunhistHormonstatus.Positiv;
			}
			else if (this._optImmunhistHormonstatus_Negativ.Checked)
			{
				this._BrkDocument.BSP_ImmunhistHormonstatus = DmpBK_BSP_ImmunhistHormonstatus.Negativ;
			}
			else if (this._optImmunhistHormonstatus_Unbekannt.Checked)
			{
				this._BrkDocument.BSP_ImmunhistHormonstatus = DmpBK_BSP_ImmunhistHormonstatus.Unbekannt;
			}
			else
			{
				this._BrkDocument.BSP_ImmunhistHormonstatus = null;
			}

			this._Validator.ValidateField(this._pnlImmunhistHormonstatus);
			this.ValidateMandatoryFields();
		}
		private void _optHer2NeuStatus_CheckedChanged(object sender, EventArgs e)
		{
			// Same pattern, for HER2/neu; attached only in the old layout.
			if (this._optHer2NeuStatus_Positiv.Checked)
			{
				this._BrkDocument.BSP_Her2NeuStatus = DmpBK_BSP_Her2NeuStatus.Positiv;
			}
			else if (this._optHer2NeuStatus_Negativ.Checked)
			{
				this._BrkDocument.BSP_Her2NeuStatus = DmpBK_BSP_Her2NeuStatus.Negativ;
			}
			else if (this._optHer2NeuStatus_Unbekannt.Checked)
			{
				this._BrkDocument.BSP_Her2NeuStatus = DmpBK_BSP_Her2NeuStatus.Unbekannt;
			}
			else
			{
				this._BrkDocument.BSP_Her2NeuStatus = null;
			}

			this._Validator.ValidateField(this._pnlHer2NeuStatus);
			this.ValidateMandatoryFields();
		}

		private void _optTNMClassification_CheckedChanged(object sender, EventArgs e)
		{
			// New layout only. c, p and yp map to Klinisch, PathologischPostOp and
			// PathologischPostOpNeoAdjTherapie respectively, and no selection stores null.
			if (this._opt_TNMClassification_c.Checked)
			{
				this._BrkDocument.BSP_TNMClassification = DmpBK_BSP_TNMCLassification.Klinisch;
			}
			else if (this._opt_TNMClassification_p.Checked)
			{
				this._BrkDocument.BSP_TNMClassification = DmpBK_BSP_TNMCLassification.PathologischPostOp;
			}
			else if (this._opt_TNMClassification_yp.Checked)
			{
				this._BrkDocument.BSP_TNMClassification = DmpBK_BSP_TNMCLassification.PathologischPostOpNeoAdjTherapie;
			}
			else
			{
				this._BrkDocument.BSP_TNMClassification = null;
			}

			// Validates the TNM panel and recolours the labels. ValidateMandatoryFields has no
			// block for the classification itself.
			this._Validator.ValidateField(this._pnl_TNMClassification);
			this.ValidateMandatoryFields();
		}
		
		#endregion
	}
}
