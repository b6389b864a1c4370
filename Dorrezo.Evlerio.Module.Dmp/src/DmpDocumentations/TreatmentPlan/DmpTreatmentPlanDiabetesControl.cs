/*
 * Binds the diabetes section of a treatment-plan documentation to a WinForms panel of radio
 * buttons and check boxes, and writes every user change straight back into the shared
 * DmpDocumentationDiabetes object. Callers set Document, then Validator, then call
 * InitializeControls; that method hides the controls of the period that does not apply, loads the
 * saved values into the controls that remain, and colours the labels of unanswered mandatory
 * groups. The change handlers keep the boxes in each group consistent, map the box states to
 * nullable model values, and then re-run field validation and the mandatory-label colouring. When
 * a retinal examination is marked as not performed, earlier exported diabetes documentations are
 * scanned to decide whether to show an ophthalmology hint button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.TreatmentPlan
{
    [ToolboxItem(false)]
    public class DmpTreatmentPlanDiabetesControl : UserControl
    {
        #region Fields (3)

        /// <summary>
        /// Whole documentation; set through Document and read back by ShowOphtaMsgButtonIfNecessary
        /// for the patient, the diabetes type and the exported history.
        /// </summary>
        private DmpDocumentationDocument _Document;
        /// <summary>
        /// Points at the same object as _Document.DocumentationDiabetes, and handlers write through
        /// either reference. It stays null until Document is set, so InitializeControls and every
        /// handler depend on that setter having run.
        /// </summary>
        private DmpDocumentationDiabetes _DiabetesDocument;
        /// <summary>
        /// Per-panel validator supplied by the caller. The handlers call it without a null check,
        /// so it must be set before any box can change, including the changes InitializeControls
        /// makes itself.
        /// </summary>
        private DmpGuiValidationTool _Validator;

        #endregion Fields

        #region Designer Fields

        private IContainer components;
        private GroupBox groupBox1;
        /// <summary>
        /// Shares its location with _pnlHbA1cZielwert; HideAfterQ32015 keeps one of the two
        /// depending on the documentation period.
        /// </summary>
        private Panel _pnlTargetAgreementHbA1c;
        private DeselectableRadioButton _optTargetAgreementRaise;
        private DeselectableRadioButton _optTargetAgreementReduce;
        private DeselectableRadioButton _optTargetAgreementMaintain;
        private Label label4;
        private Label _lblDiabeticReferal;
        private Label _lblRetinalAnalysis;
        private Label _lblTargetAgreementHbA1c;
        private Panel _pnlDiabeticReferal;
        private CheckBox _chkDiabeticReferalSpecialist;
        private CheckBox _chkDiabeticReferalOther;
        private CheckBox _chkDiabeticReferalFootSyndrome;
        private CheckBox _chkDiabeticReferalNone;
        /// <summary>
        /// Its three boxes map onto RetinalAnalysis.Performed (true, false or null) plus a separate
        /// Initiated flag.
        /// </summary>
        private Panel _pnlRetinalAnalysis;
        private CheckBox _chkRetinalAnalysisInitiated;
        private CheckBox _chkRetinalAnalysisNotPerformed;
        private CheckBox _chkRetinalAnalysisPerformed;
        private Panel _pnlHbA1cZielwert;
        private DeselectableRadioButton _optNichtErreicht;
        private DeselectableRadioButton _optErreicht;
        private Label _lblHbA1cZielwert;
        /// <summary>
        /// Shares its location with _pnlDiabeticReferal. In the later period _lblDiabeticReferal is
        /// relabelled and serves as the label for this panel.
        /// </summary>
        private Panel _pnlFootTreatment;
        private CheckBox _chkFootTreatmentVeranlasst;
        private CheckBox _chkFootTreatmentNo;
        private CheckBox _chkFootTreatmentYes;
        /// <summary>
        /// Its Ja, Nein and Veranlasst boxes are wired only by RegisterEvents, not by the designer.
        /// </summary>
        private Panel _pnlEinweisung;
        private CheckBox _chkEinweisungVeranlasst;
        private CheckBox _chkEinweisungNein;
        private CheckBox _chkEinweisungJa;
        private Label _lblEinweisung;
        private Button _btnShowQualifiedInstitutionMsg;
        /// <summary>
        /// Holds the ophthalmology hint text. btnShowOpthaMsg_Click reads it back from here, so the
        /// tooltip is the only store for that message.
        /// </summary>
        private ToolTip toolTip1;
        private Button btnShowOpthaMsg;

        #endregion Designer Fields

        #region Constructors (1)

		public DmpTreatmentPlanDiabetesControl()
		{
			InitializeComponent();
		}

        #endregion Constructors

        #region Properties (2)

		/// <summary>
		/// The setter caches the diabetes part and sets the group title from the diabetes type:
		/// Type1 gets SR.DMP_DA_DM1 and every other value gets SR.DMP_DA_DM2.
		/// </summary>
		internal DmpDocumentationDocument Document
		{
			set
			{
				_Document = value;
				_DiabetesDocument = _Document.DocumentationDiabetes;
				groupBox1.Text = _Document.DocumentationDiabetes.DiabetesType == DmpDiabetesType.Type1 ? SR.DMP_DA_DM1 : SR.DMP_DA_DM2;
			}
			get
			{
				return _Document;
			}
		}

        /// <summary>
        /// Must be assigned before InitializeControls, because loading values fires handlers that
        /// call Validator.ValidateField.
        /// </summary>
        public DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set { _Validator = value; }
        }

        #endregion Properties

        #region Methods (25)

        // Public Methods (1) 

        public void InitializeControls()
        {
            // Runs before the values are loaded, so the panels of the period that does not apply
            // are hidden or disposed before any of their controls would be touched.
            HideAfterQ32015();
            if (DmpUtilities.IsPreQ32015())
            {
                // HbA1c-Zielvorgabe
                DmpTargetAgreementHbA1c? targetHbA1c = _DiabetesDocument.TargetAgreementHbA1c;
                // A null or unknown value clears all three buttons. Setting Checked here fires the
                // designer-wired _optTargetAgreement_CheckedChanged, which writes the same value
                // back and validates.
                switch (targetHbA1c)
                {
                    case DmpTargetAgreementHbA1c.Maintain:
                        _optTargetAgreementMaintain.Checked = true;
                        break;
                    case DmpTargetAgreementHbA1c.Reduce:
                        _optTargetAgreementReduce.Checked = true;
                        break;
                    case DmpTargetAgreementHbA1c.Raise:
                        _optTargetAgreementRaise.Checked = true;
                        break;
                    default:
                        _optTargetAgreementMaintain.Checked = false;
                        _optTargetAgreementReduce.Checked = false;
                        _optTargetAgreementRaise.Checked = false;
                        break;
                }
                // Each nullable flag counts as unchecked when null. Setting None last but one
                // matters little, because every handler reacts only to the box that changed.
                DmpDiabeticReferal referal = _DiabetesDocument.DiabeticReferal;
                _chkDiabeticReferalFootSyndrome.Checked = referal.FootSyndrome ?? false;
                _chkDiabeticReferalNone.Checked = referal.None ?? false;
                _chkDiabeticReferalOther.Checked = referal.Other ?? false;
                _chkDiabeticReferalSpecialist.Checked = referal.Specialist ?? false;
            }
            else
            {
                // Null leaves both radio buttons unselected, so the HbA1c label later shows the
                // mandatory colour.
                if (_DiabetesDocument.HbA1cZielwert != null)
                {
                    if (_DiabetesDocument.HbA1cZielwert == true)
                    {
                        _optErreicht.Checked = true;
                    }
                    else if (_DiabetesDocument.HbA1cZielwert == false)
                    {
                        _optNichtErreicht.Checked = true;
                    }
                }

                // The controls are filled before RegisterEvents, so these assignments do not run
                // the exclusivity and model-sync handlers and cannot rewrite the loaded values.
                _chkFootTreatmentVeranlasst.Checked = _DiabetesDocument.FootTreatment.Initiated ?? false;
                if(_DiabetesDocument.FootTreatment.YesNo != null)
                {
                    if (_DiabetesDocument.FootTreatment.YesNo == true)
                    {
                        _chkFootTreatmentYes.Checked = true;
                    }
                    else
                    {
                        _chkFootTreatmentNo.Checked = true;
                    }
                }

                _chkEinweisungVeranlasst.Checked = _DiabetesDocument.DiabeticConfinement.Initiated ?? false;
                if (_DiabetesDocument.DiabeticConfinement.YesNo != null)
                {
                    if (_DiabetesDocument.DiabeticConfinement.YesNo == true)
                    {
                        _chkEinweisungJa.Checked = true;
                    }
                    else
                    {
                        _chkEinweisungNein.Checked = true;
                    }
                }

                // Foot-treatment and admission handlers are connected only here, so in the earlier
                // period those boxes never write to the model.
                RegisterEvents();
            }

            if (DmpUtilities.IsPreQ32015() || !_DiabetesDocument.IsFirstDocumentation.GetValueOrDefault(false)) // always show retina if not first documentation             
            {
                // Performed = true checks "durchgeführt", false checks "nicht durchgeführt", and
                // null leaves both clear. The designer-wired handlers fire on these assignments,
                // so checking "nicht durchgeführt" can already show the ophthalmology hint.
                DmpRetinalAnalysis retinal = _DiabetesDocument.RetinalAnalysis;
                _chkRetinalAnalysisPerformed.Checked = retinal.Performed ?? false; //QS 233134 Dm1-Doku zeigt OA-Opthamologische Netzhaut UU an anstelle von OpthamologischerNetzhautuntersuhcung UU
                if (retinal.Performed.HasValue && retinal.Performed.Value == false)  //when retinalanalysis performed ist false (not performed) tick box retinalanalysisnotperformed
                {
                    _chkRetinalAnalysisNotPerformed.Checked = true; 
                }
                _chkRetinalAnalysisInitiated.Checked = retinal.Initiated ?? false;
            }

            // Runs after loading so that label colours reflect the values just read, including
            // groups left empty.
            ValidateMandatoryFields();
        }

        // Private Methods (24) 

        private void HideAfterQ32015()
        {
            // The earlier period removes the HbA1c-target-reached panel and hides the foot and
            // admission rows. The later period hides the target-agreement and referral panels and
            // disposes them.
            if (DmpUtilities.IsPreQ32015())
            {
                _lblHbA1cZielwert.Visible = false;
                _pnlHbA1cZielwert.Visible = false;
                this.Controls.Remove(_pnlHbA1cZielwert);
                _pnlHbA1cZielwert.Dispose();

                _pnlFootTreatment.Visible = false;
                _lblEinweisung.Visible = false;
                _pnlEinweisung.Visible = false;
            }
            else
            {
                // The retinal row stays visible here but cannot be edited, and
                // ValidateMandatoryFields skips its colouring for first documentations.
                if (_DiabetesDocument.IsFirstDocumentation.GetValueOrDefault(false)) // for first documentations no retina question
                {
                    _lblRetinalAnalysis.Enabled = false;
                    _pnlRetinalAnalysis.Enabled = false;
                }

                _lblTargetAgreementHbA1c.Visible = false;
                label4.Visible = false;
                _pnlTargetAgreementHbA1c.Visible = false;
                this.Controls.Remove(_pnlTargetAgreementHbA1c);
                _pnlTargetAgreementHbA1c.Dispose();

                _pnlDiabeticReferal.Visible = false;
                this.Controls.Remove(_pnlDiabeticReferal);
                _pnlDiabeticReferal.Dispose();

                // Retitles the shared labels for the later layout; from here on
                // _lblDiabeticReferal describes the foot-treatment panel.
                _lblRetinalAnalysis.Text = "Ophthalmologische Netzhautuntersuchung" + Environment.NewLine + "seit der letzten Dokumentation";
                _lblDiabeticReferal.Text = "Behandlung/Mitbehandlung in einer für das Diabetische" + Environment.NewLine + "Fußsyndrom qualifizierten Einrichtung";

                // When DmpUtilities.IsPreQ42026 is false for this document, the admission row is
                // hidden, and ValidateMandatoryFields stops colouring its label under the same
                // test.
                if (!DmpUtilities.IsPreQ42026(_DiabetesDocument))
                {
                    _lblEinweisung.Visible = false;
                    _pnlEinweisung.Visible = false;
                }
            }
        }

        /// <summary>
        /// Each group's label gets MANDATORY_COLOR when none of its boxes is selected and
        /// NON_MANDATORY_COLOR otherwise. It reads only control state, not the model, and is re-run
        /// by every change handler so the colours follow each click.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            if (DmpUtilities.IsPreQ32015())
            {
                // Pflichtfeld: Zielvorgabe HbA1c
                if (_optTargetAgreementMaintain.Checked || _optTargetAgreementRaise.Checked || _optTargetAgreementReduce.Checked)
                {
                    _lblTargetAgreementHbA1c.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblTargetAgreementHbA1c.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

                // Pflichtfeld: Behandlung in einer Sprechstunde für das diabetische Fußsyndrom/Auftrag
                if (_chkDiabeticReferalFootSyndrome.Checked || _chkDiabeticReferalNone.Checked || _chkDiabeticReferalOther.Checked || _chkDiabeticReferalSpecialist.Checked)
                {
                    _lblDiabeticReferal.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblDiabeticReferal.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
            }
            else
            {
                // Pflichtfeld: diab. HbA1c-Zielwert erreicht (entspricht bisheriger HbA1c-Zielvereinbarung HaltenOderAnheben)
                if (_optErreicht.Checked || _optNichtErreicht.Checked)
                {
                    _lblHbA1cZielwert.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblHbA1cZielwert.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

                // Pflichtfeld: Überweisung in Fusssprechstunde veranlasst
                if (_chkFootTreatmentYes.Checked || _chkFootTreatmentNo.Checked || _chkFootTreatmentVeranlasst.Checked)
                {
                    _lblDiabeticReferal.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblDiabeticReferal.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                
                if (DmpUtilities.IsPreQ42026(_DiabetesDocument))
                {
                    // Pflichtfeld: Diabetesbezogene Überweisung in Klink
                    if (_chkEinweisungJa.Checked || _chkEinweisungNein.Checked || _chkEinweisungVeranlasst.Checked)
                    {
                        _lblEinweisung.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblEinweisung.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                }
            }

            if (DmpUtilities.IsPreQ32015() || !_DiabetesDocument.IsFirstDocumentation.GetValueOrDefault(false)) // always show retina if not first documentation 
            {
                // Pflichtfeld: Ophtha Netzhautuntersuchung
                if (_chkRetinalAnalysisInitiated.Checked || _chkRetinalAnalysisNotPerformed.Checked || _chkRetinalAnalysisPerformed.Checked)
                {
                    _lblRetinalAnalysis.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblRetinalAnalysis.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
            }
        }

        /// <summary>
        /// Always hides the button first, so every path that returns early or finds nothing to
        /// report leaves it hidden. It returns at once for first documentations.
        /// </summary>
        private void ShowOphtaMsgButtonIfNecessary()
        {
            btnShowOpthaMsg.Visible = false;
            if (Document != null && Document.DocumentationDiabetes != null)
            {
                if (Document.DocumentationDiabetes.IsFirstDocumentation != null && Document.DocumentationDiabetes.IsFirstDocumentation.Value)
                    return;

                // Nach letzter Dokumentation soll geprüft werden:
                // Letzter Augenarztbesuch muss max. 18 Monate (12 * 1,5 Monate) zurückliegen
                // Performed = true
                // Checkdatum: Letzte Dokumentation (SignatureDate), ansonsten aktuelles Datum

                DateTime lastChange = Document.DocumentationDiabetes.SignatureDate != null
                                          ? Document.DocumentationDiabetes.SignatureDate.Value
                                          : Document.DocumentationDiabetes.CreatedDate != null
                                                ? Document.DocumentationDiabetes.CreatedDate.Value
                                                : DateTime.Today;

                // Only type 2, or type 1 with the patient at least 10 years old on the reference
                // date, can produce a hint. Type 1 at age 9 shows nothing.
                if (Document.DocumentationDiabetes.DiabetesType == DmpDiabetesType.Type2 || (Document.DocumentationDiabetes.DiabetesType == DmpDiabetesType.Type1 && Document.CurrentPatient.GetAgeAtSpecificDate(lastChange) >= 10))
                {
                    if (_chkRetinalAnalysisNotPerformed.Checked)
                    {
                        // monthsSince ends as the smallest month gap to any exported diabetes
                        // documentation whose retinal examination was not marked as not performed;
                        // counter counts those documentations.
                        int monthsSince = 0;
                        int counter = 0;

                        if (!Document.ExportedDmpDocumentations.IsNullOrEmpty())
                        {
                            foreach (DmpDocumentation doc in Document.ExportedDmpDocumentations)
                            {
                                if (doc is DmpDocumentationDiabetes)
                                {
                                    // SignatureDate wins over CreatedDate, and documentations with
                                    // neither are skipped entirely.
                                    var monthsSinceTemp = doc.SignatureDate ?? doc.CreatedDate;
                                    if (monthsSinceTemp.HasValue)
                                    {
                                        if (!((DmpDocumentationDiabetes) doc).RetinalAnalysis.WasNotPerformed)
                                        {
                                            // Days are divided by 30.5 and truncated after taking
                                            // the absolute value, so order does not matter. 600
                                            // days gives 19.67, so 19, which triggers the message;
                                            // 549 days gives exactly 18, which does not.
                                            int monthsDiff = (int)(Math.Abs(lastChange.Subtract(monthsSinceTemp.Value).Days) / 30.5f);
                                            // The first match seeds the minimum, and later matches
                                            // replace it only when closer, so the most recent
                                            // qualifying documentation decides.
                                            if (counter == 0 || monthsSince > monthsDiff)
                                                monthsSince = monthsDiff;
                                            counter++;
                                        }
                                    }
                                }
                            }
                        }

                        StringBuilder ophtaMsg = new StringBuilder();
                        // No qualifying earlier documentation yields the "never" text. A gap of 18
                        // months or less yields an empty builder, and the button stays hidden.
                        if (counter == 0)
                            ophtaMsg.AppendLine(SR.MsgOpthaNever);
                        else if (monthsSince > 18)
                        {
                            ophtaMsg.AppendFormat(SR.MsgOpthaMoreThan18Months, monthsSince.ToString());
                            ophtaMsg.AppendLine();
                            // Qualitätsbericht 2007: Nicht durchgeführte Netzhautuntersuchungen bei Typ 2-Diabetes (zusätzliches Dokumentationsfeld in der Softwaremaske)
                        }

                        if (ophtaMsg.Length > 0)
                        {
                            // Type 1 appends an extra note only after a main message exists, so it
                            // never appears alone.
                            if (Document.DocumentationDiabetes.DiabetesType == DmpDiabetesType.Type1)
                            {
                                ophtaMsg.Append(SR.MsgOphtaZusatzDM1);
                            }

                            btnShowOpthaMsg.Visible = true;
                            toolTip1.SetToolTip(btnShowOpthaMsg, ophtaMsg.ToString());
                            // The text is stored as the button's tooltip, which the click handler
                            // shows again, and it is also popped up for 4000 ms.
                            toolTip1.Show(ophtaMsg.ToString(), btnShowOpthaMsg, 4000);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both radio buttons raise this handler on every switch; the result is read from the final
        /// state: Erreicht → true, NichtErreicht → false, neither → null.
        /// </summary>
        private void _optHbA1cZielwert_CheckedChanged(object sender, EventArgs e)
        {
            if (_optErreicht.Checked)
            {
                _Document.DocumentationDiabetes.HbA1cZielwert = true;
            }
            else if (_optNichtErreicht.Checked)
            {
                _Document.DocumentationDiabetes.HbA1cZielwert = false;
            }
            else
            {
                _Document.DocumentationDiabetes.HbA1cZielwert = null;
            }

            Validator.ValidateField(_pnlHbA1cZielwert);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// All three buttons raise this on each switch. If more than one were checked, the later
        /// tests win, so Reduce beats Raise and Raise beats Maintain; none checked stores null.
        /// </summary>
        private void _optTargetAgreement_CheckedChanged(object sender, EventArgs e)
        {
            DmpTargetAgreementHbA1c? hba1c = null;
            if (_optTargetAgreementMaintain.Checked)
            {
                hba1c = DmpTargetAgreementHbA1c.Maintain;
            }
            if (_optTargetAgreementRaise.Checked)
            {
                hba1c = DmpTargetAgreementHbA1c.Raise;
            }
            if (_optTargetAgreementReduce.Checked)
            {
                hba1c = DmpTargetAgreementHbA1c.Reduce;
            }
            _Document.DocumentationDiabetes.TargetAgreementHbA1c = hba1c;
            Validator.ValidateField(_pnlTargetAgreementHbA1c);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Checking "durchgeführt" clears "nicht durchgeführt" and stores true. When the other box
        /// raises its own handler mid-switch, neither branch matches, so that handler does not
        /// overwrite the value.
        /// </summary>
        private void _chkRetinalAnalysisPerformed_CheckedChanged(object sender, EventArgs e)
        {
            if (_chkRetinalAnalysisPerformed.Checked)
            {
                _chkRetinalAnalysisNotPerformed.Checked = false;
                _Document.DocumentationDiabetes.RetinalAnalysis.Performed = true;
            }
            else if (!_chkRetinalAnalysisPerformed.Checked && !_chkRetinalAnalysisNotPerformed.Checked)
            {
                _Document.DocumentationDiabetes.RetinalAnalysis.Performed = null;
            }
        }

        /// <summary>
        /// Mirror of the performed handler that stores false. It then evaluates the hint and
        /// returns before the final line, so the hint button stays as computed; every other path
        /// hides it.
        /// </summary>
        private void _chkRetinalAnalysisNotPerformed_CheckedChanged(object sender, EventArgs e)
        {
            if (_chkRetinalAnalysisNotPerformed.Checked)
            {
                _chkRetinalAnalysisPerformed.Checked = false;
                _Document.DocumentationDiabetes.RetinalAnalysis.Performed = false;
                ShowOphtaMsgButtonIfNecessary();
                return;
            }
            else if (!_chkRetinalAnalysisPerformed.Checked && !_chkRetinalAnalysisNotPerformed.Checked)
            {
                _Document.DocumentationDiabetes.RetinalAnalysis.Performed = null;
            }
            btnShowOpthaMsg.Visible = false;
        }

        /// <summary>
        /// Initiated is independent of Performed and is stored as plain true or false.
        /// </summary>
        private void _chkRetinalAnalysisInitiated_CheckedChanged(object sender, EventArgs e)
        {
            _Document.DocumentationDiabetes.RetinalAnalysis.Initiated = _chkRetinalAnalysisInitiated.Checked;
        }

        /// <summary>
        /// Wired to CheckStateChanged of all three retinal boxes, so it runs after the
        /// CheckedChanged handlers have settled the model.
        /// </summary>
        private void _chkRetinalAnalysis_CheckStateChanged(object sender, EventArgs e)
        {
            Validator.ValidateField(_pnlRetinalAnalysis);
            ValidateMandatoryFields();
        }

        // ReSharper disable once InconsistentNaming
        private void _chkDiabeticReferalNone_CheckedChanged(object sender, EventArgs e)
        {
            if (_chkDiabeticReferalNone.Checked)
            {
                _chkDiabeticReferalFootSyndrome.Checked = false;
                _chkDiabeticReferalOther.Checked = false;
                _chkDiabeticReferalSpecialist.Checked = false;

                // looks better if we do it manually
                _chkDiabeticReferalFootSyndrome.Enabled = false;
                _chkDiabeticReferalOther.Enabled = false;
                _chkDiabeticReferalSpecialist.Enabled = false;
                // Fix QS 237225 - keeping values false not working. Only card/display/pdf = Nein bzw false
                DmpDiabeticReferal referal = _DiabetesDocument.DiabeticReferal;
                referal.None = true;
                referal.FootSyndrome = false;
                referal.Specialist = false;
                referal.Other = false;
            }
            else
            {
                // Unchecking "Nein" only re-enables the other boxes; their model flags stay false
                // until one is checked.
                _chkDiabeticReferalFootSyndrome.Enabled = true;
                _chkDiabeticReferalOther.Enabled = true;
                _chkDiabeticReferalSpecialist.Enabled = true;
                _DiabetesDocument.DiabeticReferal.None = false;
            }
        }

        /// <summary>
        /// Checking any specific referral clears "Nein", whose handler then re-enables the sibling
        /// boxes and stores None = false.
        /// </summary>
        private void _chkDiabeticReferalFootSyndrome_CheckedChanged(object sender, EventArgs e)
        {
            if (_chkDiabeticReferalFootSyndrome.Checked)
            {
                _chkDiabeticReferalNone.Checked = false;
                DmpDiabeticReferal referal = _DiabetesDocument.DiabeticReferal;
                referal.None = false;
                referal.FootSyndrome = true;
            }
            else
            {
                _DiabetesDocument.DiabeticReferal.FootSyndrome = false;
            }
        }

        // ReSharper disable once InconsistentNaming
        private void _chkDiabeticReferalOther_CheckedChanged(object sender, EventArgs e)
        {
            if (_chkDiabeticReferalOther.Checked)
            {
                _chkDiabeticReferalNone.Checked = false;
                DmpDiabeticReferal referal = _DiabetesDocument.DiabeticReferal;
                referal.None = false;
                referal.Other = true;
            }
            else
            {
                _DiabetesDocument.DiabeticReferal.Other = false;
            }
        }

        private void _chkDiabeticReferalSpecialist_CheckedChanged(object sender, EventArgs e)
        {
            if (_chkDiabeticReferalSpecialist.Checked)
            {
                _chkDiabeticReferalNone.Checked = false;
                DmpDiabeticReferal referal = _DiabetesDocument.DiabeticReferal;
                referal.None = false;
                referal.Specialist = true;
            }
            else
            {
                _DiabetesDocument.DiabeticReferal.Specialist = false;
            }
        }

        private void _chkDiabeticReferal_CheckStateChanged(object sender, EventArgs e)
        {
            Validator.ValidateField(_pnlDiabeticReferal);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Runs for any of the three admission boxes after the exclusivity handler has settled
        /// them. Ja maps to true, Nein to false and neither to null; Veranlasst maps to true or
        /// null, never false.
        /// </summary>
        private void _chkEinweisung_CheckStateChanged(object sender, EventArgs e)
        {
            if(_chkEinweisungJa.Checked)
            {
                _DiabetesDocument.DiabeticConfinement.YesNo = true;
            }
            else if(_chkEinweisungNein.Checked)
            {
                _DiabetesDocument.DiabeticConfinement.YesNo = false;
            }
            else
            {
                _DiabetesDocument.DiabeticConfinement.YesNo = null;
            }

            _DiabetesDocument.DiabeticConfinement.Initiated = _chkEinweisungVeranlasst.Checked ? true : (bool?)null;

            Validator.ValidateField(_pnlEinweisung);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Handlers are detached while sibling boxes are changed in code, so those programmatic
        /// changes neither re-enter the exclusivity logic nor sync the model halfway. Ja and
        /// Veranlasst may be checked together; only Nein is exclusive.
        /// </summary>
        private void _chkEinweisungJaVeranlasst_CheckedChanged(object sender, EventArgs e)
        {
            DeRegisterEvents();

            if (_chkEinweisungJa.Checked || _chkEinweisungVeranlasst.Checked)
            {
                _chkEinweisungNein.Checked = false;
            }

            RegisterEvents();
        }

        /// <summary>
        /// Nein clears both Ja and Veranlasst. Its own CheckStateChanged, raised after
        /// CheckedChanged once the handlers are reattached, then writes the settled state to the
        /// model.
        /// </summary>
        private void _chkEinweisungNein_CheckedChanged(object sender, EventArgs e)
        {
            DeRegisterEvents();

            if (_chkEinweisungNein.Checked)
            {
                _chkEinweisungJa.Checked = false;
                _chkEinweisungVeranlasst.Checked = false;
            }

            RegisterEvents();
        }

        /// <summary>
        /// Same mapping as the admission group: Ja → true, Nein → false, neither → null for YesNo;
        /// Veranlasst → true or null for Initiated.
        /// </summary>
        private void _chkFootTreatment_CheckStateChanged(object sender, EventArgs e)
        {
            if (_chkFootTreatmentYes.Checked)
            {
                _DiabetesDocument.FootTreatment.YesNo = true;
            }
            else if (_chkFootTreatmentNo.Checked)
            {
                _DiabetesDocument.FootTreatment.YesNo = false;
            }
            else
            {
                _DiabetesDocument.FootTreatment.YesNo = null;
            }

            _DiabetesDocument.FootTreatment.Initiated = _chkFootTreatmentVeranlasst.Checked ? true : (bool?)null;
            
            Validator.ValidateField(_pnlFootTreatment);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Nein clears Ja and Veranlasst while the handlers are detached, so those changes do not
        /// fire the model-sync handler.
        /// </summary>
        private void _chkFootTreatmentNo_CheckedChanged(object sender, EventArgs e)
        {
            DeRegisterEvents();
            
            if (_chkFootTreatmentNo.Checked)
            {
                _chkFootTreatmentYes.Checked = false;
                _chkFootTreatmentVeranlasst.Checked = false;
            }

            RegisterEvents();
        }

        /// <summary>
        /// Either Ja or Veranlasst clears Nein; the two can stay checked together.
        /// </summary>
        private void _chkFootTreatmentJaVeranlasst_CheckedChanged(object sender, EventArgs e)
        {
            DeRegisterEvents();
            
            if (_chkFootTreatmentYes.Checked || _chkFootTreatmentVeranlasst.Checked)
            {
                _chkFootTreatmentNo.Checked = false;
            }

            RegisterEvents();
        }

        /// <summary>
        /// Adds handlers without checking for earlier subscriptions, so every call must be paired
        /// with a DeRegisterEvents call, as the exclusivity handlers do.
        /// </summary>
        private void RegisterEvents()
        {
            _chkEinweisungJa.CheckedChanged += _chkEinweisungJaVeranlasst_CheckedChanged;
            _chkEinweisungNein.CheckedChanged += _chkEinweisungNein_CheckedChanged;
            _chkEinweisungVeranlasst.CheckedChanged += _chkEinweisungJaVeranlasst_CheckedChanged;

            _chkEinweisungJa.CheckStateChanged += _chkEinweisung_CheckStateChanged;
            _chkEinweisungNein.CheckStateChanged += _chkEinweisung_CheckStateChanged;
            _chkEinweisungVeranlasst.CheckStateChanged += _chkEinweisung_CheckStateChanged;


            _chkFootTreatmentYes.CheckedChanged += _chkFootTreatmentJaVeranlasst_CheckedChanged;
            _chkFootTreatmentNo.CheckedChanged += _chkFootTreatmentNo_CheckedChanged;
            _chkFootTreatmentVeranlasst.CheckedChanged += _chkFootTreatmentJaVeranlasst_CheckedChanged;

            _chkFootTreatmentYes.CheckStateChanged += _chkFootTreatment_CheckStateChanged;
            _chkFootTreatmentNo.CheckStateChanged += _chkFootTreatment_CheckStateChanged;
            _chkFootTreatmentVeranlasst.CheckStateChanged += _chkFootTreatment_CheckStateChanged;
        }

        /// <summary>
        /// Removes exactly the set added by RegisterEvents. Removing a handler that is not attached
        /// is harmless, so calling this first is always allowed.
        /// </summary>
        private void DeRegisterEvents()
        {
            _chkEinweisungJa.CheckedChanged -= _chkEinweisungJaVeranlasst_CheckedChanged;
            _chkEinweisungNein.CheckedChanged -= _chkEinweisungNein_CheckedChanged;
            _chkEinweisungVeranlasst.CheckedChanged -= _chkEinweisungJaVeranlasst_CheckedChanged;

            _chkEinweisungJa.CheckStateChanged -= _chkEinweisung_CheckStateChanged;
            _chkEinweisungNein.CheckStateChanged -= _chkEinweisung_CheckStateChanged;
            _chkEinweisungVeranlasst.CheckStateChanged -= _chkEinweisung_CheckStateChanged;

            _chkFootTreatmentYes.CheckedChanged -= _chkFootTreatmentJaVeranlasst_CheckedChanged;
            _chkFootTreatmentNo.CheckedChanged -= _chkFootTreatmentNo_CheckedChanged;
            _chkFootTreatmentVeranlasst.CheckedChanged -= _chkFootTreatmentJaVeranlasst_CheckedChanged;

            _chkFootTreatmentYes.CheckStateChanged -= _chkFootTreatment_CheckStateChanged;
            _chkFootTreatmentNo.CheckStateChanged -= _chkFootTreatment_CheckStateChanged;
            _chkFootTreatmentVeranlasst.CheckStateChanged -= _chkFootTreatment_CheckStateChanged;
        }

        private void _btnShowQualifiedInstitutionMsg_Click(object sender, EventArgs e)
        {
            MessageBox.Show(SR.MsgQualifiedInstitution, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnShowOpthaMsg_Click(object sender, EventArgs e)
        {
            // Shows whatever text ShowOphtaMsgButtonIfNecessary last stored as the button's
            // tooltip.
            MessageBox.Show(toolTip1.GetToolTip(btnShowOpthaMsg), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion Methods

        #region Designer Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both period layouts on top of each other: two panel pairs share positions, and
        /// HideAfterQ32015 removes one panel of each pair. The designer wires handlers for the
        /// retinal, referral and both HbA1c groups, but not for the foot-treatment and admission
        /// boxes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DmpTreatmentPlanDiabetesControl));
            groupBox1 = new GroupBox();
            btnShowOpthaMsg = new Button();
            _btnShowQualifiedInstitutionMsg = new Button();
            _pnlEinweisung = new Panel();
            _chkEinweisungVeranlasst = new CheckBox();
            _chkEinweisungNein = new CheckBox();
            _chkEinweisungJa = new CheckBox();
            _pnlHbA1cZielwert = new Panel();
            _optNichtErreicht = new DeselectableRadioButton();
            _optErreicht = new DeselectableRadioButton();
            _lblEinweisung = new Label();
            _lblHbA1cZielwert = new Label();
            _pnlFootTreatment = new Panel();
            _chkFootTreatmentVeranlasst = new CheckBox();
            _chkFootTreatmentNo = new CheckBox();
            _chkFootTreatmentYes = new CheckBox();
            _pnlDiabeticReferal = new Panel();
            _chkDiabeticReferalSpecialist = new CheckBox();
            _chkDiabeticReferalOther = new CheckBox();
            _chkDiabeticReferalFootSyndrome = new CheckBox();
            _chkDiabeticReferalNone = new CheckBox();
            _pnlRetinalAnalysis = new Panel();
            _chkRetinalAnalysisInitiated = new CheckBox();
            _chkRetinalAnalysisNotPerformed = new CheckBox();
            _chkRetinalAnalysisPerformed = new CheckBox();
            _pnlTargetAgreementHbA1c = new Panel();
            _optTargetAgreementRaise = new DeselectableRadioButton();
            _optTargetAgreementReduce = new DeselectableRadioButton();
            _optTargetAgreementMaintain = new DeselectableRadioButton();
            label4 = new Label();
            _lblDiabeticReferal = new Label();
            _lblRetinalAnalysis = new Label();
            _lblTargetAgreementHbA1c = new Label();
            toolTip1 = new ToolTip(components);
            groupBox1.SuspendLayout();
            _pnlEinweisung.SuspendLayout();
            _pnlHbA1cZielwert.SuspendLayout();
            _pnlFootTreatment.SuspendLayout();
            _pnlDiabeticReferal.SuspendLayout();
            _pnlRetinalAnalysis.SuspendLayout();
            _pnlTargetAgreementHbA1c.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(btnShowOpthaMsg);
            groupBox1.Controls.Add(_btnShowQualifiedInstitutionMsg);
            groupBox1.Controls.Add(_pnlEinweisung);
            groupBox1.Controls.Add(_pnlHbA1cZielwert);
            groupBox1.Controls.Add(_lblEinweisung);
            groupBox1.Controls.Add(_lblHbA1cZielwert);
            groupBox1.Controls.Add(_pnlFootTreatment);
            groupBox1.Controls.Add(_pnlDiabeticReferal);
            groupBox1.Controls.Add(_pnlRetinalAnalysis);
            groupBox1.Controls.Add(_pnlTargetAgreementHbA1c);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(_lblDiabeticReferal);
            groupBox1.Controls.Add(_lblRetinalAnalysis);
            groupBox1.Controls.Add(_lblTargetAgreementHbA1c);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(734, 144);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Diabetes mellitus Typ 2";
            // 
            // btnShowOpthaMsg
            // 
            btnShowOpthaMsg.BackColor = Color.Transparent;
            btnShowOpthaMsg.FlatAppearance.BorderSize = 0;
            btnShowOpthaMsg.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnShowOpthaMsg.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnShowOpthaMsg.FlatStyle = FlatStyle.Flat;
            btnShowOpthaMsg.ForeColor = Color.Transparent;
            btnShowOpthaMsg.Image = SR.Informationen_16;
            btnShowOpthaMsg.Location = new Point(294, 49);
            btnShowOpthaMsg.Name = "btnShowOpthaMsg";
            btnShowOpthaMsg.Size = new Size(22, 24);
            btnShowOpthaMsg.TabIndex = 19;
            toolTip1.SetToolTip(btnShowOpthaMsg, resources.GetString("btnShowOpthaMsg.ToolTip"));
            btnShowOpthaMsg.UseVisualStyleBackColor = false;
            btnShowOpthaMsg.Visible = false;
            btnShowOpthaMsg.Click += btnShowOpthaMsg_Click;
            // 
            // _btnShowQualifiedInstitutionMsg
            // 
            _btnShowQualifiedInstitutionMsg.BackColor = Color.Transparent;
            _btnShowQualifiedInstitutionMsg.FlatAppearance.BorderSize = 0;
            _btnShowQualifiedInstitutionMsg.FlatAppearance.MouseDownBackColor = Color.Transparent;
            _btnShowQualifiedInstitutionMsg.FlatAppearance.MouseOverBackColor = Color.Transparent;
            _btnShowQualifiedInstitutionMsg.FlatStyle = FlatStyle.Flat;
            _btnShowQualifiedInstitutionMsg.ForeColor = Color.Transparent;
            _btnShowQualifiedInstitutionMsg.Image = SR.Informationen_16;
            _btnShowQualifiedInstitutionMsg.Location = new Point(294, 81);
            _btnShowQualifiedInstitutionMsg.Name = "_btnShowQualifiedInstitutionMsg";
            _btnShowQualifiedInstitutionMsg.Size = new Size(22, 24);
            _btnShowQualifiedInstitutionMsg.TabIndex = 18;
            toolTip1.SetToolTip(_btnShowQualifiedInstitutionMsg, resources.GetString("_btnShowQualifiedInstitutionMsg.ToolTip"));
            _btnShowQualifiedInstitutionMsg.UseVisualStyleBackColor = false;
            _btnShowQualifiedInstitutionMsg.Click += _btnShowQualifiedInstitutionMsg_Click;
            // 
            // _pnlEinweisung
            // 
            _pnlEinweisung.Controls.Add(_chkEinweisungVeranlasst);
            _pnlEinweisung.Controls.Add(_chkEinweisungNein);
            _pnlEinweisung.Controls.Add(_chkEinweisungJa);
            _pnlEinweisung.Location = new Point(322, 111);
            _pnlEinweisung.Name = "_pnlEinweisung";
            _pnlEinweisung.Size = new Size(390, 20);
            _pnlEinweisung.TabIndex = 5;
            // 
            // _chkEinweisungVeranlasst
            // 
            _chkEinweisungVeranlasst.AutoSize = true;
            _chkEinweisungVeranlasst.Location = new Point(228, 3);
            _chkEinweisungVeranlasst.Name = "_chkEinweisungVeranlasst";
            _chkEinweisungVeranlasst.Size = new Size(75, 17);
            _chkEinweisungVeranlasst.TabIndex = 2;
            _chkEinweisungVeranlasst.Text = "Veranlasst";
            _chkEinweisungVeranlasst.UseVisualStyleBackColor = true;
            // 
            // _chkEinweisungNein
            // 
            _chkEinweisungNein.AutoSize = true;
            _chkEinweisungNein.Location = new Point(100, 3);
            _chkEinweisungNein.Name = "_chkEinweisungNein";
            _chkEinweisungNein.Size = new Size(48, 17);
            _chkEinweisungNein.TabIndex = 1;
            _chkEinweisungNein.Text = "Nein";
            _chkEinweisungNein.UseVisualStyleBackColor = true;
            // 
            // _chkEinweisungJa
            // 
            _chkEinweisungJa.AutoSize = true;
            _chkEinweisungJa.Location = new Point(0, 3);
            _chkEinweisungJa.Name = "_chkEinweisungJa";
            _chkEinweisungJa.Size = new Size(37, 17);
            _chkEinweisungJa.TabIndex = 0;
            _chkEinweisungJa.Text = "Ja";
            _chkEinweisungJa.UseVisualStyleBackColor = true;
            // 
            // _pnlHbA1cZielwert
            // 
            _pnlHbA1cZielwert.Controls.Add(_optNichtErreicht);
            _pnlHbA1cZielwert.Controls.Add(_optErreicht);
            _pnlHbA1cZielwert.Location = new Point(322, 19);
            _pnlHbA1cZielwert.Name = "_pnlHbA1cZielwert";
            _pnlHbA1cZielwert.Size = new Size(390, 20);
            _pnlHbA1cZielwert.TabIndex = 1;
            // 
            // _optNichtErreicht
            // 
            _optNichtErreicht.AutoSize = true;
            _optNichtErreicht.Location = new Point(106, 1);
            _optNichtErreicht.Name = "_optNichtErreicht";
            _optNichtErreicht.Size = new Size(153, 17);
            _optNichtErreicht.TabIndex = 1;
            _optNichtErreicht.TabStop = true;
            _optNichtErreicht.Text = "Zielwert noch nicht erreicht";
            _optNichtErreicht.UseVisualStyleBackColor = true;
            _optNichtErreicht.CheckedChanged += _optHbA1cZielwert_CheckedChanged;
            // 
            // _optErreicht
            // 
            _optErreicht.AutoSize = true;
            _optErreicht.Location = new Point(0, 1);
            _optErreicht.Name = "_optErreicht";
            _optErreicht.Size = new Size(100, 17);
            _optErreicht.TabIndex = 0;
            _optErreicht.TabStop = true;
            _optErreicht.Text = "Zielwert erreicht";
            _optErreicht.UseVisualStyleBackColor = true;
            _optErreicht.CheckedChanged += _optHbA1cZielwert_CheckedChanged;
            // 
            // _lblEinweisung
            // 
            _lblEinweisung.Location = new Point(6, 118);
            _lblEinweisung.Name = "_lblEinweisung";
            _lblEinweisung.Size = new Size(310, 24);
            _lblEinweisung.TabIndex = 17;
            _lblEinweisung.Text = "Diabetesbezogene stationäre Einweisung:";
            // 
            // _lblHbA1cZielwert
            // 
            _lblHbA1cZielwert.AutoSize = true;
            _lblHbA1cZielwert.Location = new Point(6, 22);
            _lblHbA1cZielwert.Name = "_lblHbA1cZielwert";
            _lblHbA1cZielwert.Size = new Size(83, 13);
            _lblHbA1cZielwert.TabIndex = 14;
            _lblHbA1cZielwert.Text = "HbA1c-Zielwert:";
            // 
            // _pnlFootTreatment
            // 
            _pnlFootTreatment.Controls.Add(_chkFootTreatmentVeranlasst);
            _pnlFootTreatment.Controls.Add(_chkFootTreatmentNo);
            _pnlFootTreatment.Controls.Add(_chkFootTreatmentYes);
            _pnlFootTreatment.Location = new Point(322, 80);
            _pnlFootTreatment.Name = "_pnlFootTreatment";
            _pnlFootTreatment.Size = new Size(390, 20);
            _pnlFootTreatment.TabIndex = 4;
            // 
            // _chkFootTreatmentVeranlasst
            // 
            _chkFootTreatmentVeranlasst.AutoSize = true;
            _chkFootTreatmentVeranlasst.Location = new Point(228, 3);
            _chkFootTreatmentVeranlasst.Name = "_chkFootTreatmentVeranlasst";
            _chkFootTreatmentVeranlasst.Size = new Size(75, 17);
            _chkFootTreatmentVeranlasst.TabIndex = 2;
            _chkFootTreatmentVeranlasst.Text = "Veranlasst";
            _chkFootTreatmentVeranlasst.UseVisualStyleBackColor = true;
            // 
            // _chkFootTreatmentNo
            // 
            _chkFootTreatmentNo.AutoSize = true;
            _chkFootTreatmentNo.Location = new Point(100, 3);
            _chkFootTreatmentNo.Name = "_chkFootTreatmentNo";
            _chkFootTreatmentNo.Size = new Size(48, 17);
            _chkFootTreatmentNo.TabIndex = 1;
            _chkFootTreatmentNo.Text = "Nein";
            _chkFootTreatmentNo.UseVisualStyleBackColor = true;
            // 
            // _chkFootTreatmentYes
            // 
            _chkFootTreatmentYes.AutoSize = true;
            _chkFootTreatmentYes.Location = new Point(0, 3);
            _chkFootTreatmentYes.Name = "_chkFootTreatmentYes";
            _chkFootTreatmentYes.Size = new Size(37, 17);
            _chkFootTreatmentYes.TabIndex = 0;
            _chkFootTreatmentYes.Text = "Ja";
            _chkFootTreatmentYes.UseVisualStyleBackColor = true;
            // 
            // _pnlDiabeticReferal
            // 
            _pnlDiabeticReferal.Controls.Add(_chkDiabeticReferalSpecialist);
            _pnlDiabeticReferal.Controls.Add(_chkDiabeticReferalOther);
            _pnlDiabeticReferal.Controls.Add(_chkDiabeticReferalFootSyndrome);
            _pnlDiabeticReferal.Controls.Add(_chkDiabeticReferalNone);
            _pnlDiabeticReferal.Location = new Point(322, 80);
            _pnlDiabeticReferal.Name = "_pnlDiabeticReferal";
            _pnlDiabeticReferal.Size = new Size(390, 54);
            _pnlDiabeticReferal.TabIndex = 3;
            // 
            // _chkDiabeticReferalSpecialist
            // 
            _chkDiabeticReferalSpecialist.Location = new Point(101, 19);
            _chkDiabeticReferalSpecialist.Name = "_chkDiabeticReferalSpecialist";
            _chkDiabeticReferalSpecialist.Size = new Size(252, 32);
            _chkDiabeticReferalSpecialist.TabIndex = 3;
            _chkDiabeticReferalSpecialist.Text = "Zum diabetologisch qualifizierten Arzt bzw. zur diabetologisch qualifizierten Einrichtung";
            _chkDiabeticReferalSpecialist.UseVisualStyleBackColor = true;
            _chkDiabeticReferalSpecialist.CheckedChanged += _chkDiabeticReferalSpecialist_CheckedChanged;
            _chkDiabeticReferalSpecialist.CheckStateChanged += _chkDiabeticReferal_CheckStateChanged;
            // 
            // _chkDiabeticReferalOther
            // 
            _chkDiabeticReferalOther.AutoSize = true;
            _chkDiabeticReferalOther.Location = new Point(1, 27);
            _chkDiabeticReferalOther.Name = "_chkDiabeticReferalOther";
            _chkDiabeticReferalOther.Size = new Size(67, 17);
            _chkDiabeticReferalOther.TabIndex = 2;
            _chkDiabeticReferalOther.Text = "Sonstige";
            _chkDiabeticReferalOther.UseVisualStyleBackColor = true;
            _chkDiabeticReferalOther.CheckedChanged += _chkDiabeticReferalOther_CheckedChanged;
            _chkDiabeticReferalOther.CheckStateChanged += _chkDiabeticReferal_CheckStateChanged;
            // 
            // _chkDiabeticReferalFootSyndrome
            // 
            _chkDiabeticReferalFootSyndrome.AutoSize = true;
            _chkDiabeticReferalFootSyndrome.Location = new Point(101, 2);
            _chkDiabeticReferalFootSyndrome.Name = "_chkDiabeticReferalFootSyndrome";
            _chkDiabeticReferalFootSyndrome.Size = new Size(289, 17);
            _chkDiabeticReferalFootSyndrome.TabIndex = 1;
            _chkDiabeticReferalFootSyndrome.Text = "Zur qualifizierten Einrichtung für das diabet. Fußsyndrom";
            _chkDiabeticReferalFootSyndrome.UseVisualStyleBackColor = true;
            _chkDiabeticReferalFootSyndrome.CheckedChanged += _chkDiabeticReferalFootSyndrome_CheckedChanged;
            _chkDiabeticReferalFootSyndrome.CheckStateChanged += _chkDiabeticReferal_CheckStateChanged;
            // 
            // _chkDiabeticReferalNone
            // 
            _chkDiabeticReferalNone.AutoSize = true;
            _chkDiabeticReferalNone.Location = new Point(1, 2);
            _chkDiabeticReferalNone.Name = "_chkDiabeticReferalNone";
            _chkDiabeticReferalNone.Size = new Size(48, 17);
            _chkDiabeticReferalNone.TabIndex = 0;
            _chkDiabeticReferalNone.Text = "Nein";
            _chkDiabeticReferalNone.UseVisualStyleBackColor = true;
            _chkDiabeticReferalNone.CheckedChanged += _chkDiabeticReferalNone_CheckedChanged;
            _chkDiabeticReferalNone.CheckStateChanged += _chkDiabeticReferal_CheckStateChanged;
            // 
            // _pnlRetinalAnalysis
            // 
            _pnlRetinalAnalysis.Controls.Add(_chkRetinalAnalysisInitiated);
            _pnlRetinalAnalysis.Controls.Add(_chkRetinalAnalysisNotPerformed);
            _pnlRetinalAnalysis.Controls.Add(_chkRetinalAnalysisPerformed);
            _pnlRetinalAnalysis.Location = new Point(322, 50);
            _pnlRetinalAnalysis.Name = "_pnlRetinalAnalysis";
            _pnlRetinalAnalysis.Size = new Size(390, 20);
            _pnlRetinalAnalysis.TabIndex = 2;
            // 
            // _chkRetinalAnalysisInitiated
            // 
            _chkRetinalAnalysisInitiated.AutoSize = true;
            _chkRetinalAnalysisInitiated.Location = new Point(228, 3);
            _chkRetinalAnalysisInitiated.Name = "_chkRetinalAnalysisInitiated";
            _chkRetinalAnalysisInitiated.Size = new Size(74, 17);
            _chkRetinalAnalysisInitiated.TabIndex = 2;
            _chkRetinalAnalysisInitiated.Text = "veranlasst";
            _chkRetinalAnalysisInitiated.UseVisualStyleBackColor = true;
            _chkRetinalAnalysisInitiated.CheckedChanged += _chkRetinalAnalysisInitiated_CheckedChanged;
            _chkRetinalAnalysisInitiated.CheckStateChanged += _chkRetinalAnalysis_CheckStateChanged;
            // 
            // _chkRetinalAnalysisNotPerformed
            // 
            _chkRetinalAnalysisNotPerformed.AutoSize = true;
            _chkRetinalAnalysisNotPerformed.Location = new Point(100, 3);
            _chkRetinalAnalysisNotPerformed.Name = "_chkRetinalAnalysisNotPerformed";
            _chkRetinalAnalysisNotPerformed.Size = new Size(112, 17);
            _chkRetinalAnalysisNotPerformed.TabIndex = 1;
            _chkRetinalAnalysisNotPerformed.Text = "nicht durchgeführt";
            _chkRetinalAnalysisNotPerformed.UseVisualStyleBackColor = true;
            _chkRetinalAnalysisNotPerformed.CheckedChanged += _chkRetinalAnalysisNotPerformed_CheckedChanged;
            _chkRetinalAnalysisNotPerformed.CheckStateChanged += _chkRetinalAnalysis_CheckStateChanged;
            // 
            // _chkRetinalAnalysisPerformed
            // 
            _chkRetinalAnalysisPerformed.AutoSize = true;
            _chkRetinalAnalysisPerformed.Location = new Point(0, 3);
            _chkRetinalAnalysisPerformed.Name = "_chkRetinalAnalysisPerformed";
            _chkRetinalAnalysisPerformed.Size = new Size(86, 17);
            _chkRetinalAnalysisPerformed.TabIndex = 0;
            _chkRetinalAnalysisPerformed.Text = "durchgeführt";
            _chkRetinalAnalysisPerformed.UseVisualStyleBackColor = true;
            _chkRetinalAnalysisPerformed.CheckedChanged += _chkRetinalAnalysisPerformed_CheckedChanged;
            _chkRetinalAnalysisPerformed.CheckStateChanged += _chkRetinalAnalysis_CheckStateChanged;
            // 
            // _pnlTargetAgreementHbA1c
            // 
            _pnlTargetAgreementHbA1c.Controls.Add(_optTargetAgreementRaise);
            _pnlTargetAgreementHbA1c.Controls.Add(_optTargetAgreementReduce);
            _pnlTargetAgreementHbA1c.Controls.Add(_optTargetAgreementMaintain);
            _pnlTargetAgreementHbA1c.Location = new Point(322, 19);
            _pnlTargetAgreementHbA1c.Name = "_pnlTargetAgreementHbA1c";
            _pnlTargetAgreementHbA1c.Size = new Size(390, 20);
            _pnlTargetAgreementHbA1c.TabIndex = 0;
            // 
            // _optTargetAgreementRaise
            // 
            _optTargetAgreementRaise.AutoSize = true;
            _optTargetAgreementRaise.Location = new Point(228, 1);
            _optTargetAgreementRaise.Name = "_optTargetAgreementRaise";
            _optTargetAgreementRaise.Size = new Size(68, 17);
            _optTargetAgreementRaise.TabIndex = 2;
            _optTargetAgreementRaise.TabStop = true;
            _optTargetAgreementRaise.Text = "Anheben";
            _optTargetAgreementRaise.UseVisualStyleBackColor = true;
            _optTargetAgreementRaise.CheckedChanged += _optTargetAgreement_CheckedChanged;
            // 
            // _optTargetAgreementReduce
            // 
            _optTargetAgreementReduce.AutoSize = true;
            _optTargetAgreementReduce.Location = new Point(100, 1);
            _optTargetAgreementReduce.Name = "_optTargetAgreementReduce";
            _optTargetAgreementReduce.Size = new Size(62, 17);
            _optTargetAgreementReduce.TabIndex = 1;
            _optTargetAgreementReduce.TabStop = true;
            _optTargetAgreementReduce.Text = "Senken";
            _optTargetAgreementReduce.UseVisualStyleBackColor = true;
            _optTargetAgreementReduce.CheckedChanged += _optTargetAgreement_CheckedChanged;
            // 
            // _optTargetAgreementMaintain
            // 
            _optTargetAgreementMaintain.AutoSize = true;
            _optTargetAgreementMaintain.Location = new Point(0, 1);
            _optTargetAgreementMaintain.Name = "_optTargetAgreementMaintain";
            _optTargetAgreementMaintain.Size = new Size(56, 17);
            _optTargetAgreementMaintain.TabIndex = 0;
            _optTargetAgreementMaintain.TabStop = true;
            _optTargetAgreementMaintain.Text = "Halten";
            _optTargetAgreementMaintain.UseVisualStyleBackColor = true;
            _optTargetAgreementMaintain.CheckedChanged += _optTargetAgreement_CheckedChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(236, 22);
            label4.Name = "label4";
            label4.Size = new Size(80, 13);
            label4.TabIndex = 1;
            label4.Text = "Aktuellen Wert:";
            // 
            // _lblDiabeticReferal
            // 
            _lblDiabeticReferal.Location = new Point(6, 83);
            _lblDiabeticReferal.Name = "_lblDiabeticReferal";
            _lblDiabeticReferal.Size = new Size(287, 32);
            _lblDiabeticReferal.TabIndex = 7;
            _lblDiabeticReferal.Text = "Diabetesbezogene Über- bzw. Einweisung veranlasst:";
            // 
            // _lblRetinalAnalysis
            // 
            _lblRetinalAnalysis.Location = new Point(6, 49);
            _lblRetinalAnalysis.Name = "_lblRetinalAnalysis";
            _lblRetinalAnalysis.Size = new Size(287, 31);
            _lblRetinalAnalysis.TabIndex = 3;
            _lblRetinalAnalysis.Text = "Ophthalmologische Netzhautuntersuchung seit der letzten\r\nDokumentation";
            // 
            // _lblTargetAgreementHbA1c
            // 
            _lblTargetAgreementHbA1c.AutoSize = true;
            _lblTargetAgreementHbA1c.Location = new Point(6, 22);
            _lblTargetAgreementHbA1c.Name = "_lblTargetAgreementHbA1c";
            _lblTargetAgreementHbA1c.Size = new Size(125, 13);
            _lblTargetAgreementHbA1c.TabIndex = 0;
            _lblTargetAgreementHbA1c.Text = "Zielvereinbarung HbA1c:";
            // 
            // DmpTreatmentPlanDiabetesControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBox1);
            Name = "DmpTreatmentPlanDiabetesControl";
            Padding = new Padding(3);
            Size = new Size(740, 150);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            _pnlEinweisung.ResumeLayout(false);
            _pnlEinweisung.PerformLayout();
            _pnlHbA1cZielwert.ResumeLayout(false);
            _pnlHbA1cZielwert.PerformLayout();
            _pnlFootTreatment.ResumeLayout(false);
            _pnlFootTreatment.PerformLayout();
            _pnlDiabeticReferal.ResumeLayout(false);
            _pnlDiabeticReferal.PerformLayout();
            _pnlRetinalAnalysis.ResumeLayout(false);
            _pnlRetinalAnalysis.PerformLayout();
            _pnlTargetAgreementHbA1c.ResumeLayout(false);
            _pnlTargetAgreementHbA1c.PerformLayout();
            ResumeLayout(false);
        }

        #endregion Designer Methods
    }
}
