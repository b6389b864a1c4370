using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Forms.Mutterpass.UI;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass
{
    /// <summary>
    /// Kontrolle aufm Zoomcontrol welche die Oberfläche vom Mutterpass enthält
    /// Hier bekommen die Elemtente von der Klasse MutterpassDocument (aus BEO) zusätzliche
    /// Attribute für ihre Anzeige
    /// In dieser Klasse wird einer Kontrolle das entsprechende Beo übergeben und alle
    /// notationen für die Anzeige findet innerhalb der Kontrollen statt => Trennung der Oberfläche vom BEO
    /// gilt auch für Methoden der Tabellen die nichts mit der oberfläche (Anzeige) zu tun haben
    /// </summary>
    public class MutterpassControl : Dorrezo.Evlerio.Win.FormControls.ZoomableControl
    {
        #region Attribute
        /// <summary>
        /// Business object passed to the constructor; never null after construction, since the
        /// constructor throws on null before assigning it.
        /// </summary>
        private MutterpassDocument _Documentation;          // das entsprechende BEO

        private Expander _Expander;

        private IUIService _UIService = ServiceManager.GetService<IUIService>();

        private MutterpassUC _MainUC;

        public MutterpassUC MainUC
        {
            get { return _MainUC; }
            set { _MainUC = value; }
        }

        /// <summary>
        /// Rows marked in the detail views stay here until DeleteDetailRows runs; marking alone
        /// removes nothing. Created in InitContainedControls, so it is non-null after construction.
        /// </summary>
        private ArrayList _RowsToDelete;                    // in den Detailvies wird vermerkt welche Zeilen gelöscht werden sollen => erst speichern löscht.

        /// <summary>
        /// Liste der Zeilen, die aufgeklappt waren
        /// Im Expander wird die obere Tabelle gespeichert, weil sich der form wechseln kann.
        /// Wird benötigt, um den upform rekursiv aufzubauen
        /// </summary>
        public ArrayList OpenDetailRows
        {
            get;
            set;
        }
        #endregion Attribute

        #region Konstruktoren


        /// <summary>
        /// Konstruktor der nur innerhalb des Formkomponente verwendet wird
        /// </summary>
        public MutterpassControl(MutterpassDocument pMutterpass)
        {
            // Checked before anything else so no child controls are built without a document.
            if (pMutterpass == null)
            {
                throw new ArgumentNullException("Mutterpass");           
            }
            // Verbindung
            _Documentation = pMutterpass;
            // Rekursion
            OpenDetailRows = new ArrayList();

            // Designer setup runs first so the Resize handler is attached before MainUC is added;
            // the handler tolerates a null MainUC.
            this.InitializeComponent();  // für den designer. Was soll ganz am Anfang geladen werden.
            this.InitContainedControls(_Documentation);
            
        }

        #endregion Konstruktoren

        #region Eigenschaften

        public MutterpassDocument Documentation
        {
            get { return _Documentation; }
        }

        public ArrayList RowsToDelete
        {
            get { return _RowsToDelete; }
        }

        #endregion Eigenschaften

        #region Methoden


        /// <summary>
        /// Scales the view so the expander's top control fits the parent width minus a 50 pixel
        /// margin.
        /// </summary>
        public override void ZoomFit()
        {
            Control topControl = _Expander.TopControl ?? MainUC;

            // With no top control there is no width to divide by, so the zoom stays unchanged.
            if (topControl == null)
            {
                return;
            }

            // Example: parent width 1050 and top control width 800 give (1050 - 50) / 800 = 1.25.
            // Requires a parent; topControl.Width of 0 would give infinity.
            double zoomFactor = (double)(this.Parent.Width - 50) / (double)(topControl.Width);
            // Rounded to two decimals, so 1.2468 becomes 1.25.
            zoomFactor = Math.Round(zoomFactor, 2);
            base.ChangeControlSizeRelative(zoomFactor);
        }

        /// <summary>
        /// löscht alle markierten Detailzeilen
        /// muss öffentlich sein, weil das im ribben aktiviert werden muss
        /// </summary>
        public void DeleteDetailRows()
        {
            // Nothing is removed unless the user answers Yes; the dialog is only shown when both
            // the list and the document exist.
            if (_RowsToDelete == null || _Documentation == null || GetUserConfirmation() == false)
                return;

            // Each entry is cast to TableRowUC, so only rows of that type may be put into the
            // list.
            foreach (TableRowUC tableEntryBase in _RowsToDelete)
            {
                tableEntryBase.RemoveRow();
            }

            // Cleared after removal so a second call cannot remove the same rows again.
            _RowsToDelete.Clear();

            // With the list empty there is nothing left to delete, so the ribbon command is
            // disabled to match.
            UIBase deleteButton = (UIBase)_UIService.GetButton("ribbon.centralprint.removedocument");
            deleteButton.LinkedCommand.Enabled = false;
             
        }

        /// <summary>
        /// Ribbon muss gesetzt werden
        /// </summary>
        internal void CheckDeleteButtonAccessibility()
        {
            // Enables the ribbon delete command exactly when at least one row is marked; a null
            // list counts as empty.
            UIBase deleteButton = (UIBase)_UIService.GetButton("ribbon.centralprint.removedocument");

            bool accessible = false;

            if (RowsToDelete != null)
                accessible = (0 < RowsToDelete.Count);

            deleteButton.LinkedCommand.Enabled = accessible;
        }

        /// <summary>
        /// Defaults to the second button (No), so pressing Enter does not confirm the deletion.
        /// </summary>
        bool GetUserConfirmation()
        {
            var confirmationResult = MessageBox.Show(SR.DeleteDetailRowsMessage, 
                                                     SR.CaptionQuestion, 
                                                     MessageBoxButtons.YesNo, 
                                                     MessageBoxIcon.Question, 
                                                     MessageBoxDefaultButton.Button2);

            return (confirmationResult == DialogResult.Yes);
        }

        /// <summary>
        /// Kontrolle wird erzeugt im Konstruktor
        /// <para> Für jede Tabelle muss hier eine Kontrolle erzeugt werden die unten maintable angefügt wird(die oberste Tabelle)</para>
        /// Die Reihenfolge hier ist die Reihenfolge im (designer)control
        /// </summary>
        private void InitContainedControls(MutterpassDocument pMutterpass)
        {
            // Zoomfactoren
            IsZoomable = true;

            // The expander is created empty here; ZoomFit then measures MainUC.
            _Expander = new Expander();
            
            // Rekursion
            _RowsToDelete = new ArrayList();

            // The document is handed to MutterpassUC, which does all display work, keeping UI
            // separate from the business object.
            MainUC = new MutterpassUC(pMutterpass);
            this.Controls.Add(MainUC);
        }

        private void MutterpassControl_Resize(object sender, EventArgs e)
        {
            if (MainUC != null)
            {
                // Called on every resize of this control; MainUC can be null during construction.
                MainUC.ResizeToParent(); // nach dem ctrl in den Resize Event reinhängen falls es Probleme gibt
            }
        }

        #endregion Methoden


        // ------------------------ Designer

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MutterpassControl));
            this.SuspendLayout();
            // 
            // MutterpassControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MutterpassControl";
            this.Resize += new System.EventHandler(this.MutterpassControl_Resize);

            this.ResumeLayout(false);
        }

        #endregion Designer

    }
}
