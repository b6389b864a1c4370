/*
 * Shows an IWW indication catalog as a two-level tree, filtered by the current cost center's BSNR,
 * and lets the user drill down to active substances. InitCustomContentAsync starts a worker thread
 * whose InitCustomContent call marshals itself onto the UI thread and fills the tree once.
 * Selecting an indication asks the catalogs service again for that indication and lists its
 * substances in tvChildren, grouped under one node per category. Selecting a substance fetches it
 * again, writes its links as an XHTML page into webBrowser1 and hands its packages to the
 * presenter of the enclosing catalog child window.
 */
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes;
using Dorrezo.Common.Services;
using System.Diagnostics;
using System.Xml;
using System.IO;
using System.Xml.Xsl;
using System.Windows.Forms;
using System.Globalization;
using Infragistics.Shared;
namespace Dorrezo.Evlerio.Module.Medication.Search
{
    [ToolboxItem(false)]
    public class MedicamentSearchCatalogInputControlIWW : SearchCatalogInputControlWithDetails
    {

        


        /// <summary>
        /// Shared medication context; its CurrentCostCenter.BSNR is passed as the house list to
        /// every catalog query.
        /// </summary>
        private CommonMedicationContext _Context;
        #region constructor

        public MedicamentSearchCatalogInputControlIWW()
        {
            _Context = CommonMedicationContext.GetOrCreate();
            ultraTreeCatalog.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
        }

        #endregion

        private IMedicationService _MedService;

        /// <summary>
        /// Looked up once from the ServiceManager; a missing service throws instead of returning
        /// null, so callers never receive null.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        IMedicationService MedService
        {
            get
            {
                if (_MedService == null)
                {
                    _MedService = ServiceManager.GetService<IMedicationService>();
                    if (_MedService == null)
                    {
                        throw new Exception("Medication service not found.");
                    }
                }
                return _MedService;
            }
        }

        private SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.ICatalogsService _CatService;

        /// <summary>
        /// Same lazy lookup as MedService. InitIWWTree reads through this property, and that read
        /// is what fills _CatService for the selection handlers, which use the field directly.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.ICatalogsService CatService
        {
            get
            {
                if (_CatService == null)
                {
                    _CatService = ServiceManager.GetService<SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.ICatalogsService>();
                    if (_CatService == null)
                    {
                        throw new Exception("catalogs service not found.");
                    }
                }
                return _CatService;
            }
        }
        /// <summary>
        /// True only when a child node is selected and carries an IWWWirkstoff tag; category group
        /// nodes get no tag and so give false.
        /// </summary>
        internal bool CheckIsAtcSelected()
        {
            if (tvChildren.Nodes == null || tvChildren.SelectedNode == null)
                return false;
            if (!(tvChildren.SelectedNode.Tag is IWWWirkstoff))
                return false;
            return true;
        }

        /// <summary>
        /// Returns null under the same conditions that make CheckIsAtcSelected false. Otherwise it
        /// returns the ATC codes in list order: two ATCs give a two-element array, and an empty ATC
        /// list gives an empty array.
        /// </summary>
        internal string[] GetSelectedAtcCodes()
        {
            if (tvChildren.Nodes == null || tvChildren.SelectedNode == null || !(tvChildren.SelectedNode.Tag is IWWWirkstoff))
                return null;
            List<ATCCode> atcCodes = (tvChildren.SelectedNode.Tag as IWWWirkstoff).ATCs;
            string[] result = new string[atcCodes.Count];
            for (int i = 0; i < atcCodes.Count; i++)
            {
                ATCCode atc = atcCodes[i];
                result[i] = atc.Code;
            }
            return result;
        }
        protected override void Dispose(bool disposing)
        {

            // Drops the context and medication service references before the base class disposes
            // the controls.
            _Context = null;

            _MedService = null;
            base.Dispose(disposing);
        }

        #region InitCustomContent
        protected internal override void InitCustomContent()
        {
            try
            {
                // When reached from the worker thread, Invoke re-runs this method synchronously on
                // the tree's UI thread, and the worker's call ends here.
                if (ultraTreeCatalog.InvokeRequired)
                {
                    ultraTreeCatalog.Invoke(new InitCustomContentDelegate(this.InitCustomContent));
                    return;
                }

                // A fresh, unset event is created on every run. It is set in the finally block, so
                // anything waiting on it is released even when loading fails.
                initCustomContentIsRunning = new ManualResetEvent(false);
                base.InitCustomContent();

                // The tree is loaded only while it is empty, so repeated calls keep the nodes
                // already built.
                if (ultraTreeCatalog.Nodes.Count == 0)
                {
                    InProgress = true;

                    //infos der Indikationen aus der Datenbank holen und in einem baum darstellen
                    InitIWWTree();
                }

            }
            catch (Exception ex)
            {
                // Errors are only traced; the caller gets no exception and the tree may stay
                // empty.
                Trace.TraceError(ex.Message);
            }
            finally
            {
                InProgress = false;
                if (initCustomContentIsRunning != null)
                    initCustomContentIsRunning.Set();
            }
        }
        #endregion



        protected internal override void InitCustomContentAsync(object state)
        {
            base.InitCustomContentAsync(state);

            try
            {
                // The worker thread only keeps the caller from blocking; the tree itself is built
                // on the UI thread through the Invoke in InitCustomContent.
                System.Threading.Thread t = new System.Threading.Thread(this.InitCustomContent);
                t.Start();
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        protected override void OnInProgressChanged(EventArgs e)
        {
            base.OnInProgressChanged(e);
            // Shows the wait cursor for as long as InProgress is true.
            this.Cursor = InProgress ? Cursors.WaitCursor : DefaultCursor;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        #region UltraTreeCatalogEvents
        /// <summary>
        /// hier wird die navigation am iww-katalog gemacht
        /// vom ausgewählten knoten ausgehend wird
        /// dessen Kindknoten in den child-knoten rendergebaun
        /// 
        /// im besonderen wird das bezug genommen auf die Selektion eines iww-Knotens
        /// und die wirkstoffkinder des selectierten knotens
        /// </summary>
        protected override void UltraTreeCatalog_AfterSelect(object sender, SelectEventArgs e)
        {
            //Alle Nodes löschen
            if (tvChildren.Nodes != null) tvChildren.Nodes.Clear();

            // Only the first new selection is used. Nodes without an IWWIndication tag, such as
            // the no-list message node, leave the child pane empty.
            IWWIndication iww = e.NewSelections[0].Tag as IWWIndication;


            // The selected indication is queried again by its ID together with the cost center's
            // BSNR, and the first element of the returned list is used as the indication with its
            // substances. The query goes through _CatService, which must already have been set
            // through CatService.
            if (iww != null)
            {
                //hausliste
                string hausliste = _Context.CurrentCostCenter.BSNR;

                //neuen IWWIndication 
                IWWIndication objIndication = _CatService.GetIWWIndicationTree(hausliste, null, iww.ID, null)[0];
                //prüfen ob iwwIndication wirkstoffe enthält
                if (objIndication.HasWirkStoffe)
                {
                    foreach (SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes.IWWWirkstoff wirkstoff in objIndication.Wirkstoffe)
                    {
                        TreeNode tn = null;
                        // Substances without a category are collected under this fixed group text.
                        string katName = @"(ohne Kategorie)";

                        if (wirkstoff.Kategorie != null)
                        {


                            // The group text also serves as the node key. For example, category
                            // name A with description B gives Kategorie A (B), so all substances
                            // of one category land under one node.
                            katName = $@"Kategorie {wirkstoff.Kategorie.CategoryName} ({wirkstoff.Kategorie.Description})";

                            if (tvChildren.Nodes != null && tvChildren.Nodes.ContainsKey(katName))
                            {
                                var tns = tvChildren.Nodes.Find(katName, false);
                                if (tns != null && tns.Length > 0)
                                {
                                    tn = tns[0];
                                }
                            }
                            else
                            {
                                // Only a newly created group node is coloured, from the category's
                                // RGB string; an existing group keeps its colour.
                                tn = tvChildren.Nodes.Add(katName, katName);
                                tn.ForeColor = GetColorFromHTML(wirkstoff.Kategorie.CategoryColorRGB);

                            }
                        }
                        else
                        {


                            if (tvChildren.Nodes != null && tvChildren.Nodes.ContainsKey(katName))
                            {
                                var tns = tvChildren.Nodes.Find(katName, false);
                                if (tns != null && tns.Length > 0)
                                {
                                    tn = tns[0];
                                }
                            }
                            else
                            {
                                // The uncategorised group keeps the default colour.
                                tn = tvChildren.Nodes.Add(katName, katName);

                            }
                        }

                        // The child key joins the group key and the substance name, e.g. Kategorie
                        // A (B)_X. The tag lets tvChildren_AfterSelect and the ATC helpers
                        // recognise substance nodes.
                        TreeNode wwNode = tn.Nodes.Add(string.Concat(katName, "_", wirkstoff.Name), wirkstoff.Name);
                        wwNode.Tag = wirkstoff;


                    }

                }
            }
        }

        /// <summary>
        /// Reads a six-digit RRGGBB hex string without prefix, e.g. FF8000 gives red 255, green
        /// 128, blue 0. Null, empty or any other length gives black, and non-hex digits make
        /// int.Parse throw a FormatException.
        /// </summary>
        private Color GetColorFromHTML(string categoryColorRGB)
        {
            if (string.IsNullOrEmpty(categoryColorRGB))
                return Color.Black;

            if (categoryColorRGB.Length != 6)
                return Color.Black;


            var r = categoryColorRGB.Substring(0, 2);
            var g = categoryColorRGB.Substring(2, 2);
            var b = categoryColorRGB.Substring(4, 2);


            int red = int.Parse(r, NumberStyles.HexNumber);
            int green = int.Parse(g, NumberStyles.HexNumber);
            int blue = int.Parse(b, NumberStyles.HexNumber);

            return Color.FromArgb(red, green, blue);
        }

        protected override void UltraTreeCatalog_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            // The base handler runs first; afterwards the expanding node replaces any earlier
            // selection and becomes the active node.
            base.UltraTreeCatalog_BeforeExpand(sender, e);
            try
            {
                InProgress = true;

                // Clearing the active node and the selection first leaves the expanding node as
                // the only selected one.
                ultraTreeCatalog.ActiveNode = null;
                ultraTreeCatalog.SelectedNodes.Clear();

                //activiere den ausgewählten node
                e.TreeNode.Selected = true;
                ultraTreeCatalog.ActiveNode = e.TreeNode;

                return;



            }
            catch (Exception ex)
            {
                // Failures are only traced as warnings; the expansion itself is not cancelled.
                Trace.TraceWarning(ex.Message);
                return;
            }
            finally
            {
                // InProgress is reset on every path, including the early return.
                InProgress = false;
            }
        }
        #endregion

        #region IWW
        /// <summary>
        /// initialisiert Top-level der IWW-Knoten
        /// </summary>
        private void InitIWWTree()
        {
            //Alle Nodes löschen
            ultraTreeCatalog.Nodes.Clear();

            string hausliste = _Context.CurrentCostCenter.BSNR;

            // Requests the top level with only the house list and no indication or substance
            // filter.
            List<IWWIndication> indicationList = CatService.GetIWWIndicationTree(hausliste, null, null, null);

            if (indicationList != null && indicationList.Count > 0)
            {
                // Each top-level indication is added collapsed, together with its direct children,
                // giving a tree two levels deep.
                foreach (IWWIndication indication in indicationList)
                {
                    UltraTreeNode iwwNode = GetUltraTreeNodeFromIWWIndication(indication);
                    iwwNode.Expanded = false;
                    ultraTreeCatalog.Nodes.Add(iwwNode);

                    AddChildNodes(iwwNode, indication);

                }
            }
            else
            {
                // A null or empty result shows a single message node without a tag, which the
                // selection handler ignores.
                var emptyNode = new UltraTreeNode("Für Ihre KV-Region liegt keine IWW-Liste vor.");
                emptyNode.Expanded = false;
                ultraTreeCatalog.Nodes.Add(emptyNode);

            }


        }

        /// <summary>
        /// fügt Children-Knoten den Top-Level-Knoten bei
        /// </summary>
        /// <param name="iwwNode"></param>
        /// <param name="indication"></param>
        void AddChildNodes(UltraTreeNode iwwNode, IWWIndication indication)
        {
            // Adds one level only; children of these children are not added here.
            if (indication.Children != null && indication.Children.Count > 0)
            {
                foreach (IWWIndication child in indication.Children)
                {
                    // fügt den IWWIndication in den Tree ein
                    UltraTreeNode childNode = GetUltraTreeNodeFromIWWIndication(child);
                    childNode.Expanded = false;
                    iwwNode.Nodes.Add(childNode);
                }
            }
        }

        /// <summary>
        /// erzeugt einzelne IWW-Nodes
        /// </summary>
        /// <param name="indication"></param>
        /// <returns></returns>
        UltraTreeNode GetUltraTreeNodeFromIWWIndication(IWWIndication indication)
        {
            if (indication == null)
            {
                throw new ArgumentNullException("indication");
            }
            // The node key is the indication ID (ID 42 gives key 42), or the object's hash code
            // when the ID is null.
            UltraTreeNode ultranode = new UltraTreeNode(indication.ID.HasValue ? indication.ID.Value.ToString() : indication.GetHashCode().ToString());
            // The text is Name (Description) when a description exists, otherwise just the name.
            if (!(string.IsNullOrEmpty(indication.Description)))
            {
                ultranode.Text = string.Format("{0} ({1})", indication.Name, indication.Description);
            }
            else
            {
                ultranode.Text = indication.Name;
            }
            // The tag carries the indication to UltraTreeCatalog_AfterSelect.
            ultranode.Tag = indication;
            return ultranode;
        }
        #endregion

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicamentSearchCatalogInputControlIWW));
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTreeCatalog
            // 
            resources.ApplyResources(this.ultraTreeCatalog, "ultraTreeCatalog");
            // 
            // tvChildren
            // 
            resources.ApplyResources(this.tvChildren, "tvChildren");
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "MedicamentSearchCatalogInputControlIWW";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// auswahl eines wirkstoffknotens (kategorie, wirkstoff) zeigt im
        /// webbrowser die links des wirkstoffs an
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void tvChildren_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The page is blanked first, so selecting a category node, or a substance without
            // links, leaves an empty page.
            resetWirkstoffLinkAnzeige();
            if (e.Node.Tag is IWWWirkstoff)
            {
                // The substance is fetched again by its indication ID and its own ID, and the
                // first substance of the first returned indication is used; this read also goes
                // through _CatService.
                var selectedWS = (e.Node.Tag as IWWWirkstoff);

                //hausliste
                string hausliste = _Context.CurrentCostCenter.BSNR;

                //neuen IWWIndication 
                IWWWirkstoff objWirkstoff = _CatService.GetIWWIndicationTree(hausliste, null, selectedWS.IndicationID, selectedWS.ID)[0].Wirkstoffe[0];
                
                // Links are rendered before the packages are passed to the presenter.
                BuildAndShowHTMLForWirkstoff(objWirkstoff);
                ShowPackages(objWirkstoff);
            }
        }
        private void resetWirkstoffLinkAnzeige()
        {
            // Memory Stream anlegen
            MemoryStream outputStream = new MemoryStream();
            // XML Schreiber mit von mir erstelltem Stream anlegen
            XmlWriter writer = System.Xml.XmlWriter.Create(outputStream);
            // Doctype Tag schreiben lassen
            writer.WriteDocType("html", "-//W3C//DTD XHTML 1.0 Strict//EN", "http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd", null);
            // die äußeren Tags
            writer.WriteStartElement("html", "http://www.w3.org/1999/xhtml");
            writer.WriteStartElement("head");
            writer.WriteStartElement("meta");
            writer.WriteAttributeString("http-equiv", "content-type");
            writer.WriteAttributeString("content", "text/html; charset=iso-8859-1");
            writer.WriteEndElement();
            writer.WriteElementString("title", "Wirkstofflinks");
            writer.WriteEndElement();
            writer.WriteStartElement("body");
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Flush();
            writer.Close();
            // Rewinds the stream so the browser reads the document from its start; the stream is
            // then handed to the browser rather than closed here.
            outputStream.Position = 0;
            webBrowser1.DocumentStream = outputStream;

        }

        private void ShowPackages(IWWWirkstoff selectedWS)
        {
            // Reaches the hosting child window by climbing exactly seven parents. If the nesting
            // of controls differs, the cast gives null and no packages are shown.
            MedicamentSearchChildWindowCatalog iwwSearchChildWindowCatalog = this.Parent.Parent.Parent.Parent.Parent.Parent.Parent as MedicamentSearchChildWindowCatalog;

            if (iwwSearchChildWindowCatalog == null) return;

            // The substance's package list is wrapped as a successful, error-free result and shown
            // through the presenter together with the view's current request.
            PackageDataResult pkgRes = new PackageDataResult(); pkgRes.Data = selectedWS.Packages;

            pkgRes.Error = false;
            pkgRes.Successful = true;
            iwwSearchChildWindowCatalog.Presenter.VisualizeResults(iwwSearchChildWindowCatalog.PackageDataRequestView.Request, pkgRes);

        }


        /// <summary>
        /// hiermit erzeugt man ein memorystream mit dem html-string, den der browser darstellt
        /// </summary>
        /// <param name="selectedWS"></param>
        private void BuildAndShowHTMLForWirkstoff(IWWWirkstoff selectedWS)
        {

            // Without links nothing is written, so the blank page from resetWirkstoffLinkAnzeige
            // stays.
            if (selectedWS.HasWirkStoffLinks)
            {
                var stream = new MemoryStream();

                var writer = System.Xml.XmlWriter.Create(stream);
                writer.WriteDocType("html", "-//W3C//DTD XHTML 1.0 Strict//EN", "http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd", null);
                writer.WriteStartElement("html", "http://www.w3.org/1999/xhtml");
                writer.WriteStartElement("head");
                writer.WriteStartElement("meta");
                writer.WriteAttributeString("http-equiv", "content-type");
                writer.WriteAttributeString("content", "text/html; charset=iso-8859-1");
                writer.WriteEndElement();
                writer.WriteElementString("title", "Wirkstofflinks");
                writer.WriteEndElement();
                writer.WriteStartElement("body");


                // Each link becomes an h2 heading with its description, followed by its group
                // description as plain text; XmlWriter escapes both.
                foreach (IWWWirkstoffLink wsl in selectedWS.WirkStoffLinks)
                {
                    writer.WriteElementString("h2", wsl.LinkDescription);
                    writer.WriteString(wsl.GroupDescription);
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.Flush();
                writer.Close();

                // Rewound for the same reason as in resetWirkstoffLinkAnzeige.
                stream.Position = 0;
                webBrowser1.DocumentStream = stream;
            }

        }


    }
}
