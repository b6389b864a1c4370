/*
 * Client-side text features for the HausarztPlus contract service: text blocks, text chains,
 * templates and patient writings are read and written through a backend proxy that each method
 * gets from ServiceManager and disposes within the same call, so no proxy outlives a call. UI
 * helpers build the text-block picker, wire text editors and search flyouts to caller handlers,
 * and fill combo boxes with template files or header/footer templates. Register methods hand back
 * a control or an opaque editor object, which the matching deregister method later detaches. Cost
 * center, care provider and current patient come from the user-management and PHR services held in
 * fields. The OBVINOR members create certificates through the backend and decide whether OBVINOR
 * functions are offered for a patient.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.EventHelper;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Module.ContractManagement;
using Dorrezo.Evlerio.Module.HausarztPlus.Text;
using Dorrezo.Evlerio.Module.HausarztPlus.Text.Controls;
using Dorrezo.Evlerio.Module.HausarztPlus.Text.Dialogs;
using Dorrezo.Evlerio.Module.HausarztPlus.Text.Search;
using Dorrezo.Evlerio.Security;
using Dorrezo.FormDesigner.FormElements;
using TXTextControl;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Win;
using System.Drawing.Printing;
using System.ComponentModel;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using System.IO;



namespace Dorrezo.Evlerio.Module.HausarztPlus
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    using IHausarztPlusService = Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService;
    using ServiceManager = Dorrezo.Common.Services.ServiceManager;

    public partial class HausarztPlusService : ContractManagementService, Dorrezo.Evlerio.Client.Services.IHausarztPlusService
    {
        #region  Text

        /// <summary>
        /// Forwards to the full overload with a null patient list, which is handed to the select
        /// dialog when one is shown.
        /// </summary>
        public Dorrezo.Evlerio.Beo.Text.TextData TextDataFromDB(long textDataId, bool loadDialog = false, string title = "", long costCenterId = 0, long careProviderId = 0, Dorrezo.Evlerio.Beo.Text.TextRegion textRegion = 0, Dorrezo.Evlerio.Beo.Text.TextType textType = default(Dorrezo.Evlerio.Beo.Text.TextType))
        {
            return this.TextDataFromDB(textDataId, loadDialog, title, costCenterId, careProviderId, textRegion, textType, (List<long>)null);
        }

        /// <summary>
        /// Returns a TextData in one of three ways. With loadDialog set and no positive id, the
        /// user picks one in a select dialog filtered by title, cost center, care provider, region,
        /// type and patients. With a positive id, the text is loaded directly and loadDialog is
        /// ignored. Otherwise the result is null. Example: (0, false) returns null, and (42, true)
        /// loads id 42 without a dialog.
        /// </summary>
        public Dorrezo.Evlerio.Beo.Text.TextData TextDataFromDB(long textDataId, bool loadDialog = false, string title = "", long costCenterId = 0, long careProviderId = 0, Dorrezo.Evlerio.Beo.Text.TextRegion textRegion = 0, Dorrezo.Evlerio.Beo.Text.TextType textType = default(Dorrezo.Evlerio.Beo.Text.TextType), List<long> patients = null)
        {
            // The proxy stays open while the modal dialog runs because the dialog is constructed
            // with it.
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
            {
                Dorrezo.Evlerio.Beo.Text.TextData textData = null;
                if (loadDialog && textDataId <= 0L)
                {
                    using (TextDataSelectDialog textDataSelectDialog = new TextDataSelectDialog(service, title, costCenterId, careProviderId, textRegion, textType, patients))
                    {
                        // The dialog's list is filled before it is shown; a cancelled dialog
                        // leaves textData null.
                        textDataSelectDialog.FillData();
                        if (((Form)textDataSelectDialog).ShowDialog() == DialogResult.OK)
                            textData = textDataSelectDialog.MyTextData;
                    }
                }
                else if (textDataId > 0L)
                    textData = service.TextDataFromDB(textDataId);
                return textData;
            }
        }

        public void TextDataDelete(long textDataId)
        {
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
                service.TextDataDelete(textDataId);
        }

        /// <summary>
        /// Returns null, not an empty list, when there is no user-management service or no selected
        /// cost center, so callers must tell null apart from an empty result. Otherwise it searches
        /// the selected cost center's chains with their entries included.
        /// </summary>
        public List<TextChain> GetTextChains(string searchFor)
        {
            if (this._UserManagementService == null || this._UserManagementService.GetSelectedCostCenter() == null)
                return null;
            return this.GetTextChains(new TextChainRequest()
            {
                CostCenterId = this._UserManagementService.GetSelectedCostCenter().ID,
                SearchFor = searchFor,
                WithEntries = true
            });
        }

        /// <summary>
        /// The backend result is copied into a new List before the proxy is disposed at the end of
        /// the using block.
        /// </summary>
        public List<TextChain> GetTextChains(TextChainRequest tcr)
        {
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
                return new List<TextChain>((IEnumerable<TextChain>)service.GetTextChainList(tcr));
        }

        public List<TextData> GetTextDataList(TextDataRequest tdr)
        {
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
                return new List<TextData>((IEnumerable<TextData>)service.GetTextDataList(tdr));
        }

        /// <summary>
        /// Uses the same null rule as GetTextChains, and narrows the request to the Textbaustein
        /// type and the given region within the selected cost center.
        /// </summary>
        public List<TextData> GetTextBlocks(string searchFor, TextRegion textRegion)
        {
            if (this._UserManagementService == null || this._UserManagementService.GetSelectedCostCenter() == null)
                return null;
            return this.GetTextDataList(new TextDataRequest()
            {
                CostCenterId = this._UserManagementService.GetSelectedCostCenter().ID,
                SearchFor = searchFor,
                TextType = TextType.Textbaustein,
                TextRegion = textRegion
            });
        }

        /// <summary>
        /// Builds the text-block picker for a region. It returns null when the TextBlocks license
        /// function is missing or when GetTextBlocks gives null because no cost center is selected.
        /// Both handlers are required, and the returned control is the one ParseForTextBlock and
        /// DeregisterTextBlockControl expect.
        /// </summary>
        public Control GetTextBlockControl(TextRegion textRegion, GenericEventHandler<TextBlockSelectedEventArgs> selectedEventArgs, GenericEventHandler<TextBlockEscapeEventArgs> escapeEventArgs)
        {
            Guard.ArgumentNotNull<GenericEventHandler<TextBlockSelectedEventArgs>>(selectedEventArgs, "selected event missing");
            Guard.ArgumentNotNull<GenericEventHandler<TextBlockEscapeEventArgs>>(escapeEventArgs, "escape event missing");
            ctrlTextList ctrlTextList = (ctrlTextList)null;
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.TextBlocks))
            {
                // The block list is loaded once, up front, with an empty search string as the
                // filter.
                List<TextData> textBlocks = this.GetTextBlocks(string.Empty, textRegion);
                if (textBlocks != null)
                {
                    ctrlTextList = new ctrlTextList();
                    ctrlTextList.TextBlockList = textBlocks;
                    ctrlTextList.TextRegion = textRegion;
                    ((Control)ctrlTextList).Hide();
                    // Removing before adding keeps a handler from being attached twice. This works
                    // because delegates built from the same handler's Invoke compare equal. On
                    // this freshly created control, the removal finds nothing.
                    ctrlTextList.TextBlockSelected -= new GenericEventHandler<TextBlockSelectedEventArgs>(selectedEventArgs.Invoke);
                    ctrlTextList.TextBlockSelected += new GenericEventHandler<TextBlockSelectedEventArgs>(selectedEventArgs.Invoke);
                    ctrlTextList.TextBlockEscape -= new GenericEventHandler<TextBlockEscapeEventArgs>(escapeEventArgs.Invoke);
                    ctrlTextList.TextBlockEscape += new GenericEventHandler<TextBlockEscapeEventArgs>(escapeEventArgs.Invoke);
                }
            }
            return (Control)ctrlTextList;
        }

        /// <summary>
        /// Detaches the handlers attached by GetTextBlockControl. Any control other than the picker
        /// is ignored, and the control itself is not disposed here.
        /// </summary>
        public void DeregisterTextBlockControl(Control textBlockCtrl, GenericEventHandler<TextBlockSelectedEventArgs> selectedEventArgs, GenericEventHandler<TextBlockEscapeEventArgs> escapeEventArgs)
        {
            Guard.ArgumentNotNull<Control>(textBlockCtrl, "control is missing");
            Guard.ArgumentNotNull<GenericEventHandler<TextBlockSelectedEventArgs>>(selectedEventArgs, "selected event missing");
            Guard.ArgumentNotNull<GenericEventHandler<TextBlockEscapeEventArgs>>(escapeEventArgs, "visiblechanged event missing");
            if (!(textBlockCtrl is ctrlTextList))
                return;
            ctrlTextList ctrlTextList = textBlockCtrl as ctrlTextList;
            if (ctrlTextList == null)
                return;
            ctrlTextList.TextBlockSelected -= new GenericEventHandler<TextBlockSelectedEventArgs>(selectedEventArgs.Invoke);
            ctrlTextList.TextBlockEscape -= new GenericEventHandler<TextBlockEscapeEventArgs>(escapeEventArgs.Invoke);
        }

        /// <summary>
        /// Opens the picker only when text starts with '#' and the license allows text blocks.
        /// Example: "#ab" shows the picker filtered by "ab" and returns whether it is visible
        /// afterwards. "ab", null or empty text return false without touching the control, and "#"
        /// alone shows it with an empty filter.
        /// </summary>
        public bool ParseForTextBlock(Control textBlockCtrl, string text)
        {
            bool flag = false;
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.TextBlocks) && textBlockCtrl is ctrlTextList && (!string.IsNullOrEmpty(text) && text.StartsWith("#")))
            {
                ctrlTextList ctrlTextList = textBlockCtrl as ctrlTextList;
                if (ctrlTextList != null)
                {
                    ctrlTextList.ShowControl(text.Substring(1), ctrlTextList.TextListMode.TextBlock);
                    flag = ((Control)ctrlTextList).Visible;
                }
            }
            return flag;
        }

        /// <summary>
        /// Wraps the TX Text Control in a TextEditor whose fields are filled from the current
        /// patient, selected care provider and selected cost center as they are at the moment of
        /// the call. The editor starts in Edit mode with empty text and no document bytes. It is
        /// returned as object so callers need no reference to the editor type, and it must be
        /// passed back to DeRegisterTextEditor.
        /// </summary>
        public object RegisterTextEditor(TextControl textControl, object spellChecker, TextRegion tr, GenericEventHandler<TextEditorTextChangedEventArgs> dataChanged, bool templateMode)
        {
            FieldCollection fc = new FieldCollection(this._PhrService.CurrentPatient, this._UserManagementService.SelectedCareProvider, this._UserManagementService.GetSelectedCostCenter());
            Dorrezo.Evlerio.Module.HausarztPlus.Text.TextEditor textEditor = new Dorrezo.Evlerio.Module.HausarztPlus.Text.TextEditor(textControl, spellChecker, new System.Windows.Forms.ImageList(), string.Empty, true);
            // As with the text-block picker, the removal only prevents a double subscription of
            // the same handler.
            textEditor.DataChanged -= new GenericEventHandler<TextEditorTextChangedEventArgs>(dataChanged.Invoke);
            textEditor.DataChanged += new GenericEventHandler<TextEditorTextChangedEventArgs>(dataChanged.Invoke);
            textEditor.SetValues(fc, TextMode.Edit, tr, string.Empty, (byte[])null, templateMode);
            return (object)textEditor;
        }

        /// <summary>
        /// Uses region value 0 for callers that have no region to give.
        /// </summary>
        public object RegisterTextEditor(TextControl textControl, object spellChecker, GenericEventHandler<TextEditorTextChangedEventArgs> dataChanged, bool templateMode)
        {
            return this.RegisterTextEditor(textControl, spellChecker, 0, dataChanged, templateMode);
        }

        /// <summary>
        /// Unsubscribes the handler and disposes the editor, so the object must not be used
        /// afterwards. Anything that is not a TextEditor is ignored without error.
        /// </summary>
        public void DeRegisterTextEditor(object textControl, GenericEventHandler<TextEditorTextChangedEventArgs> dataChanged)
        {
            if (!(textControl is Dorrezo.Evlerio.Module.HausarztPlus.Text.TextEditor))
                return;
            Dorrezo.Evlerio.Module.HausarztPlus.Text.TextEditor textEditor = (Dorrezo.Evlerio.Module.HausarztPlus.Text.TextEditor)textControl;
            textEditor.DataChanged -= new GenericEventHandler<TextEditorTextChangedEventArgs>(dataChanged.Invoke);
            textEditor.Dispose();
        }

        /// <summary>
        /// Makes sure a text search flyout exists under windowKey, with lookup and insertion both
        /// using the active subview of the layout manager's active child window. A new window gets
        /// the current user's id and handlers for accepted results and disposal. An existing window
        /// is activated on its catalog tab instead. Returns the constant "textSearch" whatever the
        /// key.
        /// </summary>
        public string AddNewSearchWindowToSubView(SubView subView, string windowKey, string windowCaption, string windowCaptionToolTip, string windowTab, string windowTabToolTip, bool flySearchWindowOut)
        {
            Guard.ArgumentNotNull<SubView>(subView, nameof(subView));
            SubView activeSubView = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
            TextSearchWindow searchWindowByKey = (TextSearchWindow)SearchWindow.GetSearchWindowByKey(windowKey, activeSubView);
            if (searchWindowByKey == null)
            {
                searchWindowByKey = new TextSearchWindow();
                searchWindowByKey.UserId = ((Party)World.Instance.CurrentUser).ID;
                ((SearchCustomControl)searchWindowByKey).SearchResultAccepted += new EventHandler<SearchResultAcceptedEventArgs>(this.TextDialog_RefreshPatientDocument);
                ((Component)searchWindowByKey).Disposed += new EventHandler(this.TextDialog_Disposed);
                SearchWindow.AddNewSearchWindowToSubView((SearchWindow)searchWindowByKey, activeSubView, windowKey, windowCaption, windowCaptionToolTip, windowTab, windowTabToolTip, flySearchWindowOut, true);
            }
            else
            {
                activeSubView.ActivateFlyoutWindow(windowKey);
                searchWindowByKey.ActivateTab(Dorrezo.Evlerio.Module.HausarztPlus.Text.SR.TextView_TabKeyCatalog);
            }
            return "textSearch";
        }

        /// <summary>
        /// Each call works through a new TextEditorController, and the nullable flag is passed
        /// without a value.
        /// </summary>
        public bool OpenTextEditorView(Dorrezo.Evlerio.Beo.Text.PatientWriting pw)
        {
            TextEditorController editorController = new TextEditorController();
            return editorController.OpenTextEditorView(pw, new bool?());
        }

        public bool OpenTextEditorView(TextData td, TextMode tm)
        {
            return this.OpenTextEditorView(td, tm, (List<PatientRecordEntry>)null, (SortedList<long, List<string>>)null);
        }

        /// <summary>
        /// list and medications may be null, as the two-argument overload passes them.
        /// </summary>
        public bool OpenTextEditorView(TextData td, TextMode tm, List<PatientRecordEntry> list, SortedList<long, List<string>> medications)
        {
            TextEditorController editorController = new TextEditorController();
            return editorController.OpenTextEditorView(td, tm, list, medications);
        }

        /// <summary>
        /// Opens a text as a template. For TextTemplate, the patient's health record entries are
        /// loaded, and for each entry the form values named in _MedicationSelectorIdentifier are
        /// collected under the entry id. Letter opens without that data, and any other type leaves
        /// opened false. Only a successful open marks the controller changed and moves focus to the
        /// text.
        /// </summary>
        public bool OpenTextEditorView(TextData td)
        {
            bool opened = false;
            TextEditorController editorController = new TextEditorController();
            if (editorController != null)
            {
                if (td.TextType.Equals((object)TextType.TextTemplate))
                {
                    List<PatientRecordEntry> list = new List<PatientRecordEntry>((IEnumerable<PatientRecordEntry>)this._PhrService.RetrieveHealthRecordEntries(true, true));
                    SortedList<long, List<string>> sortedList = new SortedList<long, List<string>>();
                    foreach (PatientRecordEntry patientRecordEntry in list)
                    {
                        FormSet formData = this.GetFormData(patientRecordEntry.EntryDetail.IdDetail);
                        // SortedList.Add throws on a duplicate key, so two entries with the same
                        // IdEntry abort the open. An entry whose form has none of the keys still
                        // gets an empty list.
                        sortedList.Add(patientRecordEntry.IdEntry, new List<string>());
                        foreach (string key in this._MedicationSelectorIdentifier)
                        {
                            // Empty values are skipped, so an entry's list can hold fewer items
                            // than there are identifiers.
                            string formDataValue = this.GetFormDataValue(formData, key);
                            if (!string.IsNullOrEmpty(formDataValue))
                                sortedList[patientRecordEntry.IdEntry].Add(formDataValue);
                        }
                    }
                    opened = editorController.OpenTextEditorView(td, TextMode.Template, list, sortedList);
                }
                else if (td.TextType.Equals((object)TextType.Letter))
                    opened = editorController.OpenTextEditorView(td, TextMode.Template);
            }
            if (opened)
            {
                editorController.Changed = true;
                editorController.SetFocusOnText();
            }
            return opened;
        }

        /// <summary>
        /// Returns the text value of the first row whose name column equals key exactly, which is a
        /// case-sensitive match. It returns an empty string when fs is null, key is empty or no row
        /// matches, so callers cannot tell a missing field from an empty one.
        /// </summary>
        private string GetFormDataValue(FormSet fs, string key)
        {
            string textValue = string.Empty;
            if (fs != null && key.Length > 0)
            {
                foreach (DataRow row in fs.FormData.Rows)
                {
                    if (row[fs.FormData.NameColumn].ToString().Equals(key))
                    {
                        textValue = row[fs.FormData.TextValueColumn].ToString();
                        break;
                    }
                }
            }
            return textValue;
        }

        /// <summary>
        /// Runs when a search result is accepted and asks for the current patient's PHR view to
        /// refresh. It does nothing when no patient is selected.
        /// </summary>
        public void TextDialog_RefreshPatientDocument(object sender, SearchResultAcceptedEventArgs e)
        {
            if (this._PhrService.CurrentPatient == null)
                return;
            AppRuntime.OnRefreshView((object)this, new RefreshViewEventArgs(this._PhrService.CurrentPatient.PatientID, RefreshViewType.PatientPhrView));
        }

        private void TextDialog_Disposed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Detaches the search-dialog handler, then clears the dialog reference together with
        /// _TemporaryLeistungsZiffern and _TemporaryLeistungSearchValidationInfo, so no state from
        /// a closed dialog carries into the next one.
        /// </summary>
        private void TextDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            this._SearchDialog.SearchResultAccepted -= new EventHandler<SearchResultAcceptedEventArgs>(this.SearchDialog_SearchResultAccepted);
            this._SearchDialog = null;
            this._TemporaryLeistungsZiffern = null;
            this._TemporaryLeistungSearchValidationInfo = null;
        }

        /// <summary>
        /// Uses the TextSearch_Name resource for the caption, caption tooltip, tab and tab tooltip
        /// alike.
        /// </summary>
        public string AddNewSearchWindowToSubView(SubView view, string windowKey, bool flySearchWindowOut)
        {
            return this.AddNewSearchWindowToSubView(view, windowKey, Dorrezo.Evlerio.Module.HausarztPlus.Text.SR.TextSearch_Name, Dorrezo.Evlerio.Module.HausarztPlus.Text.SR.TextSearch_Name, Dorrezo.Evlerio.Module.HausarztPlus.Text.SR.TextSearch_Name, Dorrezo.Evlerio.Module.HausarztPlus.Text.SR.TextSearch_Name, flySearchWindowOut);
        }

        /// <summary>
        /// After the window is ensured, it is looked up again in view by windowKey and handed the
        /// writing. The method returns the same key as the three-argument overload.
        /// </summary>
        public string AddNewSearchWindowToSubView(SubView view, string windowKey, bool flySearchWindowOut, Dorrezo.Evlerio.Beo.Text.PatientWriting pw)
        {
            string searchWindowKey = this.AddNewSearchWindowToSubView(view, windowKey, flySearchWindowOut);
            ((TextSearchWindow)SearchWindow.GetSearchWindowByKey(windowKey, view)).SetValues(pw);
            return searchWindowKey;
        }

        /// <summary>
        /// Toggles the flyout keyed "textsearch" in the named subview of the active child window.
        /// If the flyout is visible and forceFlyout is false, all flyouts are hidden and focus
        /// returns to the view; otherwise the flyout is activated. Returns false when no such
        /// flyout exists or when activation throws, and the error is logged as a warning. The
        /// subview lookup runs before the try, so its exceptions reach the caller.
        /// </summary>
        public bool FlyoutTextSearch(string subViewKey, bool forceFlyout)
        {
            Guard.ArgumentNotNull<string>(subViewKey, nameof(subViewKey));
            SubView view = AppRuntime.LayoutManager.ActiveChildWindow.Views[subViewKey];
            try
            {
                TextSearchWindow flyoutControlFromKey;
                if ((flyoutControlFromKey = view.FlyoutControlFromKey("textsearch") as TextSearchWindow) == null)
                    return false;
                if (!forceFlyout && ((Control)flyoutControlFromKey).Visible)
                {
                    view.HideAllFlyoutWindows();
                    ((Control)view).Focus();
                }
                else
                    view.ActivateFlyoutWindow("textsearch");
                return true;
            }
            catch (Exception ex)
            {
                Log.Warn("error activating flyout textsearch", ex);
                return false;
            }
        }

        public Dorrezo.Evlerio.Beo.Text.PatientWriting PatientWritingToDB(Dorrezo.Evlerio.Beo.Text.PatientWriting v)
        {
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
                return service.PatientWritingToDB(v);
        }

        public Dorrezo.Evlerio.Beo.Text.PatientWriting PatientWritingFromDB(long patientWritingId)
        {
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
                return service.PatientWritingFromDB(patientWritingId);
        }

        public void PatientWritingDelete(long patientWritingId)
        {
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
                service.PatientWritingDelete(patientWritingId);
        }

        public void PatientWritingAndPhrDelete(long patientWritingId, SystemEntryType set)
        {
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
                service.PatientWritingAndPhrDelete(patientWritingId, set);
        }

        /// <summary>
        /// Rebinds cmb to the template files for the given type, cost center and care provider,
        /// each shown by name with the TemplateFile as its value. It then selects the first item
        /// whose text equals selectedValue. A null cmb does nothing, and an empty selectedValue
        /// leaves the default selection.
        /// </summary>
        public void GetCareProviderTemplateFiles(ComboBox cmb, TextType textType, long costCenterId, long careProviderId, string selectedValue)
        {
            if (cmb != null)
            {
                try
                {
                    // If cmb is still bound, WinForms throws on Items.Clear, and the catch then
                    // skips the unbinding as well. The later DataSource assignment replaces the
                    // binding either way.
                    cmb.Items.Clear();
                    cmb.DataSource = null;
                }
                catch
                {
                }
                using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
                {
                    List<ComboBoxItem> comboBoxItemList = new List<ComboBoxItem>();
                    foreach (TemplateFile templateFile in new List<TemplateFile>((IEnumerable<TemplateFile>)service.GetCareProviderTemplateFiles(textType, costCenterId, careProviderId)))
                        comboBoxItemList.Add(new ComboBoxItem(templateFile.Name, (object)templateFile));
                    cmb.DataSource = (object)comboBoxItemList;
                    cmb.DisplayMember = "Text";
                    cmb.ValueMember = "Tag";
                    // Returning here still disposes the proxy, because the return is inside the
                    // using block.
                    if (string.IsNullOrEmpty(selectedValue))
                        return;
                    foreach (ComboBoxItem comboBoxItem in cmb.Items)
                    {
                        if (comboBoxItem.Text.Equals(selectedValue))
                        {
                            cmb.SelectedItem = (object)comboBoxItem;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills cmb with header/footer templates: first a "&lt;keine Auswahl&gt;" item with a null
        /// value, then every collected template whose HFType matches the requested kind. Selection
        /// by selectedValue works as in GetCareProviderTemplateFiles.
        /// </summary>
        public void GetCareProviderHFTemplate(ComboBox cmb, TextType textType, long costCenterId, long careProviderId, string selectedValue)
        {
            if (cmb != null)
            {
                try
                {
                    cmb.Items.Clear();
                    cmb.DataSource = null;
                }
                catch
                {
                }
                CostCenter costCenter = CostCenter.FindByID(costCenterId);
                List<HeaderFooterTemplate> headerFooterTemplateList = new List<HeaderFooterTemplate>();
                // With a care provider, templates are gathered from every cost center of the first
                // organisation in which that provider has billing info, so the list can span
                // several cost centers. Otherwise only the given cost center's templates are used,
                // and an unknown cost center yields just the placeholder item.
                if (careProviderId != 0L)
                {
                    foreach (CostCenter costCenter1 in World.Instance.Organisations[0].CostCenters)
                    {
                        AbrechnungsInfo[] abrechnungsInfos = ((CostCenterBase)costCenter1).GetAbrechnungsInfos(CareProvider.FindByID(careProviderId));
                        if (abrechnungsInfos != null && abrechnungsInfos.Length != 0)
                            headerFooterTemplateList.AddRange((IEnumerable<HeaderFooterTemplate>)costCenter1.GetAllHFTemplates());
                    }
                }
                else if (costCenter != null)
                    headerFooterTemplateList.AddRange((IEnumerable<HeaderFooterTemplate>)costCenter.GetAllHFTemplates());
                // Letter maps to footer (Fuss) and TextTemplate to header (Kopf); other types are
                // compared unchanged. Example: for Letter, only templates whose HFType numerically
                // equals TextType.Fuss are listed.
                switch (textType)
                {
                    case TextType.Letter:
                        textType = TextType.Fuss;
                        break;
                    case TextType.TextTemplate:
                        textType = TextType.Kopf;
                        break;
                }
                List<ComboBoxItem> comboBoxItemList = new List<ComboBoxItem>();
                comboBoxItemList.Add(new ComboBoxItem("<keine Auswahl>", (object)null));
                foreach (HeaderFooterTemplate headerFooterTemplate in headerFooterTemplateList)
                {
                    // Both sides are widened to long, because HFType and TextType are compared by
                    // numeric value.
                    if ((long)headerFooterTemplate.HFType == (long)textType)
                        comboBoxItemList.Add(new ComboBoxItem(headerFooterTemplate.Short, (object)headerFooterTemplate));
                }
                cmb.DataSource = (object)comboBoxItemList;
                cmb.DisplayMember = "Text";
                cmb.ValueMember = "Tag";
                if (string.IsNullOrEmpty(selectedValue))
                    return;
                foreach (ComboBoxItem comboBoxItem in cmb.Items)
                {
                    if (comboBoxItem.Text.Equals(selectedValue))
                    {
                        cmb.SelectedItem = (object)comboBoxItem;
                        break;
                    }
                }
            }
        }

        public Margins GetMarginsFromFile(string fileName, bool asPoint)
        {
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
                return service.GetMarginsFromFile(fileName, asPoint);
        }

        #endregion

        #region IHausarztPlusService Members

        /// <summary>
        /// Both certificate methods pass passwords and certificate bytes straight to the backend
        /// and return its result.
        /// </summary>
        public OBVINORCertificate CreateCareProviderOBVINORCertificate(long ccId, long cpId, string passWord, string code, byte[] oldCertificate, string oldPassWord)
        {
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
                return service.CreateCareProviderOBVINORCertificate(ccId, cpId, passWord, code, oldCertificate, oldPassWord);
        }

        public OBVINORCertificate CreateCostCenterOBVINORCertificate(long ccId, long cpId, byte[] cpCertificate, string cpPassword)
        {
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
                return service.CreateCostCenterOBVINORCertificate(ccId, cpId, cpCertificate, cpPassword);
        }

        /// <summary>
        /// Returns true only for a non-null patient while the selected cost center has
        /// AbrechnungsArtIV set. Within that, it is true when the chosen care provider takes part
        /// in OBVINOR and the patient check reports IsInOBVINOR. As a fallback, an open AWH_01
        /// participation with no end date, together with an existing file at a fixed local path,
        /// also yields true.
        /// </summary>
        public bool CheckForOBVINORFunctions(Patient pat)
        {
            bool obvinorFunctionsAvailable = false;
            // The cost center is read through a freshly fetched IUserManagementService rather than
            // the _UserManagementService field.
            if (pat != null && Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().AbrechnungsArtIV)
            {
                CareProvider careProviderWithObvinorParticipation = this.GetCareProviderWithOBVINORParticipation(pat);
                if (careProviderWithObvinorParticipation != null)
                {
                    OBVINORCheckPatient obvinorCheckPatient = this.CheckOBVINORTeilnahmeState(pat, false);
                    obvinorFunctionsAvailable = careProviderWithObvinorParticipation.OBVINORParticipation && obvinorCheckPatient != null && obvinorCheckPatient.IsInOBVINOR;
                    if (!obvinorFunctionsAvailable && pat.Participations.Exists((Predicate<PatientParticipation>)(p =>
                    {
                        if (p.IdentifyingContractName.Equals("AWH_01"))
                            return !p.ParticipationUntil.HasValue;
                        return false;
                    })) && File.Exists("C:\\OBVINOR\\Debug.ElvoDor"))
                        obvinorFunctionsAvailable = true;
                }
            }
            return obvinorFunctionsAvailable;
        }

        private CareProvider GetCareProviderWithOBVINORParticipation(Patient p)
        {
            // Starts from the care provider chosen for this patient. If that one does not take
            // part, the first DMP care provider of the selected cost center that does take part
            // replaces it. If none does, the non-participating selection is returned, and the
            // caller then rejects it through OBVINORParticipation.
            CareProvider selectionValue = this._UserManagementService.GetCareProviderSelectionValue(p.PatientID);
            // A null selection skips the search and is returned as null, which makes
            // CheckForOBVINORFunctions return false.
            if (selectionValue != null && !selectionValue.OBVINORParticipation)
            {
                foreach (CareProvider assignedCareProvider in this._UserManagementService.GetSelectedCostCenter().GetCareProviders(AccountingMode.DMP))
                {
                    if (assignedCareProvider.OBVINORParticipation)
                    {
                        selectionValue = assignedCareProvider;
                        break;
                    }
                }
            }
            return selectionValue;
        }

        #endregion
    }
}
