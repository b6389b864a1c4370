/*
 * Hosts one text editor tab per opened item (a patient writing, a text chain or a text data
 * record) inside the active child window, and saves, prints and releases what that tab holds. Each
 * OpenTextEditorView overload builds a key from the current patient, the item id and the text
 * mode, reuses a tab that already has this key, or creates a view, adds it as a sub view and loads
 * it through the SetValues chain. SaveData writes the editor content back by mode: chains are
 * rebuilt line by line, text data is stored directly, and patient writings also get contact
 * references and one PDF per recipient. The view, the editor and the loaded item are shared
 * fields, so an Open call must come before SaveData, printing or SetFocusOnText.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Text;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Text
{
	using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
	internal class TextEditorController : IDisposable
	{
		/// <summary>
		/// Raised after a successful database save with the id of the stored chain, text data or
		/// patient writing.
		/// </summary>
		public event EventHandler<TextEditorSavedEventArgs> EditorSaved;

		private IHausarztPlusService _HpService;

		private IPdfHandlingService _PdfService;

		private IPatientRecordService _PhrService;

		private IScheinManagementService _SmService;

		private IUIService _UiService;

		private IUserManagementService _UmService;

		private Patient _Patient;

		/// <summary>
		/// Recipients of a patient writing; SaveData adds them as contacts and flags contact
		/// references that are no longer in this list as deleted.
		/// </summary>
		private List<Contact> _Addressees;

		private FieldCollection _FieldCollection;

		/// <summary>
		/// Record entries whose files SaveData attaches to a new patient writing as file
		/// references; set only by the SetValues overload that takes lists.
		/// </summary>
		private List<PatientRecordEntry> _PatientRecordEntries;

		private SortedList<long, List<string>> _Medications;

		/// <summary>
		/// Writing being edited; SaveData creates it from _TextData when it is still null in Create
		/// or PatientWriting mode.
		/// </summary>
		private PatientWriting _PatientWriting;

		/// <summary>
		/// Cache filled by getPhysicianLetterEntryTypes with the entry types accepted for physician
		/// letters.
		/// </summary>
		private List<EntryType> _PhysicianLetterEntryTypes;

		private TextChain _TextChain;

		private TextData _TextData;

		private TextEditor _TextEditor;

		private TextEditorView _TextEditorView;

		/// <summary>
		/// Decides which branch SaveData takes; ClearData resets it to none, and then SaveData
		/// stores nothing.
		/// </summary>
		private TextMode _TextMode;

		/// <summary>
		/// Mirrors the view's unsaved-changes flag: reads false and ignores writes while no view
		/// exists.
		/// </summary>
		public bool Changed
		{
			get
			{
				if (_TextEditorView == null)
				{
					return false;
				}
				return _TextEditorView.Changed;
			}
			set
			{
				if (_TextEditorView != null)
				{
					_TextEditorView.Changed = value;
				}
			}
		}

		public List<Contact> Addressees
		{
			get
			{
				return _Addressees;
			}
			set
			{
				_Addressees = value;
			}
		}

		/// <summary>
		/// When true, SaveData adds a patient line to the recipient list and makes an extra PDF
		/// addressed to the patient.
		/// </summary>
		public bool CopyToPatient
		{
			get;
			set;
		}

		/// <summary>
		/// When true, a successful load of a patient writing goes on with a further clone of the
		/// writing.
		/// </summary>
		public bool Duplicate
		{
			get;
			set;
		}

		/// <summary>
		/// Passed to the editor's RemoveFieldDescriptors together with the recipient lines when the
		/// PDFs of a writing are built.
		/// </summary>
		public string InformationTo
		{
			get;
			set;
		}

		public FieldCollection FieldCollection
		{
			get
			{
				return _FieldCollection;
			}
			set
			{
				_FieldCollection = value;
			}
		}

		public Patient Patient
		{
			get
			{
				return _Patient;
			}
		}

		public List<PatientRecordEntry> PatientRecordEntries
		{
			get
			{
				return _PatientRecordEntries;
			}
		}

		public SortedList<long, List<string>> Medications
		{
			get
			{
				return _Medications;
			}
		}

		public PatientWriting PatientWriting
		{
			get
			{
				return _PatientWriting;
			}
		}

		public List<EntryType> PhysicianLetterEntryTypes
		{
			get
			{
				return _PhysicianLetterEntryTypes;
			}
		}

		/// <summary>
		/// Pass-through to the editor; TextEditor must be assigned before this or Margins is used.
		/// </summary>
		public HeaderFooterTemplate HFTemplate
		{
			get
			{
				return _TextEditor.HFTemplate;
			}
			set
			{
				_TextEditor.HFTemplate = value;
			}
		}

		public Margins Margins
		{
			get
			{
				return _TextEditor.Margins;
			}
			set
			{
				_TextEditor.Margins = value;
			}
		}

		public TextChain TextChain
		{
			get
			{
				return _TextChain;
			}
		}

		public TextData TextData
		{
			get
			{
				return _TextData;
			}
			set
			{
				_TextData = value;
			}
		}

		public TextEditor TextEditor
		{
			get
			{
				return _TextEditor;
			}
			set
			{
				_TextEditor = value;
			}
		}

		public TextEditorView TextEditorView
		{
			get
			{
				return _TextEditorView;
			}
		}

		public TextMode TextMode
		{
			get
			{
				return _TextMode;
			}
		}

		internal IHausarztPlusService HpService
		{
			get
			{
				if (_HpService == null)
				{
					// Looked up on first use and cached; an unregistered service throws, so
					// callers get an exception rather than null.
					_HpService = ServiceManager.GetService<IHausarztPlusService>();
					if (_HpService == null)
					{
						throw new Exception("hp service not found.");
					}
				}
				return _HpService;
			}
		}

		internal IPdfHandlingService PdfService
		{
			get
			{
				if (_PdfService == null)
				{
					// Same lazy lookup as HpService: fetched once, cached, and an exception if the
					// service manager has none.
					_PdfService = ServiceManager.GetService<IPdfHandlingService>();
					if (_PdfService == null)
					{
						throw new Exception("pdf service not found.");
					}
				}
				return _PdfService;
			}
		}

		internal IPatientRecordService PhrService
		{
			get
			{
				if (_PhrService == null)
				{
					_PhrService = ServiceManager.GetService<IPatientRecordService>();
					if (_PhrService == null)
					{
						throw new Exception("phr service not found.");
					}
				}
				return _PhrService;
			}
		}

		internal IScheinManagementService SmService
		{
			get
			{
				if (_SmService == null)
				{
					_SmService = ServiceManager.GetService<IScheinManagementService>();
					if (_SmService == null)
					{
						throw new Exception("sm service not found.");
					}
				}
				return _SmService;
			}
		}

		internal IUIService UiService
		{
			get
			{
				if (_UiService == null)
				{
					_UiService = ServiceManager.GetService<IUIService>();
					if (_UiService == null)
					{
						throw new Exception("ui service not found.");
					}
				}
				return _UiService;
			}
		}

		internal IUserManagementService UmService
		{
			get
			{
				if (_UmService == null)
				{
					_UmService = ServiceManager.GetService<IUserManagementService>();
					if (_UmService == null)
					{
						throw new Exception("um service not found.");
					}
				}
				return _UmService;
			}
		}

		/// <summary>
		/// Starts with empty lists so the getters return non-null until ClearData or Dispose sets
		/// them to null.
		/// </summary>
		public TextEditorController()
		{
			_PatientRecordEntries = new List<PatientRecordEntry>();
			_Medications = new SortedList<long, List<string>>();
		}

		/// <summary>
		/// Drops the loaded item, recipients and helper lists and resets the mode, but keeps the
		/// view, the editor and the cached services.
		/// </summary>
		public void ClearData()
		{
			_Addressees = null;
			_FieldCollection = null;
			_PatientRecordEntries = null;
			_Medications = null;
			_PatientWriting = null;
			_TextMode = TextMode.none;
			_TextChain = null;
			_TextData = null;
		}

		internal TextEditorView CreateSubViewInstance()
		{
			// Creates the view at most once per controller; later calls return the same instance
			// until it is set to null.
			if (_TextEditorView == null)
			{
				_TextEditorView = new TextEditorView(this);
			}
			return _TextEditorView;
		}

		internal Dictionary<long, EntryFile> GetEntryFiles(PatientWriting v)
		{
			// Finds the record entry that belongs to the writing by its id and system entry type;
			// returns null when there is none, so Print then prints nothing.
			PatientRecordEntry patientRecordEntryByIdEntryDetail = PhrService.GetPatientRecordEntryByIdEntryDetail(v.PatientWritingId, v.SystemEntryType, _TextEditorView);
			if (patientRecordEntryByIdEntryDetail != null)
			{
				return PhrService.GetEntryFilesByEntry(patientRecordEntryByIdEntryDetail.IdEntry, _TextEditorView).Dictionary;
			}
			return null;
		}

		internal Margins GetMargins()
		{
			string marginsFile = string.Empty;
			if (!string.IsNullOrEmpty(marginsFile))
			{
				return HpService.GetMarginsFromFile(marginsFile, false);
			}
			// Margins from System.Drawing.Printing are in hundredths of an inch, so 10 on each
			// side is 0.1 inch.
			Margins margins = new Margins();
			margins.Top = 10;
			margins.Left = 10;
			margins.Right = 10;
			margins.Bottom = 10;
			return margins;
		}

		internal void getPhysicianLetterEntryTypes()
		{
			// Fills the list only while it is empty: once a matching type is found the cached list
			// is reused, but if none matches the service is queried again on each call.
			if (_PhysicianLetterEntryTypes == null)
			{
				_PhysicianLetterEntryTypes = new List<EntryType>();
			}
			if (_PhysicianLetterEntryTypes.Count == 0)
			{
				foreach (EntryType entryType in PhrService.GetAllEntryTypes().Values)
				{
					switch (entryType.SystemEntryType)
					{
					case SystemEntryType.MedicamentDocument:
					case SystemEntryType.Diagnoses:
					case SystemEntryType.DiagnosisMedIndication:
					case SystemEntryType.ChronicCondition:
					case SystemEntryType.Condition:
					case SystemEntryType.ObservationICF:
					case SystemEntryType.ObservationCondition:
					case SystemEntryType.ObservationGeneric:
					case SystemEntryType.ObservationX12:
					case SystemEntryType.ProvenExposure:
					case SystemEntryType.HandoverDoc:
					case SystemEntryType.Finding:
						_PhysicianLetterEntryTypes.Add(entryType);
						break;
					}
				}
			}
		}

		private void GetSubViewInstance(long patientId, long refId, TextMode tm)
		{
			// Key is the view type's full name followed directly by patient id, reference id and
			// the mode's integer value; patient 12 and id 345 give the type name, then "12345",
			// then the mode number.
			string viewKey = $"{typeof(TextEditorView).FullName}{patientId}{refId}{(int)tm}";
			// Only when a tab with this key exists does it become the controller's view and get
			// focus; otherwise _TextEditorView keeps whatever it held before.
			if (LayoutManager.ActiveChildWindow != null && LayoutManager.ActiveChildWindow.Views.ContainsKey(viewKey))
			{
				_TextEditorView = (LayoutManager.ActiveChildWindow.Views[viewKey] as TextEditorView);
				LayoutManager.ActiveChildWindow.ActivateSubView(viewKey);
			}
		}

		/// <summary>
		/// Removes the tab of a view that failed to load and disposes the view, so the next call
		/// builds a fresh one. Removing the tab can already dispose the controller's view.
		/// </summary>
		private void RemoveFailedTextEditorView(IChildWindow activeChildWindow)
		{
			activeChildWindow.RemoveSubView(_TextEditorView.Key);
			if (_TextEditorView != null)
			{
				_TextEditorView.Dispose();
				_TextEditorView = null;
			}
		}

		internal bool OpenTextEditorView(PatientWriting pw, bool? dontShowOptions = null)
		{
			bool result = false;
			IChildWindow activeChildWindow = LayoutManager.ActiveChildWindow;
			if (activeChildWindow != null)
			{
				_Patient = PhrService.CurrentPatient;
				// Without a current patient 0 is used as the patient part of the key, the same as
				// in the key passed to AddSubView below.
				GetSubViewInstance((_Patient != null) ? _Patient.PatientID : 0, pw.PatientWritingId, TextMode.PatientWriting);
				// A view found by key, or one the controller already held, is just kept and counts
				// as success; the writing is not loaded again.
				if (_TextEditorView == null)
				{
					_TextEditorView = CreateSubViewInstance();
					// ClearData runs unless dontShowOptions is true, so a caller can set
					// recipients and other data before the call and keep them.
					if (!dontShowOptions.HasValue || !dontShowOptions.Value)
					{
						ClearData();
					}
					_PatientWriting = pw.Clone();
					// The clone's references are marked as already stored and pointed at the
					// original writing id.
					foreach (DataReference reference in _PatientWriting.References)
					{
						reference.IsNew = false;
						reference.Id = pw.PatientWritingId;
					}
					_PatientWriting.PatientWritingId = pw.PatientWritingId;
					if (_TextEditorView != null)
					{
						_TextEditorView.Initialize();
						_TextEditorView.SuspendLayout();
						// Must build the same key as GetSubViewInstance so a later open of this
						// writing finds this tab.
						activeChildWindow.AddSubView($"{typeof(TextEditorView).FullName}{((_Patient != null) ? _Patient.PatientID : 0)}{pw.PatientWritingId}{(int)TextMode.PatientWriting}", _TextEditorView, SR.TextEditorView_Title);
						_TextEditorView.ResumeLayout();
						activeChildWindow.ActivateSubView(_TextEditorView.Key);
						// Loading can fail; then result stays false and the new tab is removed at
						// the end of the method.
						result = SetValues(pw, dontShowOptions);
						if (result && Duplicate)
						{
							_PatientWriting = _PatientWriting.Clone();
						}
					}
				}
				else
				{
					result = true;
				}
			}
			// Also reached when there is no active child window but the controller still holds a
			// view from earlier.
			if (!result && _TextEditorView != null)
			{
				RemoveFailedTextEditorView(activeChildWindow);
			}
			return result;
		}

		internal bool OpenTextEditorView(TextChain tc)
		{
			bool result = false;
			IChildWindow activeChildWindow = LayoutManager.ActiveChildWindow;
			if (activeChildWindow != null)
			{
				_Patient = PhrService.CurrentPatient;
				GetSubViewInstance((_Patient != null) ? _Patient.PatientID : 0, tc.TextChainId, TextMode.Resource);
				if (_TextEditorView == null)
				{
					_TextEditorView = CreateSubViewInstance();
					// Chains always start from cleared data; there is no option to keep values as
					// for patient writings.
					ClearData();
					_TextChain = tc;
					if (_TextEditorView != null)
					{
						_TextEditorView.Initialize();
						_TextEditorView.SuspendLayout();
						activeChildWindow.AddSubView($"{typeof(TextEditorView).FullName}{((_Patient != null) ? _Patient.PatientID : 0)}{tc.TextChainId}{(int)TextMode.Resource}", _TextEditorView, SR.TextEditorView_Title);
						_TextEditorView.ResumeLayout();
						activeChildWindow.ActivateSubView(_TextEditorView.Key);
						// Routes the chain through SetValues(TextChain), which converts its
						// entries into one text in Resource mode.
						result = SetValues(tc);
					}
				}
				else
				{
					result = true;
				}
			}
			if (!result && _TextEditorView != null)
			{
				RemoveFailedTextEditorView(activeChildWindow);
			}
			return result;
		}

		internal bool OpenTextEditorView(TextData td, TextMode tm)
		{
			// Loads without record entries or medications; ClearData in the other overload leaves
			// both lists null.
			return OpenTextEditorView(td, tm, null, null);
		}

		internal bool OpenTextEditorView(TextData td, TextMode tm, List<PatientRecordEntry> list, SortedList<long, List<string>> listMP)
		{
			bool result = false;
			IChildWindow activeChildWindow = LayoutManager.ActiveChildWindow;
			if (activeChildWindow != null)
			{
				_Patient = PhrService.CurrentPatient;
				GetSubViewInstance((_Patient != null) ? _Patient.PatientID : 0, td.TextDataId, tm);
				if (_TextEditorView == null)
				{
					_TextEditorView = CreateSubViewInstance();
					ClearData();
					_TextData = td;
					if (_TextEditorView != null)
					{
						_TextEditorView.Initialize();
						(_TextEditorView as Control).SuspendLayout();
						activeChildWindow.AddSubView($"{typeof(TextEditorView).FullName}{((_Patient != null) ? _Patient.PatientID : 0)}{td.TextDataId}{(int)tm}", _TextEditorView, SR.TextEditorView_Title);
						(_TextEditorView as Control).ResumeLayout();
						activeChildWindow.ActivateSubView(_TextEditorView.Key);
						// Record entries and medications are stored only when a list is given;
						// listMP alone is ignored.
						if (list != null)
						{
							result = SetValues(td, tm, list, listMP);
						}
						else
						{
							result = SetValues(td, tm);
						}
					}
				}
				else
				{
					result = true;
				}
			}
			if (!result && _TextEditorView != null)
			{
				RemoveFailedTextEditorView(activeChildWindow);
			}
			return result;
		}

		internal void PrintPatientWriting(bool preview, bool printSettings, string description, TextRegion tr)
		{
			// Unsaved changes are saved first with printed set, which stamps the writing's Printed
			// time.
			if (Changed)
			{
				SaveData(description, tr, printed: true);
			}
			// Printing goes on only when nothing is left unsaved, so a failed save leaves Changed
			// set and nothing is printed.
			if (!Changed && _PatientWriting != null)
			{
				if (_TextEditorView != null)
				{
					_TextEditorView.EnableControls(enable: true);
				}
				IPrintDocumentDescriptor printdocument = CreateCentralPrintdocument();
				Print(printdocument, preview, printSettings);
			}
		}

		/// <summary>
		/// Returns false without a view, true when nothing changed, and false when a database write
		/// throws.
		/// </summary>
		internal bool SaveData(string description, TextRegion tr, bool? printed = null, bool? closing = null)
		{
			bool result = true;
			if (_TextEditorView == null)
			{
				return false;
			}
			_TextEditorView.Cursor = Cursors.WaitCursor;
			if (Changed)
			{
				// Only the text position is reused at the end; page, column and line are read but
				// not restored.
				TXTextControl.InputPosition inputPosition = _TextEditorView.InputPosition;
				int textPosition = inputPosition.TextPosition;
				int page = inputPosition.Page;
				int column = inputPosition.Column;
				int line = inputPosition.Line;
				TextMode textMode = _TextMode;
				switch (textMode)
				{
				case TextMode.Resource:
					// Chains and text modules are stored as chain entries, one per line of plain
					// text; other resource types are stored as text data.
					if (_TextData.TextType == TextType.TextChain || _TextData.TextType == TextType.TextModule)
					{
						_TextChain.Description = description;
						_TextChain.TextRegion = tr;
						// Empty lines are dropped: text "A", empty line, "B" gives two entries,
						// "A" and "B".
						string[] lines = _TextEditor.TextPlain.Split(new string[1]
						{
							Environment.NewLine
						}, StringSplitOptions.RemoveEmptyEntries);
						using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService hausarztPlusService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
						{
							// Entries already in the database (id above 0) are deleted before the
							// chain is rebuilt from the current text.
							foreach (TextChainEntry textChainEntry in _TextChain.TextChainEntries)
							{
								if (textChainEntry.TextChainEntryId > 0)
								{
									hausarztPlusService.TextChainEntryDelete(textChainEntry.TextChainEntryId);
								}
							}
							_TextChain.TextChainEntries.Clear();
							// New entries point at this clone, taken after the entry list was
							// cleared, while they are added to _TextChain itself.
							TextChain tc = _TextChain.Clone();
							foreach (string chainLine in lines)
							{
								TextChainEntry chainentry = new TextChainEntry();
								chainentry.TextChain = tc;
								chainentry.AdditionalText = chainLine;
								chainentry.TextChainEntryType = TextChainEntryType.Undefined;
								_TextChain.AddChainEntry(chainentry);
							}
							// The service result replaces _TextChain, so it carries the stored ids
							// for the next save.
							_TextChain = hausarztPlusService.TextChainToDB(_TextChain);
							if (result && EditorSaved != null)
							{
								EditorSaved(this, new TextEditorSavedEventArgs(_TextChain.TextChainId));
							}
							_TextEditorView.Changed = false;
							_TextEditorView.EnableRibbonButtons();
						}
						break;
					}
					_TextData.Description = description;
					_TextData.TextRegion = tr;
					// Failures when reading the editor content are caught, and the save then goes
					// on with the data already held.
					try
					{
						_TextData.Data = _TextEditor.Text;
						_TextData.DataBin = _TextEditor.TextInternal;
					}
					catch (Exception ex3)
					{
						ex3.Message.ToString();
					}
					try
					{
						_TextData = HpService.TextDataToDB(_TextData);
						if (result && EditorSaved != null)
						{
							EditorSaved(this, new TextEditorSavedEventArgs(_TextData.TextDataId));
						}
						_TextEditorView.Changed = false;
						_TextEditorView.EnableRibbonButtons();
					}
					catch (Exception ex4)
					{
						ex4.Message.ToString();
						MessageDialog.ShowError(SR.TextView_SaveError);
						result = false;
					}
					break;
				case TextMode.Create:
				case TextMode.PatientWriting:
					// A new writing takes the selected care provider's id (0 if none) and the
					// current patient's id.
					if (_PatientWriting == null)
					{
						_PatientWriting = _TextData.CopyToPatientWriting();
						_PatientWriting.CareProviderId = ((UmService.SelectedCareProvider != null) ? ((Party)UmService.SelectedCareProvider).ID : 0);
						_PatientWriting.PatientId = Patient.PatientID;
					}
					_PatientWriting.Description = description;
					// Null leaves the Printed stamp as it is; true sets the current time; false
					// clears it.
					if (printed.HasValue)
					{
						if (printed.Value)
						{
							_PatientWriting.Printed = DateTime.Now;
						}
						else
						{
							_PatientWriting.Printed = null;
						}
					}
					// Each file of each record entry becomes a new file reference on the writing.
					if (_PatientRecordEntries != null && _PatientRecordEntries.Count > 0)
					{
						foreach (PatientRecordEntry patientRecordEntry in _PatientRecordEntries)
						{
							if (patientRecordEntry.EntryFiles == null || patientRecordEntry.EntryFiles.Count <= 0)
							{
								continue;
							}
							foreach (EntryFile value in patientRecordEntry.EntryFiles.Values)
							{
								_PatientWriting.AddReference(new DataReference
								{
									IsNew = true,
									Id = _PatientWriting.PatientWritingId,
									ReferenceId = value.IdEntryFile,
									ReferenceTyp = DataReferenceType.PatientWritingFile
								});
							}
						}
					}
					if (_Addressees != null && _Addressees.Count > 0)
					{
						foreach (Contact addressee in _Addressees)
						{
							_PatientWriting.AddContact(addressee);
						}
					}
					// A contact reference whose ReferenceId matches no addressee's ContactID is
					// flagged deleted; with null addressees every contact reference is flagged.
					foreach (DataReference reference in _PatientWriting.GetReferences(DataReferenceType.PatientWritingContact))
					{
						if (_Addressees == null || !_Addressees.Exists((Contact p) => p.ContactID.Equals(reference.ReferenceId)))
						{
							reference.IsDeleted = true;
						}
					}
					try
					{
						_PatientWriting.Data = _TextEditor.Text;
						_PatientWriting.DataBin = _TextEditor.TextInternal;
						// Recipient lines: each contact as a string, followed by ", street" and ",
						// zip city" only when those are not empty.
						List<string> list = new List<string>();
						if (_PatientWriting.HasReferences)
						{
							foreach (DataReference reference2 in _PatientWriting.GetReferences(DataReferenceType.PatientWritingContact))
							{
								if (reference2.IsDeleted)
								{
									continue;
								}
								Contact contactById = _PatientWriting.GetContactById(reference2.ReferenceId);
								if (contactById != null)
								{
									list.Add(contactById + ((!string.IsNullOrEmpty(contactById.Street)) ? (", " + contactById.Street) : string.Empty) + ((!string.IsNullOrEmpty(contactById.ZipCity)) ? (", " + contactById.ZipCity) : string.Empty));
								}
							}
						}
						if (CopyToPatient)
						{
							list.Add("Pat: " + Patient.TitleFullName + ((!string.IsNullOrEmpty(Patient.ToCustomString(PatientStringParts.Street))) ? (", " + Patient.ToCustomString(PatientStringParts.Street)) : string.Empty) + ((!string.IsNullOrEmpty(Patient.ToCustomString(PatientStringParts.ZipCity))) ? (", " + Patient.ToCustomString(PatientStringParts.ZipCity)) : string.Empty));
						}
						// PDFs are rebuilt on every save, so earlier ones are dropped first.
						if (_PatientWriting.HasPDFs)
						{
							_PatientWriting.PDFs.Clear();
						}
						if (_PatientWriting.HasReferences)
						{
							foreach (DataReference reference3 in _PatientWriting.GetReferences(DataReferenceType.PatientWritingContact))
							{
								if (!reference3.IsDeleted)
								{
									Contact contactById2 = _PatientWriting.GetContactById(reference3.ReferenceId);
									if (contactById2 != null)
									{
										// One PDF per remaining contact: fields are removed for
										// that contact, PDFA is taken, then the stored DataBin is
										// loaded back so the next recipient starts from the same
										// saved text.
										_TextEditor.RemoveFieldDescriptors(contactById2, list, InformationTo);
										_PatientWriting.PDFs.Add(new PDFData
										{
											PDF = _TextEditor.PDFA,
											Name = _PatientWriting.TextTypeText + " an " + contactById2,
											FaxNr = contactById2.Fax
										});
										_TextEditor.TextInternal = _PatientWriting.DataBin;
									}
								}
							}
						}
						else if (!CopyToPatient)
						{
							_TextEditor.RemoveFieldDescriptors(Patient);
							_PatientWriting.PDFs.Add(new PDFData
							{
								PDF = _TextEditor.PDFA,
								Name = _PatientWriting.TextTypeText,
								FaxNr = Patient.FaxPrivate
							});
							_TextEditor.TextInternal = _PatientWriting.DataBin;
						}
						// With CopyToPatient the patient gets one more PDF, named with " an " and
						// the patient, using the patient's private fax number.
						if (CopyToPatient)
						{
							_TextEditor.RemoveFieldDescriptors(Patient, list, InformationTo);
							_PatientWriting.PDFs.Add(new PDFData
							{
								PDF = _TextEditor.PDFA,
								Name = _PatientWriting.TextTypeText + " an " + Patient,
								FaxNr = Patient.FaxPrivate
							});
							_TextEditor.TextInternal = _PatientWriting.DataBin;
						}
					}
					catch (Exception ex)
					{
						ex.Message.ToString();
					}
					try
					{
						// Read before the save because PatientWritingToDB returns the stored
						// writing, whose id is no longer 0 for a new one.
						bool isNewWriting = _PatientWriting.PatientWritingId == 0;
						_PatientWriting = HpService.PatientWritingToDB(_PatientWriting);
						// A reported error is shown, then cleared on the writing; the editor still
						// counts as saved if an id came back.
						if (_PatientWriting.HasError)
						{
							MessageDialog.ShowError(_PatientWriting.ErrorText);
							_PatientWriting.Error = ErrorTypes.NoError;
						}
						if (_PatientWriting.PatientWritingId != 0)
						{
							_TextEditorView.Changed = false;
							_TextEditorView.EnableRibbonButtons();
							if (result && EditorSaved != null)
							{
								EditorSaved(this, new TextEditorSavedEventArgs(_PatientWriting.PatientWritingId));
							}
							// A new writing's tab was keyed with id 0; after the first save it is
							// rekeyed to the real id so later opens find it. When closing, this is
							// skipped.
							if (isNewWriting && (!closing.HasValue || !closing.Value))
							{
								string key = _TextEditorView.Key;
								string newKey = $"{typeof(TextEditorView).FullName}{_Patient.PatientID}{_PatientWriting.PatientWritingId}{(int)TextMode.PatientWriting}";
								if (string.Compare(key, newKey, StringComparison.InvariantCulture) != 0)
								{
									_TextEditorView.setViewKeyInternal(newKey);
									LayoutManager.ActiveChildWindow.ChangeSubViewKeyInternal(key, newKey);
								}
							}
						}
					}
					catch (Exception ex2)
					{
						ex2.Message.ToString();
						MessageDialog.ShowError(SR.TextView_SaveError);
						result = false;
					}
					break;
				}
				if (inputPosition != null)
				{
					_TextEditorView.InputPosition = new TXTextControl.InputPosition(textPosition);
				}
			}
			// Reached on every path once a view exists, including after a failed database write.
			_TextEditorView.Cursor = Cursors.Default;
			return result;
		}

		public void SetFocusOnText()
		{
			_TextEditorView.SetFocusOnText();
		}

		/// <summary>
		/// Rebuilds the chain as one text: sorted entries "A" and "B" become "A", newline, "B",
		/// newline, converted to HTML and loaded in Resource mode.
		/// </summary>
		internal bool SetValues(TextChain tc)
		{
			_TextChain = tc;
			TextData textData = new TextData();
			textData.Description = tc.Description;
			textData.TextCategory = tc.TextCategory;
			textData.TextType = tc.TextType;
			textData.TextRegion = tc.TextRegion;
			string plainText = string.Empty;
			foreach (TextChainEntry value in tc.SortedTextChainEntries.Values)
			{
				plainText = plainText + value.AdditionalText + Environment.NewLine;
			}
			textData.Data = _TextEditor.ConvertPlainToHTML(plainText);
			return SetValues(textData, TextMode.Resource);
		}

		internal bool SetValues(TextData td)
		{
			return SetValues(td, TextMode.Resource);
		}

		internal bool SetValues(PatientWriting pw, bool? dontShowOptions = null)
		{
			// Controls are enabled only after a successful load.
			if (SetValues(pw.CopyToTextData(), TextMode.PatientWriting, dontShowOptions))
			{
				_TextEditorView.EnableControls(enable: true);
				return true;
			}
			return false;
		}

		internal bool SetValues(TextData td, TextMode tm, List<PatientRecordEntry> list, SortedList<long, List<string>> listMP)
		{
			// These lists replace the ones cleared by ClearData; SaveData uses the record entries
			// when it builds file references.
			_PatientRecordEntries = list;
			_Medications = listMP;
			return SetValues(td, tm);
		}

		/// <summary>
		/// Stores the mode and data first, because SaveData and the view depend on them; the view
		/// must already exist.
		/// </summary>
		internal bool SetValues(TextData td, TextMode tm, bool? dontShowOptions = null)
		{
			_TextMode = tm;
			_TextData = td;
			getPhysicianLetterEntryTypes();
			return _TextEditorView.SetValues(td, tm, dontShowOptions);
		}

		private IPrintDocumentDescriptor CreateCentralPrintdocument()
		{
			CentralPrintItem centralPrintItem = new CentralPrintItem();
			// DocumentID and CostCenterID are both set to the selected cost center's id.
			centralPrintItem.UserID = ((Party)World.Instance.CurrentUser).ID;
			centralPrintItem.ServiceGUID = PdfService.ServiceID.ToString();
			centralPrintItem.DocumentID = UmService.GetSelectedCostCenter().ID;
			centralPrintItem.DocumentName = "Textbearbeitung";
			centralPrintItem.DocumentType = "Textbearbeitung";
			centralPrintItem.CostCenterID = UmService.GetSelectedCostCenter().ID;
			centralPrintItem.DocumentTypeCaption = "Textbearbeitung";
			return centralPrintItem;
		}

		internal IPrintDocumentDescriptor Print(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
		{
			// Any exception in the loop marks the whole descriptor as not printed and shows one
			// error dialog.
			var documentID = descriptor.DocumentID;
			try
			{
				Dictionary<long, EntryFile> entryFiles = GetEntryFiles(_PatientWriting);
				if (entryFiles != null)
				{
					foreach (EntryFile value in entryFiles.Values)
					{
						byte[] buffer = null;
						EntryFile entryFileById = PhrService.GetEntryFileById(value.IdEntryFile);
						// Only files with content are handled; a file with null or empty bytes is
						// skipped without any message.
						if (entryFileById.File != null && entryFileById.File.Length != 0)
						{
							buffer = entryFileById.File;
						}
						if (buffer != null && buffer.Length != 0)
						{
							IPdfHandlingService pdfService = ServiceManager.GetService<IPdfHandlingService>();
							using (IPrintService printService = ServiceManager.GetService<IPrintService>())
							{
								if (printService == null)
								{
									throw new Exception("print service not found.");
								}
								ProfileSettingsResult profileSettingsResult = printService.CreatePrintSettings(descriptor);
								if (showPreview)
								{
									// Preview writes every file to the same temp path, each
									// overwriting the last, opens it in a viewer, counts as
									// printed and skips the printer for that file.
									string tempFile = Path.Combine(Path.GetTempPath(), "Textbearbeitung");
									File.WriteAllBytes(tempFile, buffer);
									pdfService.ShowPDFInAnyViewer(tempFile, true);
									descriptor.SuccessfulPrinted = true;
									continue;
								}
								// The settings dialog can replace the default settings; the file
								// is printed only when the result allows it.
								if (showSettings)
								{
									profileSettingsResult = printService.ShowPrintSettings(descriptor);
								}
								if (profileSettingsResult.IsPrintingAllowed)
								{
									bool changed = false;
									// A file name such as "Letter_FNR_12345.pdf" splits into
									// "Letter" and "12345", and the second part is written as a
									// fax number into a registry key under the current user's
									// Software hive.
									if (entryFileById.FileName.Contains("_FNR_"))
									{
										string[] parts = entryFileById.FileName.Replace(".pdf", string.Empty).Split(new string[1]
										{
											"_FNR_"
										}, StringSplitOptions.None);
										if (parts != null && parts.Length == 2)
										{
											try
											{
												Microsoft.Win32.RegistryKey subKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true);
												Microsoft.Win32.RegistryKey subKey2 = subKey.OpenSubKey("AVM");
												// Each level may be missing; then nothing is
												// written, changed stays false and printing goes on
												// without the value.
												if (subKey2 != null)
												{
													Microsoft.Win32.RegistryKey subKey3 = subKey2.OpenSubKey("FRITZ! 2.0");
													if (subKey3 != null)
													{
														Microsoft.Win32.RegistryKey registryKey = subKey3.OpenSubKey("Fax", true);
														if (registryKey != null)
														{
															registryKey.SetValue("Rufnummer", parts[1]);
															registryKey.Close();
															changed = true;
														}
														subKey3.Close();
													}
												}
												if (subKey != null)
												{
													subKey.Close();
												}
												if (subKey2 != null)
												{
													subKey2.Close();
												}
											}
											catch (Exception)
											{
											}
										}
									}
									pdfService.Print(buffer, profileSettingsResult.PrintingSettings.ProfilePrinterSettings, profileSettingsResult.PrintingSettings.ProfilePageSettings);
									// After a fax number was written, the thread waits 5000 ms
									// (five seconds) before the next file.
									if (changed)
									{
										System.Threading.Thread.Sleep(5000);
									}
									descriptor.SuccessfulPrinted = true;
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
				descriptor.SuccessfulPrinted = false;
				MessageDialog.ShowError("Fehler beim Drucken");
			}
			return descriptor;
		}

		#region IDisposable Implementation

		private bool isDisposed;

		/// <summary>
		/// Standard dispose pattern; the finally block sets isDisposed even if releasing throws, so
		/// later calls do nothing.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposeManaged)
		{
			try
			{
				if (!isDisposed)
				{
					if (disposeManaged)
					{
						_Addressees = null;
						// Replaces all subscribers with an empty handler, which drops them while
						// keeping the event non-null.
						EditorSaved = delegate
						{
						};
						_FieldCollection = null;
						// Clearing the cached services makes any later access look them up again
						// from the service manager.
						_HpService = null;
						_Medications = null;
						_Patient = null;
						_PatientRecordEntries = null;
						_PatientWriting = null;
						_PdfService = null;
						_PhrService = null;
						_PhysicianLetterEntryTypes = null;
						_SmService = null;
						_TextChain = null;
						_TextData = null;
						// The editor is disposed here, while only the reference to the view is
						// dropped.
						if (_TextEditor != null)
						{
							_TextEditor.Dispose();
							_TextEditor = null;
						}
						if (_TextEditorView != null)
						{
							_TextEditorView = null;
						}
						_UiService = null;
						_UmService = null;
					}
				}
			}
			finally
			{
				isDisposed = true;
			}
		}
		#endregion
	}
}
