/*
 * Lists a medicine package's benefit assessments in a two-level grid, with application-area titles
 * above their patient groups, and renders the selected group's document as HTML in a web view. On
 * load, FillOverviewGrid builds a DataSet from _medPackage through buildAWGDataSet, binds it, and
 * InitOverviewGrid then hides the key columns and hooks row selection. Selecting exactly one
 * patient group row fetches its document through CatalogService.GetDocument and renders it with
 * BuildAndPreviewHTMLData. The diagnosis radio button narrows the list to assessments matching the
 * patient's ICD codes, and a change on rbAll rebuilds the grid. initialNavigationId is shared
 * between rendering and the navigation handler so the back button appears only after a link is
 * followed.
 */
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes;
using Dorrezo.Evlerio.Win;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
    public partial class MedicamentSearchBenefitAssessmentDialog : Form
    {
        /// <summary>
        /// May be null when the parameterless constructor is used; buildAWGDataSet then yields
        /// empty tables, so the grid has no rows to select.
        /// </summary>
        private PackageData _medPackage;
        private ICatalogsService _CatalogService;
        /// <summary>
        /// Zero means the next completed navigation is the freshly rendered page and becomes the
        /// baseline for showing the back button.
        /// </summary>
        private long initialNavigationId = 0;
        private List<string> _icdList;
        /// <summary>
        /// Set while buildAWGDataSet switches the radio buttons itself, so rbAll_CheckedChanged
        /// does not start a nested rebuild.
        /// </summary>
        private bool doNotHandleEvents = false;
        
        /// <summary>
        /// Chains with a null package and a null ICD list, which leaves the grid empty.
        /// </summary>
        public MedicamentSearchBenefitAssessmentDialog()
            : this(null, null)
        {
        }

        public MedicamentSearchBenefitAssessmentDialog(PackageData medPackage, List<string> IcdList)
        {
            InitializeComponent();
            _medPackage = medPackage;
            _icdList = IcdList;
        }

        /// <summary>
        /// Resolved lazily from ServiceManager on first read unless a caller has assigned one
        /// before that.
        /// </summary>
        public ICatalogsService CatalogService
        {
            get
            {
                if (_CatalogService == null)
                    _CatalogService = ServiceManager.GetService<ICatalogsService>();
                return _CatalogService;
            }
            set
            {
                _CatalogService = value;
            }
        }

        private void MedicamentSearchBenefitAssessmentDialog_Load(object sender, EventArgs e)
        {
            FillOverviewGrid();
        }

        private void FillOverviewGrid()
        {
            // The grid is unbound before the new DataSet is built, which reflects the current
            // radio button state, and is bound again.
            ugHints.DataSource = null;

            DataSet awgDataSet = buildAWGDataSet();

            ugHints.DataSource = awgDataSet;

            InitOverviewGrid();
        }

        private void InitOverviewGrid()
        {
            try
            {
                // Removing first keeps repeated rebuilds from subscribing the handler more than
                // once.
                ugHints.AfterSelectChange -= UgHints_AfterSelectChange;
            }
            catch (Exception)
            { }

            // Replaces the designer's EditAndSelectText so a click selects the whole row, which
            // ShowSelectedPatientGroupDetails relies on.
            ugHints.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

            // The top band takes its key from the parent table name and the child band from the
            // relation name, both set in buildAWGDataSet.
            UltraGridBand awgBand = ugHints.DisplayLayout.Bands["dtAnwendungsgebiet"];
            UltraGridBand pgBand = ugHints.DisplayLayout.Bands["AWG_PGRelation"];

            awgBand.Columns["AWGIndex"].Hidden = true;
            awgBand.Columns["Anwendungsgebiet"].CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            awgBand.Columns["Anwendungsgebiet"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            pgBand.Columns["AWGIndex"].Hidden = true;
            pgBand.Columns["PGIndex"].Hidden = true;
            pgBand.Columns["AWGIdent"].Hidden = true;
            pgBand.Columns["Patientengruppe"].CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            pgBand.Columns["Patientengruppe"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            ugHints.Rows.ExpandAll(true);

            // Attached only after binding and layout are done.
            ugHints.AfterSelectChange += UgHints_AfterSelectChange;

        }

        void UgHints_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            ShowSelectedPatientGroupDetails();
        }

        private void ShowSelectedPatientGroupDetails()
        {
            SelectedRowsCollection selRows = ugHints.Selected.Rows;

            // Title rows and multi-row selections are ignored, and the current preview is left as
            // it is.
            if (selRows.Count != 1 || selRows[0].Band != ugHints.DisplayLayout.Bands["AWG_PGRelation"])
            {
                return;
            }

            UltraGridRow selectedRow = selRows[0];

            previewDetails(selectedRow);
        }

        private void previewDetails(UltraGridRow selectedDocumentRow)
        {
            // AWGIdent holds the decision number and PGIndex the group ID, both stored as int
            // text; a group ID written as "03" comes back as "3".
            string bfaId = selectedDocumentRow.Cells["AWGIdent"].Value.ToString();
            string pgId = selectedDocumentRow.Cells["PGIndex"].Value.ToString();

            if (!String.IsNullOrEmpty(bfaId) && !String.IsNullOrEmpty(pgId))
            {
                // Takes the first assessment with that decision number, then the first of its
                // groups with that ID.
                BenefitAssessmentInfo selBfItem = _medPackage.BenefitAssessments.Find(awg => awg.Identifikationsnummer_Beschluss == bfaId);

                if (selBfItem != null)
                {
                    BenefitAssessmentPatientGroup pg = selBfItem.Patientengruppen.Find(group => group.ID == pgId);

                    if (pg != null)
                    {
                        string docId = pg.DocumentID;
                        string pcn = _medPackage.PCN;
                        string docType = "BENIFIT_ASSESSMENT";

                        var docRes = CatalogService.GetDocument(docId, pcn, docType);

                        // When the service reports an error or returns no text, the previous
                        // preview stays visible.
                        if (docRes.Error == false)
                        {
                            if (docRes.HasStringData)
                            {
                                BuildAndPreviewHTMLData(docRes.stringData, selBfItem);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each string becomes its own block followed by two breaks, and each "\r" becomes
        /// "&lt;br/&gt;", so "a\r\nb" renders as two lines. The text is inserted without escaping,
        /// so markup in it is rendered. A link is added only for a non-empty URL, with default
        /// wording when its text is empty.
        /// </summary>
        private void BuildAndPreviewHTMLData(List<string> stringData, BenefitAssessmentInfo selectedBfA)
        {
			StringBuilder stringBuilder = new StringBuilder("<html>");
            stringBuilder.AppendLine("<body>");
            foreach (string toDisplay in stringData)
            {
                stringBuilder.AppendLine(toDisplay.Replace("\r", "<br/>"));
                stringBuilder.AppendLine("<br /><br />");
            }

            if (!String.IsNullOrEmpty(selectedBfA.UrlFrueheNutzenbewertung) ||
                !String.IsNullOrEmpty(selectedBfA.UrlRichtlinieQS_ATMP))
            {
                stringBuilder.AppendLine("<strong>Weiterführende Informationen:</strong><br />");

                if (!String.IsNullOrEmpty(selectedBfA.UrlFrueheNutzenbewertung))
                {
                    stringBuilder.Append("<a href='");
                    stringBuilder.Append(selectedBfA.UrlFrueheNutzenbewertung);
                    stringBuilder.Append("'>");
                    stringBuilder.Append(String.IsNullOrEmpty(selectedBfA.UrlFrueheNutzenbewertung_Text) ? 
                        "Link zur frühen Nutzenbewertung des G-BA" : selectedBfA.UrlFrueheNutzenbewertung_Text);
                    stringBuilder.AppendLine("</a><br><br>");
                }

                if (!String.IsNullOrEmpty(selectedBfA.UrlRichtlinieQS_ATMP))
                {
                    stringBuilder.Append("<a href='");
                    stringBuilder.Append(selectedBfA.UrlRichtlinieQS_ATMP);
                    stringBuilder.Append("'>");
                    stringBuilder.Append(String.IsNullOrEmpty(selectedBfA.UrlQS_ATMP_Text) ? 
                        "Link zur Richtlinie Qualitätssicherung 'ATMP'" : selectedBfA.UrlQS_ATMP_Text);                    
                    stringBuilder.AppendLine("</a><br><br>");
                }
            }

			stringBuilder.AppendLine("</body></html>");
            // Resetting to zero makes the completion of this page the new baseline, which hides
            // the back button again.
            this.initialNavigationId = 0;
            mwvDetailsView.NavigateToHTMLString(stringBuilder.ToString());
        }

        private DataSet buildAWGDataSet()
        {
            DataTable dtAwgHierarchy = new DataTable("dtAnwendungsgebiet");
            dtAwgHierarchy.Columns.Add("Anwendungsgebiet", typeof(String));

            DataColumn awgIndColumn = new DataColumn("AWGIndex", typeof(int));
            dtAwgHierarchy.Columns.Add(awgIndColumn);
            // The key is the position of the assessment in the list being shown, so keys can skip
            // numbers where duplicate titles were left out.
            dtAwgHierarchy.PrimaryKey = new DataColumn[] { awgIndColumn };

            DataTable dtPatientengruppen = new DataTable("dtPatientengruppen");
            DataColumn awgIndexColumn = new DataColumn("AWGIndex", typeof(int));

            dtPatientengruppen.Columns.Add(awgIndexColumn);

            DataColumn pGIndexColumn = new DataColumn("PGIndex", typeof(int));

            dtPatientengruppen.Columns.Add(pGIndexColumn);
            dtPatientengruppen.Columns.Add("AWGIdent", typeof(String));
            dtPatientengruppen.Columns.Add("Patientengruppe", typeof(String));

            // Two groups with the same ID from the same assessment under one title row break this
            // key, and Rows.Add throws a ConstraintException.
            dtPatientengruppen.PrimaryKey = new DataColumn[] { awgIndexColumn, pGIndexColumn, dtPatientengruppen.Columns["AWGIdent"] };

            // With no package or no assessments both tables stay empty, but the relation is still
            // added, so the band lookups in InitOverviewGrid keep working.
            if (_medPackage != null && !_medPackage.BenefitAssessments.IsNullOrEmpty())
            {
                List<BenefitAssessmentInfo> awgListToShow = null;

                // An assessment is kept when any of its groups lists a code from _icdList; for
                // example, with _icdList {"E11"}, a group with codes {"I10", "E11"} keeps its
                // assessment, and all of that assessment's groups are shown.
                if (!this._icdList.IsNullOrEmpty() && rbDiagnosen.Enabled && rbDiagnosen.Checked)
                {
                    awgListToShow = _medPackage.BenefitAssessments.FindAll(bfa => !bfa.Patientengruppen.FindAll(pg => !pg.ICDCodes.IsNullOrEmpty() && pg.ICDCodes.Find(icd => _icdList.Contains(icd)) != null).IsNullOrEmpty());

                    if (awgListToShow.IsNullOrEmpty())
                    {
                        // Once disabled, the diagnosis option cannot come back, because this
                        // branch requires rbDiagnosen.Enabled; the grid then lists every
                        // assessment and shows the notice.
                        rbDiagnosen.Enabled = false;
                        doNotHandleEvents = true;
                        rbAll.Checked = true;
                        lblHinweisNoDiags.Visible = true;
                        awgListToShow = _medPackage.BenefitAssessments;
                        doNotHandleEvents = false;
                    }
                    else
                    {
                        rbDiagnosen.Enabled = true;
                        lblHinweisNoDiags.Visible = false;
                    }
                }

                // Also covers the unfiltered case, where the list is still null.
                if (awgListToShow.IsNullOrEmpty())
                    awgListToShow = _medPackage.BenefitAssessments;

                // doppelte "Anwendungsgebiete"-Titel verhindern
                List<string> existingAWGTitles = new List<string>();

                // Groups of an assessment whose title was already seen go under the title added
                // most recently; titles A, A, B give parent indices 0, 0 and 2. The first item
                // always adds a title, so every group row has a parent.
                int lastValidAWGIndex = 0;

                for (int i = 0; i < awgListToShow.Count; i++)
                {
                    BenefitAssessmentInfo awg = awgListToShow[i];

                    string awgTitle = TransformRudimentaryHTML(awg.Anwendungsgebiet);
                    
                    if (!existingAWGTitles.Contains(awgTitle))
                    {
                        lastValidAWGIndex = i;
                        existingAWGTitles.Add(awgTitle);

                        DataRow awgRow = dtAwgHierarchy.NewRow();
                        awgRow["AWGIndex"] = i;
                        awgRow["Anwendungsgebiet"] = awgTitle;
                        dtAwgHierarchy.Rows.Add(awgRow);
                    }

                    if (!awg.Patientengruppen.IsNullOrEmpty())
                    {
                        foreach (BenefitAssessmentPatientGroup group in awg.Patientengruppen)
                        {
                            string patientGroupName = TransformRudimentaryHTML(group.Name);

                            DataRow pgRow = dtPatientengruppen.NewRow();
                            pgRow["PGIndex"] = group.ID;
                            pgRow["AWGIndex"] = lastValidAWGIndex;
                            pgRow["AWGIdent"] = awg.Identifikationsnummer_Beschluss;
                            pgRow["Patientengruppe"] = patientGroupName;
                            dtPatientengruppen.Rows.Add(pgRow);
                        }
                    }
                }                
            }

            DataSet awgDataSet = new DataSet()
            {
                Tables = { dtAwgHierarchy, dtPatientengruppen }
            };
            
            // The relation name becomes the child band key, and each child AWGIndex must match a
            // title row's AWGIndex.
            DataRelation r = new DataRelation("AWG_PGRelation", dtAwgHierarchy.Columns["AWGIndex"], dtPatientengruppen.Columns["AWGIndex"]);
            awgDataSet.Relations.Add(r);

            return awgDataSet;
        }

        private string TransformRudimentaryHTML(string eingabeString)
        {
            // "<li>" is replaced case-sensitively before all tags are stripped.
            // "<ul><li>A</li><li>B</li></ul>" becomes a newline, "-A", a newline, "-B". Only
            // numeric entities are decoded, and named ones such as "&amp;" stay. The input must
            // not be null.
            string result = eingabeString.Replace("<li>", Environment.NewLine + "-");
            // Tags are matched without regard to case, so "<LI>" is removed without adding a dash.
            result = replaceHTMLTags.Replace(result, "");
            MatchEvaluator entityMatchTest = new MatchEvaluator(this.replaceEntity);
            result = replaceHTMLEntities.Replace(result, entityMatchTest);
            
            return result;
        }

        /// <summary>
        /// Removes everything from a "&lt;" to the next "&gt;", so "a &lt; b &gt; c" becomes "a
        /// c".
        /// </summary>
        private System.Text.RegularExpressions.Regex replaceHTMLTags = new System.Text.RegularExpressions.Regex("</?[^>]+>",
            System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches decimal numeric entities only; a hexadecimal form such as "&amp;#x41;" stays as
        /// it is.
        /// </summary>
        private System.Text.RegularExpressions.Regex replaceHTMLEntities = new System.Text.RegularExpressions.Regex("&#\\d+;",
            System.Text.RegularExpressions.RegexOptions.Compiled);

        /// <summary>
        /// Decodes a single match, for example "&amp;#65;" to "A"; an empty match yields an empty
        /// string.
        /// </summary>
        private String replaceEntity(Match entityMatch)
        {
            if (entityMatch != null && !String.IsNullOrEmpty(entityMatch.Value))
                return System.Net.WebUtility.HtmlDecode(entityMatch.Value);

            return String.Empty;
        }
        

        private void MwvDetails_WebViewNavigationCompleted(object sender, WebViewNavigationCompletedEventArgs e)
        {
            // The first completion after a render stores its ID and hides the panel; a later
            // completion with a different ID means a link was followed, so the back button is
            // shown.
            if (this.initialNavigationId == 0)
            {
                this.initialNavigationId = e.NavigationId;
                navigationPanel.Visible = false;
            }
            else
            {
                if (e.NavigationId != this.initialNavigationId)
                    navigationPanel.Visible = true;
            }
        }

        private void btnNavigateBack_Click(object sender, EventArgs e)
        {
            // Renders the selected group again, which resets the baseline; if nothing valid is
            // selected, the page and panel stay as they are.
            this.ShowSelectedPatientGroupDetails();
        }

        /// <summary>
        /// Fires when rbAll is checked and when it is unchecked, so switching either radio button
        /// rebuilds the grid once.
        /// </summary>
        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            if (doNotHandleEvents)
                return;

            this.FillOverviewGrid();
        }
    }
}
