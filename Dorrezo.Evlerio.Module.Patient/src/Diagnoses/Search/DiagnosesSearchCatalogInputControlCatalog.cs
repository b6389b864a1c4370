/*
 * Fills an Infragistics tree with a browsable code catalogue for a search window. In OPS mode the
 * whole chapter, group and OPS hierarchy is loaded once in OnLoad. In diagnosis mode
 * InitCustomContent adds only the ICD section roots, and UltraTreeCatalog_BeforeExpand fetches
 * groups and diagnoses when a node is expanded. Sections come from the diagnosis service, or from
 * the HIB groups of the enclosing DiagnosesSearchWindow when it has HZV groups and the checkbox is
 * ticked; those groups are mapped onto the same section, group and diagnosis types. The _IsInit
 * flag ties these together: InitCustomContent builds only while it is true, BeforeExpand does
 * nothing while it is true, and SearchWindowContextRefreshed sets it to force a rebuild.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security.Wrapper;
using System.Linq;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
    using Diagnosis = Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis;
    /// <summary>
    /// Class that implements the Diagnoses search catalog input control
    /// </summary>
    [ToolboxItem(false)]
    public partial class DiagnosesSearchCatalogInputControlCatalog : SearchCatalogInputControl
    {
        #region Members

        /// <summary>
        /// True when the enclosing window works on diagnoses (ICD catalogue) and false for OPS. It
        /// is read from an ancestor window in OnLoad and stays false if neither ancestor type is
        /// found.
        /// </summary>
        private bool _IsDiagnosis;
        /// <summary>
        /// Starts true so the first InitCustomContent call builds the sections, and is set true
        /// again by SearchWindowContextRefreshed to force a rebuild. While it is true, BeforeExpand
        /// loads nothing and checkbox changes start no refresh.
        /// </summary>
        private bool _IsInit = true;

        /// <summary>
        /// Lets ShowHIBDiagnosisCheckBox tick the HIB checkbox only until OnLoad finishes, so later
        /// refreshes keep whatever the user chose.
        /// </summary>
        private bool _IsFirstInit = true;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of <see cref="DiagnosesSearchCatalogInputControlCatalog" />
        /// </summary>
        public DiagnosesSearchCatalogInputControlCatalog()
            : base()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Called after the <see cref="Control"/> has been added to another container.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The search window is looked for first, and the child catalog window only when there
            // is none. Only the search window's ContextRefreshed is subscribed, so a control
            // hosted in a child catalog window is not rebuilt by that event.
            DiagnosesSearchWindow window = this.GetDiagnosesSearchWindow(this);
            if (window == null)
            {
                DiagnosesSearchChildWindowCatalog childwindow = this.GetDiagnosesSearchChildWindowCatalog(this);
                if (childwindow != null)
                {
                    this._IsDiagnosis = childwindow.IsDiagnosis;
                }
            }
            else
            {
                window.ContextRefreshed += this.SearchWindowContextRefreshed;
                this._IsDiagnosis = window.IsDiagnosis;
            }
            // Panel visibility has to be settled before sizing, because SizeHIBDiagnosisCheckBox
            // resizes the tree only while the panel is visible.
            this.ShowHIBDiagnosisCheckBox();
            SizeHIBDiagnosisCheckBox();

            // In OPS mode the complete catalogue is loaded here once; diagnosis mode is built by
            // InitCustomContent instead.
            if (!this._IsDiagnosis)
            {
                this.InProgress = true;
                try
                {
                    this.AddOpsCatalogToTree();
                }
                finally
                {
                    this.InProgress = false;
                }
                // AddOpsCatalogToTree always adds at least one root (a chapter or the no-catalogue
                // message), so index 0 exists here.
                this.ultraTreeCatalog.Nodes[0].Selected = true;
            }

            // From here on ShowHIBDiagnosisCheckBox no longer ticks the checkbox when it shows the
            // panel.
            this._IsFirstInit = false;
        }

        /// <summary>
        /// Walks up the Parent chain recursively and returns the nearest ancestor that is a
        /// DiagnosesSearchWindow, or null once a control without a parent is reached. The starting
        /// control itself is never tested.
        /// </summary>
        private DiagnosesSearchWindow GetDiagnosesSearchWindow(Control dsrcc)
        {
            if (dsrcc.Parent == null)
                return null;
            else if (dsrcc.Parent is DiagnosesSearchWindow)
                return (DiagnosesSearchWindow)dsrcc.Parent;
            else
                return GetDiagnosesSearchWindow(dsrcc.Parent);
        }

        /// <summary>
        /// Same upward walk as GetDiagnosesSearchWindow, looking for a
        /// DiagnosesSearchChildWindowCatalog.
        /// </summary>
        private DiagnosesSearchChildWindowCatalog GetDiagnosesSearchChildWindowCatalog(Control dsrcc)
        {
            if (dsrcc.Parent == null)
                return null;
            else if (dsrcc.Parent is DiagnosesSearchChildWindowCatalog)
                return (DiagnosesSearchChildWindowCatalog)dsrcc.Parent;
            else
                return GetDiagnosesSearchChildWindowCatalog(dsrcc.Parent);
        }

        /// <summary>
        /// Loads the OPS catalogue through the service, which is disposed right after loading, and
        /// builds three levels: chapter, group, OPS entry. Each node's Tag holds its business
        /// object. Chapter and OPS labels are number or key, then the separator resource, then the
        /// name, and the label also serves as the node key; groups use their Key for both. An empty
        /// catalogue yields a single message node instead.
        /// </summary>
        private void AddOpsCatalogToTree()
        {
            ICollection<OpsChapter> chapters;
            using ( Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.IOpsService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.IOpsService>() )
            {
                chapters = service.LoadOpsCatalog();
            }

            if (chapters.Count == 0)
            {
                this.ultraTreeCatalog.Nodes.Add(SR.DiagnosesView_NoCatalog);
            }
            else
            {
                foreach (OpsChapter chapter in chapters)
                {
                    UltraTreeNode chapterNode = this.ultraTreeCatalog.Nodes.Add(chapter.ChapterNumber + SR.DiagnosesView_Separator + chapter.ChapterName, chapter.ChapterNumber + SR.DiagnosesView_Separator + chapter.ChapterName);
                    chapterNode.Tag = chapter;
                    foreach (OpsGroup group in chapter.Groups)
                    {
                        UltraTreeNode groupNode = chapterNode.Nodes.Add(group.Key, group.Key);
                        groupNode.Tag = group;

                        foreach (Ops ops in group.Opes)
                        {
                            UltraTreeNode opsNode = groupNode.Nodes.Add(ops.Key + SR.DiagnosesView_Separator + ops.Name, ops.Key + SR.DiagnosesView_Separator + ops.Name);
                            opsNode.Tag = ops;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method is called when catalog search is initiated in DiagnosesDetailWindow.
        /// Usage:
        /// 1 -> Initiate Diagnoses Catalog Search
        /// 2 -> Initiate Emergency Diagnoses Catalog Search
        /// 3 -> Initiate Emergency Operations Catalog Search
        /// 4 -> Initiate Emergency Procedures Catalog Search
        /// 5 -> Initiate Operations Catalog Search
        /// </summary>
        /// <param name="searchObject"></param>
        protected internal override void ProcessCatalogSearch(object searchObject)
        {
            base.ProcessCatalogSearch(searchObject);

            // Beyond the base handling, only a string on a non-empty tree changes the selection.
            // "5" collapses the tree and selects and expands the third root when there are at
            // least three roots. Any other string, including "5" with fewer roots, does the same
            // for the first root. Null, non-string objects and an empty tree return right after
            // the base call.
            if (searchObject == null)
                return;
            if (this.ultraTreeCatalog.Nodes.Count == 0)
            {
                return;
            }

            string searchString = searchObject as string;
            if (searchString == null)
            {
                return;
            }
            else if (searchString.Equals("5") && this.ultraTreeCatalog.Nodes.Count > 2)
            {
                this.ultraTreeCatalog.CollapseAll();
                this.ultraTreeCatalog.Nodes[2].Selected = true;
                this.ultraTreeCatalog.Nodes[2].Expanded = true;
            }
            else
            {
                this.ultraTreeCatalog.CollapseAll();
                this.ultraTreeCatalog.Nodes[0].Selected = true;
                this.ultraTreeCatalog.Nodes[0].Expanded = true;
            }
        }

        /// <summary>
        /// Runs its body only in diagnosis mode and only while _IsInit is true. The finally block
        /// clears _IsInit, so repeated calls do nothing until SearchWindowContextRefreshed sets it
        /// again.
        /// </summary>
        protected internal override void InitCustomContent()
        {
            base.InitCustomContent();

            if (!this._IsDiagnosis)
            {
                // nothing to do since we load all the ops at init
                return;
            }

            if (!this._IsInit)
            {
                // only the first end will do some initialisation stuff
                return;
            }

            this.InProgress = true;

            this.SizeHIBDiagnosisCheckBox();

            ICollection<IcdSection> sections = null;
            try
            {
                DiagnosesSearchWindow window = this.GetDiagnosesSearchWindow(this);
                HIBDiagnosisContainer hibdiagnoses = window != null ? window.HIBDiagnoses : null;
                // HIB data is used only when the window exists, has HZV groups and the checkbox is
                // ticked. The hierarchy is mapped group to IcdSection, level to IcdGroup and code
                // to Diagnosis, with the Groups and Diagnoses lists created on first use.
                // BeforeExpand can later read children from these lists instead of calling the
                // service.
                if (hibdiagnoses != null && hibdiagnoses.HasHzvGroups && this.cbSearchInHIB.Checked)
                {
                    sections = new List<IcdSection>();
                    foreach (HIBDiagnosisGroup hzvgroup in hibdiagnoses.HzvGroups)
                    {
                        IcdSection section = new IcdSection();
                        section.FK6112 = hzvgroup.Short;
                        section.SectionId = hzvgroup.GroupId;
                        sections.Add(section);

                        foreach (HIBDiagnosisLevel hzvlevel in hzvgroup.Levels)
                        {
                            IcdGroup group = new IcdGroup();
                            group.FK6115 = hzvlevel.Description;
                            group.GroupId = hzvlevel.LevelId;
                            group.SectionId = hzvgroup.GroupId;
                            if (section.Groups == null)
                                section.Groups = new List<IcdGroup>();
                            section.Groups.Add(group);

                            foreach (HIBDiagnosisCode code in hzvlevel.Diagnoses)
                            {
                                Diagnosis diag = new Diagnosis();
                                // HIB codes are marked accountable with a count of 1; only the
                                // short code and the description are copied.
                                diag.AccountableDiagnosis = true;
                                diag.Anzahl = 1;
                                diag.FK6001 = code.Short;
                                diag.FK6100 = code.Description;
                                if (group.Diagnoses == null)
                                    group.Diagnoses = new List<Diagnosis>();
                                group.Diagnoses.Add(diag);
                            }
                        }
                    }
                }
                else
                {
                    IDiagnosisService service = ServiceManager.GetService<IDiagnosisService>();
                    sections = service.GetAllIcdSections();
                }
                // A null result adds nothing and an empty one adds a single message node. If every
                // section is skipped as UUU, the tree stays empty.
                if (sections != null)
                {
                    if (sections.Count == 0)
                    {
                        this.ultraTreeCatalog.Nodes.Add(SR.DiagnosesView_NoCatalog);
                    }
                    else
                    {
                        foreach (IcdSection section in sections)
                        {
                            if ("UUU".Equals(section.FK6110))
                            {
                                // skip the UUU section, since it is not allowed
                                continue;
                            }
                            UltraTreeNode sectionNode = this.ultraTreeCatalog.Nodes.Add(section.FK6112, section.FK6112);
                            sectionNode.Tag = section;
                            // Section nodes start without children; forcing the expansion
                            // indicator lets the user expand them, which triggers the load in
                            // UltraTreeCatalog_BeforeExpand.
                            sectionNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
                        }
                    }
                }
            }
            finally
            {
                this.InProgress = false;

                // Clearing the flag even when loading fails re-enables loading in BeforeExpand and
                // blocks further rebuilds until the next refresh.
                this._IsInit = false;
            }
        }

        private void SearchWindowContextRefreshed(object sender, EventArgs e)
        {
            // In diagnosis mode, clearing the tree and setting _IsInit makes InitCustomContent
            // rebuild from scratch; the OPS catalogue is kept as loaded in OnLoad.
            this._IsInit = true;
            if (this._IsDiagnosis)
                this.ultraTreeCatalog.Nodes.Clear();

            // While _IsInit is true, a checkbox change made here reaches
            // cbSearchInHIB_CheckedChanged without starting another refresh.
            this.ShowHIBDiagnosisCheckBox();

            InitCustomContent();

            if (this.ultraTreeCatalog.Nodes.Count > 0)
                this.ultraTreeCatalog.Nodes[0].Selected = true;
            // In OPS mode InitCustomContent returns before its finally block, so _IsInit is
            // cleared here explicitly.
            this._IsInit = false;
        }

        protected override void UltraTreeCatalog_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            base.UltraTreeCatalog_BeforeExpand(sender, e);

            // Children are not loaded while the tree is being built or rebuilt.
            if (this._IsInit)
            {
                return;
            }

            DiagnosesSearchWindow window = this.GetDiagnosesSearchWindow(this);
            IDiagnosisService service = ServiceManager.GetService<IDiagnosisService>();
            try
            {
                this.InProgress = true;

                // Children are loaded only into a node that has none yet, so each section or group
                // is fetched at most once per build. Nodes of other kinds, such as diagnoses or
                // message nodes, get nothing.
                if (e.TreeNode.Tag is IcdSection && e.TreeNode.Nodes.Count == 0)
                {
                    IcdSection section = e.TreeNode.Tag as IcdSection;

                    ICollection<IcdGroup> groups = null;
                    // Groups prepared from HIB data are reused only while the checkbox is still
                    // ticked; otherwise the service supplies the section's groups by SectionId.
                    if (section.Groups != null && this.cbSearchInHIB.Checked)
                        groups = section.Groups;
                    else groups = service.GetGroupsOfSection(section.SectionId);

                    if (groups != null)
                    {
                        foreach (IcdGroup group in groups)
                        {
                            UltraTreeNode newNode = null;
                            // A group without FK6113 and FK6114 shows only FK6115. Any other group
                            // shows all three fields in the form "A - B  - C", and that label also
                            // serves as its key.
                            if (string.IsNullOrEmpty(group.FK6113) && string.IsNullOrEmpty(group.FK6114))
                            {
                                newNode = e.TreeNode.Nodes.Add(group.FK6115);
                            }
                            else
                            {
                                newNode = e.TreeNode.Nodes.Add(string.Format(
                                    "{0} - {1}  - {2}"
                                    , group.FK6113
                                    , group.FK6114
                                    , group.FK6115)
                                    , string.Format(
                                    "{0} - {1}  - {2}"
                                    , group.FK6113
                                    , group.FK6114
                                    , group.FK6115));
                            }

                            newNode.Tag = group;
                            newNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
                        }
                    }
                }
                else if (e.TreeNode.Tag is IcdGroup && e.TreeNode.Nodes.Count == 0)
                {
                    IcdGroup group = e.TreeNode.Tag as IcdGroup;

                    ICollection<Diagnosis> diagnoses = null;
                    // Same choice as for groups: HIB diagnoses while the checkbox is ticked,
                    // otherwise the service's non-accountable diagnoses of the group.
                    if (group.Diagnoses != null && this.cbSearchInHIB.Checked)
                        diagnoses = group.Diagnoses;
                    else diagnoses = service.GetNonAccountableDiagnosisOfGroup(group);

                    if (diagnoses != null)
                    {
                        foreach (Diagnosis diagnosis in diagnoses)
                        {
                            UltraTreeNode diagnosisNode = null;
                            // Codes longer than three characters are joined with " - " and shorter
                            // ones with an extra space before the dash. For example, "X12" becomes
                            // "X12  - text" and "X12.3" becomes "X12.3 - text".
                            if (diagnosis.FK6001.Length > 3)
                            {
                                diagnosisNode = e.TreeNode.Nodes.Add(string.Format(
                                    "{0} - {1}"
                                    , diagnosis.FK6001
                                    , diagnosis.FK6100));
                            }
                            else
                            {
                                diagnosisNode = e.TreeNode.Nodes.Add(
                                string.Format(
                                "{0}  - {1}"
                                , diagnosis.FK6001
                                , diagnosis.FK6100));
                            }


                            diagnosisNode.Tag = diagnosis;
                        }
                    }
                }
            }
            finally
            {
                this.InProgress = false;
            }
        }

        /// <summary>
        /// returns selected node, null if not
        /// </summary>
        /// <returns></returns>
        internal UltraTreeNode GetSelectedNode()
        {
            // Returns the first selected node, or null when nothing is selected.
            if (this.ultraTreeCatalog.SelectedNodes.Count == 0)
            {
                return null;
            }
            else
                return this.ultraTreeCatalog.SelectedNodes[0];
        }

        /// <summary>
        /// With the panel shown the tree is undocked, so it is sized by hand: parent height minus
        /// panel height minus 5, at full parent width. For example, a 400-pixel parent and a
        /// 30-pixel panel give a 365-pixel tree. While the panel is hidden nothing changes here,
        /// and Fill docking sizes the tree.
        /// </summary>
        private void SizeHIBDiagnosisCheckBox()
        { 
            // Berechnen der Grösse des Diagnosecatalog TreeView
            if (this.panel1.Visible)
            {
                // 5 is hard coded space from the top
                this.ultraTreeCatalog.Height = this.ultraTreeCatalog.Parent.Height - this.panel1.Height - 5;
                this.ultraTreeCatalog.Width = this.ultraTreeCatalog.Parent.Width;
            }
        }

        /// <summary>
        /// The panel appears only when the search window has HIB data with HZV groups; then the
        /// tree is undocked, and the checkbox is ticked only during the first initialisation.
        /// Otherwise the panel is hidden, the checkbox is cleared so no HIB data is used, and the
        /// tree fills the control.
        /// </summary>
        private void ShowHIBDiagnosisCheckBox()
        {
            // Kontrolle ob das Panel mit den Diagnose Checkboxen angezeigt wird
            DiagnosesSearchWindow window = this.GetDiagnosesSearchWindow(this);
            if ((window != null) && (window.HIBDiagnoses != null) && (window.HIBDiagnoses.HasHzvGroups))
            {
                panel1.Visible = true;
                this.ultraTreeCatalog.Dock = System.Windows.Forms.DockStyle.None;

                if(this._IsFirstInit)
                    cbSearchInHIB.Checked = true;
            }
            else
            {
                panel1.Visible = false;
                cbSearchInHIB.Checked = false;
                this.ultraTreeCatalog.Dock = System.Windows.Forms.DockStyle.Fill;
            }
        }

        /// <summary>
        /// Pushes the checkbox state to the search window's SearchInHIBDiagnosesCatalog. The tree
        /// is rebuilt unless an initialisation is running, so a checkbox change made by
        /// ShowHIBDiagnosisCheckBox does not re-enter a refresh.
        /// </summary>
        private void cbSearchInHIB_CheckedChanged(object sender, EventArgs e)
        {
            if(this.GetDiagnosesSearchWindow(this) != null)
                this.GetDiagnosesSearchWindow(this).SearchInHIBDiagnosesCatalog = cbSearchInHIB.Checked;

            if (!_IsInit)
                SearchWindowContextRefreshed(null, null);
        }

        #endregion
    }
}
