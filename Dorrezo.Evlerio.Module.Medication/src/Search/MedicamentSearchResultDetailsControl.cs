/*
 * Shows the details of the package selected in a medicament search result tree: its name, agent
 * strength and producer, an XHTML flag sheet rendered in an embedded browser, and, when available,
 * an AMTS check on a second tab. When the selection changes, OnSelectedSearchResultChanged takes
 * the package cached in the node's "package" cell or loads it through the medication service by
 * the node's "pcn" cell, sets the buttons and labels, and calls InitAndVisualizeFlags.
 * InitAndVisualizeFlags stores the shown package in wbrFlags.Tag, and the link handlers, the AMTS
 * check and the warnings dialog read it back from there. Links in the sheet are intercepted in
 * wbrFlags_Navigating and turned into dialog or PDF calls instead of real navigation. The aut idem
 * buttons follow both the selection and the IAutIdemController setters, which marshal onto the UI
 * thread. Services are fetched lazily from the service manager on first use.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Module.Medication.Search;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Infragistics.Shared;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
	/// <summary>
	/// This control shows the details of a package in a medicament search result treeview.
	/// </summary>
	[ToolboxItem(false)]
	public class MedicamentSearchResultDetailsControl : SearchResultDetailsControl, IPackageDataView, IPackageDataLookup, IClearableView, IAutIdemController
	{
        /// <summary>
        /// Backing fields for the lazy service properties further down; each stays null until its
        /// property is first read outside design mode, and Dispose clears three of them again.
        /// </summary>
        private IMedicationService _MedService;
        private IMedicationRebatesService _MrService;
        private IHausarztPlusService _HaService;
        private IPatientRecordService _PhrService;
        private IUserManagementService _UmService;
        /// <summary>
        /// Unlike the other services, this one is fetched while the control is being constructed,
        /// because the constructor's CheckAMTSAvailability needs it before any property is read;
        /// CheckAMTSAvailability does nothing when it is null.
        /// </summary>
        private ICatalogsService _CatService = Common.Services.ServiceManager.GetService<ICatalogsService>();

		/// <summary>
		/// Available levels for deactivating the autidem buttons.
		/// </summary>
		enum ButtonEnablingStatus { enabledAtAll,
			enabledInThisSession,
			enabledInNextSession,
			disabledAtAll,
			disabledInThisSession,
			disabledInNextSession,
		};

		/// <summary>
		/// Aut idem lock level. OnSelectedSearchResultChanged disables both aut idem buttons for a
		/// loaded package only when the level is disabledInThisSession. Clear turns
		/// disabledInNextSession into disabledInThisSession and, in the same call,
		/// disabledInThisSession into enabledAtAll, so both of these levels end as enabledAtAll
		/// after one Clear; the other levels are left as they are.
		/// </summary>
		ButtonEnablingStatus _ButtonAutIdemForbidden = ButtonEnablingStatus.enabledAtAll;

		/// <summary>
		/// Designer container that owns toolTip1; Dispose releases it only when disposing
		/// explicitly.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Label labelPharmOccName;
		private Label label6;
		private Label label1;
		private LinkLabel linkLabelProducer;
		private Button buttonAutIdem;
		private Button buttonDetails;
		private FlowLayoutPanel flowLayoutPanelFlags;
		private Label labelNeedsNoPrescription;
		private Label labelNeedsPrescription;
		private Label labelOutOfSale;
		private Label labelNeedsPharmacy;
		private Label labelIsBTM;
		private Label labelIsNegative;
		private Label labelIsOTC;
		private Label labelIsLifestyle;
        private Label labelRecall;
        private Label lblAVWG;
        /// <summary>
        /// The Tag of this button holds the alternatives for btnVAs_Click, either as a
        /// List&lt;string&gt; of pcns from the package's ARV entries or as a
        /// List&lt;KeyValuePair&lt;int, string&gt;&gt; of sort order and pcn from the S3C
        /// substitution query; the click handler tells the two apart by their runtime type.
        /// </summary>
        private Button btnVAs;
        private Label lblAsv;
        private Label lblTRezept;
        private Label lblIsInPriscusList;
        private Label lblTherapyHints;
        private Label lblAMRMessages;
        private Label lblTransfusionLaw;
        private Label lblReImport;
        private Label lblAgent;
        private Label label2;
        private Label lblIsMedicinProduct;
        private Button buttonAutIdemRebated;
        private ToolTip toolTip1;
        /// <summary>
        /// Shows the flag sheet built by InitAndVisualizeFlags. Its Tag holds the PackageData
        /// currently shown, or null after a clear, and is the shared state the hint dialogs,
        /// DisplayAVWGWarnings, DisplayDocument and DoAMTSCheck rely on.
        /// </summary>
        private WebBrowser wbrFlags;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        /// <summary>
        /// Displays the HTML table returned by the AMTS check on the second tab; it is blanked on
        /// every selection change so it never shows a previous package's result.
        /// </summary>
        private ModernWebView mwvDetails;

		/// <summary>
		/// The public constructor 
		/// </summary>
		public MedicamentSearchResultDetailsControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Passing null renders an empty, styled page and sets wbrFlags.Tag to null, so the
			// browser has a document and the handlers see no package before the first selection.
			InitAndVisualizeFlags(null); 
            // Must run after InitializeComponent because it may remove tabPage2; once that page is
            // gone the tab control has one page, SelectedIndex can never be 1, and DoAMTSCheck is
            // no longer reached from tab changes or selection changes.
            CheckAMTSAvailability();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The service references are dropped before the designer components are disposed; any
            // exception in this block is only traced, so disposal of components and of the base
            // class still runs.
            try
            {
                this._MedService = null;
                this._MrService = null;
                this._PhrService = null;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }

            // Designer components, including the tooltip, are released only on explicit disposal
            // and not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnInProgressChanged(EventArgs e)
        {
            base.OnInProgressChanged(e);

            // Switches to the wait cursor while InProgress is true, which
            // OnSelectedSearchResultChanged sets around its service request and resets in its
            // finally block.
            this.Cursor = this.InProgress ? System.Windows.Forms.Cursors.WaitCursor : this.DefaultCursor;
        }

        /// <summary>
        /// Fills the view for the newly selected node. A node without a "pcn" cell clears the view;
        /// otherwise a package cached in the "package" cell is used as it is when HasCompleteData
        /// is true, and in every other case a fresh request for the pcn is sent for the current
        /// patient and the current time. Any exception is only traced, and InProgress is reset in
        /// finally so the cursor always returns to normal.
        /// </summary>
        protected internal override void OnSelectedSearchResultChanged(object sender, SelectedSearchResultChangedEventArgs e)
        {
            base.OnSelectedSearchResultChanged(sender, e);

            try
            {
                this.InProgress = true;
                // Blanks the AMTS tab first so that a result for the previously selected package
                // is never left next to the new one.
                this.mwvDetails.NavigateToHTMLString("");

                PackageData result = null;
                Producer producer;
                // All four checks are needed because Cells["pcn"] is read later; a node failing
                // any of them falls to the final else branch, leaving result and producer null,
                // which later clears the view.
                if (e.SelectedSearchResultNode != null &&
                    e.SelectedSearchResultNode.Cells != null &&
                    e.SelectedSearchResultNode.Cells.Exists("pcn") &&
                    e.SelectedSearchResultNode.Cells["pcn"] != null)
                {
                    if (e.SelectedSearchResultNode.Cells.Exists("package") &&
                        e.SelectedSearchResultNode.Cells["package"] != null)
                    {
                        result = e.SelectedSearchResultNode.Cells["package"].Value as PackageData;
                    }
                    // A cached but incomplete package triggers the reload; a complete cached
                    // package skips the service and only its producer is taken in the else branch
                    // below.
                    if (result == null || !result.HasCompleteData)
                    {
                        // The request is prefilled for the current patient; recall hits and
                        // letters are requested as well, and the letters are later rendered as
                        // links by InitAndVisualizeFlags.
                        PackageDataRequest req = MedService.GetPackageDataRequestForActualPatient(DateTime.Now);
                        req.InclusiveHitByRecall = true;
                        req.GetBriefe = true;

                        string pcn = e.SelectedSearchResultNode.Cells["pcn"].Value as string;
                        req.AddPcn(pcn);
                        var res = MedService.GetPackageDataFromRequest(req);
                        if (res != null && res.Successful)
                        {
                            if (res.HasData)
                            {
                                // Only the first returned package is used, since the request
                                // contains exactly one pcn.
                                result = res.Data[0];
                                producer = res.Data[0].Producer;
                                if (e.SelectedSearchResultNode.Cells.Exists("package"))
                                {
                                    // The answer is written back into the node only when complete,
                                    // so a later selection of the same node uses the cache, while
                                    // an incomplete answer is requested again next time.
                                    if (result.HasCompleteData)
                                    {
                                        e.SelectedSearchResultNode.Cells["package"].Value = result;
                                    }
                                }
                            }
                            else if (result != null && result.Producer != null)
                            {
                                // A successful call without data keeps the incomplete cached
                                // package, if there is one, together with its producer, so the
                                // view still shows what is known.
                                producer = result.Producer;
                            }
                            else
                            {
                                producer = null;
                            }
                        }
                        else
                        {
                            // A failed or null response discards even the cached package, so the
                            // view is cleared further down.
                            result = null;
                            producer = null;
                        }
                    }
                    else
                    {
                        producer = result.Producer;
                    }
                }
                else
                {
                    result = null;
                    producer = null;
                }

                // The three buttons first follow only whether a package is present; for a package,
                // the branch below then applies the aut idem lock level.
                buttonAutIdem.Enabled = result != null;
                buttonAutIdemRebated.Enabled = result != null;
                buttonDetails.Enabled = result != null;

                // Hinweise
                var isAvailable = false;
                // With ARV entries the alternatives button is pre-tagged here;
                // InitAndVisualizeFlags sets the tag again from the same entries and may replace
                // it with S3C substitution results.
                if (result != null && result.ARVEntries.HasEntries)
                {
                    isAvailable = true;

                    btnVAs.Tag = result.ARVEntries.AlternativePZNs;
                }

                InitAndVisualizeFlags(result);

                // The warnings label is shown only for a package that has ARV entries.
                this.lblAVWG.Visible = ((result != null) && isAvailable);

                if (result == null)
                {
                    this.labelPharmOccName.Text = String.Empty;
                }
                else
                {
                    // Only the disabledInThisSession level disables both aut idem buttons; every
                    // other level leaves them enabled for a loaded package.
                    this.buttonAutIdem.Enabled = !(this._ButtonAutIdemForbidden == ButtonEnablingStatus.disabledInThisSession);
                    this.buttonAutIdemRebated.Enabled = !(this._ButtonAutIdemForbidden == ButtonEnablingStatus.disabledInThisSession);
                    this.buttonDetails.Enabled = true;

                    this.labelPharmOccName.Text = result.Name;

                    // The agent line uses the first entry of Agents, or of Equivalences when there
                    // are no agents, with its amount divided by 100 and formatted in the current
                    // culture. Example: Amount 1250, Unit "mg" and Molecule "X" give "12.5 mg X"
                    // (or "12,5 mg X" under a German culture), and a second entry appends "
                    // (Kombi)".
                    if (result.AllActiveIngredients != null && result.AllActiveIngredients.Count > 0)
                    {
                        if (result.Agents.Any())
                        {
                            String agent = (result.Agents[0].Amount / 100f).ToString() + " " + result.Agents[0].Unit + " " + result.Agents[0].Molecule;
                            if (result.Agents.Count > 1)
                            {
                                agent += " (Kombi)";
                            }

                            this.lblAgent.Text = agent;
                        }
                        else if (result.Equivalences.Any())
                        {
                            String agent = (result.Equivalences[0].Amount / 100f).ToString() + " " + result.Equivalences[0].Unit + " " + result.Equivalences[0].Molecule;
                            if (result.Equivalences.Count > 1)
                            {
                                agent += " (Kombi)";
                            }

                            this.lblAgent.Text = agent;
                        }
                    }
                    else
                    {
                        this.lblAgent.Text = String.Empty;
                    }
                }

                // The producer name is shown as plain text; the links are cleared on every change,
                // so no link data of a previously shown producer survives for
                // LinkLabelProducer_LinkClicked.
                if (producer == null)
                {
                    this.linkLabelProducer.Text = String.Empty;
                    this.linkLabelProducer.Links.Clear();
                }
                else
                {
                    this.linkLabelProducer.Text = producer.Name;
                    this.linkLabelProducer.Links.Clear();
                }
                // If the AMTS tab is open the check is repeated for the new package; this must
                // come after InitAndVisualizeFlags, because DoAMTSCheck reads the package from
                // wbrFlags.Tag, which that call has just set.
                if (tabControl1.SelectedIndex == 1)
                {
                    DoAMTSCheck();
                }

                if (result == null)
                {
                    // Clear resets texts, buttons, the flag sheet and the aut idem lock level in
                    // one place.
                    this.Clear();
                }

                // The inherited searchResult field keeps the pcn of the package now shown, or null
                // when nothing is shown.
                this.searchResult = (result == null) ? null : result.PCN;
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(ex.Message);
            }
            finally
            {
                this.InProgress = false;
            }
        }

		/// <summary>
		/// Writes an XHTML page for the package into a memory stream and hands it to wbrFlags. The
		/// body holds a definition list of dt entries: catalog properties with icons, sale and size
		/// warnings, AMR and ARV hints, links to hint dialogs and letters, and, for a patient with
		/// an S3C context, contract texts. Links carry bare hrefs such as "ShowAMR" that
		/// wbrFlags_Navigating matches as "about:" URLs. With null it writes an empty page and
		/// clears wbrFlags.Tag; with a package it also sets btnVAs and its tooltip.
		/// </summary>
		void InitAndVisualizeFlags(PackageData package)
		{
			// The stream is handed to the browser at the end and read after this method returns,
			// so it is not wrapped in a using block.
			MemoryStream s = new MemoryStream();

			System.Xml.XmlWriter wr = System.Xml.XmlWriter.Create(s);

			wr.WriteDocType("html",
							"-//W3C//DTD XHTML 1.0 Strict//EN",
							"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd",
							null);

			wr.WriteStartElement("html", "http://www.w3.org/1999/xhtml");
			wr.WriteStartElement("head");
			wr.WriteStartElement("meta");
			wr.WriteAttributeString("http-equiv", "content-type");
			wr.WriteAttributeString("content", "text/html; charset=iso-8859-1");
			wr.WriteEndElement();

			wr.WriteElementString("title", "Medicationflags");
			wr.WriteEndElement();
			wr.WriteStartElement("body");

			// The body takes the system control colour and a small UI font so the sheet blends in
			// with the surrounding form.
			wr.WriteAttributeString("style", "background-color:" + ColorTranslator.ToHtml(SystemColors.Control) + "; font: 8.25pt 'Microsoft Sans Serif',sans-serif");

			if (package != null)
			{
                // Stored before rendering so the link handlers, DoAMTSCheck and
                // DisplayAVWGWarnings can read the shown package back from the browser's tag.
                wbrFlags.Tag = package;

				wr.WriteStartElement("dl");

				if (package.Properties != null)
				{
					foreach (PackageProperty prop in package.Properties)
					{
						// Properties with these codes, compared case-insensitively, are skipped
						// and get no entry in the sheet.
						if ((String.Compare(prop.Code, "TL2", true) == 0) ||
							(String.Compare(prop.Code, "TL3", true) == 0) ||
							(String.Compare(prop.Code, "TL4", true) == 0) ||
							(String.Compare(prop.Code, "TLGD", true) == 0) ||
							(String.Compare(prop.Code, "MOE", true) == 0) ||
							(String.Compare(prop.Code, "NMOE", true) == 0) ||
							(String.Compare(prop.Code, "NTL", true) == 0))
						{
							continue;
						}

						// The MP property of a package with a medicine product exception gets a
						// fixed text instead of the catalog description; every other property
						// shows its icon and its catalog description.
						if ((String.Compare(prop.Code, "MP", true) == 0) && package.HasMedicineProductException)
						{
							wr.WriteStartElement("dt");
							string img = this.GetMedicamentFlagImageAsBase64(prop.Code);
							if (!string.IsNullOrEmpty(img))
							{
								// The icon is a ready HTML fragment, so it is written raw;
								// WriteString would escape its angle brackets and show the markup
								// as text.
								wr.WriteRaw(img);
							}

							wr.WriteString("verordnungsfähiges Medizinprodukt nach § 31 Abs. 1 Nr. 2 SGB V");
							wr.WriteEndElement();
						}
						else
						{
							wr.WriteStartElement("dt");
							string img = this.GetMedicamentFlagImageAsBase64(prop.Code);
							if (!string.IsNullOrEmpty(img))
							{
								wr.WriteRaw(img);
							}

							wr.WriteString(prop.Description);
							wr.WriteEndElement();
						}
					}
				}

				// OTX takes precedence over OTC, so at most one of these two bold entries appears.
				if (package.IsOTXProduct)
				{
					wr.WriteStartElement("dt");
					wr.WriteAttributeString("style", "font-weight: bold;");
					wr.WriteString("OTX");
					wr.WriteEndElement();
				}
				else if (package.IsOTCProduct)
				{
					wr.WriteStartElement("dt");
					wr.WriteAttributeString("style", "font-weight: bold;");
					wr.WriteString("OTC");
					wr.WriteEndElement();
				}

				if (package.IsOutOfSale)
				{
					wr.WriteStartElement("dt");
					wr.WriteAttributeString("style", "font-style: italic;font-weight: bold; color:red;");
					wr.WriteString("außer Vertrieb!");
					wr.WriteEndElement();
				}

				if (package.NormSize == PackageNormsize.KeineTherapiegereichtePackungsgroesse)
				{
					wr.WriteStartElement("dt");
					wr.WriteAttributeString("style", "font-weight: bold;font-style: italic;");
					wr.WriteString("keine therapiegerechte Packungsgröße!");
					wr.WriteEndElement();
				}

				if (package.IsAerzteMuster)
				{
					wr.WriteStartElement("dt");
					wr.WriteAttributeString("style", "color: red;");
					wr.WriteString("Ärztemuster - nicht zur Verordnung bestimmt!");
					wr.WriteEndElement();
				}

				// AMR messages of regulation types "1", "3" and "5" are collected into a list
				// sorted by SortOrder and then rendered as one entry with a details link.
				if (package.HasExceptionsHints || package.HasAMRException || package.HasMedicineProductException)
				{
					// An age of 0 stands for no current patient; with 0 the else branch lists all
					// messages of the three types without an age filter, which also applies to a
					// patient younger than one year.
					int age = 0;
					if (this.PhrService != null && this.PhrService.CurrentPatient != null)
					{
						age = this.PhrService.CurrentPatient.GetAgeAtSpecificDate(DateTime.Today);
					}

					SortedList<int, SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.AMRMessage> msgDict = new SortedList<int, SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.AMRMessage>();

                    // With a known age and at least one message for it, only messages valid for
                    // that age are kept; otherwise every message of the three types is listed.
                    if (age > 0 && package.HasAMRMessageForAge(age))
                    {
						List<SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.AMRMessage> msgs = package.AMRMessages.FindAll(p => p.RegulationTypeCode == "1" || p.RegulationTypeCode == "3" || p.RegulationTypeCode == "5");
                        foreach (SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.AMRMessage msg in msgs)
                        {
                            if ((msg.IsMessageForAge(age) == false)) 
                                {continue; }

                            int key = msg.SortOrder;

                            // Equal sort orders are moved to the next free key, so insertion order
                            // is kept among them. Example: sort orders 2, 2 and 3 get keys 2, 3
                            // and 4.
                            while (msgDict.ContainsKey(key))
                            {
                                key++;
                            }

                            msgDict.Add(key, msg);
                        }
					}
                    else
                    {
                        List<SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.AMRMessage> msgs = package.AMRMessages.FindAll(p => p.RegulationTypeCode == "1" || p.RegulationTypeCode == "3" || p.RegulationTypeCode == "5");
                        foreach (SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.AMRMessage msg in msgs)
                        {
                            int key = msg.SortOrder;

                            while (msgDict.ContainsKey(key))
                            {
                                key++;
                            }

                            msgDict.Add(key, msg);
                        }
                    }

					if (msgDict.Count > 0)
					{
						StringBuilder sb = new StringBuilder();

						// Both strings keep their value from one message to the next: a type "1"
						// message uses the limitation prefix left by an earlier message, or the
						// default, and the link after the loop shows the label set by the last
						// message.
						string ref2Details = "Details";
						string ref2Text = "Befristung: "; ;

						foreach (SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.AMRMessage msg in msgDict.Values)
						{
							sb.Append("<br /><b>");
							// Each message opens with a bold heading: its own title when set,
							// otherwise a fixed heading per type; the type "3" heading and prefix
							// depend on whether the package has an AMR prescription exclusion.
							switch (msg.RegulationTypeCode)
							{
								case "1":
									sb.Append((String.IsNullOrEmpty(msg.Title) == false) ? (msg.Title + ":<br />") : "Verordnungshinweise nach Anlage I und II:<br />");
									ref2Details = "Details zu den Hinweisen nach Anlage I/II";
									break;

								case "3":
									sb.Append(package.HasAMRVerordnungsausschluss == false ? "Verordnungseinschränkungen nach Anlage III:<br />" : "Verordnungsausschlüsse nach Anlage III:<br />");
									ref2Details = "Details zur Anlage III";
									ref2Text = package.HasAMRVerordnungsausschluss == true ? "</b>Befristung der Verordnungsausschlüssen nach Anlage III bis " : "<br /></b>Befristung der Verordnungseinschränkungen nach Anlage III bis ";
									break;

								case "5":
									sb.Append((String.IsNullOrEmpty(msg.Title) == false) ? (msg.Title + "<br />") : "Hinweise auf die Verordnungsfähigkeit nach Anlage V:<br />Medizinisch notwendige Fälle:<br/>");
									ref2Text = "</b>Verordnungsfähigkeit befristet bis ";
									ref2Details = "Details zur Verordnungsfähigkeit";
									break;
							}

							sb.Append("</b>");
							// Texts over 300 characters are cut to 300 and followed by "..."; if
							// the last six characters of the cut contain '<' but no '>', a '>' is
							// appended so a tag cut in half is closed. Example: a cut ending in
							// "xt<br /" becomes "xt<br />".
							if (msg.Text.Length <= 300)
							{
								sb.Append(msg.Text);
							}
							else
							{
								String newText = msg.Text.Substring(0, 300);
								String verySmallText = newText.Substring(newText.Length - 6);

								if (verySmallText.Contains("<") && (verySmallText.Contains(">") == false))
								{
									newText += ">";
								}

								sb.Append(newText);
								sb.Append("..."); 								
							}

							// A limitation equal to DateTime.MinValue means none is set and gets a
							// fixed note instead of a day.month.year date.
							if (msg.Limitation > DateTime.MinValue)
							{
								wr.WriteRaw("</b>");
								wr.WriteRaw("</b><br />");
								sb.Append(ref2Text);
								sb.Append(msg.Limitation.ToString("dd.MM.yyyy"));
							}
							else
							{
								wr.WriteRaw("</b>");
								wr.WriteRaw("</b><br />");
								sb.Append(ref2Text);
								sb.Append("(keine Befristung angegeben)");
							}
							sb.Append("</b><br />");
						}



						// All collected messages go into a single dt entry followed by one link
						// whose href "ShowAMR" opens DisplayAMRMessages.
						wr.WriteStartElement("dt");
						wr.WriteRaw(sb.ToString());
						wr.WriteRaw("</b>");

						wr.WriteStartElement("a");
						wr.WriteAttributeString("href", "ShowAMR");
						wr.WriteString(ref2Details);
						wr.WriteEndElement();

						wr.WriteEndElement();
					}
				}

				// Collects the tooltip for the alternatives button; it may be set by the ARV block
				// and overwritten by the S3C substitution query, and it is applied once near the
				// end of this method.
				string tooltiptext = string.Empty;

				// With alternative pcns the button shows their count, e.g. three pcns give
				// "Verordnungs-Alternativen (3)"; with ARV entries but no alternatives it is reset
				// and disabled.
				if ((package.ARVEntries != null) && package.ARVEntries.HasEntries)
				{
					if (package.ARVEntries.AlternativePZNs != null && package.ARVEntries.AlternativePZNs.Count > 0)
					{
						this.btnVAs.Tag = package.ARVEntries.AlternativePZNs;
						this.btnVAs.Text = "Verordnungs-Alternativen (" + package.ARVEntries.AlternativePZNs.Count.ToString() + ")";
						this.btnVAs.Enabled = true;
						tooltiptext = "Substitutionsliste mit alternativen Wirkstoffen";
					}
					else
					{
						this.btnVAs.Tag = null;
						this.btnVAs.Text = "Verordnungs-Alternativen";
						this.btnVAs.Enabled = false;
					}

					StringBuilder sb = new StringBuilder();
					string ref2Details = "Details";
					// Set once any entry has a start or end date; when no entry has one, a single
					// no-limitation note follows the list of entries.
					bool containsTimePeriod = false;

					foreach (ARVEntry entry in package.ARVEntries.Entries)
					{
						// Per entry the period text is built as "Regelung befristet", plus " ab"
						// with the start and " bis" with the end, each only when that date differs
						// from DateTime.MinValue.
						StringBuilder sb2 = new StringBuilder("Regelung befristet");

						sb.Append("<br /><b>");
						sb.Append(entry.ARVType.Name);
						ref2Details = "Details " + entry.ARVType.Name;
						if (entry.ValidFrom > DateTime.MinValue)
						{
							sb2.Append(" ab ");
							sb2.Append(entry.ValidFrom.ToString("dd.MM.yyyy"));
							containsTimePeriod = true;
						}

						if (entry.ValidTo > DateTime.MinValue)
						{
							sb2.Append(" bis ");
							sb2.Append(entry.ValidTo.ToString("dd.MM.yyyy"));
							containsTimePeriod = true;
						}

						sb.Append("</b><br />");
						// Hint texts are cut at 300 characters plus "..." without the tag repair
						// used for AMR messages.
						if (entry.ARVHint.Text.Length <= 300)
						{
							sb.Append(entry.ARVHint.Text);
						}
						else
						{
							sb.Append(entry.ARVHint.Text.Substring(0, 300));
							sb.Append("...");
						}

						if (containsTimePeriod)
						{
							sb.Append("</b><br />");
							sb.Append(sb2.ToString());
						}

						sb.Append("<br />");
					}

					if (!containsTimePeriod)
					{
						sb.Append("</b>Regelung befristet: (keine Befristung angegeben)");
						sb.Append("<br />");
					}

					wr.WriteStartElement("dt");
					wr.WriteRaw(sb.ToString());
					wr.WriteRaw("</b>");

					wr.WriteStartElement("a");
					wr.WriteAttributeString("href", "ShowARV");
					wr.WriteString(ref2Details);
					wr.WriteEndElement();

					wr.WriteEndElement();
				}
				else
				{
					// Without ARV entries the button is reset and disabled; only the S3C
					// substitution query below can enable it again.
					this.btnVAs.Tag = null;
					this.btnVAs.Text = "Verordnungs-Alternativen";
					btnVAs.Enabled = false;
				}

				// Therapy hints, aut idem hints, benefit assessments and practice specifics each
				// get only a link here; wbrFlags_Navigating maps each href to the dialog that
				// shows the content.
				if (package.HasTherapyHints)
				{
					wr.WriteRaw("<br />");
					wr.WriteStartElement("dt");

					wr.WriteStartElement("a");
					wr.WriteAttributeString("href", "ShowTherapyHints");
					wr.WriteString("Therapiehinweise anzeigen");
					wr.WriteEndElement();

					wr.WriteEndElement();
				}

				if (package.HasAutIdemHints)
				{
					wr.WriteRaw("<br />");
					wr.WriteStartElement("dt");

					wr.WriteStartElement("a");
					wr.WriteAttributeString("href", "ShowAutIdemHints");
					wr.WriteString("Hinweise nach Anlage VII anzeigen");
					wr.WriteEndElement();

					wr.WriteEndElement();
				}

                if (package.HasNutzenbewertungen)
                {
                    wr.WriteRaw("<br />");
                    wr.WriteStartElement("dt");

                    wr.WriteStartElement("a");
                    wr.WriteAttributeString("href", "ShowNutzenbewertungen");
                    wr.WriteString("Beschlüsse zur Nutzenbewertung nach §35a SGB V anzeigen");
                    wr.WriteEndElement();

                    wr.WriteEndElement();
                    }

				if(package.HasPraxisbesonderheiten)
				{
					wr.WriteRaw("<br />");
					wr.WriteStartElement("dt");

					wr.WriteStartElement("a");
					wr.WriteAttributeString("href", "ShowPraxisbesonderheiten");
					wr.WriteString("Praxisbesonderheiten anzeigen");
					wr.WriteEndElement();

					wr.WriteEndElement();
				}

                // Each letter gets its type icon and a link "ShowBRHBrief_bh_" or
                // "ShowBRHBrief_rh_" followed by its UuId; DisplayBHRHBrief splits this back into
                // type and id.
                if (package.BlaueUndRoteHandBriefe.IsNullOrEmpty() == false)
                {
                    foreach (var brief in package.BlaueUndRoteHandBriefe)
                    {
                        wr.WriteStartElement("dt");

                        string img = this.GetMedicamentFlagImageAsBase64((brief.BriefTyp == BriefType.BlaueHand) ? "BlaueHand" : "RoteHand");
                        if (string.IsNullOrEmpty(img) == false)
                        {
                            wr.WriteRaw(img);
                        }

                        String paramStr = ((brief.BriefTyp == BriefType.BlaueHand) ? "_bh_" : "_rh_") + brief.UuId;

                        wr.WriteStartElement("a");
                        wr.WriteAttributeString("href", "ShowBRHBrief" + paramStr);

                        wr.WriteString(brief.Name);
                        wr.WriteEndElement();

                        wr.WriteEndElement();
                    }
                }

                // The contract checks run only for a current patient with an S3C context and only
                // when the contract token and schein services, a selected cost center and a
                // selected care provider are all present.
                Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = PhrService.CurrentPatient;
                if (patient != null && patient.hasS3CContext)
                {
                    IHausarztPlusService contractTokenService = ServiceManager.GetService<IHausarztPlusService>();
                    IScheinManagementService scheinService = ServiceManager.GetService<IScheinManagementService>();
                    S3CRequest s3CRequest = null;
                    if (contractTokenService != null && scheinService != null && UmService != null && UmService.GetSelectedCostCenter() != null && UmService.SelectedCareProvider != null)
                    {
                        String alternatives = string.Empty;
                        List<String> treatment = new List<string>();

                        // The first request is prefilled for function "F-AM-22" without diagnoses;
                        // substitution data is requested only if the patient's contract offers
                        // that function on the request date.
                        s3CRequest = contractTokenService.PreFillS3CRequestObject(patient, new S3CPrefillParameters()
                        {
                            Context = S3CContext.AMBullet,
                            Function = "F-AM-22",
                            CostCenterId = UmService.GetSelectedCostCenter().ID,
                            CareProviderId = UmService.SelectedCareProvider.ID,
                            ScheinId = (scheinService.CurrentSchein != null) ? scheinService.CurrentSchein.ScheinId : 0L,
                            Date = DateTime.Today,
                            FillDiagnoses = false,
                            FillCyphers = false
                        });
                        
                        if (s3CRequest != null && s3CRequest.Contract.HasFunction("F-AM-22", s3CRequest.Date) == true)
                        {
                            // The query names the shown package by pcn and, when it has ATC codes,
                            // by its first one; the contract number serves as identifying name.
                            SubstitutionRequest request = new SubstitutionRequest()
                            {
                                CostCenterId = UmService.GetSelectedCostCenter().ID,
                                CareProviderId = UmService.SelectedCareProvider.ID,
                                CompanyDetails = false,
                                Date = DateTime.Now,
                                Pcn = package.PCN,
                                AtcCode = package.HasATCs ? package.FirstATCCode : string.Empty,
                                PatientBirthDate = patient.BirthDayAsDateTime,
                                PatientSex = string.Empty,
                                IdentifyingName = s3CRequest.Contract.ContractNumber,
                                ParticipationType = Dorrezo.Evlerio.Security.Wrapper.ParticipationType.Self
                            };

                            SubstitutionResult[] results = MedService.GetAlternativeDataFromRequest(request);
                            if (results != null && results.Length > 0)
                            {
                                List<SubstitutionResult> l = new List<SubstitutionResult>(results);
                                bool containsData = false;
                                List<KeyValuePair<int, String>> pcns = new List<KeyValuePair<int, string>>();
                                // Across all results the last non-empty text description becomes
                                // the tooltip and the last text report the alternatives text; pcns
                                // are collected without duplicates, keeping the sort order of
                                // their first occurrence, and each substitution with ATC data adds
                                // a header line plus one "code - name" line per ATC code.
                                foreach (SubstitutionResult sr in l)
                                {
                                    if (sr.HasData)
                                    {
                                        foreach (Substitution sd in sr.Data)
                                        {
                                            if (sd.TextDescription != null && sd.TextDescription.Count > 0)
                                            {
                                                tooltiptext = sd.TextDescription[0].Content;
                                            }

                                            if (sd.TextReport != null && string.IsNullOrEmpty(sd.TextReport.Content) == false)
                                            {
                                                alternatives = sd.TextReport.Content;
                                            }

                                            if (sd.HasData)
                                            {
                                                containsData = true;
                                            }

                                            foreach (PackageData p in sd.Data)
                                            {
                                                bool contains = pcns.Exists(pr => pr.Value.Equals(p.PCN) == true);
                                                if (contains == false)
                                                {
                                                    pcns.Add(new KeyValuePair<int, string>(p.S3CSortOrder, p.PCN));
                                                }
                                            }

                                            if (sd.HasATCData)
                                            {
                                                treatment.Add("ATC-Verordnungsalternativen:");
                                                foreach (ATCCode code in sd.ATCData)
                                                {
                                                    treatment.Add(code.Code + " - " + code.Name);
                                                }
                                            }
                                        }
                                    }
                                }

                                // S3C alternatives replace the ARV list in the button tag only
                                // when there is data; a non-empty answer without data disables the
                                // button, even if the ARV block had enabled it, while a null or
                                // empty answer leaves the button as it was.
                                if (containsData == true && pcns.Count > 0)
                                {
                                    this.btnVAs.Tag = pcns;
                                    this.btnVAs.Text = "Verordnungs- Alternativen" + " (" + pcns.Count.ToString() + ")";
                                    this.btnVAs.Enabled = true;
                                }
                                else
                                {
                                    this.btnVAs.Tag = null;
                                    this.btnVAs.Text = "Verordnungs-Alternativen";
                                    this.btnVAs.Enabled = false;
                                }
                            }
                        }

                        // The second request is prefilled with diagnoses for function "F-AM-40",
                        // falling back to "F-AM-36" when no request is returned for the first
                        // function.
                        s3CRequest = contractTokenService.PreFillS3CRequestObject(patient, new S3CPrefillParameters()
                        {
                            Context = S3CContext.AMBullet,
                            Function = "F-AM-40",
                            CostCenterId = UmService.GetSelectedCostCenter().ID,
                            CareProviderId = UmService.SelectedCareProvider.ID,
                            ScheinId = (scheinService.CurrentSchein != null) ? scheinService.CurrentSchein.ScheinId : 0L,
                            Date = DateTime.Today,
                            FillDiagnoses = true,
                            FillCyphers = false
                        });

                        if (s3CRequest == null)
                        {
                            s3CRequest = contractTokenService.PreFillS3CRequestObject(patient, new S3CPrefillParameters()
                            {
                                Context = S3CContext.AMBullet,
                                Function = "F-AM-36",
                                CostCenterId = UmService.GetSelectedCostCenter().ID,
                                CareProviderId = UmService.SelectedCareProvider.ID,
                                ScheinId = (scheinService.CurrentSchein != null) ? scheinService.CurrentSchein.ScheinId : 0L,
                                Date = DateTime.Today,
                                FillDiagnoses = true,
                                FillCyphers = false
                            });
                        }

                        if (s3CRequest != null)
                        {
                            // The same request is checked twice against the contract, first in the
                            // position context and then in the partial package context, and the
                            // two rule results are merged.
                            s3CRequest.AMContext = S3CAMContext.PositionPackageBullet;
                            s3CRequest.IndicatorPCN = new S3CPCN("-1", s3CRequest.Date, package.PCN);
                            if (package.HasATCs)
                            {
                                s3CRequest.IndicatorATC = new S3CATC("-1", s3CRequest.Date, package.FirstATCCode);
                            }

                            S3CResults results1 = s3CRequest.Contract.CheckRuleForPCN(s3CRequest);

                            s3CRequest.AMContext = S3CAMContext.PartialPackageBullet;
                            S3CResults results2 = s3CRequest.Contract.CheckRuleForPCN(s3CRequest);

                            // If the first check found nothing, the second check's title and
                            // results are taken; otherwise its results are appended, with its
                            // title, only when one of them has a Priority value below the lowest
                            // one of the first check. Example: first priorities 5 and 8 give 5; a
                            // second result with 3 is appended, second results with 5 and 7 are
                            // dropped.
                            if (results2 != null && results2.Results != null && results2.Results.Count > 0)
                            {
                                if (results1 == null)
                                {
                                    results1 = new S3CResults();
                                }

                                if (results1.Results.Count == 0)
                                {
                                    results1.DialogTitle = results2.DialogTitle;
                                    results1.Results.AddRange(results2.Results);
                                }
                                else
                                {
                                    // Start value above any real priority, so the loop ends with
                                    // the smallest Priority of the first check.
                                    int maxPrio = 999999999;
                                    foreach (S3CResult s3CResult in results1.Results)
                                    {
                                        if (s3CResult.Priority < maxPrio)
                                        {
                                            maxPrio = s3CResult.Priority;
                                        }
                                    }

                                    if (results2.Results.Exists(p => p.Priority < maxPrio))
                                    {
                                        results1.Results.AddRange(results2.Results);
                                        results1.DialogTitle = results2.DialogTitle;
                                    }
                                }
                            }

                            // The alternatives text and the ATC treatment lines are shown in blue
                            // before the rule texts.
                            if (string.IsNullOrEmpty(alternatives) == false)
                            {
                                wr.WriteRaw("<br />");
                                wr.WriteRaw("<br />");
                                wr.WriteStartElement("dt");
                                wr.WriteAttributeString("style", "color: blue;");

                                wr.WriteStartElement("a");
                                wr.WriteString(alternatives);
                                wr.WriteEndElement();

                                wr.WriteEndElement();
                            }

                            if (treatment != null && treatment.Count > 0)
                            {
                                wr.WriteRaw("<br />");
                                foreach (String text in treatment)
                                {
                                    wr.WriteRaw("<br />");
                                    wr.WriteStartElement("dt");
                                    wr.WriteAttributeString("style", "color: blue;");

                                    wr.WriteStartElement("a");
                                    wr.WriteString(text);
                                    wr.WriteEndElement();

                                    wr.WriteEndElement();
                                }
                            }

                            // Rule texts follow in priority order; a text equal to the
                            // alternatives text is skipped so it does not appear twice, and two
                            // line breaks are written only before the first text shown.
                            if (results1 != null && results1.Results != null && results1.Results.Count > 0)
                            {
                                bool first = false;
                                foreach (S3CResult rule in results1.SortedByPriority)
                                {
                                    if (rule.HasTexts)
                                    {
                                        foreach (S3CRuleText text in rule.SortedTexts)
                                        {
                                            if (text.Text.Equals(alternatives) == false)
                                            {
                                                if (first == false)
                                                {
                                                    first = true;
                                                    wr.WriteRaw("<br />");
                                                    wr.WriteRaw("<br />");
                                                }

                                                wr.WriteStartElement("dt");
                                                wr.WriteAttributeString("style", "color: blue;");

                                                wr.WriteStartElement("a");
                                                wr.WriteString(text.Text);
                                                wr.WriteEndElement();

                                                wr.WriteEndElement();
                                                wr.WriteRaw("<br />");
                                            }
                                        }

                                        if (rule.HasDocuments)
                                        {
                                            foreach (S3CRuleDocument document in rule.SortedDocuments)
                                            {
                                                wr.WriteStartElement("dt");

                                                wr.WriteStartElement("a");
                                                // The document title goes into the href;
                                                // wbrFlags_Navigating strips "about:ShowDocument_"
                                                // from the URL and passes the rest to
                                                // DisplayDocument.
                                                wr.WriteAttributeString("href", "ShowDocument_" + document.Title);
                                                wr.WriteAttributeString("id", document.Title);
                                                wr.WriteString("weitergehende Hinweise");
                                                wr.WriteEndElement();

                                                wr.WriteEndElement();
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The third request is prefilled for function "F-AM-66" in the ATC context
                        // and checked against the ATC rules of the contract.
                        s3CRequest = contractTokenService.PreFillS3CRequestObject(patient, new S3CPrefillParameters()
                        {
                            Context = S3CContext.AMAtcBullet,
                            Function = "F-AM-66",
                            CostCenterId = UmService.GetSelectedCostCenter().ID,
                            CareProviderId = UmService.SelectedCareProvider.ID,
                            ScheinId = (scheinService.CurrentSchein != null) ? scheinService.CurrentSchein.ScheinId : 0L,
                            Date = DateTime.Today,
                            FillDiagnoses = false,
                            FillCyphers = false
                        });

                        if (s3CRequest != null)
                        {
                            s3CRequest.AMContext = S3CAMContext.AtcBullet;
                            s3CRequest.IndicatorPCN = new S3CPCN("-1", s3CRequest.Date, package.PCN);
                            if (package.HasATCs)
                            {
                                s3CRequest.IndicatorATC = new S3CATC("-1", s3CRequest.Date, package.FirstATCCode);
                            }

                            S3CResults results = s3CRequest.Contract.CheckRuleForATC(s3CRequest);

                            if (results != null && results.Results != null && results.Results.Count > 0)
                            {
                                bool first = false;
                                foreach (S3CResult rule in results.SortedByPriority)
                                {
                                    if (rule.HasTexts)
                                    {
                                        foreach (S3CRuleText text in rule.SortedTexts)
                                        {
                                            if (first == false)
                                            {
                                                first = true;
                                                wr.WriteRaw("<br />");
                                                wr.WriteRaw("<br />");
                                            }

                                            wr.WriteStartElement("dt");
                                            if (!string.IsNullOrEmpty(text.Color))
                                            {
                                                // A rule text may carry its own colour, which is
                                                // lowercased into the style; texts without one are
                                                // shown in blue.
                                                wr.WriteAttributeString("style", "color: " + text.Color.ToLower() + ";");
                                            }
                                            else
                                            {
                                                wr.WriteAttributeString("style", "color: blue;");
                                            }

                                            wr.WriteStartElement("a");
                                            wr.WriteString(text.Text);
                                            wr.WriteEndElement();

                                            wr.WriteEndElement();
                                            wr.WriteRaw("<br />");
                                        }

                                        if (rule.HasDocuments)
                                        {
                                            foreach (S3CRuleDocument document in rule.SortedDocuments)
                                            {
                                                wr.WriteStartElement("dt");

                                                wr.WriteStartElement("a");
                                                wr.WriteAttributeString("href", "ShowDocument_" + document.Title);
                                                wr.WriteAttributeString("id", document.Title);
                                                wr.WriteString("weitergehende Hinweise");
                                                wr.WriteEndElement();

                                                wr.WriteEndElement();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The tooltip is applied once, with the last value set by the ARV block or the
                // substitution query, or empty when neither set one.
                toolTip1.SetToolTip(btnVAs, tooltiptext);
                // Closes the definition list opened for the package.
                wr.WriteEndElement();
			}
			else
			{
                wbrFlags.Tag = null;
            }

			// Closes the body and html elements, which are written for both a package and null.
			wr.WriteEndElement();
			wr.WriteEndElement();

			wr.WriteEndDocument();

			wr.Flush();
			wr.Close();

			// The writer left the position at the end of the stream; without rewinding, the
			// browser would read an empty document.
			s.Position = 0;

			// Setting DocumentStream loads the page; that load goes through about:blank, which
			// wbrFlags_Navigating lets pass.
			wbrFlags.DocumentStream = s;
		}

		/// <summary>
		/// Turns a flag code into an inline 16x16 image tag with two trailing non-breaking spaces
		/// by loading the image resource of that name and embedding it as base64. A missing image
		/// or any failure while loading or saving gives the same fixed inline GIF fallback, so
		/// every entry keeps the same icon slot and its text stays aligned.
		/// </summary>
		private string GetMedicamentFlagImageAsBase64(string code)
		{
			// The code "AP*", compared case-insensitively, is looked up under the resource name
			// "APA".
			if (String.Compare(code, "AP*", true) == 0)
			{
				code = "APA";
			}
			try
			{
				var img = IR.ResourceManager.GetObject(code) as Image;

				if (img != null)
				{
					using (MemoryStream m = new MemoryStream())
					{
						// The image is saved in its own stored format before being base64 encoded.
						img.Save(m, img.RawFormat);

						String base64Image = Convert.ToBase64String(m.ToArray());

						return "<img src=\"data:image/png;base64," + base64Image + "\" height=\"16\" width=\"16\" />&nbsp;&nbsp;";
					}
				}
				else
				{
					return "<img src=\"data:image/gif;base64,R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7\" height=\"16\" width=\"16\" />&nbsp;&nbsp;";
				}
			}
			catch
			{
				return "<img src=\"data:image/gif;base64,R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7\" height=\"16\" width=\"16\" />&nbsp;&nbsp;";
			}
		}

        /// <summary>
        /// Property to get the medication service
        /// </summary>
        IMedicationService MedService
        {
            // Outside design mode a missing medication service throws, unlike the other service
            // properties, which return null; in design mode it returns null.
            get
            {
                if (!this.DesignMode && _MedService == null)
                {
                    _MedService = ServiceManager.GetService<IMedicationService>();
                    if (_MedService == null)
                    {
                        throw new Exception("med service not found.");
                    }
                }
                return _MedService;
            }
        }

        /// <summary>
        /// Property to get the medication rebates service
        /// </summary>
        IMedicationRebatesService MrService
        {
            get
            {
                // Looked up on first use outside design mode; stays null when the service is not
                // registered.
                if (!this.DesignMode && _MrService == null)
                {
                    _MrService = Common.Services.ServiceManager.GetService<IMedicationRebatesService>();
                }
                return _MrService;
            }
        }

        /// <summary>
        /// Properie to get haus arzt plus service
        /// </summary>
        IHausarztPlusService HaService
        {
            get
            {
                // Looked up on first use outside design mode; stays null when the service is not
                // registered.
                if (!this.DesignMode && _HaService == null)
                {
                    _HaService = Common.Services.ServiceManager.GetService<IHausarztPlusService>();
                }
                return _HaService;
            }
        }

        /// <summary>
        /// Property to get the patient record service
        /// </summary>
        IPatientRecordService PhrService
        {
            get
            {
                // Looked up on first use outside design mode; stays null when the service is not
                // registered, so callers check it before reading the current patient.
                if (!this.DesignMode && _PhrService == null)
                {
                    _PhrService = Common.Services.ServiceManager.GetService<IPatientRecordService>();
                }
                return _PhrService;
            }
        }

        /// <summary>
        /// Properie to get user management service
        /// </summary>
        IUserManagementService UmService
        {
            get
            {
                // Looked up on first use outside design mode; InitAndVisualizeFlags checks it for
                // null before reading the cost center and care provider.
                if (!this.DesignMode && _UmService == null)
                {
                    _UmService = Common.Services.ServiceManager.GetService<IUserManagementService>();
                }
                return _UmService;
            }
        }

        /// <summary>
        /// Handles the "Aut idem" click event
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">event arguments</param>
        private void ButtonAutIdem_Click(object sender, EventArgs e)
		{
			// The search itself runs in the presenter of the hosting medicament search window;
			// hosted anywhere else, the click does nothing.
			AbstractMedicamentSearchChildWindow window = this.SearchChildWindow as AbstractMedicamentSearchChildWindow;
			if (window == null)
			{
				return;
			}
			window.Presenter.ExecuteAutIdemSearch();
		}

        /// <summary>
        /// Handles the "Aut idem" rebated click event
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void buttonAutIdemRebated_Click(object sender, System.EventArgs e)
        {
            // Same as the plain aut idem search, but calls the presenter's rebated search.
            AbstractMedicamentSearchChildWindow window = this.SearchChildWindow as AbstractMedicamentSearchChildWindow;
            if (window == null)
            {
                return;
            }
            window.Presenter.ExecuteAutIdemRebatedSearch();
        }

		/// <summary>
		/// Handles the "Details" click event
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">event arguments</param>
		private void ButtonDetails_Click(object sender, EventArgs e)
		{
			// Lets the presenter of the hosting window show the package details; does nothing
			// without such a window.
			AbstractMedicamentSearchChildWindow window = this.SearchChildWindow as AbstractMedicamentSearchChildWindow;
			if (window == null)
			{
				return;
			}
			window.Presenter.ShowPackageDetails();
		}
        
        /// <summary>
        /// Removes the AMTS tab when the catalogs service reports that AMTS is unavailable; without
        /// the service the tab stays.
        /// </summary>
        private void CheckAMTSAvailability()
        {
            if (_CatService == null)
                return;

            if ( _CatService.CheckMMIAMTSAvailability() == false)
            {
                tabControl1.TabPages.Remove(tabPage2);
            }
        }

        /// <summary>
        /// Opening the second tab runs the AMTS check for the package currently shown.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 1)
            {
                DoAMTSCheck();
            }
        }
        /// <summary>
        /// Sends the open prescription medication from the presenter, plus the shown package,
        /// together with the current patient to the catalogs service and shows the returned HTML
        /// table. Nothing happens without a hosting search window, a patient record service or a
        /// shown package; a missing patient or an error in the result is reported in a message box.
        /// </summary>
        private void DoAMTSCheck()
        {
            AbstractMedicamentSearchChildWindow window = this.SearchChildWindow as AbstractMedicamentSearchChildWindow;
            if (window == null)
            {
                return;
            }

            List<PackageData> searchMeds = new List<PackageData>();

            MedicationSearchPresenter presenter = window.Presenter;

            searchMeds.AddRange(presenter.GetOpenPrescriptionMedication());

            Patient patient = null;
            if (this.PhrService != null && wbrFlags.Tag != null)
            {
                patient = this.PhrService.CurrentPatient;
                if(patient != null)
                {
                    // The shown package is appended after the open prescriptions so the check
                    // covers it together with them.
                    searchMeds.Add(wbrFlags.Tag as PackageData);
                    AMTSResult amtsResult =  _CatService.GetMMIAMTSData(patient, searchMeds);
                    if (amtsResult.Exception != null)
                    {
                        MessageBox.Show(amtsResult.Exception);
                        return;
                    }

                    String resultAMTS = string.Empty;

                    resultAMTS = amtsResult.ToHTMLTableString();

                    // An empty table leaves the view blank, as set on the last selection change.
                    if (String.IsNullOrEmpty(resultAMTS) == false)
                    {
                        this.mwvDetails.NavigateToHTMLString(resultAMTS);
                    }
                }
                else
                {
                    MessageBox.Show("Kein Patient ausgewählt!");
                }
            }
        }

        /// <summary>
        /// Opens the link data through the shell; null or empty link data is ignored.
        /// </summary>
        private void LinkLabelProducer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Link.LinkData == null || string.IsNullOrEmpty(e.Link.LinkData.ToString()))
            {
                return;
            }
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }


        /// <summary>
        /// The tag's runtime type decides which list is filled, and the other stays null; the
        /// presenter receives both together with the doctor sample flag of the simple search input.
        /// </summary>
        private void btnVAs_Click(object sender, EventArgs e)
        {
            List<string> altPcnIcm = null;
            List<KeyValuePair<int, String>> altPcnS3C = null;

            if ((btnVAs.Tag != null))
            {
                if (btnVAs.Tag is List<string>)
                {
                    altPcnIcm = btnVAs.Tag as List<string>;
                }
                else if(btnVAs.Tag is List<KeyValuePair<int,string>>)
                {
                    altPcnS3C = btnVAs.Tag as List<KeyValuePair<int, String>>;
                }
            }

            // Returns when the tag holds neither list type, for example after the button was reset
            // with a null tag.
            if (((altPcnIcm == null) && (altPcnS3C == null)) ||
                ((altPcnIcm != null) && (altPcnIcm.Count == 0) && (altPcnS3C != null) && (altPcnS3C.Count == 0)))
            {
                return;
            }

            AbstractMedicamentSearchChildWindow window = this.SearchChildWindow as AbstractMedicamentSearchChildWindow;
            if (window == null)
            {
                return;
            }

            bool includeDoctorSample = GetIncludeDoctorsSample(window);

            window.Presenter.ExecuteARVAlternativesSearch(altPcnIcm, altPcnS3C, includeDoctorSample);
        }

        /// <summary>
        /// Reads the doctor sample option from the simple search input control; returns false when
        /// there is no input control or the current one is of another type.
        /// </summary>
        private bool GetIncludeDoctorsSample(AbstractMedicamentSearchChildWindow cw)
        {
            if(cw.SearchInputControl != null)
            {
                MedicamentSearchSimpleInputControl mssic = cw.SearchInputControl.GetCurrentSearchInputControl() as MedicamentSearchSimpleInputControl;
                if(mssic != null)
                {
                    return mssic.GetIncludeDoctorsSample();
                }
            }

            return false;
        }

        private void lblAVWG_Click(object sender, EventArgs e)
        {
            DisplayAVWGWarnings();
        }

        private void lblTherapyHints_Click(object sender, EventArgs e)
        {
            DisplayTherapyHints();
        }

        /// <summary>
        /// The label click uses the variant that reads the package from the label's own tag, while
        /// the "ShowAMR" link in the sheet uses DisplayAMRMessages, which reads wbrFlags.Tag.
        /// </summary>
        private void lblAMRMessages_Click(object sender, EventArgs e)
        {
            DisplayAMRMessagesOld();
        }

        /// <summary>
        /// Opens the warnings dialog modally for the shown package and its producer; nothing opens
        /// when no package is shown.
        /// </summary>
        private void DisplayAVWGWarnings()
        {
            PackageData package = null;
            Producer prod = null;

            try
            {
                if (wbrFlags.Tag != null)
                {
                    package = wbrFlags.Tag as PackageData;
                    // If the tag is not a PackageData, package is null, reading Producer throws,
                    // and the catch only traces it, so no dialog is shown.
                    prod = package.Producer;
                }
                else
                {
                    package = null;
                    prod = null;
                }
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(ex.Message);
            }

            if (package != null)
            {
                MedicamentSearchAVWGWarningsDialog m = new MedicamentSearchAVWGWarningsDialog(package, prod);
                m.ShowDialog();
            }

        }

        private void DisplayTherapyHints()
        {
            try
            {
                if (wbrFlags.Tag != null)
                {
                    PackageData package = wbrFlags.Tag as PackageData;
                    if (package != null)
                    {
                        // Opens the hints dialog in therapy hints mode modally over this control;
                        // any error is only traced.
                        MedicamentSearchHintsDialog hintDialog = new MedicamentSearchHintsDialog(package, Dorrezo.Evlerio.Module.Medication.Search.HintsDialog.TherapyHints);
                        hintDialog.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(ex.Message);
            }
        }

        /// <summary>
        /// Opens the AMR hints dialog for the shown package, passing the current patient when one
        /// is selected and using the constructor without a patient otherwise.
        /// </summary>
        private void DisplayAMRMessages()
        {
            try
            {
                if (wbrFlags.Tag != null)
                {
                    PackageData package = wbrFlags.Tag as PackageData;
                    if (package != null)
                    {
                        MedicamentSearchHintsDialog hintDialog = null;
                        if (this.PhrService != null && this.PhrService.CurrentPatient != null)
                        {
                            hintDialog = new MedicamentSearchHintsDialog(package, Dorrezo.Evlerio.Module.Medication.Search.HintsDialog.AMRMessages, this.PhrService.CurrentPatient);
                        }
                        else
                        {
                            hintDialog = new MedicamentSearchHintsDialog(package, Dorrezo.Evlerio.Module.Medication.Search.HintsDialog.AMRMessages);
                        }

                        hintDialog.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(ex.Message);
            }
        }


        /// <summary>
        /// Same dialog as DisplayAMRMessages, but the package is taken from the AMR label's tag
        /// instead of wbrFlags.Tag.
        /// </summary>
        private void DisplayAMRMessagesOld()
        {
            try
            {
                if (lblAMRMessages.Tag != null)
                {
                    PackageData package = lblAMRMessages.Tag as PackageData;
                    if (package != null)
                    {
                        MedicamentSearchHintsDialog hintDialog = null;
                        if (this.PhrService != null && this.PhrService.CurrentPatient != null)
                        {
                            hintDialog = new MedicamentSearchHintsDialog(package, Dorrezo.Evlerio.Module.Medication.Search.HintsDialog.AMRMessages, this.PhrService.CurrentPatient);
                        }
                        else
                        {
                            hintDialog = new MedicamentSearchHintsDialog(package, Dorrezo.Evlerio.Module.Medication.Search.HintsDialog.AMRMessages);
                        }

                        hintDialog.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(ex.Message);
            }
        }

		#region IPackageDataView Members

		/// <summary>
		/// Only a null package has an effect here and clears the view; a non-null package is
		/// ignored because the view is filled from OnSelectedSearchResultChanged.
		/// </summary>
		public void Load(SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData package)
		{
			if (package == null)
			{
				this.Clear();
			}
		}

		#endregion

		#region IClearableView

		/// <summary>
		/// Delegate for Clear, used for multithreading
		/// </summary>
		delegate void ClearDelagate();

		/// <summary>
		/// Clears the package details
		/// </summary>
		new public void Clear()
		{
			// Callers on a worker thread are marshalled onto the UI thread with a blocking Invoke,
			// so the control is only touched there.
			if (InvokeRequired)
			{
				this.Invoke(new ClearDelagate(Clear));
				return;
			}

			base.Clear();

            // Hides the flag panel, renders the empty sheet, which also sets wbrFlags.Tag to null,
            // and empties the name, agent and producer texts.
            this.flowLayoutPanelFlags.Visible = false;
			this.InitAndVisualizeFlags(null);
			this.labelPharmOccName.Text = string.Empty;
            this.lblAgent.Text = string.Empty;
            this.linkLabelProducer.Text = string.Empty;
			this.linkLabelProducer.Links.Clear();

			// restore state of autidem buttons if required
			if (this._ButtonAutIdemForbidden == ButtonEnablingStatus.disabledInNextSession)
				this._ButtonAutIdemForbidden = ButtonEnablingStatus.disabledInThisSession;
			// Runs right after the previous step, so a level just moved to disabledInThisSession
			// is reset to enabledAtAll in the same call.
			if (this._ButtonAutIdemForbidden == ButtonEnablingStatus.disabledInThisSession)
				this._ButtonAutIdemForbidden = ButtonEnablingStatus.enabledAtAll;

			// disable autidem buttons
			this.buttonAutIdem.Enabled = false;
			// Removes the bold style the Cheaper setters may have applied, so the next package
			// starts with regular buttons.
			this.buttonAutIdem.Font = new Font(this.buttonAutIdem.Font, FontStyle.Regular);

            this.buttonAutIdemRebated.Enabled = false;
            this.buttonAutIdemRebated.Font = new Font(this.buttonAutIdemRebated.Font, FontStyle.Regular);

            this.buttonDetails.Enabled = false;

            // The alternatives button stays disabled until InitAndVisualizeFlags enables it for a
            // new package.
            this.btnVAs.Enabled = false;

            // Repaints at once instead of waiting for the next paint message.
            this.Refresh();

		}

		#endregion

		#region IAutIdemController Members
		// AnyPackagesAvailable property
		// method that only sets the property, used for multithreading
		private delegate void SetIAutIdemControllerAnyPackagesAvailableDelegate(bool value);
		/// <summary>
		/// The IAutIdemController setters may be called from worker threads; each re-invokes itself
		/// on the button's UI thread with a blocking Invoke and sets the value only there.
		/// </summary>
		private void SetIAutIdemControllerAnyPackagesAvailable(bool value)
		{
			if (this.buttonAutIdem.InvokeRequired)
			{
				this.buttonAutIdem.Invoke(new SetIAutIdemControllerAnyPackagesAvailableDelegate(this.SetIAutIdemControllerAnyPackagesAvailable), value);
				return;
			}
			// Enables the aut idem button whenever the controller reports that any packages are
			// available.
			this.buttonAutIdem.Enabled = value;
		}
		// the public property
		bool IAutIdemController.AnyPackagesAvailable
		{
			set { this.SetIAutIdemControllerAnyPackagesAvailable(value); }
		}
		// CheaperPackagesAvailable property
		// method that only sets the property, used for multithreading
		private delegate void SetIAutIdemControllerCheaperPackagesAvailableDelegate(bool value);
		private void SetIAutIdemControllerCheaperPackagesAvailable(bool value)
		{
			if (buttonAutIdem.InvokeRequired)
			{
				buttonAutIdem.Invoke(new SetIAutIdemControllerCheaperPackagesAvailableDelegate(this.SetIAutIdemControllerCheaperPackagesAvailable), value);
				return;
			}
			// Bold marks that cheaper packages are available; each call builds a new font from the
			// current one with the chosen style.
			buttonAutIdem.Font = new Font(buttonAutIdem.Font, value ? FontStyle.Bold : FontStyle.Regular);
		}
		// the public property
		bool IAutIdemController.CheaperPackagesAvailable
		{
			set { this.SetIAutIdemControllerCheaperPackagesAvailable(value); }
		}

		// AnyRebatedPackagesAvailable property
		// method that only sets the property, used for multithreading
		private delegate void SetIAutIdemControllerAnyRebatedPackagesAvailableDelegate(bool value);
		private void SetIAutIdemControllerAnyRebatedPackagesAvailable(bool value)
		{
			if (this.buttonAutIdemRebated.InvokeRequired)
			{
				this.buttonAutIdemRebated.Invoke(new SetIAutIdemControllerAnyRebatedPackagesAvailableDelegate(this.SetIAutIdemControllerAnyRebatedPackagesAvailable), value);
				return;
			}
			// Enables the rebated aut idem button whenever the controller reports that any rebated
			// packages are available.
			this.buttonAutIdemRebated.Enabled = value;
		}
		// the public property
		bool IAutIdemController.AnyRebatedPackagesAvailable
		{
			set { this.SetIAutIdemControllerAnyRebatedPackagesAvailable(value); }
		}
		// CheaperRebatedPackagesAvailable property
		// method that only sets the property, used for multithreading
		private delegate void SetIAutIdemControllerCheaperRebatedPackagesAvailableDelegate(bool value);
		private void SetIAutIdemControllerCheaperRebatedPackagesAvailable(bool value)
		{
			if (this.buttonAutIdemRebated.InvokeRequired)
			{
				this.buttonAutIdemRebated.Invoke(new SetIAutIdemControllerCheaperRebatedPackagesAvailableDelegate(this.SetIAutIdemControllerCheaperRebatedPackagesAvailable), value);
				return;
			}
            // Bold marks that cheaper rebated packages are available, as for the plain aut idem
            // button.
            this.buttonAutIdemRebated.Font = new Font(this.buttonAutIdemRebated.Font, value ? FontStyle.Bold : FontStyle.Regular);
		}
		// the public property
		bool IAutIdemController.CheaperRebatedPackagesAvailable
		{
			set { this.SetIAutIdemControllerCheaperRebatedPackagesAvailable(value); }
		}

		#endregion

        /// <summary>
        /// Every navigation except the initial about:blank load is cancelled, so clicks never leave
        /// the sheet; the URL is then matched against the link names written by
        /// InitAndVisualizeFlags and dispatched to the matching handler.
        /// </summary>
        private void wbrFlags_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url.ToString() != "about:blank") 
            {
                e.Cancel = true;
            }

            if (e.Url.ToString() == "about:ShowAMR")
            {
                DisplayAMRMessages();
                return;
            }
            if (e.Url.ToString() == "about:ShowARV")
            {
                DisplayAVWGWarnings();
                return;
            }
            if (e.Url.ToString() == "about:ShowTherapyHints")
            {
                DisplayTherapyHints();
                return;
            }
            if (e.Url.ToString() == "about:ShowAutIdemHints")
            {
                DisplayAutIdemHints();
                return;
            }
            if (e.Url.ToString() == "about:ShowNutzenbewertungen")
            {
                DisplayNutzenbewertungen();
                return;
            }
            if (e.Url.ToString() == "about:ShowPraxisbesonderheiten")
            {
                DisplayPraxisbesonderheiten();
                return;
            }
            // Document and letter links carry a parameter, so they are matched with Contains and
            // their "about:" prefix is removed with Replace. Example: "about:ShowDocument_X"
            // passes "X" to DisplayDocument.
            if (e.Url.ToString().Contains("ShowDocument_"))
            {
                DisplayDocument(e.Url.ToString().Replace("about:ShowDocument_", ""));
                return;
            }
            if (e.Url.ToString().Contains("ShowBRHBrief_"))
            {
                DisplayBHRHBrief(e.Url.ToString().Replace("about:ShowBRHBrief_", ""));
                return;
            }
        }

        /// <summary>
        /// Expects "bh_" or "rh_" followed by the letter id, as left after stripping
        /// "about:ShowBRHBrief_"; strings shorter than five characters are ignored. The first two
        /// characters choose the type case-insensitively, anything other than "bh" meaning a red
        /// hand letter, and the id starts at index 3. Example: "rh_ab12" gives RoteHand and "ab12".
        /// </summary>
        private void DisplayBHRHBrief(String BriefString)
        {
            if (String.IsNullOrEmpty(BriefString) || (BriefString.Length < 5))
            {
                return;
            }

            SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes.BriefType briefType =
                (String.Compare(BriefString.Substring(0, 2), "bh", true) == 0) ? SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes.BriefType.BlaueHand : 
                SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes.BriefType.RoteHand;

            String briefUuid = BriefString.Substring(3);

            // The catalogs service is disposed after this use; the PDF bytes are shown only when a
            // PDF handling service is registered.
            using (ICatalogsService _CatalogsService = Dorrezo.Common.Services.ServiceManager.GetService<ICatalogsService>())
            {
                byte[] bytes = _CatalogsService.GetBHRHBrief(briefUuid, briefType);

                var pdfService = ServiceManager.GetService<IPdfHandlingService>();
                if (pdfService != null)
                {
                    pdfService.ShowPDFInAnyViewer(bytes, (briefType == SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes.BriefType.RoteHand) ? "Rote-Hand-Brief" : "Blaue-Hand-Brief", false);
                }
            }
        }

        private void DisplayAutIdemHints()
        {
            try
            {
                if (wbrFlags.Tag != null)
                {
                    PackageData package = wbrFlags.Tag as PackageData;
                    if (package != null)
                    {
                        MedicamentSearchHintsDialog hintDialog = new MedicamentSearchHintsDialog(package, Dorrezo.Evlerio.Module.Medication.Search.HintsDialog.AutIdemHints);
                        hintDialog.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(ex.Message);
            }
        }

        private void DisplayNutzenbewertungen()
        {
            try
            {
                if (wbrFlags.Tag != null)
                {
                    PackageData package = wbrFlags.Tag as PackageData;
                    if (package != null)
                    {
                        // Benefit assessments take precedence and open their own dialog with the
                        // patient's ICD codes; only without them the older hint list is shown in
                        // the hints dialog.
                        if (package.BenefitAssessments.IsNullOrEmpty() == false)
                        {
                            Patient patient = null;
                            if (this.PhrService != null)
                            {
                                patient = this.PhrService.CurrentPatient;
                            }

                            List<String> iccodes = this.GetAllIcdCodesForPatient(patient);

                            MedicamentSearchBenefitAssessmentDialog dialog = new MedicamentSearchBenefitAssessmentDialog(package, iccodes);
                            dialog.ShowDialog(this);
                        }
                        else if (package.Nutzenbewertungen.IsNullOrEmpty() == false)
                        {
                            MedicamentSearchHintsDialog hintDialog = new MedicamentSearchHintsDialog(package, Dorrezo.Evlerio.Module.Medication.Search.HintsDialog.Nutzenbewertungen);
                            hintDialog.ShowDialog(this);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(ex.Message);
            }
        }

        /// <summary>
        /// Get all icd codes for current patient.
        /// </summary>
        /// <param name="patient">a patient.</param>
        /// <returns>all icd codes for current patient.</returns>
        private List<String> GetAllIcdCodesForPatient(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
        {
            // Collects ICD codes for the patient without duplicates, in order of appearance: first
            // FK3673 of permanent diagnoses that are not expired and are permanently accountable,
            // then FK6001 of schein diagnoses marked IsAbrechnungsrelevant. A null patient gives
            // an empty list.
            var iccodes = new List<String>();

            if (patient != null)
            {
                if (patient.PermanentDiagnoses.IsNullOrEmpty() == false)
                {
                    foreach (PermanentDiagnosis pd in patient.PermanentDiagnoses)
                    {
                        if ((pd.DiagnoseIstAbgelaufen == false) &&
                            (pd.IsPermanentlyAccountable == true) &&
                            (iccodes.Contains(pd.FK3673) == false))
                        {
                            iccodes.Add(pd.FK3673);
                        }
                    }
                }

                ScheinDiagnosis[] scheinDiagnoses = null;
                // The diagnoses service is disposed right after the one call that fetches all
                // diagnoses of the patient.
                using (IDiagnosesService service = Common.Services.ServiceManager.GetService<IDiagnosesService>())
                {
                    scheinDiagnoses = service.GetAllDiagnosisOfPatient(patient.PatientID);
                }

                if (scheinDiagnoses.IsNullOrEmpty() == false)
                {
                    foreach (ScheinDiagnosis sd in scheinDiagnoses)
                    {
                        if ((sd.IsAbrechnungsrelevant == true) &&
                            (iccodes.Contains(sd.CustomDiagnosis.Diagnosis.FK6001) == false))
                        {
                            iccodes.Add(sd.CustomDiagnosis.Diagnosis.FK6001);
                        }
                    }
                }
            }

            return iccodes;
        }

        private void DisplayPraxisbesonderheiten()
        {
            try
            {
                if (wbrFlags.Tag != null)
                {
                    PackageData package = wbrFlags.Tag as PackageData;
                    if (package != null)
                    {
                        MedicamentSearchHintsDialog hintDialog = new MedicamentSearchHintsDialog(package, Dorrezo.Evlerio.Module.Medication.Search.HintsDialog.Praxisbesonderheiten);
                        hintDialog.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(ex.Message);
            }
        }

        /// <summary>
        /// Only acts while a package is shown; the contract token service opens the PDF named by
        /// the document title, and any error, including a missing service, is only traced.
        /// </summary>
        private void DisplayDocument(String document)
        {
            try
            {
                if (wbrFlags.Tag != null)
                {
                    IHausarztPlusService contractTokenService = ServiceManager.GetService<IHausarztPlusService>();
                    contractTokenService.ShowPdf(document);
                }
            }
            catch (Exception e)
            {
                Trace.TraceWarning(e.Message);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicamentSearchResultDetailsControl));
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelPharmOccName = new System.Windows.Forms.Label();
            this.linkLabelProducer = new System.Windows.Forms.LinkLabel();
            this.buttonAutIdem = new System.Windows.Forms.Button();
            this.buttonDetails = new System.Windows.Forms.Button();
            this.flowLayoutPanelFlags = new System.Windows.Forms.FlowLayoutPanel();
            this.labelRecall = new System.Windows.Forms.Label();
            this.labelOutOfSale = new System.Windows.Forms.Label();
            this.labelNeedsNoPrescription = new System.Windows.Forms.Label();
            this.labelNeedsPrescription = new System.Windows.Forms.Label();
            this.labelNeedsPharmacy = new System.Windows.Forms.Label();
            this.labelIsBTM = new System.Windows.Forms.Label();
            this.labelIsNegative = new System.Windows.Forms.Label();
            this.labelIsOTC = new System.Windows.Forms.Label();
            this.labelIsLifestyle = new System.Windows.Forms.Label();
            this.lblAVWG = new System.Windows.Forms.Label();
            this.lblAsv = new System.Windows.Forms.Label();
            this.lblTRezept = new System.Windows.Forms.Label();
            this.lblIsInPriscusList = new System.Windows.Forms.Label();
            this.lblTherapyHints = new System.Windows.Forms.Label();
            this.lblAMRMessages = new System.Windows.Forms.Label();
            this.lblTransfusionLaw = new System.Windows.Forms.Label();
            this.lblReImport = new System.Windows.Forms.Label();
            this.lblIsMedicinProduct = new System.Windows.Forms.Label();
            this.btnVAs = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblAgent = new System.Windows.Forms.Label();
            this.buttonAutIdemRebated = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.wbrFlags = new System.Windows.Forms.WebBrowser();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.mwvDetails = new Dorrezo.Evlerio.Win.ModernWebView();
            this.panelSearchResultDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.flowLayoutPanelFlags.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSearchResultDetails
            // 
            this.panelSearchResultDetails.Controls.Add(this.tabControl1);
            this.panelSearchResultDetails.Controls.Add(this.buttonAutIdemRebated);
            this.panelSearchResultDetails.Controls.Add(this.lblAgent);
            this.panelSearchResultDetails.Controls.Add(this.label2);
            this.panelSearchResultDetails.Controls.Add(this.btnVAs);
            this.panelSearchResultDetails.Controls.Add(this.flowLayoutPanelFlags);
            this.panelSearchResultDetails.Controls.Add(this.buttonDetails);
            this.panelSearchResultDetails.Controls.Add(this.buttonAutIdem);
            this.panelSearchResultDetails.Controls.Add(this.linkLabelProducer);
            this.panelSearchResultDetails.Controls.Add(this.labelPharmOccName);
            this.panelSearchResultDetails.Controls.Add(this.label6);
            this.panelSearchResultDetails.Controls.Add(this.label1);
            resources.ApplyResources(this.panelSearchResultDetails, "panelSearchResultDetails");
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // labelPharmOccName
            // 
            resources.ApplyResources(this.labelPharmOccName, "labelPharmOccName");
            this.labelPharmOccName.Name = "labelPharmOccName";
            // 
            // linkLabelProducer
            // 
            resources.ApplyResources(this.linkLabelProducer, "linkLabelProducer");
            this.linkLabelProducer.Name = "linkLabelProducer";
            this.linkLabelProducer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelProducer_LinkClicked);
            // 
            // buttonAutIdem
            // 
            resources.ApplyResources(this.buttonAutIdem, "buttonAutIdem");
            this.buttonAutIdem.Name = "buttonAutIdem";
            this.toolTip1.SetToolTip(this.buttonAutIdem, resources.GetString("buttonAutIdem.ToolTip"));
            this.buttonAutIdem.UseVisualStyleBackColor = true;
            this.buttonAutIdem.Click += new System.EventHandler(this.ButtonAutIdem_Click);
            // 
            // buttonDetails
            // 
            resources.ApplyResources(this.buttonDetails, "buttonDetails");
            this.buttonDetails.Name = "buttonDetails";
            this.buttonDetails.UseVisualStyleBackColor = true;
            this.buttonDetails.Click += new System.EventHandler(this.ButtonDetails_Click);
            // 
            // flowLayoutPanelFlags
            // 
            resources.ApplyResources(this.flowLayoutPanelFlags, "flowLayoutPanelFlags");
            this.flowLayoutPanelFlags.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanelFlags.Controls.Add(this.labelRecall);
            this.flowLayoutPanelFlags.Controls.Add(this.labelOutOfSale);
            this.flowLayoutPanelFlags.Controls.Add(this.labelNeedsNoPrescription);
            this.flowLayoutPanelFlags.Controls.Add(this.labelNeedsPrescription);
            this.flowLayoutPanelFlags.Controls.Add(this.labelNeedsPharmacy);
            this.flowLayoutPanelFlags.Controls.Add(this.labelIsBTM);
            this.flowLayoutPanelFlags.Controls.Add(this.labelIsNegative);
            this.flowLayoutPanelFlags.Controls.Add(this.labelIsOTC);
            this.flowLayoutPanelFlags.Controls.Add(this.labelIsLifestyle);
            this.flowLayoutPanelFlags.Controls.Add(this.lblAVWG);
            this.flowLayoutPanelFlags.Controls.Add(this.lblAsv);
            this.flowLayoutPanelFlags.Controls.Add(this.lblTRezept);
            this.flowLayoutPanelFlags.Controls.Add(this.lblIsInPriscusList);
            this.flowLayoutPanelFlags.Controls.Add(this.lblTherapyHints);
            this.flowLayoutPanelFlags.Controls.Add(this.lblAMRMessages);
            this.flowLayoutPanelFlags.Controls.Add(this.lblTransfusionLaw);
            this.flowLayoutPanelFlags.Controls.Add(this.lblReImport);
            this.flowLayoutPanelFlags.Controls.Add(this.lblIsMedicinProduct);
            this.flowLayoutPanelFlags.Name = "flowLayoutPanelFlags";
            // 
            // labelRecall
            // 
            resources.ApplyResources(this.labelRecall, "labelRecall");
            this.labelRecall.ForeColor = System.Drawing.Color.FromArgb(255, 1, 1);
            this.labelRecall.Name = "labelRecall";
            // 
            // labelOutOfSale
            // 
            resources.ApplyResources(this.labelOutOfSale, "labelOutOfSale");
            this.labelOutOfSale.Name = "labelOutOfSale";
            // 
            // labelNeedsNoPrescription
            // 
            resources.ApplyResources(this.labelNeedsNoPrescription, "labelNeedsNoPrescription");
            this.labelNeedsNoPrescription.ForeColor = System.Drawing.Color.Green;
            this.labelNeedsNoPrescription.Name = "labelNeedsNoPrescription";
            // 
            // labelNeedsPrescription
            // 
            resources.ApplyResources(this.labelNeedsPrescription, "labelNeedsPrescription");
            this.labelNeedsPrescription.Name = "labelNeedsPrescription";
            // 
            // labelNeedsPharmacy
            // 
            resources.ApplyResources(this.labelNeedsPharmacy, "labelNeedsPharmacy");
            this.labelNeedsPharmacy.Name = "labelNeedsPharmacy";
            // 
            // labelIsBTM
            // 
            resources.ApplyResources(this.labelIsBTM, "labelIsBTM");
            this.labelIsBTM.Name = "labelIsBTM";
            // 
            // labelIsNegative
            // 
            resources.ApplyResources(this.labelIsNegative, "labelIsNegative");
            this.labelIsNegative.Name = "labelIsNegative";
            // 
            // labelIsOTC
            // 
            resources.ApplyResources(this.labelIsOTC, "labelIsOTC");
            this.labelIsOTC.Name = "labelIsOTC";
            // 
            // labelIsLifestyle
            // 
            resources.ApplyResources(this.labelIsLifestyle, "labelIsLifestyle");
            this.labelIsLifestyle.Name = "labelIsLifestyle";
            // 
            // lblAVWG
            // 
            resources.ApplyResources(this.lblAVWG, "lblAVWG");
            this.lblAVWG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAVWG.ForeColor = System.Drawing.Color.Blue;
            this.lblAVWG.Name = "lblAVWG";
            this.lblAVWG.Click += new System.EventHandler(this.lblAVWG_Click);
            // 
            // lblAsv
            // 
            resources.ApplyResources(this.lblAsv, "lblAsv");
            this.lblAsv.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAsv.Name = "lblAsv";
            // 
            // lblTRezept
            // 
            resources.ApplyResources(this.lblTRezept, "lblTRezept");
            this.lblTRezept.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTRezept.Name = "lblTRezept";
            // 
            // lblIsInPriscusList
            // 
            resources.ApplyResources(this.lblIsInPriscusList, "lblIsInPriscusList");
            this.lblIsInPriscusList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIsInPriscusList.Name = "lblIsInPriscusList";
            // 
            // lblTherapyHints
            // 
            resources.ApplyResources(this.lblTherapyHints, "lblTherapyHints");
            this.lblTherapyHints.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTherapyHints.ForeColor = System.Drawing.Color.Blue;
            this.lblTherapyHints.Name = "lblTherapyHints";
            this.lblTherapyHints.Click += new System.EventHandler(this.lblTherapyHints_Click);
            // 
            // lblAMRMessages
            // 
            resources.ApplyResources(this.lblAMRMessages, "lblAMRMessages");
            this.lblAMRMessages.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAMRMessages.ForeColor = System.Drawing.Color.Blue;
            this.lblAMRMessages.Name = "lblAMRMessages";
            this.lblAMRMessages.Click += new System.EventHandler(this.lblAMRMessages_Click);
            // 
            // lblTransfusionLaw
            // 
            resources.ApplyResources(this.lblTransfusionLaw, "lblTransfusionLaw");
            this.lblTransfusionLaw.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTransfusionLaw.Name = "lblTransfusionLaw";
            // 
            // lblReImport
            // 
            resources.ApplyResources(this.lblReImport, "lblReImport");
            this.lblReImport.Name = "lblReImport";
            // 
            // lblIsMedicinProduct
            // 
            resources.ApplyResources(this.lblIsMedicinProduct, "lblIsMedicinProduct");
            this.lblIsMedicinProduct.Name = "lblIsMedicinProduct";
            // 
            // btnVAs
            // 
            resources.ApplyResources(this.btnVAs, "btnVAs");
            this.btnVAs.Name = "btnVAs";
            this.toolTip1.SetToolTip(this.btnVAs, resources.GetString("btnVAs.ToolTip"));
            this.btnVAs.UseVisualStyleBackColor = true;
            this.btnVAs.Click += new System.EventHandler(this.btnVAs_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblAgent
            // 
            resources.ApplyResources(this.lblAgent, "lblAgent");
            this.lblAgent.Name = "lblAgent";
            // 
            // buttonAutIdemRebated
            // 
            resources.ApplyResources(this.buttonAutIdemRebated, "buttonAutIdemRebated");
            this.buttonAutIdemRebated.Name = "buttonAutIdemRebated";
            this.buttonAutIdemRebated.UseVisualStyleBackColor = true;
            this.buttonAutIdemRebated.Click += new System.EventHandler(this.buttonAutIdemRebated_Click);
            // 
            // wbrFlags
            // 
            this.wbrFlags.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.wbrFlags, "wbrFlags");
            this.wbrFlags.Name = "wbrFlags";
            this.wbrFlags.ScriptErrorsSuppressed = true;
            this.wbrFlags.WebBrowserShortcutsEnabled = false;
            this.wbrFlags.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.wbrFlags_Navigating);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.wbrFlags);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.mwvDetails);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // mwvDetails
            // 
            resources.ApplyResources(this.mwvDetails, "mwvDetails");
            this.mwvDetails.Name = "mwvDetails";
            // 
            // MedicamentSearchResultDetailsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MedicamentSearchResultDetailsControl";
            this.panelSearchResultDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.flowLayoutPanelFlags.ResumeLayout(false);
            this.flowLayoutPanelFlags.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
	}
}
