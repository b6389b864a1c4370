/*
 * Shows a modal preview of one or more documents before they are signed through a connector
 * service, and lets the user choose the card that will sign them. The constructor only stores its
 * inputs. Load shows the first document, gets a job number and picks a connector context, using
 * the best matching assignment when one is found. It then fills the card list. The document on
 * screen is kept in lblDocumentName.Tag, and the card and stylesheet code reads it back from
 * there. The initialising flag stops the combo-box change handlers while the code fills the lists
 * itself. When the dialog closes with OK, the caller reads CardHandle, CardHandleIsHBA and
 * SelectedContext.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.IO;
using TallComponents.PDF.ReaderControls;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Security;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.Win.Tools;
using Dorrezo.Common;
using DorrezoCommon = Dorrezo.Common;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;
using KTCW = SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Telematik
{
    public partial class SignDocumentPreview : Form
    {
        /// <summary>
        /// When this is null, Load skips the job number, context and card setup, and RefreshLECards
        /// leaves the card list empty.
        /// </summary>
        ITIConnectorService _connectorService = null;
        /// <summary>
        /// The documents to preview. currentIndexInList points into this list, and Load shows
        /// nothing when it is null or empty.
        /// </summary>
        List<DocumentToBeSigned> _documentsList = null;
        /// <summary>
        /// Shown in lblJobnumber. If it is null or empty when the dialog loads, it is fetched from
        /// the connector service.
        /// </summary>
        string _jobNumber = null;

        /// <summary>
        /// The handle of the selected card. SetCardHandle writes it and sets it to null when no
        /// card is selected.
        /// </summary>
        string _cardHandle = null;
        /// <summary>
        /// The card-info entry that matches the current combo selection, or null when nothing is
        /// selected.
        /// </summary>
        KTCW.Event.CardInfoType _currentCardinfo = null;
        /// <summary>
        /// True when the selected card's type is HBA or HBAx, and false for any other card type.
        /// </summary>
        bool _cardHandleIsHBA = false;

        /// <summary>
        /// An optional list. When it is non-empty, Load looks up the best assignment and enables
        /// the hide-preview checkbox.
        /// </summary>
        List<TIAssignment> _assignments = null;

        /// <summary>
        /// Set to true while the code fills the combo boxes itself. The SelectedIndexChanged
        /// handlers return at once while it is true, so filling a list neither reads a card handle
        /// nor runs an XSLT transform.
        /// </summary>
        bool initialising = false;
        /// <summary>
        /// Zero-based index in _documentsList of the document now shown. The navigation buttons
        /// wrap it around at both ends.
        /// </summary>
        int currentIndexInList = 0;

        /// <summary>
        /// The assignment chosen in Load. When it is set, it controls which card RefreshLECards
        /// preselects, and SelectedContext returns its context.
        /// </summary>
        TIAssignment _selectedAssignment = null;
        /// <summary>
        /// The context that SelectedContext returns when no assignment was chosen.
        /// </summary>
        ConnectorContext _selectedContext = null;

        /// <summary>
        /// Only stores its arguments. All service calls and UI filling wait until the Load event.
        /// </summary>
        public SignDocumentPreview(ITIConnectorService connectorSrvce, List<DocumentToBeSigned> documentsList, string jobNumber, List<TIAssignment> assignments = null)
        {
            InitializeComponent();
            _connectorService = connectorSrvce;
            _documentsList = documentsList;
            _jobNumber = jobNumber;
            _assignments = assignments;
        }

        #region public Props

        /// <summary>
        /// Hidden Parameter, damit die Job-Nummer zentral von einem SignDocumentRequest-Aufruf verwaltet werden kann
        /// </summary>
        public string JobNumber
        {
            get
            {
                return _jobNumber;
            }
            set
            {
                // A value set before the dialog loads is kept, because Load only asks the service
                // for a number when this is null or empty.
                _jobNumber = value;
            }
        }

        /// <summary>
        /// Hidden Parameter, in der CardHandle-Parameter der ausgewählten HBA/SMC-B zu finden ist.
        /// </summary>
        public string CardHandle
        {
            get
            {
                return _cardHandle;
            }
            set
            {
                // SetCardHandle overwrites this on every card selection and again in
                // btnSign_Click, so a value set from outside does not last until the dialog
                // closes.
                _cardHandle = value;
            }
        }

        /// <summary>
        /// Hidden Parameter - gibt an, ob es sich bei der aktuell verwendeten Karte um einen HBA handelt.
        /// Wird für einige Aufrufe benötigt.
        /// </summary>
        public bool CardHandleIsHBA
        {
            get
            {
                return _cardHandleIsHBA;
            }
            set
            {
                // SetCardHandle overwrites this too, so it always follows the type of the selected
                // card.
                _cardHandleIsHBA = value;
            }
        }

        /// <summary>
        /// Liefert den in diesem Control verwendeten Konnektor-Arbeitsplatzkontext
        /// </summary>
        public ConnectorContext SelectedContext
        {
            get
            {
                // The assignment's context takes priority. _selectedContext only counts when Load
                // found no assignment.
                if (_selectedAssignment != null)
                {
                    return _selectedAssignment.Context;
                }
                else
                {
                    return _selectedContext;
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Laden des Dialogs....
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SignDocumentPreview_Load(object sender, EventArgs e)
        {
            if (!_documentsList.IsNullOrEmpty())
            {
                // For example, with three documents the counter reads "Dokument 1/3", Next is
                // enabled and Previous stays disabled.
                if (_documentsList.Count > 1)
                {
                    lblDocCounter.Text = "Dokument 1/" + _documentsList.Count.ToString();
                    btnNext.Enabled = true;
                    btnPrevious.Enabled = false;
                }
                else
                {
                    lblDocCounter.Text = "Dokument 1/1";
                    btnNext.Enabled = false;
                    btnPrevious.Enabled = false;
                }
                // This must run before RefreshLECards below, because that method reads the
                // document type from lblDocumentName.Tag, and PreviewDocument is what sets it.
                PreviewDocument(_documentsList[0]);
                currentIndexInList = 0;
            }

            if (_connectorService != null)
            {
                if (string.IsNullOrEmpty(_jobNumber))
                {
                    _jobNumber = _connectorService.GetJobnumber();
                }
                lblJobnumber.Text = _jobNumber;

                if (!_assignments.IsNullOrEmpty())
                {
                    TIAssignment assignmentFind = null;

                    if (!_documentsList.IsNullOrEmpty())
                    {
                        // Only the first document's care-provider ID (for HBA signing) and
                        // cost-centre ID (for SMC-B signing) go into the lookup, together with
                        // this workstation's name and the current user's ID.
                        assignmentFind = TIAssignmentUtil.GetBestSuitedAssignment(AppRuntime.GetWorkStationName(), ((Party)World.Instance.CurrentUser).ID, _documentsList[0].CareProviderIDIfSignatureByHBA, _documentsList[0].CostCenterBaseIDIfSignatureBySMCB, _assignments);
                    }

                    System.Diagnostics.Trace.TraceInformation("{0} - SignDocumentPreview.Load", DateTime.Now.ToShortTimeString());
                    if (assignmentFind != null)
                    {
                        System.Diagnostics.Trace.TraceInformation("--> Selected Assignment: {0} ({1})", assignmentFind.TIAssignmentID.ToString(), assignmentFind.ToString());
                        _selectedContext = assignmentFind.Context;
                        _selectedAssignment = assignmentFind;
                    }
                    else
                    {
                        // With no matching assignment, the context comes from the service itself.
                        _selectedContext = _connectorService.GetConnectorContext();
                        System.Diagnostics.Trace.TraceInformation("--> No Assignment selected.");
                    }
                    // The checkbox is enabled whenever assignments exist, even when none matched
                    // this document.
                    cbHideSignaturePreview.Enabled = true;
                }
                else
                {
                    System.Diagnostics.Trace.TraceInformation("--> No Assignments available.");
                    _selectedContext = _connectorService.GetConnectorContext();
                    cbHideSignaturePreview.Enabled = false;
                }


                lblKontextInUse.Text = "Verwendeter Kontext: " + _selectedContext.ToString();
                // Passing the context here makes RefreshLECards hand it to the service before it
                // asks for cards.
                RefreshLECards(_selectedContext);
            }
        }

        private void cboStylesheets_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initialising) return;
            // SelectedIndex is -1 after the list is cleared or unbound. A transform only runs when
            // a real stylesheet is selected.
            if (cboStylesheets.SelectedIndex >= 0)
            {
                RefreshXMLPreviewWithSelectedStylesheet();
            }
        }

        private void btnRefreshLECards_Click(object sender, EventArgs e)
        {
            // Called with no context, so no context is set on the service before the cards are
            // listed again.
            RefreshLECards();
        }

        private void cboLECards_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initialising) return;
            // Reads the handle only when the user changes the selection. Selections the code makes
            // while initialising is set are picked up later by btnSign_Click.
            SetCardHandle();
        }

        /// <summary>
        /// Turns the selected combo row into a card. It relies on RefreshLECards building Items and
        /// the Tag list in the same order, so the same index points to the same card in both.
        /// </summary>
        private void SetCardHandle()
        {
            System.Diagnostics.Trace.TraceInformation("{0} - SignDocumentPreview.SetCardHandle", DateTime.Now.ToShortTimeString());
            if (cboLECards.SelectedItem == null)
            {
                System.Diagnostics.Trace.TraceInformation("--> No CardHandle available (no card selected)");
                _cardHandle = null;
                _currentCardinfo = null;
            }
            else
            {
                // If Tag is null, for example because no service was available, the previous
                // handle and card info are left as they were.
                List<KTCW.Event.CardInfoType> cards = cboLECards.Tag as List<KTCW.Event.CardInfoType>;
                if (cards != null)
                {
                    _currentCardinfo = cards[cboLECards.SelectedIndex];
                    _cardHandle = _currentCardinfo.CardHandle;
                    System.Diagnostics.Trace.TraceInformation("--> Selected CardHandle: {0}", _cardHandle);

                    // Both HBA and HBAx count as HBA cards.
                    _cardHandleIsHBA = (_currentCardinfo.CardType == KTCW.Event.CardTypeType.HBA || _currentCardinfo.CardType == KTCW.Event.CardTypeType.HBAx)
                        ? true : false;

                    System.Diagnostics.Trace.TraceInformation("--> Selected CardHandleIsHBA: {0}", _cardHandleIsHBA.ToString());
                }
            }
        }

        /// <summary>
        /// Rebuilds the card list and preselects a card, based on the current document's type and
        /// the chosen assignment, if any.
        /// </summary>
        private void RefreshLECards(ConnectorContext contextToUse = null)
        {
            initialising = true;
            cboLECards.Items.Clear();
            cboLECards.Tag = null;

            int indexToSelect = -1;
            // HBA signing is the default. A SignierterPD document switches to SMC-B signing. A
            // StreambarerPDF document keeps HBA signing and removes SMC-B cards from the list.
            bool signatureByHBA = true;
            bool streamingAllowed = false;
            DocumentToBeSigned doc2bSigned = lblDocumentName.Tag as DocumentToBeSigned;
            if (doc2bSigned.DokumentenArtMetaInfo == DocumentToBeSignedDokumentenart.SignierterPD)
            {
                signatureByHBA = false;
            }
            else if (doc2bSigned.DokumentenArtMetaInfo == DocumentToBeSignedDokumentenart.StreambarerPDF)
            {
                streamingAllowed = true;
            }

            if (_connectorService != null)
            {
                if (contextToUse != null)
                {
                    // With no context argument, this call is skipped and the card query runs
                    // without setting a context first.
                    _connectorService.SetConnectorContext(contextToUse);
                }

                List<KTCW.Event.CardInfoType> cards = _connectorService.GetAllReachableLECardInfos(false);

                List<KTCW.Event.CardInfoType> cardsInCombo = new List<KTCW.Event.CardInfoType>();
                foreach (KTCW.Event.CardInfoType card in cards)
                {
                    // Skipped SMC-B cards go into neither Items nor cardsInCombo, so the two lists
                    // stay index-aligned.
                    if (card.CardType == KTCW.Event.CardTypeType.SMCB && streamingAllowed)
                    {
                        continue;
                    }

                    string details = GetDetailsStringFromCardinfo(card);

                    // Items.Add returns the new row's index. It is remembered so that a matching
                    // card can be preselected by index.
                    int indexinCombo = cboLECards.Items.Add(details);
                    cardsInCombo.Add(card);

                    //now find the card which is suitable..... if Assignment provided

                    if (_selectedAssignment != null)
                    {
                        // ICCSNs are compared without regard to case, and the first match wins.
                        // For example, with an assignment HBA ICCSN "A" and SMC-B ICCSN "B" and a
                        // SignierterPD document, the card "B" is preselected, while "A" is listed
                        // but not selected.
                        if (!String.IsNullOrEmpty(_selectedAssignment.CardICCSN_HBA))
                        {
                            if (String.Compare(card.Iccsn, _selectedAssignment.CardICCSN_HBA, true) == 0)
                            {
                                if (signatureByHBA)
                                {
                                    if (indexToSelect < 0)
                                        indexToSelect = indexinCombo;
                                }
                            }
                            if (!signatureByHBA && !String.IsNullOrEmpty(_selectedAssignment.CardICCSN_SMCB))
                            {
                                if (String.Compare(card.Iccsn, _selectedAssignment.CardICCSN_SMCB, true) == 0)
                                {
                                    if (indexToSelect < 0)
                                        indexToSelect = indexinCombo;
                                }
                            }
                        }
                        else if (!String.IsNullOrEmpty(_selectedAssignment.CardICCSN_SMCB))
                        {
                            if (String.Compare(card.Iccsn, _selectedAssignment.CardICCSN_SMCB, true) == 0)
                            {
                                if (indexToSelect < 0)
                                    indexToSelect = indexinCombo;
                            }
                        }
                    }
                    //no assignment provided, select card based on signature type...
                    else
                    {
                        // With no assignment, the first HBA or HBAx card is preselected for HBA
                        // signing, or the first SMC-B card otherwise.
                        if (indexToSelect < 0)
                        {
                            if (signatureByHBA)
                            {
                                if (card.CardType == KTCW.Event.CardTypeType.HBA ||
                                    card.CardType == KTCW.Event.CardTypeType.HBAx)
                                {
                                    indexToSelect = indexinCombo;
                                }
                            }
                            else
                            {
                                if (card.CardType == KTCW.Event.CardTypeType.SMCB)
                                {
                                    indexToSelect = indexinCombo;
                                }
                            }
                        }


                    }

                }

                // Stored only after the loop. When there is no service, Tag stays null from the
                // clear above.
                cboLECards.Tag = cardsInCombo;
            }

            //Sollte nur an 1 Karte herankommen....Card-Combo-Box disablen..
            if (cboLECards.Items != null)
            {
                // A single card is selected and the combo is locked. No cards leaves the combo
                // enabled with nothing selected. Two or more cards select the matched index, or
                // row 0 when nothing matched.
                if (cboLECards.Items.Count == 1)
                {
                    cboLECards.SelectedIndex = 0;
                    cboLECards.Enabled = false;
                }
                else if (cboLECards.Items.Count == 0)
                {
                    cboLECards.Enabled = true;
                }
                else
                {
                    if (indexToSelect < 0) indexToSelect = 0;
                    cboLECards.SelectedIndex = indexToSelect;
                    cboLECards.Enabled = true;
                }
            }
            // Cleared only at the end. So the selections made above never fire SetCardHandle, and
            // the handle is read later on a user change or in btnSign_Click.
            initialising = false;
        }

        /// <summary>
        /// Builds the combo text in the form "&lt;type&gt;/Inhaber: &lt;holder&gt;/Terminal:
        /// &lt;terminal id&gt;/ICCSn: &lt;iccsn&gt;/CardHandle: &lt;handle&gt;".
        /// </summary>
        private string GetDetailsStringFromCardinfo(KTCW.Event.CardInfoType card)
        {
            StringBuilder details = new StringBuilder();
            details.Append(card.CardType.ToString());
            details.Append("/Inhaber: ");
            details.Append(card.CardHolderName);
            details.Append("/Terminal: ");
            details.Append(card.CtId);
            details.Append("/ICCSn: ");
            details.Append(card.Iccsn);
            details.Append("/CardHandle: ");
            details.Append(card.CardHandle);
            return details.ToString();
        }

        /// <summary>
        /// Shows one document. When the document has stylesheets, it renders the document through
        /// the first one. Otherwise it renders the document directly, based on its type.
        /// </summary>
        private void PreviewDocument(DocumentToBeSigned doc2BSigned)
        {
            initialising = true;
            // The DataSource is removed first, because WinForms does not allow Items to be changed
            // while a ComboBox is data-bound.
            cboStylesheets.DataSource = null;
            if (cboStylesheets.Items != null) cboStylesheets.Items.Clear();

            // Uses the short text when there is one, and the file name otherwise.
            lblDocumentName.Text = "Dokument: " +  
                (!String.IsNullOrEmpty(doc2BSigned.ShortText) ? doc2BSigned.ShortText : doc2BSigned.FileName);
            // This Tag holds the current document for RefreshLECards,
            // RefreshXMLPreviewWithSelectedStylesheet and the Shown handler.
            lblDocumentName.Tag = doc2BSigned;

            if (!doc2BSigned.Stylesheets.IsNullOrEmpty())
            {
                cboStylesheets.Enabled = true;
                lblStylesheets.Enabled = true;
                // Binding and selecting index 0 happen while initialising is still true, so the
                // change handler does not transform. The flag is then cleared, and the transform
                // runs exactly once, explicitly.
                cboStylesheets.DataSource = doc2BSigned.Stylesheets;
                cboStylesheets.SelectedIndex = 0;
                initialising = false;
                RefreshXMLPreviewWithSelectedStylesheet();
            }
            else
            {
                cboStylesheets.Enabled = false;
                lblStylesheets.Enabled = false;
                // Must be cleared before the call, because RefreshPreviewWithoutStyleSheer returns
                // at once while initialising is true.
                initialising = false;

                RefreshPreviewWithoutStyleSheer(doc2BSigned);
            }


            initialising = false;
        }

        /// <summary>
        /// Picks a renderer for mvwPreview by document type. Any exception, and any unknown type,
        /// produces an error page instead.
        /// </summary>
        private void RefreshPreviewWithoutStyleSheer(DocumentToBeSigned doc2BSigned)
        {
            if (initialising) return;
            if (doc2BSigned == null) return;

            try
            {
                switch (doc2BSigned.DocumentType)
                {
                    case DocumentToBeSignedDocumentType.XML:
                    {
                        System.Diagnostics.Trace.WriteLine("SignDocumentPreview: Previewing generic XML in WebView2....");
                        // With no stylesheet, the raw XML bytes are passed to the HTML navigation
                        // as they are.
                        mvwPreview.NavigateToHTML(doc2BSigned.DocumentContent);

                        break;
                    }

                    case DocumentToBeSignedDocumentType.PDF_A:
                    {
                        System.Diagnostics.Trace.WriteLine("SignDocumentPreview: Previewing PDF/A in WebView2....");
                        mvwPreview.NavigateToPDF(doc2BSigned.DocumentContent);
                        break;
                    }
                    case DocumentToBeSignedDocumentType.Text:
                    {
                        System.Diagnostics.Trace.WriteLine("SignDocumentPreview: Previewing plain text in WebView2....");
                        GenerateHTMLViewForText(doc2BSigned.DocumentContent);

                        break;
                    }
                    case DocumentToBeSignedDocumentType.TIFF_Image:
                    {
                        System.Diagnostics.Trace.WriteLine("SignDocumentPreview: Previewing TIFF in WebView2....");
                        GenerateHTMLViewForImage(doc2BSigned.DocumentContent);
                        break;
                    }
                    default:
                    {
                        System.Diagnostics.Trace.WriteLine("SignDocumentPreview: Generating error view for unknown content in WebView2....");
                        GenerateAndShowErrorPageForUnknownContent();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception message is shown both in the trace and on the error page in the
                // preview.
                System.Diagnostics.Trace.WriteLine("SignDocumentPreview: Fehler beim Laden der Vorschau der Datei: " + ex.Message);
                GenerateAndShowGenericErrorPage(ex.Message);
            }
        }

        /// <summary>
        /// Applies the selected XSLT stylesheet to the current document's content and shows the
        /// resulting XHTML bytes.
        /// </summary>
        private void RefreshXMLPreviewWithSelectedStylesheet()
        {
            if (initialising) return;

            try
            {
                System.Diagnostics.Trace.WriteLine("SignDocumentPreview: Loading XSLT and transforming XML to XHTML....");
                // Does nothing when the selection is not an XSLTStylesheetDTO, so the preview
                // keeps what it showed before.
                XSLTStylesheetDTO xslt = (cboStylesheets.SelectedItem as XSLTStylesheetDTO);
                if (xslt != null)
                {
                    DocumentToBeSigned doc2bSigned = lblDocumentName.Tag as DocumentToBeSigned;
                    Dorrezo.Common.Util.StyleSheetUtil SStylesheet = new Dorrezo.Common.Util.StyleSheetUtil();
                    byte[] TransformedDocument = SStylesheet.Transform_XML_To_XHTML(doc2bSigned.DocumentContent, xslt.StylesheetContent);

                    System.Diagnostics.Trace.WriteLine("SignDocumentPreview:Transformation complete, previewing XHTML in WebView2....");
                    mvwPreview.NavigateToHTML(TransformedDocument);
                }
                
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("SignDocumentPreview: Fehler beim Laden der Vorschau der Datei: " + ex.Message);
                GenerateAndShowGenericErrorPage(ex.Message);
            }
        }

        /// <summary>
        /// Turns HTML into a single-page PDF of the given size (A4 by default) and loads it into
        /// pdfViewer. The designer creates pdfViewer hidden, behind mvwPreview.
        /// </summary>
        private void ConvertToPDFAndShowInViewer(string htmlContent, PdfPageSizeShortened printsize = PdfPageSizeShortened.A4)
        {
            Byte[] pdfByteArray = XHTMLToPDFConverter.ConvertHTMLToPDFSinglePage(htmlContent, printsize);
            TallComponents.PDF.ReaderControls.Document doc = new Document();
            try
            {
                MemoryStream stream = new MemoryStream(pdfByteArray);
                // The position is set to 0 so that Open reads the PDF from its first byte.
                stream.Position = 0;
                doc.Open(stream);
                pdfViewer.Document = doc;
            }
            catch (Exception ex)
            {
                // Open errors are only traced. pdfViewer keeps its previous document.
                System.Diagnostics.Trace.WriteLine("Fehler beim Anzeigen der Vorschau: " + ex.Message);
            }
        }

        /// <summary>Shows a plain-text document (UTF-8) as preformatted text.</summary>
        private void GenerateHTMLViewForText(byte[] content)
        {
            // Null content becomes an empty page. HtmlEncode makes characters such as < and & show
            // literally inside the pre block, instead of being read as markup.
            string text = content == null ? string.Empty : Encoding.UTF8.GetString(content);
            StringBuilder sb = new StringBuilder("<!DOCTYPE html><html><head><meta charset=\"utf-8\"/></head><body><pre>");
            sb.Append(System.Net.WebUtility.HtmlEncode(text));
            sb.Append("</pre></body></html>");
            mvwPreview.NavigateToHTMLString(sb.ToString());
        }

        /// <summary>Shows an image document (TIFF), each page as a PNG one below the other.</summary>
        private void GenerateHTMLViewForImage(byte[] content)
        {
            StringBuilder sb = new StringBuilder("<!DOCTYPE html><html><head><meta charset=\"utf-8\"/></head><body>");
            using (MemoryStream input = new MemoryStream(content))
            using (System.Drawing.Image image = System.Drawing.Image.FromStream(input))
            {
                // Each TIFF page frame is made active, saved as a PNG and embedded as a base64
                // data URI. For example, a three-page TIFF gives three img elements, stacked in
                // page order.
                int pages = image.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page);
                for (int page = 0; page < pages; page++)
                {
                    image.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Page, page);
                    using (MemoryStream png = new MemoryStream())
                    {
                        image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                        sb.Append("<p><img style=\"max-width:100%\" src=\"data:image/png;base64,");
                        sb.Append(Convert.ToBase64String(png.ToArray()));
                        sb.Append("\"/></p>");
                    }
                }
            }
            sb.Append("</body></html>");
            mvwPreview.NavigateToHTMLString(sb.ToString());
        }

        /// <summary>The error page for a document of a kind the preview cannot show.</summary>
        private void GenerateAndShowErrorPageForUnknownContent()
        {
            // Uses the generic error page with a fixed reason.
            GenerateAndShowGenericErrorPage("Unbekannter Dokumenttyp.");
        }

        /// <summary>
        /// Builds a small XHTML page with the given message as the reason and shows it in
        /// mvwPreview.
        /// </summary>
        private void GenerateAndShowGenericErrorPage(string message)
        {
            StringBuilder sbXThml = new StringBuilder("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">");
            sbXThml.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
            sbXThml.AppendLine("<head>");
            sbXThml.AppendLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=iso-8859-1\"/>");
            sbXThml.AppendLine("<title>Fehler</title>");
            sbXThml.AppendLine("</head>");
            sbXThml.AppendLine("<body>");
            sbXThml.AppendLine("<h1>Anzeigefehler</h1>");
            sbXThml.AppendLine("<h2 style=\"color:#CC0000;\">Die Datei kann nicht angezeigt werden.</h2>");
            sbXThml.Append("<h3>Grund: ");
            // The message is inserted as it stands, without HTML encoding.
            sbXThml.Append(message);
            sbXThml.AppendLine("</h3>");
            sbXThml.AppendLine("</body>");
            sbXThml.AppendLine("</html>");
            mvwPreview.NavigateToHTMLString(sbXThml.ToString());
        }
        #endregion

        private void btnSign_Click(object sender, EventArgs e)
        {
            // Reads the handle again at confirm time, so that a card the code selected while
            // initialising was set, such as the only reachable card, still reaches CardHandle.
            SetCardHandle();
            if (cbHideSignaturePreview.Checked)
            {
                // Saves the HideSignatureDialogue flag as true for the current user, under a path
                // built from this workstation's name.
                IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath("/PatientManagement/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);
                container.SetBoolean("HideSignatureDialogue", true);

                AppRuntime.PropertyService.SaveProperties(container);
            }
            // OK tells the caller that CardHandle, CardHandleIsHBA and SelectedContext now
            // describe the card and context to use.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Renders the current document again once the form is visible. If Load set no document, it
        /// falls back to the first one in the list.
        /// </summary>
        private void SignDocumentPreview_Shown(object sender, EventArgs e)
        {
            DocumentToBeSigned doc2BSigned = lblDocumentName.Tag as DocumentToBeSigned;
            if (doc2BSigned != null)
            {
                PreviewDocument(doc2BSigned);
            }
            else
            {
                if (!_documentsList.IsNullOrEmpty())
                {
                    PreviewDocument(_documentsList[0]);
                }
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Moving past the last document wraps to the first. For example, with three documents,
            // index 2 becomes 0 and the counter shows "Dokument 1/3".
            currentIndexInList++;
            if (currentIndexInList > _documentsList.Count - 1)
            {
                currentIndexInList = 0;
            }
            PreviewDocument(_documentsList[currentIndexInList]);
            // Previous is only enabled when the new index is above 0 and the list has more than
            // one document.
            if (currentIndexInList > 0)
            {
                if (_documentsList.Count > 1)
                {
                    btnPrevious.Enabled = true;
                }
                else
                {
                    btnPrevious.Enabled = false;
                }
            }

            // The counter is one-based, so index 1 of 3 reads "Dokument 2/3".
            lblDocCounter.Text = "Dokument " + (currentIndexInList + 1).ToString() + "/" + _documentsList.Count.ToString();
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            currentIndexInList--;
            if (currentIndexInList < 0)
            {
                // Moving before the first document wraps to the last, so with three documents
                // index 0 becomes 2.
                currentIndexInList = _documentsList.Count - 1;
            }
            PreviewDocument(_documentsList[currentIndexInList]);

            if (currentIndexInList >= 0)
            {
                // Next stays enabled until the last document is reached.
                if (currentIndexInList < (_documentsList.Count - 1))
                {
                    btnNext.Enabled = true;
                }
                else
                {
                    btnNext.Enabled = false;
                }
            }

            lblDocCounter.Text = "Dokument " + (currentIndexInList + 1).ToString() + "/" + _documentsList.Count.ToString();
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void lblStylesheets_Click(object sender, EventArgs e)
        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives btnCancel a Cancel DialogResult and makes it the form's
            // CancelButton, so pressing Escape closes the dialog the same way.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
