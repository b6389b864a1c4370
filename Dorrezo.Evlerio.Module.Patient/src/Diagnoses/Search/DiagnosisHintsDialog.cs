/*
 * Shows a resizable, read-only dialog with a tree in the upper pane and formatted text in the
 * lower pane, filled from the data set that IDiagnosisService.GetVA returns for today's date. The
 * constructor loads that data once and builds the tree, either as a full four-level hierarchy or,
 * when chapter keys are passed, as a flat list of the matching entries. A 300 ms timer renders the
 * first root node once the tree has nodes, then stops. After that, tree selection drives
 * ShowMessage, which chooses a builder by the node's Tag type and loads the resulting HTML into
 * the text control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using System.Text;
using TXTextControl;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{    
    public class DiagnosisHintsDialog : DialogBase
    {
        #region Members      
        /// <summary>
        /// Compared with default(HintsDialog) in utCatalog_AfterSelect. Any other value stops
        /// selection from changing the shown text, but it does not stop the timer's first render.
        /// </summary>
        private HintsDialog _ViewType;
        /// <summary>
        /// Key filter for ShowSDVAHints. The constructor replaces this list with its argument, so
        /// it can be null; null and empty both mean the full tree is shown.
        /// </summary>
        private List<String> _ChapterNrs = new List<string>();
        /// <summary>
        /// Loaded once in the constructor. It stays null when no IDiagnosisService is registered,
        /// and then the tree stays empty and only the window title is set.
        /// </summary>
        private va_stammdaten _SDVA = null;
        #endregion
        #region Constructors
        /// <summary>
        /// InitializeComponent must run before ShowSDVAHints because it creates utCatalog and
        /// tcAMRMessage. The Cancel button is hidden, so the dialog offers only its remaining
        /// button.
        /// </summary>
        public DiagnosisHintsDialog(HintsDialog viewType, List<string> chapterNrs)
        {
            InitializeComponent();
            CancelButtonVisible = false;
            _ViewType = viewType;
            _ChapterNrs = chapterNrs;
            // GetService may return null, so the data load is guarded. DateTime.Today passes the
            // current date with its time part set to midnight.
            IDiagnosisService diagnosesService = ServiceManager.GetService<IDiagnosisService>();
            if (diagnosesService != null)
                _SDVA = diagnosesService.GetVA(DateTime.Today);
            ShowSDVAHints();
           
        }
        #endregion
        #region Events
        #endregion
        #region Events handling
        /// <summary>
        /// Renders only the first selected node, and only when the dialog's view type is the enum
        /// default.
        /// </summary>
        private void utCatalog_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            if (this.utCatalog.SelectedNodes.Count > 0)
            {
                if (_ViewType != default(HintsDialog))
                    return;
                ShowMessage(this.utCatalog.SelectedNodes[0]);
            }
        }
        /// <summary>
        /// Each tick waits until the tree has nodes. The first tick that finds one disables the
        /// timer and shows the first root node, so this runs at most once with nodes present.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.utCatalog.Nodes.Count > 0)
            {
                // The timer is turned off before rendering, so a later tick cannot fire again
                // during a long HTML load.
                this.timer1.Enabled = false;
                ShowMessage(this.utCatalog.Nodes[0]);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Fills utCatalog from _SDVA and always sets the title and refreshes the tree. In filtered
        /// mode, each key is compared depth-first against every Hauptkapitel's V, then its Kapitel,
        /// then their Unterkapitel; Haupt_zweig keys are never compared. The first match becomes a
        /// root node and ends the search for that key. A key that matches nothing adds nothing, and
        /// a repeated key is searched again.
        /// </summary>
        private void ShowSDVAHints()
        {
            this.Text = "Verschlüsselungsanleitung";
            if (_SDVA != null)
            {
                // show only data for the selected chapters
                if (_ChapterNrs != null && _ChapterNrs.Count > 0)
                {
                    foreach (string nr in _ChapterNrs)
                    {
                        // Set on the first match and checked after each inner loop, so one match
                        // exits all the nested loops for the current key.
                        bool gefunden = false;
                        foreach (va_stammdatenHaupt_zweig hz in _SDVA.haupt_zweig_liste)
                        {
                            foreach (va_stammdatenHaupt_zweigHauptkapitel hk in hz.hauptkapitel_liste)
                            {
                                // Example: if the key equals the second Hauptkapitel's V, the
                                // first Hauptkapitel and its whole subtree are searched first,
                                // then this branch adds one root node and breaks.
                                if (hk.V.Equals(nr))
                                {
                                    Infragistics.Win.UltraWinTree.UltraTreeNode hkNode = GetNewNode(hk.V, hk.nr.V + " " + hk.titel.V);
                                    hkNode.Tag = hk;
                                    utCatalog.Nodes.Add(hkNode);
                                    gefunden = true;
                                    break;
                                }
                                else if (hk.kapitel_liste != null)
                                {
                                    foreach (va_stammdatenHaupt_zweigHauptkapitelKapitel kap in hk.kapitel_liste)
                                    {
                                        if (kap.V.Equals(nr))
                                        {
                                            Infragistics.Win.UltraWinTree.UltraTreeNode kapNode = GetNewNode(kap.V, kap.nr.V + " " + kap.titel.V);
                                            kapNode.Tag = kap;
                                            utCatalog.Nodes.Add(kapNode);
                                            gefunden = true;
                                            break;
                                        }
                                        else if (kap.unterkapitel_liste != null)
                                        {
                                            foreach (va_stammdatenHaupt_zweigHauptkapitelKapitelUnterkapitel ukap in kap.unterkapitel_liste)
                                            {
                                                if (ukap.V.Equals(nr))
                                                {
                                                    Infragistics.Win.UltraWinTree.UltraTreeNode ukapNode = GetNewNode(ukap.V, ukap.nr.V + " " + ukap.titel.V);
                                                    ukapNode.Tag = ukap;
                                                    utCatalog.Nodes.Add(ukapNode);
                                                    gefunden = true;
                                                    break;
                                                }
                                            }
                                        }
                                        // Reached after the Unterkapitel loop; leaves the Kapitel
                                        // loop once a nested match was added.
                                        if (gefunden) { break; }
                                    }
                                }
                                if (gefunden) { break; }

                                if (gefunden) { break; }
                            }
                            // Leaves the Haupt_zweig loop, so the next key in _ChapterNrs starts a
                            // fresh search.
                            if (gefunden) { break; }
                        }
                    }
                }
                else
                {
                    // Unfiltered mode builds a tree of Haupt_zweig, Hauptkapitel, Kapitel and
                    // Unterkapitel nodes. Only the Kapitel and Unterkapitel lists are checked for
                    // null, so this branch expects haupt_zweig_liste and every hauptkapitel_liste
                    // to be set. Each node's Tag holds its source object, which ShowMessage later
                    // uses to choose a renderer.
                    foreach (va_stammdatenHaupt_zweig hz in _SDVA.haupt_zweig_liste)
                    {
                        // Root nodes here carry a Haupt_zweig Tag. ShowMessage has no branch for
                        // that type, so when the timer selects such a root, the text area is
                        // cleared.
                        Infragistics.Win.UltraWinTree.UltraTreeNode hzNode = GetNewNode(hz.V, hz.nr.V + " " + hz.titel.V);
                        hzNode.Tag = hz;
                        this.utCatalog.Nodes.Add(hzNode);
                        foreach (va_stammdatenHaupt_zweigHauptkapitel hk in hz.hauptkapitel_liste)
                        {
                            Infragistics.Win.UltraWinTree.UltraTreeNode hkNode = GetNewNode(hk.V, hk.nr.V + " " + hk.titel.V);
                            hkNode.Tag = hk;
                            hzNode.Nodes.Add(hkNode);
                            if (hk.kapitel_liste != null)
                            {
                                foreach (va_stammdatenHaupt_zweigHauptkapitelKapitel kap in hk.kapitel_liste)
                                {
                                    Infragistics.Win.UltraWinTree.UltraTreeNode kapNode = GetNewNode(kap.V, kap.nr.V + " " + kap.titel.V);
                                    kapNode.Tag = kap;
                                    hkNode.Nodes.Add(kapNode);
                                    if (kap.unterkapitel_liste != null)
                                    {
                                        foreach (va_stammdatenHaupt_zweigHauptkapitelKapitelUnterkapitel ukap in kap.unterkapitel_liste)
                                        {
                                            Infragistics.Win.UltraWinTree.UltraTreeNode ukapNode = GetNewNode(ukap.V, ukap.nr.V + " " + ukap.titel.V);
                                            ukapNode.Tag = ukap;
                                            kapNode.Nodes.Add(ukapNode);
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            this.utCatalog.Refresh();
        }
        /// <summary>
        /// Uses the entry's V as the node key and "nr title" as the visible text.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTreeNode GetNewNode(string key, string text)
        {
            return new Infragistics.Win.UltraWinTree.UltraTreeNode(key, text);
        }
        /// <summary>
        /// Picks a builder by the Tag's runtime type and always passes true for withTitel. Because
        /// every builder result goes through AppendLine, the text is never empty once a branch
        /// matches. The clear path is therefore reached only for a null node or a Tag that is none
        /// of the three handled types.
        /// </summary>
        private void ShowMessage(Infragistics.Win.UltraWinTree.UltraTreeNode node)
        {
            if (node != null)
            {
                StringBuilder anleitung = new StringBuilder();

                if (node.Tag is va_stammdatenHaupt_zweigHauptkapitelKapitelUnterkapitel)
                {
                    anleitung.AppendLine(GetUnterKapitel(node.Tag as va_stammdatenHaupt_zweigHauptkapitelKapitelUnterkapitel, true));
                }
                else if (node.Tag is va_stammdatenHaupt_zweigHauptkapitelKapitel)
                {
                    anleitung.AppendLine(GetKapitel(node.Tag as va_stammdatenHaupt_zweigHauptkapitelKapitel, true));
                }
                else if (node.Tag is va_stammdatenHaupt_zweigHauptkapitel)
                {
                    anleitung.AppendLine(GetHauptKapitel(node.Tag as va_stammdatenHaupt_zweigHauptkapitel, true));
                }
                if (!String.IsNullOrEmpty(anleitung.ToString()))
                {
                    this.tcAMRMessage.Visible = true;
                    // The text is loaded as HTML. The whole document is then selected to force a
                    // single font, and setting Selection.Length to 0 leaves no visible selection
                    // behind.
                    this.tcAMRMessage.Load(anleitung.ToString(), StringStreamType.HTMLFormat);
                    this.tcAMRMessage.SelectAll();
                    this.tcAMRMessage.Selection.FontName = "Arial";
                    this.tcAMRMessage.Selection.FontSize = 200;
                    this.tcAMRMessage.Selection.Length = 0;
                }
                else
                {
                    this.tcAMRMessage.SelectAll();
                    this.tcAMRMessage.Clear();
                }
            }
            else
            {
                this.tcAMRMessage.SelectAll();
                this.tcAMRMessage.Clear();
            }
        }

        /// <summary>
        /// Renders the title, the description, and then every Kapitel through GetKapitel, which in
        /// turn renders its Unterkapitel. Selecting a Hauptkapitel node therefore shows the text of
        /// its whole subtree in document order.
        /// </summary>
        private string GetHauptKapitel(va_stammdatenHaupt_zweigHauptkapitel hk, bool withTitel)
        {
            StringBuilder anleitung = new StringBuilder();

            //Titel
            anleitung.AppendLine(GetTitel(hk.titel, hk.nr, withTitel));

            if (hk.beschreibung != null)
            {
                anleitung.AppendLine(GetTextAbsatz(hk.beschreibung));
            }
            if (hk.kapitel_liste != null)
            {
                foreach (va_stammdatenHaupt_zweigHauptkapitelKapitel k in hk.kapitel_liste)
                    anleitung.AppendLine(GetKapitel(k, withTitel));
            }

            return anleitung.ToString();
        }
        /// <summary>
        /// Same pattern one level down: title, description, then each Unterkapitel in list order.
        /// </summary>
        private string GetKapitel(va_stammdatenHaupt_zweigHauptkapitelKapitel k, bool withTitel)
        {
            StringBuilder anleitung = new StringBuilder();

            //Titel
            anleitung.AppendLine(GetTitel(k.titel, k.nr, withTitel));

            if (k.beschreibung != null)
            {
                anleitung.AppendLine(GetTextAbsatz(k.beschreibung));
            }
            if (k.unterkapitel_liste != null)
            {
                foreach (va_stammdatenHaupt_zweigHauptkapitelKapitelUnterkapitel uk in k.unterkapitel_liste)
                    anleitung.AppendLine(GetUnterKapitel(uk, withTitel));
            }

            return anleitung.ToString();
        }
        /// <summary>
        /// Leaf level: only the title and the description are rendered.
        /// </summary>
        private string GetUnterKapitel(va_stammdatenHaupt_zweigHauptkapitelKapitelUnterkapitel uk, bool withTitel)
        {
            StringBuilder anleitung = new StringBuilder();

            //Titel
            anleitung.AppendLine(GetTitel(uk.titel, uk.nr, withTitel));


            if (uk.beschreibung != null)
            {
                anleitung.AppendLine(GetTextAbsatz(uk.beschreibung));
            }

            return anleitung.ToString();
        }
        /// <summary>
        /// Returns an empty string when the title is null or empty, even if a number exists. The
        /// number is prefixed only when it is non-empty. Example: nr "1.2" and title "X" give a div
        /// that holds "&lt;b&gt;1.2 X&lt;/b&gt;" followed by a line break.
        /// </summary>
        private string GetTitel(titel t, nr nr, bool withTitel)
        {
            StringBuilder anleitung = new StringBuilder();

            if (t != null && !String.IsNullOrEmpty(t.V))
            {
                anleitung.AppendLine("<div>");
                anleitung.Append("<b>");

                if (nr != null && !String.IsNullOrEmpty(nr.V))
                {
                    anleitung.Append(nr.V);
                    anleitung.Append(" ");
                }

                anleitung.Append(t.V);
                anleitung.AppendLine("</b>");
                anleitung.AppendLine("<br>");

                anleitung.AppendLine("</div>");
            }
            return anleitung.ToString();
        }
        /// <summary>
        /// Builds HTML in a fixed order: first each top-level Text string as its own paragraph,
        /// then each div's Text strings, then the div's Items. Each item is matched by runtime
        /// type: formatted text becomes paragraphs, a table becomes an HTML table, a bullet becomes
        /// an unordered list, and any other item becomes a single line break.
        /// </summary>
        private string GetTextAbsatz(va_text_absatz ab)
        {
            StringBuilder anleitung = new StringBuilder();

            if (ab != null)
            {
                if (ab.Text != null && ab.Text.Length > 0)
                {
                    foreach (String t in ab.Text)
                    {
                        anleitung.AppendLine("<p>");
                        anleitung.AppendLine(t);
                        anleitung.AppendLine("</p>");
                    }
                }
            }

            // The div loop does not depend on ab.Text being present, so a paragraph with only divs
            // still renders.
            if (ab != null && ab.div != null)
            {
                foreach (va_text d in ab.div)
                {
                    if (d.Text != null && d.Text.Length > 0)
                    {
                        foreach (String t in d.Text)
                        {
                            anleitung.AppendLine("<p>");
                            anleitung.AppendLine(t);
                            anleitung.AppendLine("</p>");
                        }
                    }

                    if (d.Items != null)
                    {
                        foreach (object item in d.Items)
                        {
                            if (item is vatextformattedtype)
                            {
                                vatextformattedtype tf = item as vatextformattedtype;
                                if (tf != null && tf.Text != null && tf.Text.Length > 0)
                                {
                                    foreach (String t in tf.Text)
                                    {
                                        anleitung.AppendLine("<p>");
                                        anleitung.AppendLine(t);
                                        anleitung.AppendLine("</p>");
                                    }
                                }
                            }
                            else if (item is table)
                            {
                                table t = item as table;
                                anleitung.AppendLine("<p>");
                                anleitung.AppendLine("<table>");
                                
                                    // Each row becomes a tr element. A row whose Items is null is
                                    // emitted as an empty row.
                                    foreach (tr tr in t.tr)
                                    {
                                        anleitung.AppendLine("<tr>");
                                        
                                        if (tr.Items != null)
                                        {
                                            String setAlign = String.Empty;
                                           
                                            // The row type is decided by its first item alone. A
                                            // th row casts every item to vatextformattedtype, and
                                            // a td row casts every item to td, while each cell's
                                            // Text lines are written one after another.
                                            if (tr.Items[0] is th)
                                            {
                                                foreach (vatextformattedtype tf in tr.Items)
                                                {
                                                    anleitung.AppendLine("<th>");

                                                    if (tf.Text != null)
                                                    {
                                                        foreach (String th in tf.Text)
                                                        {
                                                            anleitung.AppendLine(th);
                                                        }
                                                    }

                                                    anleitung.AppendLine("</th>");
                                                }
                                            }
                                            else if (tr.Items[0] is td)
                                            {
                                                foreach (td tf in tr.Items)
                                                {
                                                    anleitung.AppendLine("<td" + setAlign + ">");

                                                    if (tf.Text != null)
                                                    {
                                                        foreach (String td in tf.Text)
                                                        {
                                                            String tdneu = td;
                                                            // The marker inside cell text becomes an HTML line
                                                            // break, so "a##||##b" renders as "a<br/>b".
                                                            if (tdneu.Contains("##||##"))
                                                                tdneu = tdneu.Replace("##||##", "<br/>");

                                                            anleitung.AppendLine(tdneu);
                                                        }
                                                    }
                                                    anleitung.AppendLine("</td>");
                                                }
                                            }
                                        }
                                        anleitung.AppendLine("</tr>");
                                    }
                                
                                anleitung.AppendLine("</table>");
                                anleitung.AppendLine("<br>");
                                anleitung.AppendLine("</p>");
                            }
                            else if(item is bullet)
                            {
                                bullet b = item as bullet;
                                anleitung.AppendLine("<p>");
                                anleitung.AppendLine("<ul>");

                                // Each li entry writes its own Text lines first and then the Text
                                // lines of each formatted item, all inside one list item.
                                foreach (listindex tr in b.li)
                                {
                                    anleitung.AppendLine("<li>");

                                    //Text
                                    if (tr.Text != null && tr.Text.Length > 0)
                                    {
                                        foreach (String t in tr.Text)
                                        {
                                            anleitung.AppendLine(t);
                                        }
                                    }

                                    //Items
                                    if (tr.Items != null)
                                    {
                                        foreach (vatextformattedtype tf in tr.Items)
                                        {
                                            if (tf.Text != null)
                                            {
                                                foreach (String t in tf.Text)
                                                {
                                                    anleitung.AppendLine(t);
                                                }
                                            }

                                        }
                                    }
                                    anleitung.AppendLine("</li>");
                                }
                                anleitung.AppendLine("</ul>");
                                anleitung.AppendLine("<br>");
                                anleitung.AppendLine("</p>");
                            }
                            else
                            {
                                // Unrecognised item types are not rendered; each one adds only a
                                // line break.
                                anleitung.AppendLine("<br>");
                            }
                        }
                    }
                }
            }
            return anleitung.ToString();
        }
                
        #endregion
        #region Properties
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer container, which owns timer1. The controls placed on the form are
        /// disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Erzeugter Designercode

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Read-only rich text area in the lower pane, shown in web-browser-like view. ShowMessage
        /// reloads its content.
        /// </summary>
        private TextControl tcAMRMessage;
        /// <summary>
        /// Enabled at construction with a 300 ms interval, so its first tick comes only after the
        /// form's message loop runs.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// Upper pane of the split. It keeps its selection highlighted when it loses focus.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTree utCatalog;
        private System.Windows.Forms.SplitContainer splitContainer1;

        /// <summary>
        /// Places the tree above the text control in a horizontal split with a 200-pixel upper
        /// pane, inside the base dialog's ContentPanel. It also wires the timer and tree-selection
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tcAMRMessage = new TextControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.utCatalog = new Infragistics.Win.UltraWinTree.UltraTree();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utCatalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.splitContainer1);
            this.ContentPanel.Size = new System.Drawing.Size(887, 556);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Location = new System.Drawing.Point(0, 0);
            this.BtnPanel.Size = new System.Drawing.Size(1327, 36);
            // 
            // tcAMRMessage
            // 
            this.tcAMRMessage.AcceptsTab = false;
            this.tcAMRMessage.BorderStyle = TXTextControl.BorderStyle.ThinSingleLine;
            this.tcAMRMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcAMRMessage.EditMode = TXTextControl.EditMode.ReadOnly;
            this.tcAMRMessage.Font = new System.Drawing.Font("Arial", 10F);
            this.tcAMRMessage.Location = new System.Drawing.Point(0, 0);
            this.tcAMRMessage.Name = "tcAMRMessage";
            this.tcAMRMessage.Size = new System.Drawing.Size(887, 352);
            this.tcAMRMessage.TabIndex = 2;
            this.tcAMRMessage.ViewMode = TXTextControl.ViewMode.WebBrowserLikeView;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // utCatalog
            // 
            this.utCatalog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utCatalog.HideSelection = false;
            this.utCatalog.Location = new System.Drawing.Point(0, 0);
            this.utCatalog.Name = "utCatalog";
            this.utCatalog.Size = new System.Drawing.Size(887, 200);
            this.utCatalog.TabIndex = 3;
            this.utCatalog.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.utCatalog_AfterSelect);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.utCatalog);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tcAMRMessage);
            this.splitContainer1.Size = new System.Drawing.Size(887, 556);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 4;
            // 
            // DiagnosisHintsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(911, 604);
            this.MaximizeBox = true;
            this.Name = "DiagnosisHintsDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Verschlüsselungsanleitung";
            this.ContentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utCatalog)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        
    }
   
}
