/*
 * Shows a contract notice dialog built from an InformationCodingDialogData. Memo entries are
 * joined into read-only text in the text control each time the form is activated. Button, PDF and
 * ButtonWithText entries each become one row of controls created at run time in the table panel.
 * Every created control carries its entry in Tag and sends clicks to DoClick, which opens a
 * document, enables the PDF buttons or starts the link text. GetDocument turns an entry's FileName
 * into a ContractDocument, and the show and print buttons use FindControls to walk all checked
 * tagged checkboxes and pass each resolved document to the Hausarzt service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security.Wrapper;
using TXTextControl;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Controls
{
    /// <summary>
    /// Hausarzt Plus informationen / Kodierungs Dialog
    /// </summary>
    public partial class InformationCodingDialog : Form
    {
        /// <summary>
        /// Resolved lazily by HaService on first use; stays null in design mode.
        /// </summary>
        private IHausarztPlusService _HaService;
        private IPdfHandlingService _PdfService;
        /// <summary>
        /// Set only by the data constructor; with the parameterless constructor it stays null and
        /// Activated loads nothing.
        /// </summary>
        private InformationCodingDialogData _Data;
        private InformationCodingDialogType _DialogType = InformationCodingDialogType.MessageBox;

        /// <summary>
        /// constructor
        /// </summary>
        public InformationCodingDialog()
        {
            // Builds the designer layout first; the data constructor chains here and then
            // rearranges those controls.
            InitializeComponent();
        }

        /// <summary>
        /// construktor
        /// </summary>
        /// <param name="data"></param>
        public InformationCodingDialog(InformationCodingDialogData data) : this()
        {                        
            _Data = data;
            _DialogType = data.DialogType;
            
            // initial
            gbAdditionalInformations.Visible = false;
            // The group box is shown only when there are interactive entries, and the PDF buttons
            // only when at least one PDF checkbox is created.
            pbShowPDF.Visible = false;
            pbPrintPDF.Visible = false;

            if (_Data != null)
            {
                this.Text = _Data.DialogTitle;

                // Counts the entries that need a table row; Memo entries go to the text control
                // instead. Example: two Memo, one PDF and one Button entry give 2 rows.
                int entrycounter = _Data.Entries.FindAll(p => p.ControlType == InformationCodingDialogControlType.Button || p.ControlType == InformationCodingDialogControlType.PDF || p.ControlType == InformationCodingDialogControlType.ButtonWithText).Count;
                
                if (entrycounter > 0)
                {
                    // Undocking keeps the text control at its designer bounds above the group box,
                    // so both stay visible.
                    tcGeneral.Dock = DockStyle.None;
                    
                    gbAdditionalInformations.Visible = true;

                    // counter
                    int linecounter = 0;
                    // clear
                    tlpInformations.Controls.Clear();
                    
                    // resize
                    tlpInformations.RowCount = entrycounter;
                    // The Clear above also removes the designer placeholders (link label, label
                    // and PDF checkbox), so the rows hold only controls built here. The designer
                    // column styles stay, giving 30% and 70% of the width.
                    tlpInformations.ColumnCount = 2;

                    // Set when any PDF checkbox is created, so the show and print buttons are
                    // revealed after the loop.
                    bool checkboxExist = false;
                    // Uses the same filter as the count, so the rows match entrycounter;
                    // linecounter gives each entry its own row in list order.
                    foreach (InformationCodingDataEntry entry in _Data.Entries.FindAll(p => p.ControlType == InformationCodingDialogControlType.Button || p.ControlType == InformationCodingDialogControlType.PDF || p.ControlType == InformationCodingDialogControlType.ButtonWithText))
                    {
                        switch (entry.ControlType)
                        {
                            case InformationCodingDialogControlType.PDF:
                                // A PDF entry becomes a selectable checkbox. The entry in Tag lets
                                // the handlers find its FileName later and sets it apart from
                                // untagged checkboxes.
                                CheckBox cb = new CheckBox();
                                cb.Text = entry.ControlText;
                                
                                if (!string.IsNullOrEmpty(entry.ToolTip))
                                {
                                    toolTip1.SetToolTip(cb, entry.ToolTip);
                                }

                                cb.AutoSize = true;
                                cb.Tag = entry;
                                // Checking or unchecking re-evaluates the enabled state of the
                                // show and print buttons in DoClick.
                                cb.Click += DoClick;
                                tlpInformations.Controls.Add(cb);
                                tlpInformations.SetRow(cb, linecounter);
                                checkboxExist = true;
                                break;

                            case InformationCodingDialogControlType.Button:
                                // A Button entry opens its single document directly on click,
                                // without the checkbox selection.
                                Button btn = new Button();
                                btn.Text = entry.ControlText;

                                if (!string.IsNullOrEmpty(entry.ToolTip))
                                {
                                    toolTip1.SetToolTip(btn, entry.ToolTip);
                                }
                                
                                btn.AutoSize = false;
                                // Fixed width matches the 200 px label of ButtonWithText rows.
                                btn.Size = new System.Drawing.Size(200, 23);
                                btn.Tag = entry;
                                btn.Click += DoClick;
                                tlpInformations.Controls.Add(btn);
                                tlpInformations.SetRow(btn, linecounter);
                                break;

                            case InformationCodingDialogControlType.ButtonWithText:
                                // A ButtonWithText entry takes two cells: a label with its text in
                                // column 0 and a link label showing FileName in column 1.
                                Label lbl = new Label();
                                lbl.Text = entry.ControlText;
                                lbl.Tag = entry;
                                lbl.Size = new System.Drawing.Size(200, 23);
                                tlpInformations.Controls.Add(lbl);
                                tlpInformations.SetRow(lbl, linecounter);
                                tlpInformations.SetColumn(lbl, 0);

                                LinkLabel ll = new LinkLabel();
                                ll.Dock = DockStyle.Fill;
                               
                                // DoClick passes this text to Process.Start, so FileName here is
                                // started through the shell and not looked up with GetDocument.
                                ll.Text = entry.FileName;

                                if (!string.IsNullOrEmpty(entry.ToolTip))
                                {
                                    toolTip1.SetToolTip(ll, entry.ToolTip);
                                }

                                ll.Tag = entry;
                                // Wired to Click rather than LinkClicked, so a click anywhere in
                                // the filled cell triggers it.
                                ll.Click += DoClick;
                                tlpInformations.Controls.Add(ll);
                                tlpInformations.SetRow(ll, linecounter);                                
                                tlpInformations.SetColumn(ll, 1);
                                break;
                        }

                        // Advances for every filtered entry, whatever its type.
                        linecounter++;
                    }

                    if (checkboxExist)
                    {
                        pbShowPDF.Visible = true;
                        // Both buttons stay disabled until a tagged checkbox is checked.
                        pbShowPDF.Enabled = false;
                        pbPrintPDF.Visible = true;
                        pbPrintPDF.Enabled = false;
                    }
                }
                else
                {
                    // With no interactive entries the text control fills the whole panel, and the
                    // hidden group box leaves no gap.
                    tcGeneral.Dock = DockStyle.Fill;
                }
            }
        }
        
        /// <summary>
        /// Handles the OnLoad event of the control
        /// </summary>
        /// <param name="e">Contains the event data</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Gets the service for calling contract methods
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private IHausarztPlusService HaService
        {
            get
            {                             
                // The service lookup waits until first use and is skipped in design mode, where
                // the getter returns null.
                if (_HaService == null && !this.DesignMode)
                {
                    _HaService = ServiceManager.GetService<IHausarztPlusService>();

                    // A missing registration fails at the first call that needs the service, not
                    // at construction.
                    if (_HaService == null)
                    {
                        // throw an exception
                        throw new Exception("ha service not found.");
                    }
                }
                return _HaService;
            }
        }

        /// <summary>
        /// Gets the service for calling pdf methods
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private IPdfHandlingService PdfService
        {
            get
            {
                // Same lazy lookup and failure rule as HaService.
                if (_PdfService == null && !this.DesignMode)
                {
                    _PdfService = ServiceManager.GetService<IPdfHandlingService>();

                    if (_PdfService == null)
                    {
                        // throw an exception
                        throw new Exception("pdf service not found.");
                    }
                }
                return _PdfService;
            }
        }

        /// <summary>
        /// Resolves an entry's FileName to a document. For HzV contracts it returns the first PDF
        /// document whose PDFFileName contains name as a substring; for example, "info" matches
        /// "vertrag_info.pdf". For S3C contracts it builds a document with Name and PDFFileName
        /// both set to name. An empty name, no contract or no match give null, and callers then do
        /// nothing.
        /// </summary>
        private ContractDocument GetDocument(string name)
        {
            ContractDocument doc = null;
            if (!string.IsNullOrEmpty(name))
            {
                if (_Data.Contract != null && _Data.Contract.IsHzVContract)
                {
                    // Only PDF documents with a file name are searched, so the Contains below
                    // never sees null.
                    List<ContractDocument> drucksachen = _Data.Contract.HzVContract.Documents.FindAll(p => p.IsPdf && !string.IsNullOrEmpty(p.PDFFileName));

                    foreach (ContractDocument drucksache in drucksachen)
                    {
                        if (drucksache.PDFFileName.Contains(name))
                        {
                            doc = drucksache;
                            break;
                        }
                    }
                }
                else if (_Data.Contract != null && _Data.Contract.IsS3CContract)
                {
                    doc = new ContractDocument();
                    doc.Name = name;
                    doc.PDFFileName = name;
                }
            }

            return doc;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Closing returns Yes to a ShowDialog caller, whatever is selected.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// Shared click handler for all controls built in the constructor, branching on the sender
        /// type.
        /// </summary>
        private void DoClick(object sender, EventArgs e)
        {
            if (sender is Button)
            {
                Button btn = sender as Button;
                if (btn != null)
                {
                    InformationCodingDataEntry entry = btn.Tag as InformationCodingDataEntry;
                    if (entry != null)
                    {
                        ContractDocument doc = GetDocument(entry.FileName);
                        if (doc != null)
                        {
                            HaService.ShowPdf(doc.PDFFileName, doc.Name);
                        }
                    }
                }
            }
            else if (sender is CheckBox)
            {
                bool complete = false;
                // Rescans every checkbox in the form on each click instead of tracking state.
                // Untagged checkboxes are skipped, so only the created PDF entries count.
                var allControls = new List<CheckBox>(this.FindControls<CheckBox>(this));
                if (allControls != null && allControls.Count > 0)
                {
                    foreach (CheckBox control in allControls)
                    {
                        if (control.Tag != null && control.Checked)
                        {
                            complete = true;
                            break;
                        }
                    }
                }

                // Example: checking one of two boxes enables both buttons; unchecking it again
                // disables them.
                pbPrintPDF.Enabled = complete;
                pbShowPDF.Enabled = complete;
                
                return;
            }

            else if (sender is LinkLabel)
            {
                LinkLabel ll = sender as LinkLabel;
                if (ll != null)
                {
                    // Starts the link text through the shell, so a path or URL opens in its
                    // associated program.
                    System.Diagnostics.Process.Start(ll.Text);
                }
            }
        }

        /// <summary>
        /// Runs on every activation, so the text is reloaded each time the dialog regains focus.
        /// </summary>
        private void InformationCodingDialog_Activated(object sender, EventArgs e)
        {
            if (_Data != null && _Data.Entries.Count > 0)
            {
                if (_Data.Entries.Exists(p => p.ControlType == InformationCodingDialogControlType.Memo))
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (InformationCodingDataEntry entry in _Data.Entries.FindAll(p => p.ControlType == InformationCodingDialogControlType.Memo))
                    {
                        // Memo texts are joined in list order, one per line: "A" and "B" give "A",
                        // newline, "B", newline.
                        sb.AppendLine(entry.ControlText);
                    }

                    // Loading replaces any earlier content of the read-only control.
                    tcGeneral.Load(sb.ToString(), StringStreamType.PlainText);
                }
            }

        }

        /// <summary>
        /// Shows every checked document one after another, in FindControls order.
        /// </summary>
        private void pbShowPDF_Click(object sender, EventArgs e)
        {
            var allControls = new List<CheckBox>(this.FindControls<CheckBox>(this));
            if (allControls != null && allControls.Count > 0)
            {
                foreach (CheckBox control in allControls)
                {
                    if (control.Tag != null && control.Checked)
                    {
                        InformationCodingDataEntry entry = control.Tag as InformationCodingDataEntry;
                        if (entry != null)
                        {
                            ContractDocument doc = GetDocument(entry.FileName);
                            if (doc != null)
                            {
                                HaService.ShowPdf(doc.PDFFileName, doc.Name);
                            }
                        }
                    }
                }
            }
        }

        private void pbPrintPDF_Click(object sender, EventArgs e)
        {
            var allControls = new List<CheckBox>(this.FindControls<CheckBox>(this));
            if (allControls != null && allControls.Count > 0)
            {
                foreach (CheckBox control in allControls)
                {
                    if (control.Tag != null && control.Checked)
                    {
                        InformationCodingDataEntry entry = control.Tag as InformationCodingDataEntry;
                        if (entry != null)
                        {
                            ContractDocument doc = GetDocument(entry.FileName);
                            if (doc != null)
                            {
                                // Only the file name is passed for printing, while ShowPdf also
                                // gets the display name.
                                HaService.PrintPdf(doc.PDFFileName);
                            }
                        }
                    }
                }
            }
        }

        

        /// <summary>
        /// Finds the controls of the specified type starting with the specified control
        /// </summary>
        /// <typeparam name="T">The type of the control.</typeparam>
        /// <param name="control">The control.</param>
        /// <returns>The list of found controls.</returns>
        public IEnumerable<T> FindControls<T>(Control control)
            where T : Control
        {
            // Returns every control of exactly type T below control, not control itself.
            IEnumerable<Control> controls = control.Controls.Cast<Control>();

            // Recurses depth first: the descendants of all children come first, then the direct
            // children. The exact GetType comparison leaves out subclasses of T. Nothing is
            // evaluated until a caller enumerates the result, as the List constructors do.
            return controls
                .SelectMany(ctrl => FindControls<T>(ctrl))
                .Concat(controls)
                .Where(c => c.GetType() == typeof(T))
                .Cast<T>();
        }
    }
}
