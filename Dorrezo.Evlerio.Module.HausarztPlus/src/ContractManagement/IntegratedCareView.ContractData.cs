/*
 * Fills the contract detail area of IntegratedCareView and runs the participation actions for the
 * selected contract and care provider. DisplayContractData builds one document list from three
 * sources: forms from the form info service, the contract's own documents filtered by KV region,
 * and external link attachments. It binds that list to the documents grid, writes the insurer list
 * and configures the DETE controls through the two combo fill helpers. Those helpers read
 * pipe-delimited IDs from a property container kept per contract. OpenContractDocument opens a
 * document according to its type, and RequestParticipation and DoParticipation create or update
 * participations through _HpService, then reload the world data and the contract list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Security.Policy;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Configuration;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using Dorrezo.Fxr.Foundation;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagement
{
	public partial class IntegratedCareView : SubView
	{
		#region methods

		private void DisplayContractData(IntegratedCareContract c)
		{
			// The previous flag value is saved and restored at the end, not reset to false. This
			// matters because the fill helpers called below do the same, so nesting them leaves
			// the caller's state unchanged.
			bool previousInitState = _Initializing;
			_Initializing = true;

			// Both sort keys are reset each time a contract is shown: 200 for historic
			// participations and 100 for future ones.
			_HistoricParticipationSort = 200;
			_FutureParticipationSort = 100;
			Guard.ArgumentNotNull(c, "DisplayContractData");

			// Both are cleared first so that a document found for a previously shown contract does
			// not carry over. RequestParticipation later reads _DocParticipation to decide whether
			// a participation form is opened.
			_DocCancellation = null;
			_DocParticipation = null;

			List<ContractDocument> legacyDocs = new List<ContractDocument>();

			IFormInfoService formInfoService = ServiceManager.GetService<IFormInfoService>();
			if (formInfoService != null)
			{
				// Asks only for forms of this contract that are meant for care providers and valid
				// today.
				FormInfoRequest fr = new FormInfoRequest();
				fr.IdentifyingName = c.IdentifyingName;
				fr.IsIntendedToCareProviders = true;
				fr.Date = System.DateTime.Today;

				foreach (FormInfo fi_item in formInfoService.GetFormInfoByRequest(fr))
				{
					ContractDocument doc = new ContractDocument();
					doc.CareProviderDocument = true;
					doc.IcfName = fi_item.UniqueName;
					doc.IcfValidFrom = fi_item.ValidFrom;
					doc.IdentifyingName = c.IdentifyingName;
					doc.Name = fi_item.DisplayName;
					// If more than one returned form is marked as a participation form, the last
					// one in the result is kept.
					if (fi_item.IsParticipation)
					{
						_DocParticipation = doc;
					}
					legacyDocs.Add(doc);
				}
			}
			// The KV region is the first two digits of the cost center's BSNR, so a BSNR beginning
			// with "72" gives 72. If parsing fails, TryParse leaves kvRegion at 0.
			long kvRegion = 0;
			if (!string.IsNullOrEmpty(_CurrentCostCenter.BSNR))
				long.TryParse(_CurrentCostCenter.BSNR.Substring(0, 2), out kvRegion);

			// A region listed as a UKV is mapped to its OKV. For example, if an entry lists 72
			// among its UKVs and has OKV 71, kvRegion becomes 71. Find takes the first matching
			// entry.
			if ((c != null) &&
				c.OKV2UKV.Exists(p => p.UKVs.Contains(kvRegion)))
				kvRegion = c.OKV2UKV.Find(p => p.UKVs.Contains(kvRegion)).OKV;

			foreach (ContractDocument doc in c.Documents)
			{
				if (doc.Visible)
				{
					// Visible documents with OKV 0 are shown for every region. Any other OKV must
					// equal the mapped kvRegion, otherwise the document is skipped.
					if (doc.OKV != 0)
					{
						if (!doc.OKV.Equals(kvRegion))
							continue;
					}

					legacyDocs.Add(doc);
				}
			}

			// Each external link object becomes a document of type "URL". Its title falls back to
			// the attachment's title, and the link is stored in PDFFileName, which
			// OpenContractDocument passes to Process.Start for URL documents.
			if (c.Attachments != null && c.Attachments.Attachments.Exists(p => p.HasExternalLinks))
			{
				foreach (Dorrezo.Evlerio.Security.Wrapper.Attachment a in c.Attachments.Attachments.FindAll(p => p.HasExternalLinks))
				{
					foreach (AttachmentObject fao in a.AOs.FindAll(p => p.AOType == AttachmentObjectType.ExternalLink))
					{
						ContractDocument doc = new ContractDocument();
						doc.Type = "URL";
						doc.Name = string.IsNullOrEmpty(fao.Title) ? a.Title : fao.Title;
						doc.PDFFileName = fao.Link;

						legacyDocs.Add(doc);
					}
				}
			}

			string ikList = string.Empty;
			// Insurers are taken for the KV region of the current cost center and sorted by Ik in
			// ascending order.
			List<HealthInsurance> items = c.MainHealthInsurances.GetList((c.GetKVRegion(_CurrentCostCenter)));
			items.Sort((HealthInsurance entry1, HealthInsurance entry2) => entry1.Ik.CompareTo(entry2.Ik));
			foreach (HealthInsurance hi in items)
			{
				string hiValidFrom = string.Empty;
				// DateTime.MinValue counts as an unset date and is shown as empty. With only a
				// start date, a line reads "Ik - Description (dd.MM.yyyy - )". With neither date
				// set, the parentheses are omitted.
				if (hi.ValidFrom > DateTime.MinValue)
					hiValidFrom = hi.ValidFrom.ToString("dd.MM.yyyy");
				string hiValidUntil = string.Empty;
				if (hi.ValidUntil > DateTime.MinValue)
					hiValidUntil = hi.ValidUntil.ToString("dd.MM.yyyy");

				// Lines are joined with Environment.NewLine, with no separator before the first
				// line.
				ikList += (ikList.Length > 0 ? Environment.NewLine : string.Empty)
								+ hi.Ik + " - " + hi.Description + (!string.IsNullOrEmpty(hiValidFrom + hiValidUntil) ? " (" + hiValidFrom + " - " + hiValidUntil + ")" : string.Empty);
			}

			this.descriptionParticipatingHealthInsurancesTextBox.Text = ikList;

			//DETE Selektivverträge
			if (c.hasSoftwareFunction(_CurrentCostCenter, "DETE1910") || c.hasSoftwareFunction(_CurrentCostCenter, "DETE1911"))
			{
				// The DETE1910 function controls the activation checkbox. The checkbox is enabled
				// only when DETE meta information and at least one event template exist, and its
				// checked state comes from the stored "DETEActivated" property, defaulting to
				// false.
				if (c.hasSoftwareFunction(_CurrentCostCenter, "DETE1910"))
				{
					cbDETEContract.Enabled = c.MetaInformationDETE != null && c.EventTemplates != null && c.EventTemplates.Count > 0;

					bool DETEActivated = false;
					if (cbDETEContract.Enabled)
						DETEActivated = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("/HÄVG/Contracts/" + c.IdentifyingName + "/"), false).GetBoolean("DETEActivated", false);

					cbDETEContract.Checked = DETEActivated;
				}
				else
				{
					cbDETEContract.Enabled = false;
					cbDETEContract.Checked = false;
				}

				// The DETE1911 function fills the automatic send combo. Without it, the combo is
				// unbound and disabled.
				if (c.hasSoftwareFunction(_CurrentCostCenter, "DETE1911"))
					FillComboBoxWithEventTemplates(cmbDETEContractSend, c, "Autom. versenden", "DETEAutomaticSend");
				else
				{
					cmbDETEContractSend.DataSource = null;
					cmbDETEContractSend.Enabled = false;
				}

				// DETE1912 is only checked inside the outer branch, which requires DETE1910 or
				// DETE1911. A contract with DETE1912 alone ends up in the else branch, where all
				// DETE controls are disabled.
				if (c.hasSoftwareFunction(_CurrentCostCenter, "DETE1912"))
				{
					FillComboBoxWithEventTemplates(cmbDETEContractBeleg, c, "Autom. Belegexemplar", "DETEAutomaticBeleg");
					FillComboBoxWithBelegTypes(cmbDETEBelegType, c);
				}
				else
				{
					cmbDETEContractBeleg.DataSource = null;
					cmbDETEContractBeleg.Enabled = false;
					cmbDETEBelegType.DataSource = null;
					cmbDETEBelegType.Enabled = false;
				}
			}
			else
			{
				cbDETEContract.Enabled = false;
				cmbDETEContractSend.DataSource = null;
				cmbDETEContractSend.Enabled = false;
				cmbDETEContractBeleg.DataSource = null;
				cmbDETEContractBeleg.Enabled = false;
				cmbDETEBelegType.DataSource = null;
				cmbDETEBelegType.Enabled = false;
			}

			// After binding, the first cell is made active only if the grid received any rows.
			this._bsContractDocument.DataSource = legacyDocs;
			if (this._ugDocuments.Rows.Count > 0)
				this._ugDocuments.ActiveCell = this._ugDocuments.Rows[0].Cells[0];

			// Both lookups are keyed by the contract's identifying name. A missing key gives a
			// null current participation or an unbound history grid.
			if (_ParticipationDict.ContainsKey(c.IdentifyingName))
			{
				this._CurrentParticipation = _ParticipationDict[c.IdentifyingName];
			}
			else
			{
				this._CurrentParticipation = null;
			}

			if (_ParticipationHistoryDict.ContainsKey(c.IdentifyingName))
			{
				this.FillCareProviderGrid(_ParticipationHistoryDict[c.IdentifyingName]);
			}
			else
			{
				this._ugCareProviderParticipationHistory.DataSource = null;
			}
			// Only a positive minimum age is shown. A value of zero or less leaves the text box
			// empty.
			if (c.PatientAgeMinimum > 0)
			{
				patientAgeMinimumTextBox.Text = c.PatientAgeMinimum.ToString();
			}
			else
			{
				patientAgeMinimumTextBox.Text = "";
			}

			_Initializing = previousInitState;
		}

		/// <summary>
		/// Builds a checked list with one row per event template. A row is checked when the string
		/// stored under propName contains "|id|". For example, a stored "|A|C|" checks templates A
		/// and C but not B. When DETE meta information or event templates are missing, the combo
		/// stays unbound and disabled.
		/// </summary>
		public void FillComboBoxWithEventTemplates(UltraCombo comboBox, IntegratedCareContract c, string checkColumnCaption, string propName)
		{
			bool previousInitState = _Initializing;
			_Initializing = true;

			comboBox.Enabled = c.MetaInformationDETE != null && c.EventTemplates != null && c.EventTemplates.Count > 0;

			// The old table is detached before a new one is built, so a contract without templates
			// leaves the combo empty rather than showing the previous contract's rows.
			comboBox.DataSource = null;
			if (c.MetaInformationDETE != null && c.EventTemplates != null && c.EventTemplates.Count > 0)
			{
				DataTable table = new DataTable();
				DataColumn column = new DataColumn("ID", typeof(string));
				column.Caption = "ID";
				table.Columns.Add(column);

				column = new DataColumn("Name", typeof(string));
				column.Caption = "Vorlage";
				table.Columns.Add(column);

				column = new DataColumn("Checked", typeof(bool));
				column.Caption = checkColumnCaption;
				table.Columns.Add(column);

				IPropertyContainer propContainer = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("/HÄVG/Contracts/" + c.IdentifyingName + "/"), false);
				String activeValues = propContainer.GetString(propName, String.Empty);

				foreach (EventTemplate ev in c.EventTemplates)
				{
					DataRow newRow = table.NewRow();
					newRow["ID"] = ev.Id;
					newRow["Name"] = ev.DisplayName;
					// Matching includes the pipe delimiters, so an ID of "1" does not match a
					// stored "|12|".
					newRow["Checked"] = (activeValues.Contains("|" + ev.Id + "|"));

					table.Rows.Add(newRow);
				}
				comboBox.DataSource = table;

				comboBox.ValueMember = "ID";
				comboBox.DisplayMember = "Name";

				//Checkbox für die Vorlageauswahl
				comboBox.CheckedListSettings.CheckStateMember = "Checked";

				UltraGridColumn gridColumn = comboBox.DisplayLayout.Bands[0].Columns["Checked"];

				CheckEditor editor = new CheckEditor();
				editor.CheckAlign = ContentAlignment.MiddleLeft;
				gridColumn.Editor = editor;

				comboBox.CheckedListSettings.EditorValueSource = EditorWithComboValueSource.CheckedListItems;
				comboBox.CheckedListSettings.ListSeparator = " / ";
			}

			_Initializing = previousInitState;
		}

		/// <summary>
		/// Lists one row per shipping method, but only for event templates whose ID appears in the
		/// stored "DETEAutomaticBeleg" value, not in the current state of the send combos. A row is
		/// checked when "DETEVersandArt" contains "|shippingMethodId|". Because that match uses
		/// only the shipping method ID, the same method appears with the same checked state under
		/// every template that offers it.
		/// </summary>
		public void FillComboBoxWithBelegTypes(UltraCombo comboBox, IntegratedCareContract c)
		{
			bool previousInitState = _Initializing;
			_Initializing = true;

			comboBox.Enabled = c.MetaInformationDETE != null && c.EventTemplates != null && c.EventTemplates.Count > 0;

			comboBox.DataSource = null;
			if (c.MetaInformationDETE != null && c.EventTemplates != null && c.EventTemplates.Count > 0)
			{
				DataTable table = new DataTable();
				DataColumn column = new DataColumn("IDEvent", typeof(string));
				column.Caption = "IDEvent";
				table.Columns.Add(column);

				column = new DataColumn("ID", typeof(string));
				column.Caption = "ID";
				table.Columns.Add(column);

				column = new DataColumn("Name", typeof(string));
				column.Caption = "Vorlage";
				table.Columns.Add(column);

				column = new DataColumn("Type", typeof(string));
				column.Caption = "Versandart";
				table.Columns.Add(column);

				column = new DataColumn("Checked", typeof(bool));
				column.Caption = "";
				table.Columns.Add(column);

				IPropertyContainer propContainer = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("/HÄVG/Contracts/" + c.IdentifyingName + "/"), false);
				String activeValuesEntries = propContainer.GetString("DETEAutomaticBeleg", String.Empty);
				String activeValues = propContainer.GetString("DETEVersandArt", String.Empty);

				foreach (EventTemplate ev in c.EventTemplates)
				{
					if (activeValuesEntries.Contains("|" + ev.Id + "|"))
					{
						foreach (BaseInformation type in ev.ShippingMethods)
						{
							DataRow newRow = table.NewRow();
							newRow["IDEvent"] = ev.Id;
							newRow["ID"] = type.Id;
							newRow["Name"] = ev.DisplayName;
							newRow["Type"] = type.Name;
							newRow["Checked"] = (activeValues.Contains("|" + type.Id + "|"));

							table.Rows.Add(newRow);
						}
					}
				}
				comboBox.DataSource = table;

				comboBox.ValueMember = "ID";
				// The shipping method name is displayed and its ID is used as the value. The
				// template name is kept in the "Name" column only for context.
				comboBox.DisplayMember = "Type";

				//Checkbox für die Vorlageauswahl
				comboBox.CheckedListSettings.CheckStateMember = "Checked";

				UltraGridColumn gridColumn = comboBox.DisplayLayout.Bands[0].Columns["Checked"];

				CheckEditor editor = new CheckEditor();
				editor.CheckAlign = ContentAlignment.MiddleLeft;
				gridColumn.Editor = editor;

				comboBox.CheckedListSettings.EditorValueSource = EditorWithComboValueSource.CheckedListItems;
				comboBox.CheckedListSettings.ListSeparator = " / ";

			}

			_Initializing = previousInitState;
		}

		/// <summary>
		/// Both yields Online followed by Offline. Online or Offline yields only that entry, and
		/// any other value yields an empty list. Each item carries the DispatchType as its value.
		/// </summary>
		private List<ComboBoxItem> GetDispatchItems(DispatchType type)
		{
			Cursor.Current = Cursors.WaitCursor;
			List<ComboBoxItem> entries = new List<ComboBoxItem>();

			if (type == DispatchType.Online || type == DispatchType.Both)
				entries.Add(new ComboBoxItem(SR.ContractManagement_DispatchType_Online, DispatchType.Online));

			if (type == DispatchType.Offline || type == DispatchType.Both)
				entries.Add(new ComboBoxItem(SR.ContractManagement_DispatchType_Offline, DispatchType.Offline));

			Cursor.Current = Cursors.Default;
			return entries;
		}

		private string OpenContractDocument(ContractDocument doc)
		{
			// Opens a document outside any participation, so no cancellation reason is preselected
			// and the form is not treated as a participation form.
			return OpenContractDocument(doc, null, false);
		}

		/// <summary>
		/// Returns the instance ID of an opened ICF form. In every other case it returns null: PDF
		/// or URL documents, a missing care provider selection, a null _FormFactory, or any
		/// exception.
		/// </summary>
		private string OpenContractDocument(ContractDocument doc, CareProviderParticipation participation, bool isCareproviderParticipationForm)
		{
			try
			{
				if (doc.IsIcf)
				{
					if (this._cbCareProvider.SelectedValue == null)
					{
						MessageDialog.ShowError(SR.Message_NoCareProviderSelected);
						this._cbCareProvider.Focus();
						return null;
					}

					// An empty IcfName throws here, and the catch below turns this into an error
					// dialog that includes the ICF details.
					if (doc.IcfName == "")
						throw new Exception("doc.IcfName is not set!");

					if (this._FormFactory != null)
					{
						KeyValuePair<string, string> kvp = new KeyValuePair<string, string>();
						
						if (participation != null)
						{
							// Only these five cancellation causes are mapped. Any other ID leaves
							// kvp at its default with a null Value, so nothing is preselected on
							// the form.
							if (participation.CauseOfCancellation != null && participation.CauseOfCancellation.CauseOfCancellationId > 0)
							{
								switch (participation.CauseOfCancellation.CauseOfCancellationId)
								{
									case (long)CauseOfCancellationType.KuendigungDurchArzt:
										kvp = IVCancellationReason.KuendigungDurchArzt;
										break;
									case (long)CauseOfCancellationType.Verstorben:
										kvp = IVCancellationReason.Verstorben;
										break;
									case (long)CauseOfCancellationType.KuendigungDurchBeirat:
										kvp = IVCancellationReason.KuendigungDurchBeirat;
										break;
									case (long)CauseOfCancellationType.RueckgabeKassenzulassung:
										kvp = IVCancellationReason.RueckgabeKassenzulassung;
										break;
									case (long)CauseOfCancellationType.Ruhestand:
										kvp = IVCancellationReason.Ruhestand;
										break;
								}
							}
						}

						IClientForm form = CreateIcfFormular(doc.IcfName, doc.IcfValidFrom, isCareproviderParticipationForm);
						if (kvp.Value != null)
						{
							// The form element whose ID is kvp.Key is looked up as a combo box,
							// and its selected item is set to kvp.Value.
							form.FindByIdAndCast<Dorrezo.Fxr.Elements.ComboBox>(kvp.Key).SelectedItem = kvp.Value;
						}
						form.ShowView();
						return form.InstanceId;
					}
				}
				else if (doc.IsPdf)
				{
					_HpService.ShowPdf(doc.PDFFileName, doc.Name);
				}
				else if (doc.IsURL)
				{
					System.Diagnostics.Process.Start(doc.PDFFileName);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				StringBuilder sb = new StringBuilder();
				// ICF failures report the name, the ICF name and the valid-from date. Other
				// failures report only the name. Empty names are replaced by SR.NoDescription.
				if (doc.IsIcf)
				{
					sb.AppendFormat(SR.ICF_ErrorMessage, GetStringDescription(doc.Name));
					sb.AppendFormat("\n(Name: {0}, ICF: {1}/{2})", GetStringDescription(doc.Name), GetStringDescription(doc.IcfName), doc.IcfValidFrom.ToString());
				}
				else
				{
					sb.AppendFormat(SR.HaPdfClient_ErrorMessage, GetStringDescription(doc.Name));
				}

				MessageDialog.ShowError(sb.ToString());
			}

			return null;
		}

		/// <summary>
		/// The form is bound to the current cost center and care provider, creates a reference
		/// record when saved, and is shown as a dialog. The caller must ensure _FormFactory is not
		/// null.
		/// </summary>
		private IClientForm CreateIcfFormular(string icfName, DateTime icfValidFrom, bool isCareproviderParticipationForm)
		{
			IFormCreationExpression IcfFormCreationExpr = From.TemplateIdentifiedBy(
				icfName,
				icfValidFrom
			)
			.WithBinding(this._CurrentCostCenter)
			.WithBinding(this._CurrentCareProvider)
			.WhenSavedCreatesReferenceRecord()
			.DisplayedAsDialog(true);

			//dragon-534
			//wenn kein Beteiligungsformular: Bei Speicherung Änderungen nicht in schützten Datenpool verschieben
			if (!isCareproviderParticipationForm)
			{
				IcfFormCreationExpr.WithDisabledUnsafedDataProtection();
			}

			return this._FormFactory.CreateForm(IcfFormCreationExpr);
		}

		private string GetStringDescription(string str)
		{
			if (!String.IsNullOrEmpty(str))
				return str;

			return SR.NoDescription;
		}

		/// <summary>
		/// Checks run in order: care provider selected, contract row active, contract validation,
		/// current contract present. The first failure ends the method; only the first two show a
		/// message here.
		/// </summary>
		private void RequestParticipation()
		{
			if (this._cbCareProvider.SelectedValue == null)
			{
				//Fehlermeldung
				MessageDialog.ShowError(SR.Message_NoCareProviderSelected);
				this._cbCareProvider.Focus();
				return;
			}

			if (this._ugContracts.ActiveRow == null)
			{
				MessageDialog.ShowError(SR.Message_NoContractSelected);
				return;
			}

			if (!CheckContractValidation())
				return;

			IntegratedCareContract c = CurrentContract;
			if(c == null)
			{
				return;
			}

			using (RequestCareProviderParticipationDialog lannetor = new RequestCareProviderParticipationDialog(c.Name))
			{
				if (lannetor.ShowDialog() == DialogResult.OK)
				{
					CareProviderParticipation participation = new CareProviderParticipation();
					participation.CareProviderId = ((CareProvider)this._cbCareProvider.SelectedValue).ID;
					participation.IdentifyingContractName = c.IdentifyingName;
					participation.RequestDate = DateTime.Now.Date;
					participation.CostCenterID = _CurrentCostCenter.ID;

					// A care provider number is taken only when exactly one is registered. With
					// none or several, the fixed constant in the else branch is stored as LANR.
					string lanr = string.Empty;
					if (_CurrentCareProvider.CareProviderNumbers != null && _CurrentCareProvider.CareProviderNumbers.Items != null && _CurrentCareProvider.CareProviderNumbers.Items.Count == 1)
						lanr = _CurrentCareProvider.CareProviderNumbers.Items[0];

					if (!string.IsNullOrEmpty(lanr))
						participation.LANR = lanr;
					else
						participation.LANR = "999999900";

					// The participation is created first, and its returned ID is then stored on
					// the document record and used to link the opened form.
					participation.CareProviderParticipationId = this._HpService.CreateCareProviderParticipation(participation);
					
					if (this._DocParticipation != null)
					{
						if (!String.IsNullOrEmpty(lanr))
						{
							// The number is passed to the form through this temporary binding and
							// cleared again after the form has been handled.
							_HpService.TemporaryDataBindingCareProviderNumber = lanr;
						}

						CareProviderDocument careDoc = new CareProviderDocument();
						careDoc.IdentifyingContractName = c.IdentifyingName;
						careDoc.IcfName = _DocParticipation.IcfName;
						careDoc.IcfValidFrom = _DocParticipation.IcfValidFrom;
						careDoc.CareProviderId = participation.CareProviderId;
						careDoc.CareProviderParticipationID = participation.CareProviderParticipationId;
						this._HpService.CreateCareProviderDocument(careDoc);

						// No form info is linked when OpenContractDocument returns null, for
						// example when no form factory is set or opening fails.
						string instanceID = OpenContractDocument(this._DocParticipation, participation, true);
						if (!string.IsNullOrEmpty(instanceID))
						{
							_HpService.AddDynFormInfo(instanceID, careDoc.CareProviderParticipationID);
						}

						_HpService.TemporaryDataBindingCareProviderNumber = null;
					}

					// The participation data is reloaded before the contract list, so the list
					// reflects the new participation.
					World.Instance.GetAllCareProviderParticipations();
					ReloadAvailableContracts();
				}
			}
		}

		private void DoParticipation()
		{
			if (this._cbCareProvider.SelectedValue == null)
			{
				//Fehlermeldung
				MessageDialog.ShowError(SR.Message_NoCareProviderSelected);
				this._cbCareProvider.Focus();
				return;
			}

			long careProviderId = _CurrentCareProvider.ID;
			IntegratedCareContract c = CurrentContract;
			if (c == null)
			{
				return;
			}

			// The earliest allowed start date is passed to the dialog together with the contract's
			// offer window.
			DateTime? minFrom = GetMinimumParticipationDate();

			if ((Object)c != null)
			{
				if ((Object)_CurrentCareProvider != null)
				{
					// Für Arztnetze nachfragen ob MediID fehlt
					if (_CurrentCareProvider.HAEV_MediID == null || _CurrentCareProvider.HAEV_MediID.Length == 0)
					{
						// A care provider without a MediID is blocked only for contracts that have
						// the ALLG658 software function.
						if (_HpService.CheckContractSoftwareFunction(c.IdentifyingName, "ALLG658"))
						{
							MessageDialog.ShowInformation("Bevor Sie den Facharztvertrag aktivieren können, müssen Sie in der Administration beim ausgewählten Behandler die MediID hinterlegen!");
							return;
						}
					}
				}

				DispatchType defaultDispatchType = DispatchType.Offline;
				// For module contracts, the dispatch type comes from the world's contract instance
				// rather than from c. For both, it is evaluated for the selected cost center,
				// MetaInformationType.DB and today.
				if (World.Instance.IntegratedCareContracts.IsModulContract(c.IdentifyingName))
				{
					defaultDispatchType = World.Instance.IntegratedCareContracts.getIntegratedCareContract(c.IdentifyingName).GetDispatchType(_UmService.GetSelectedCostCenter(), MetaInformationType.DB, DateTime.Today);
				}
				else
				{
					defaultDispatchType = c.GetDispatchType(_UmService.GetSelectedCostCenter(), MetaInformationType.DB, DateTime.Today);
				}

				using (ActivateCareProviderParticipationDialog lannetor = new ActivateCareProviderParticipationDialog(c.Name, c.IdentifyingName, minFrom, c.ContractOfferStart, c.ContractOfferEnd, GetDispatchItems(defaultDispatchType), _CurrentCareProvider))
				{
					if (lannetor.ShowDialog() == DialogResult.OK)
					{
						// An existing requested participation is updated with the dialog's
						// dispatch type, start date and LANR. Only when none exists is a new
						// participation created, which also stores the fee annex and cost center.
						CareProviderParticipation requestedParticipation = GetRequestedCareProviderParticipation();
						if (requestedParticipation == null)
						{
							requestedParticipation = new CareProviderParticipation();
							requestedParticipation.CareProviderId = careProviderId;
							requestedParticipation.IdentifyingContractName = c.IdentifyingName;
							requestedParticipation.ParticipationFrom = lannetor.ParticipationFrom;
							requestedParticipation.DefaultDispatchType = lannetor.DispatchType;
							requestedParticipation.FeeAnnexIdentifyingName = lannetor.FeeAnnexIdentifyingName;
							requestedParticipation.CostCenterID = _CurrentCostCenter.ID;
							requestedParticipation.LANR = lannetor.LANR;
							requestedParticipation.CareProviderParticipationId = this._HpService.CreateCareProviderParticipation(requestedParticipation);
						}
						else
						{
							requestedParticipation.DefaultDispatchType = lannetor.DispatchType;
							requestedParticipation.ParticipationFrom = lannetor.ParticipationFrom;
							requestedParticipation.LANR = lannetor.LANR;
							this._HpService.UpdateCareProviderParticipation(requestedParticipation);
						}

						// As in RequestParticipation, the participation data is reloaded before
						// the contract list is rebuilt.
						World.Instance.GetAllCareProviderParticipations();

						ReloadAvailableContracts();
					}
				}
			}
		}

		#endregion
	}
}
