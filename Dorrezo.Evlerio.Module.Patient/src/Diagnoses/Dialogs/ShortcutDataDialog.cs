/*
 * Lets the user create or rename a shortcut name that stands for one ICD diagnosis or one OPS
 * code, picked from a catalog tree or typed in. Each constructor stores the mode, user id,
 * existing shortcut and diagnosis/OPS flag in fields, fills the tree from its catalog and preloads
 * both text boxes. Diagnosis and OPS nodes carry an empty placeholder child and load their real
 * children from a service on first expansion. In Create mode, selecting a node copies its code
 * into the code box and its object into the box's Tag. Pressing OK runs CreateShortcut or
 * EditShortcut by mode; both validate, save through IDiagnosesService and cancel the OK event on
 * any error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;

using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Ops;

using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common.Services;
using Shortcut = Dorrezo.Evlerio.Beo.Diagnoses.Shortcut;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    public partial class ShortcutDataDialog : DialogBase
    {
        /// <summary>
        /// Set once by a constructor; OnOkButtonClick and Tv_diagnoses_AfterSelect read it to
        /// choose between the create and edit behaviour.
        /// </summary>
        private DialogMode _Mode;
        private long _UserId;
        /// <summary>
        /// Null when creating. In Edit mode it supplies the id, diagnosis and OPS code that
        /// EditShortcut keeps unchanged.
        /// </summary>
        private Shortcut _Shortcut;
        /// <summary>
        /// True for ICD diagnosis shortcuts and false for OPS. It chooses which Tag type is
        /// expected, which service loads tree children and which kind of shortcut is saved.
        /// </summary>
        private bool _IsDiagnosis;
        /// <summary>
        /// Collects every validation message of one CreateShortcut call, one per line, so they can
        /// be shown together in a single error dialog.
        /// </summary>
        private string _ErrorMessage;


        /// <summary>
        /// Only builds the designer controls; both catalog constructors chain to it before they
        /// touch any control.
        /// </summary>
        public ShortcutDataDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the dialog for ICD diagnoses. A shortcut passed here must have a Diagnosis,
        /// because its FK6001 is read to fill the code box.
        /// </summary>
        public ShortcutDataDialog(IWin32Window owner, ICollection<IcdSection> icdCatalog, Shortcut shortcut, DialogMode mode, long userId, bool isDiagnosis)
            : this()
        {
            // Rejects any value that is not a declared DialogMode member, such as an integer cast
            // to the enum.
            if ( !Enum.IsDefined(typeof(DialogMode), mode) )
                throw new NotSupportedException();

            _Mode = mode;
            _UserId = userId;
            _Shortcut = shortcut;
            _IsDiagnosis = isDiagnosis;

            if (mode == DialogMode.Create)
                Text = SR.DiagnosesView_CreateShortcut;
            if (mode == DialogMode.Edit)
            {
                Text = SR.DiagnosesView_EditShortcut;
                // In Edit mode only the name can change, so the code box is locked;
                // Tv_diagnoses_AfterSelect also ignores tree selections outside Create mode.
                ApplicationAppearance.SetTextBoxReadOnly(tb_diagnosis, true);
            }

            InitDiagnosisTree(icdCatalog);
            if (shortcut != null)
            {
                tb_shortcut.Text = shortcut.ShortcutName;
                tb_diagnosis.Text = shortcut.Diagnosis.FK6001;
                // The Tag keeps the Diagnosis object so CreateShortcut can reuse it without a
                // service lookup as long as the text still matches its code.
                tb_diagnosis.Tag = shortcut.Diagnosis;
            }
            tb_shortcut.Select();
        }


        /// <summary>
        /// Builds the dialog for OPS codes with the same flow as the ICD constructor. A shortcut
        /// passed here must have an Ops, and the code label is changed to the OPS key caption.
        /// </summary>
        public ShortcutDataDialog(IWin32Window owner, ICollection<OpsChapter> opsCatalog, Shortcut shortcut, DialogMode mode, long userId, bool isDiagnosis)
            : this()
        {
            if (!Enum.IsDefined(typeof(DialogMode), mode))
                throw new NotSupportedException();

            l_diagnosis.Text = SR.DiagnosesView_OpsKey;
            _Mode = mode;
            _UserId = userId;
            _Shortcut = shortcut;
            _IsDiagnosis = isDiagnosis;

            if (mode == DialogMode.Create)
                Text = SR.DiagnosesView_CreateShortcut;
            if (mode == DialogMode.Edit)
            {
                Text = SR.DiagnosesView_EditShortcut;
                ApplicationAppearance.SetTextBoxReadOnly(tb_diagnosis, true);
            }

            InitOpsTree(opsCatalog);
            if (shortcut != null)
            {
                tb_shortcut.Text = shortcut.ShortcutName;
                tb_diagnosis.Text = shortcut.Ops.Key;
                tb_diagnosis.Tag = shortcut.Ops;
            }
            tb_shortcut.Select();
        }

        /// <summary>
        /// Builds three levels of nodes: section, group and diagnosis. Each node holds its catalog
        /// object in Additive, which later handlers cast back.
        /// </summary>
        private void InitDiagnosisTree(ICollection<IcdSection> icdCatalog)
        {
            DiagnosisTreeNode node;

            foreach (IcdSection section in icdCatalog)
            {
                // A section whose FK6110 equals "UUU" is left out together with all of its groups.
                if ("UUU".Equals(section.FK6110))
                    continue;

                DiagnosisTreeNode sectionNode = new DiagnosisTreeNode(section.FK6112);
                sectionNode.Additive = section;
                tv_diagnoses.Nodes.Add(sectionNode);

                foreach (IcdGroup group in section.Groups)
                {
                    DiagnosisTreeNode groupNode = null;

                    // A group with both FK6113 and FK6114 empty is labelled with FK6115 alone;
                    // otherwise the label joins FK6113, FK6114 and FK6115 with the separator.
                    if (string.IsNullOrEmpty(group.FK6113) && string.IsNullOrEmpty(group.FK6114))
                    {
                        groupNode = new DiagnosisTreeNode(group.FK6115);
                    }
                    else
                    {
                        groupNode = new DiagnosisTreeNode(group.FK6113 + SR.DiagnosesView_Separator + group.FK6114 + SR.DiagnosesView_Separator + string.Empty + group.FK6115);
                    }

                    groupNode.Additive = group;
                    sectionNode.Nodes.Add(groupNode);

                    foreach (Diagnosis dia in group.Diagnoses)
                    {
                        node = new DiagnosisTreeNode(dia.FK6001 + SR.DiagnosesView_Separator + dia.FK6100);
                        node.Additive = dia;
                        // The empty-text child is a placeholder that makes the node expandable.
                        // Tv_diagnoses_AfterExpand detects it by its empty text and replaces it
                        // with the real children.
                        node.Nodes.Add("");
                        groupNode.Nodes.Add(node);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors InitDiagnosisTree for OPS with chapter, group and OPS nodes and the same
        /// placeholder under each OPS node; unlike the ICD tree, no chapter is skipped.
        /// </summary>
        private void InitOpsTree(ICollection<OpsChapter> opsCatalog)
        {
            DiagnosisTreeNode node;

            foreach (OpsChapter chap in opsCatalog)
            {
                DiagnosisTreeNode chapterNode = new DiagnosisTreeNode(chap.ChapterNumber + SR.DiagnosesView_Separator + chap.ChapterName);
                chapterNode.Additive = chap;
                tv_diagnoses.Nodes.Add(chapterNode);

                foreach (OpsGroup group in chap.Groups)
                {
                    DiagnosisTreeNode groupNode = new DiagnosisTreeNode(group.Key);
                    groupNode.Additive = group;
                    chapterNode.Nodes.Add(groupNode);

                    foreach (Ops ops in group.Opes)
                    {
                        node = new DiagnosisTreeNode(ops.Key + SR.DiagnosesView_Separator + ops.Name);
                        node.Additive = ops;
                        node.Nodes.Add("");
                        groupNode.Nodes.Add(node);
                    }
                }
            }
        }

        /// <summary>
        /// Validates the name and the code, reports all problems in one message, then saves a new
        /// shortcut. The name must be 3 to 10 characters inclusive: "ab" fails, "abc" and a
        /// 10-character name pass, an 11-character name fails.
        /// </summary>
        private void CreateShortcut(CancelEventArgs e)
        {
            _ErrorMessage = null;
             string nameShortcut = tb_shortcut.Text;
            if (String.IsNullOrEmpty(nameShortcut))
            {
                _ErrorMessage = _ErrorMessage + SR.DiagnosesView_ShortcutNameException + "\n";
                tb_shortcut.Select();
            }
            else
            {
                if (nameShortcut.Length < 3 || nameShortcut.Length > 10)
                {
                    _ErrorMessage = _ErrorMessage + SR.DiagnosesView_IncorrectShortcutname + "\n";
                    tb_shortcut.Select();
                }
            }

            // Only the variable that matches _IsDiagnosis is filled; the other stays null and is
            // passed as null to the Shortcut constructor.
            Diagnosis newDiagnosis = null;
            Ops newOps = null;
            if (_IsDiagnosis)
            {
                // A code picked from the tree is used as is. Typed text is looked up when no
                // Tag is set or the Tag no longer matches the text.
                newDiagnosis = (Diagnosis)tb_diagnosis.Tag;
                if (newDiagnosis != null && newDiagnosis.FK6001 != tb_diagnosis.Text)
                    newDiagnosis = null;
                if (newDiagnosis == null)
                {
                    string diagnose = tb_diagnosis.Text;
                    if (string.IsNullOrEmpty(diagnose))
                    {
                        _ErrorMessage = _ErrorMessage + SR.DiagnosesView_ShortcutDiagnosisException + "\n";
                        tb_diagnosis.Select();
                    }
                    else
                    {
                        using (IDiagnosesService service = ServiceManager.GetService<IDiagnosesService>())
                        {
                            // Looks the typed code up through the service; a null result means the
                            // code is unknown and adds an error message.
                            newDiagnosis = service.GetDiagnosisByFK6001(diagnose);
                        }

                        if (newDiagnosis == null)
                        {
                            _ErrorMessage = _ErrorMessage + SR.DiagnosesView_DiagnosisNotExists + "\n";
                            tb_diagnosis.Select();
                        }
                    }
                }
            }
            else
            {
                // Same Tag-or-lookup rule as for diagnoses, comparing the Ops Key with the text
                // instead of FK6001.
                newOps = (Ops)tb_diagnosis.Tag;
                if (newOps != null && newOps.Key != tb_diagnosis.Text)
                    newOps = null;
                if (newOps == null)
                {
                    string ops = tb_diagnosis.Text;
                    if (string.IsNullOrEmpty(ops))
                    {
                        _ErrorMessage = _ErrorMessage + SR.DiagnosesView_ShortcutOpsException + "\n";
                        tb_diagnosis.Select();
                    }
                    else
                    {
                        using (IOpsService service = ServiceManager.GetService<IOpsService>())
                        {
                            newOps = service.GetOpsByKey(ops);
                        }

                        if (newOps == null)
                        {
                            _ErrorMessage = _ErrorMessage + SR.DiagnosesView_OpsNotExists + "\n";
                            tb_diagnosis.Select();
                        }
                    }
                }
            }

            // Any collected message blocks saving. Focus stays on the last field that failed,
            // because later checks select their box after earlier ones.
            if (!string.IsNullOrEmpty(_ErrorMessage))
            {
                MessageDialog.ShowError( this, _ErrorMessage);
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // Id 0 is passed because the new shortcut has no stored id yet.
                    Shortcut shortcut = new Shortcut(0, nameShortcut, _UserId, newDiagnosis, newOps, _IsDiagnosis);

                    using (IDiagnosesService diagnosisService = ServiceManager.GetService<IDiagnosesService>())
                    {
                        diagnosisService.SaveShortcut(shortcut);
                    }
                }
                catch (Exception ex)
                {
                    // A failing save shows the exception text, returns focus to the name box and
                    // cancels the OK event.
                    MessageDialog.Show(this, ex.Message);
                    tb_shortcut.Select();
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Saves a new name for the existing shortcut and keeps its id, diagnosis and OPS code.
        /// Unlike CreateShortcut, each check shows its own message and stops at the first failure.
        /// </summary>
        private void EditShortcut(CancelEventArgs e)
        {
            string newNameShortcut = tb_shortcut.Text;

             // An unchanged name saves nothing and leaves the OK event uncancelled. The comparison
             // is case-sensitive, so changing "abc" to "ABC" counts as a change.
             if ( _Shortcut.ShortcutName.Equals(newNameShortcut))
             {
             }
             else if (string.IsNullOrEmpty(newNameShortcut) )
             {
                 MessageDialog.Show(this, SR.DiagnosesView_ShortcutNameException);
                 tb_shortcut.Select();
                 e.Cancel = true;
             }
             else if (newNameShortcut.Length < 3 || newNameShortcut.Length > 10)
             {
                 MessageDialog.Show(this, SR.DiagnosesView_IncorrectShortcutname);
                 tb_shortcut.Select();
                 e.Cancel = true;
             }
             else
             {
                 try
                 {
                     Shortcut shortcut = new Shortcut(_Shortcut.ShortcutId, newNameShortcut, _UserId, _Shortcut.Diagnosis, _Shortcut.Ops, _IsDiagnosis);

                     using (IDiagnosesService diagnosisService = ServiceManager.GetService<IDiagnosesService>())
                     {
                         diagnosisService.UpdateShortcut(shortcut);
                     }
                 }

                 catch (Exception ex)
                 {
                     MessageDialog.Show(this, ex.Message);
                     tb_shortcut.Select();
                     e.Cancel = true;
                 }
             }
        }

        /// <summary>
        /// Loads the children of a diagnosis or OPS node the first time it is expanded. Section,
        /// chapter and group nodes have named first children and are left alone. Children added
        /// here get no placeholder, so they cannot be expanded further.
        /// </summary>
        private void Tv_diagnoses_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Node.Nodes[0].Text))
            {
                // The placeholder is removed before the real children are added, so later
                // expansions find real text and do not reload.
                e.Node.Nodes.Clear();
                if (_IsDiagnosis)
                {
                    ICollection<Diagnosis> diagnoses;
                    DiagnosisTreeNode parentNode = (DiagnosisTreeNode)e.Node;
                     using (IDiagnosesService service = ServiceManager.GetService<IDiagnosesService>())
                     {
                         // The cast to Diagnosis holds because only diagnosis nodes were given the
                         // placeholder in InitDiagnosisTree.
                         diagnoses = service.GetAccountableDiagnosisByNonAccountable((Diagnosis)parentNode.Additive);
                     }

                     foreach (Diagnosis dia in diagnoses)
                     {
                         DiagnosisTreeNode diagnosisNode = new
                             DiagnosisTreeNode(dia.FK6001 + " - " + dia.FK6100);
                         diagnosisNode.Additive = dia;
                         e.Node.Nodes.Add(diagnosisNode);
                     }
                }
                else
                {
                    ICollection<Ops> opsList;
                    DiagnosisTreeNode parentNode = (DiagnosisTreeNode)e.Node;
                    using (IOpsService service = ServiceManager.GetService<IOpsService>())
                    {
                        // The cast to Ops holds for the same reason: only OPS nodes carry the
                        // placeholder in InitOpsTree.
                        opsList = service.GetOpsByParentOps((Ops)parentNode.Additive);
                    }

                    foreach (Ops ops in opsList)
                    {
                        DiagnosisTreeNode opsNode = new DiagnosisTreeNode(ops.Key + " - " + ops.Name);
                        opsNode.Additive = ops;
                        e.Node.Nodes.Add(opsNode);
                    }
                }
            }
        }

        /// <summary>
        /// In Create mode, picking a diagnosis or OPS node copies its code into the code box and
        /// its object into the Tag. Section, chapter and group nodes fail the type test and change
        /// nothing.
        /// </summary>
        private void Tv_diagnoses_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (_Mode == DialogMode.Create)
            {
                if (_IsDiagnosis)
                {
                    if (((DiagnosisTreeNode)e.Node).Additive is Diagnosis)
                    {
                        tb_diagnosis.Text = ((Diagnosis)((DiagnosisTreeNode)e.Node).Additive).FK6001;
                        tb_diagnosis.Tag = (Diagnosis)((DiagnosisTreeNode)e.Node).Additive;
                    }
                }
                else
                {
                    if (((DiagnosisTreeNode)e.Node).Additive is Ops)
                    {
                        tb_diagnosis.Text = ((Ops)((DiagnosisTreeNode)e.Node).Additive).Key;
                        tb_diagnosis.Tag = (Ops)((DiagnosisTreeNode)e.Node).Additive;

                    }
                }
            }
        }

        /// <summary>
        /// The base handler runs first; then the mode chooses the create or edit path, either of
        /// which may cancel the event.
        /// </summary>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            base.OnOkButtonClick(e);

            switch (_Mode)
            {
                case DialogMode.Create:
                    CreateShortcut(e);
                    break;
                case DialogMode.Edit:
                    EditShortcut(e);
                    break;
            }
        }
    }
}
