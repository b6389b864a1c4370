/*
 * Opens a patient form as a subview of the active child window, fills its controls from the form's
 * stored XML, writes the controls back to XML, stores it, and prints it. OpenSubView picks a
 * stored record or builds a new one. For a current IV schein, it may clone a patient cluster
 * template from the matching integrated care contract. It then builds a key from form type, form
 * id and patient id, and either reuses the subview with that key or creates a new one and calls
 * LoadData. Save walks the same controls as LoadData, in the same order, with the same Tag-based
 * naming, so the two stay symmetric. The print methods save pending changes before printing.
 * OpenSubView sets the shared fields `_FormData`, `_EasyFormType`, `_Patient` and
 * `_EasyFormsView`, so it has to run before LoadData, Save or any print call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.HausarztPlus.Analyses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using System.Xml;
using PatientClusterContainer = Dorrezo.Evlerio.Security.Wrapper.PatientClusterContainer;

namespace Dorrezo.Evlerio.Module.Patient.EasyForms
{
    using PatientClusterRequest = Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.PatientClusterRequest;
    using ContainerTools = Dorrezo.Evlerio.Beo.Common.ContainerTools;
    /// <summary>
    /// Der Controller für  DynamicFormular
    /// </summary>
    class EasyFormsController : IDisposable
    {
        /// <summary>
        /// PhrService
        /// </summary>
        IPatientRecordService _phrService = ServiceManager.GetService<IPatientRecordService>();
        /// <summary>
        /// PmService
        /// </summary>
        IPatientManagementService _pmService = ServiceManager.GetService<IPatientManagementService>();
        /// <summary>
        /// SmService
        /// </summary>
        IScheinManagementService _smService = ServiceManager.GetService<IScheinManagementService>();
        /// <summary>
        /// UmService
        /// </summary>
        IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();
        
        /// <summary>
        /// Patient captured from the record service when OpenSubView runs with an active child
        /// window. It feeds the subview key, the cluster request and the print descriptor, and
        /// Dispose clears it.
        /// </summary>
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient _Patient;
        #region Property - PatientCluster
        /// <summary>
        /// PatientCluster
        /// </summary>
        private PatientClusterContainer _PatientCluster;
        /// <summary>
        /// Gets or sets the PatientCluster
        /// </summary>
        internal PatientClusterContainer PatientCluster
        {
            // Holds a clone of the contract's cluster template, set by OpenSubView when the
            // current IV schein leads to one with data. A non-null value is what lets a form other
            // than KollegialeZwischenuntersuchung open.
            get { return _PatientCluster; }
            set { _PatientCluster = value; }
        }
        #endregion
        /// <summary>
        /// EasyFormsView
        /// </summary>
        private EasyFormsView _EasyFormsView;
        /// <summary>
        /// _EasyFormType
        /// </summary>
        private PatientEasyFormType _EasyFormType;
        /// <summary>
        /// Id des Formulars
        /// </summary>
        private long _EasyFormId;
        /// <summary>
        /// Formulardaten
        /// </summary>
        private PatientEasyForm _FormData;
        /// <summary>
        /// Gets the FormData
        /// </summary>
        public PatientEasyForm FormData
        {
            // Returns the record set by OpenSubView, or the object returned by the last Save. Save
            // checks that returned object for null, so callers get whatever the storage service
            // handed back.
            get { return _FormData; }
        }
        /// <summary>
        /// Typ des Forms
        /// </summary>
        public PatientEasyFormType ViewType
        {
            // Returns the form type given to the most recent OpenSubView call.
            get { return _EasyFormType; }
        }
        #region Property DynamicFormView
        /// <summary>
        /// Gets the DynamicFormView
        /// </summary>
        public EasyFormsView View
        {
            // Null until OpenSubView creates or finds a view, and null again after Dispose.
            get { return _EasyFormsView; }
        }
        #endregion
        #region CloseView
        /// <summary>
        /// CloseView
        /// </summary>
        internal void CloseView(object sender, CommandEventArgs e)
        {
            // Does nothing when no view was opened. Otherwise it removes the view by its key from
            // whichever child window is active at the time of the call.
            if (_EasyFormsView != null)
            {
                AppRuntime.LayoutManager.ActiveChildWindow.RemoveSubView(_EasyFormsView.Key);
            }
        }
        #endregion
        #region (Re)Create Views
        #region CreateSubViewInstance()
        /// <summary>
        /// Returns a new view instance.
        /// </summary>
        /// <param name="uniqueKey">The subview designation key.</param>
        /// <returns>A view instance.</returns>
        private EasyFormsView CreateSubViewInstance(string uniqueKey)
        {
            // A view is created only once per controller. Later calls return the existing instance
            // whatever uniqueKey is passed, so the key only takes effect on the first call.
            if (_EasyFormsView == null)
            {
                _EasyFormsView = new EasyFormsView(this, uniqueKey);
                // Runs once, right after construction and before LoadData walks the view's
                // controls.
                _EasyFormsView.ShowDynamicForm();
            }
            return _EasyFormsView;
        }
        #endregion
        #endregion
        #region Operations
        #region GetNumberOfMonths
        /// <summary>
        /// GetNumberOfMonths
        /// </summary>
        /// <returns>Anzahl Monate</returns>
        internal int GetNumberOfMonths()
        {
            // The container is keyed by the current user's id and a path that contains the
            // workstation name, so the month count is stored per user and per computer.
            // SetNumberOfMonths uses the same path, so both methods read and write the same value.
            IPropertyContainer propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(
                Security.World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath("/EasyFormsView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);
            // Falls back to 6 when no "LastXMonth" value has been stored yet.
            return propertyContainer.GetInt32("LastXMonth", 6);
        }
        #endregion

        #region OpenSubView(PatientEasyFormType dfvt)
        /// <summary>
        /// OpenSubView(PatientEasyFormType dfvt)
        /// </summary>
        /// <param name="dfvt">PatientEasyFormType dfvt</param>
        internal void OpenSubView(PatientEasyFormType dfvt)
        {
            // Passing 0 skips the database read, so a new empty record is built for the current
            // patient.
            OpenSubView(dfvt, 0);
        }
        #endregion

        #region OpenSubView(PatientEasyFormType dfvt, long easyFormID)
        /// <summary>
        /// OpenSubView(PatientEasyFormType dfvt, long easyFormID)
        /// </summary>
        /// <param name="dfvt">PatientEasyFormType dfvt</param>
        /// <param name="easyFormID">FormularId, wenn eins vorhanden sein sollte</param>
        /// <param name="CopyData">true, wenn die InformationsXml kopiert werden soll</param>
        internal void OpenSubView(PatientEasyFormType dfvt, long easyFormID, bool CopyData = false)
        {
            PatientEasyForm pdf = null;
            // Ids of 0 or below leave pdf null, so the next overload builds a new record instead
            // of loading one.
            if (easyFormID > 0)
            {
                // The legacy patient management service is fetched for this one read and disposed
                // by the using block.
                using (var pms = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                {
                    pdf = pms.PatientEasyFormFromDB(easyFormID);
                }
            }
            // CopyData is passed through. When it is set, the loaded form serves only as a source
            // of old target values and is not itself reopened.
            OpenSubView(dfvt, pdf, CopyData);
        }
        /// <summary>
        /// OpenSubView(PatientEasyFormType dfvt, PatientDynamicFormular pdf)
        /// </summary>
        /// <param name="dfvt">PatientEasyFormType dfvt</param>
        /// <param name="pef">Formulardaten</param>
        /// <param name="CopyData">true, wenn die InformationsXml kopiert werden soll</param>
        internal void OpenSubView(PatientEasyFormType dfvt, PatientEasyForm pef, bool CopyData = false)
        {
            // Holds the loaded form only in copy mode, for merging its nominal values into the
            // fresh template further down.
            var olddata = (PatientEasyForm)null;
            _EasyFormType = dfvt;
            // In copy mode the given form is moved to olddata and pef is cleared. A fresh record
            // is then built below, and the original stored record is left as it was.
            if (CopyData)
            {
                olddata = pef;
                pef = null;
            }

            _FormData = pef;
            // A new record gets the selected cost center, today's date, no XML data, the current
            // patient and the requested type. Its Id is whatever a new PatientEasyForm carries,
            // and that Id then goes into the subview key.
            if (_FormData == null) // neues erstellen
            {
                _FormData = new PatientEasyForm();
                _FormData.CostCenterId = _umService.GetSelectedCostCenter().ID;
                _FormData.Created = DateTime.Today;
                _FormData.Data = null;
                _FormData.PatientId = _phrService.CurrentPatient.PatientID;
                _FormData.PatientEasyFormType = _EasyFormType;
            }
            _EasyFormId = _FormData.Id;

            // All of the following work runs only with an active child window, including setting
            // _Patient and opening the view. Without one, the call ends having set only the type
            // and the form data.
            IChildWindow ic = AppRuntime.LayoutManager.ActiveChildWindow;
            if (ic != null)
            {
                // _Patient is refreshed from the record service on every open, so it follows the
                // currently selected patient.
                if (_phrService != null) _Patient = _phrService.CurrentPatient;
                if (_smService != null)
                {
                    if (_smService.CurrentSchein != null)
                    {
                        // The chain of checks looks up the integrated care contract for the IV
                        // schein's patient participation. The lookup uses the selected cost center
                        // and today's date, and a template is cloned only when that contract has a
                        // cluster with data. Any missing link leaves _PatientCluster as it was.
                        if (_smService.CurrentSchein is IvSchein)
                        {
                            IvSchein iv = _smService.CurrentSchein as IvSchein;
                            if (iv != null)
                            {
                                if (iv.PatientParticipation != null)
                                {
                                    // The contract is resolved by cost center, the participation's
                                    // identifying contract name and today's date, so the same
                                    // schein can map to a different contract on another day.
                                    var icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(_umService.GetSelectedCostCenter(), iv.PatientParticipation.IdentifyingContractName, DateTime.Today);
                                    if (icc != null)
                                    {
                                        if (icc.PatientCluster != null)
                                        {
                                            if (icc.PatientCluster.HasData)
                                            {
                                                // Schablon kopieren
                                                _PatientCluster = icc.PatientCluster.Clone();

                                                // ggf alte Daten mit erhalten
                                                if (olddata != null)
                                                {
                                                    // The old form's XML is parsed into a separate
                                                    // container so its values can be read without
                                                    // touching the freshly cloned template.
                                                    PatientClusterContainer patientCluster = new PatientClusterContainer();
                                                    patientCluster.ParseXml(olddata.Data);
                                                    // ggf. vorhandene Werte sichern

                                                    var oldTVFromNew = _PatientCluster.TargetValues.TargetValues;
                                                    // For each old target value, the first template
                                                    // entry with the same Code receives the old nominal
                                                    // value. Codes found only in the old data are
                                                    // dropped, and codes found only in the template keep
                                                    // the template's value. Only NominalValue is carried
                                                    // over, not RealValue. Example: old data {A: 7.0, C:
                                                    // 3}, template {A: empty, B: 5} gives A = 7.0, B =
                                                    // 5, and C is not kept.
                                                    foreach (var tv in patientCluster.TargetValues.TargetValues)
                                                    {
                                                        var ttv = oldTVFromNew.Where(w => w.Code == tv.Code).FirstOrDefault();
                                                        if (ttv != null) ttv.NominalValue = tv.NominalValue;
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Key = DefaultSubViewKey + numeric form type + "_" + form id + "_" + patient id.
                // For example, type 3, form 42 and patient 1001 give the prefix followed by
                // "3_42_1001". Each stored form of a patient therefore maps to at most one open
                // subview.
                string key = EasyFormsView.DefaultSubViewKey + ((int)dfvt).ToString() + "_" + _FormData.Id.ToString() + "_" + _Patient.PatientID.ToString();

                // Check if subview is already created
                foreach (KeyValuePair<string, SubView> kvp in AppRuntime.LayoutManager.ActiveChildWindow.Views)
                {
                    // An existing EasyFormsView with the same key is adopted as this controller's
                    // view and activated, and the method returns. LoadData is not called in this
                    // case, so the values already shown in that view are kept.
                    SubView sw = kvp.Value;
                    if (sw is EasyFormsView)
                    {
                        if (sw.Key.Equals(key))
                        {
                            _EasyFormsView = sw as EasyFormsView;
                            AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(sw.Key);
                            return;
                        }
                    }
                }

                // A KollegialeZwischenuntersuchung form always opens. Every other type opens only
                // when a cluster template was found above, either now or by an earlier call on
                // this controller.
                if (ViewType == PatientEasyFormType.KollegialeZwischenuntersuchung || _PatientCluster != null)
                {
                    _EasyFormsView = CreateSubViewInstance(key);
                    // Returns without adding anything to the window when no view instance is
                    // available.
                    if (_EasyFormsView == null) return;
                    // Controls are filled from the stored XML before the view is added to the
                    // window.
                    LoadData();

                    // Layout is suspended while the view is inserted, so it is laid out once after
                    // being added rather than during insertion.
                    _EasyFormsView.SuspendLayout();
                    ic.AddSubView(key, _EasyFormsView, ContainerTools.GetDisplayText(dfvt));
                    _EasyFormsView.ResumeLayout();
                    // Activated by the view's own key, which is the key built above when the view
                    // was just created.
                    ic.ActivateSubView(_EasyFormsView.Key);
                }
                else
                {
                    // Shown when no cluster template is available. No view is added and nothing is
                    // loaded.
                    MessageDialog.ShowInformation(ViewType == PatientEasyFormType.KollegialeZwischenuntersuchung ? "Das Formular konnte nicht geöffnet werden." : "Das Formular Patientencluster konnte nicht geöffnet werden, bitte wählen Sie in der Patienteninformation den entsprechenden Schein aus.");
                }
            }
        }
        #endregion

        #region SetNumberOfMonths
        /// <summary>
        /// SetNumberOfMonths
        /// </summary>
        /// <param name="month">Anzahl Monate</param>
        internal void SetNumberOfMonths(int month)
        {
            // Negative counts are stored as 0. For example, -3 is saved as 0, and
            // GetNumberOfMonths then returns 0 rather than its default of 6.
            if (month < 0) month = 0;
            IPropertyContainer propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(
                Security.World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath("/EasyFormsView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);
            propertyContainer.SetInt32("LastXMonth", month);
            // The property service persists the change right away; only SetInt32 on its own would
            // not store it.
            AppRuntime.PropertyService.SaveProperties(propertyContainer);
        }
        #endregion
        #endregion

        #region Data

        #region Load
        /// <summary>
        /// Load
        /// </summary>
        internal void LoadData()
        {
            // Without stored XML (a new record), the controls keep the defaults set when the view
            // was built. Malformed XML makes LoadXml throw.
            if (_FormData.Data != null)
            {
                XmlDocument xd = new XmlDocument();
                xd.LoadXml(_FormData.Data);
                XmlElement tele = null;

                string txt = string.Empty;
                // Controls are visited depth first, with each control's descendants before the
                // control itself. This is the same order Save uses.
                foreach (Control c in GetControls(_EasyFormsView))
                {
                    // Controls whose Tag reads "NoData" are skipped here and in Save, so they are
                    // never loaded from or stored into the XML.
                    if (c.Tag == null || (c.Tag != null && c.Tag.ToString() != "NoData"))
                    {
                        // Only these seven control types are mapped. Any other control, including
                        // containers returned by GetControls, is ignored.
                        if ((c is CheckBox || c is TextBox || c is RadioButton || c is ComboBox || c is DateTimePicker || c is TargetValueControl) || (c is PreventLevelControl))
                        {
                            // The element name is normally the control name. Target value and
                            // prevent level controls use their Code instead, matching how Save
                            // names their elements.
                            string elementStr = c.Name;
                            string attrStr = string.Empty;
                            if (c is TargetValueControl)
                                elementStr = ((TargetValueControl)c).Code;
                            else if (c is PreventLevelControl)
                                elementStr = ((PreventLevelControl)c).Code;

                            // With a Tag, the Tag becomes the element name and the name or code
                            // becomes a Name filter, matching Save's <Tag Name="..."> layout. For
                            // example, checkbox chkA with Tag "Findings" is read from
                            // //Findings[@Name='chkA'].
                            if (c.Tag != null)
                            {
                                attrStr = elementStr;
                                elementStr = c.Tag.ToString(); // Tags are set to the name of the xml element to save data in
                            }

                            // The "//" path finds the first matching element anywhere in the
                            // document, so if two elements share a name, only the first is read.
                            XmlNode node = null;
                            if (!String.IsNullOrEmpty(attrStr))
                                node = xd.SelectSingleNode("//" + elementStr + "[@Name='" + attrStr + "']");
                            else
                                node = xd.SelectSingleNode("//" + elementStr); // Tags are set to the name of the xml element to save data in

                            // If the element is missing, the control is left unchanged. Save omits
                            // unchecked boxes, empty text and similar cases, so this is the normal
                            // outcome for them.
                            if (node != null)
                            {


                                tele = node as XmlElement;
                                if (tele != null)
                                {
                                    // Attribute V is read as a bool, and a missing or unparsable
                                    // value counts as false.
                                    if (c is CheckBox)
                                    {
                                        ((CheckBox)c).Checked = GetBoolFromElement(tele, SR.XML_Attribute_V);
                                    }
                                    else if (c is RadioButton)
                                    {
                                        // A radio button is only ever set to checked, never
                                        // cleared. This pairs with Save, which writes radio
                                        // buttons only when they are checked.
                                        bool bol = GetBoolFromElement(tele, SR.XML_Attribute_V);
                                        if (bol)
                                            ((RadioButton)c).Checked = bol;
                                    }
                                    else if (c is TextBox)
                                    {
                                        ((TextBox)c).Text = GetStringFromElement(tele, SR.XML_Attribute_V);
                                    }
                                    else if (c is ComboBox)
                                    {
                                        ComboBox cb = c as ComboBox;
                                        // The value is applied only when the list already has
                                        // items. The stored V string is assigned as SelectedValue.
                                        if (cb != null && cb.Items.Count > 0)
                                        {
                                            ((ComboBox)c).SelectedValue = GetStringFromElement(tele, SR.XML_Attribute_V);
                                        }
                                    }
                                    else if (c is DateTimePicker)
                                    {
                                        ((DateTimePicker)c).Value = GetDateTimeFromElement(tele, SR.XML_Attribute_V);
                                    }
                                    else if (c is TargetValueControl)
                                    {
                                        // The control's existing target value is updated in place,
                                        // or a new one is created if it has none. Nominal and real
                                        // values are overwritten only when their attributes exist,
                                        // which mirrors Save writing them only when present.
                                        TargetValueControl tvc = c as TargetValueControl;
                                        TargetValue tv = tvc.Value;
                                        if (tv == null)
                                            tv = new TargetValue();

                                        if (tele.HasAttribute(SR.XML_Attribute_NominalValue))
                                            tv.NominalValue = GetDoubleFromElement(tele, SR.XML_Attribute_NominalValue);
                                        if (tele.HasAttribute(SR.XML_Attribute_RealValue))
                                            tv.RealValue = GetDoubleFromElement(tele, SR.XML_Attribute_RealValue);
                                        // Assigning Value back hands the updated object to the
                                        // control, which also matters for a newly created
                                        // TargetValue.
                                        tvc.Value = tv;
                                    }
                                    else if (c is PreventLevelControl)
                                    {
                                        // Only Selected is restored, from V. The other prevent
                                        // level fields keep whatever the control already holds.
                                        PreventLevelControl plc = c as PreventLevelControl;
                                        PreventLevel pl = plc.Value;
                                        if (pl == null)
                                            pl = new PreventLevel();

                                        pl.Selected = GetBoolFromElement(tele, SR.XML_Attribute_V);
                                        plc.Value = pl;
                                    }

                                }
                            }
                        }
                    }
                }
            }

        }
        #endregion

        #region Save
        /// <summary>
        /// Speichert Daten
        /// </summary>
        /// <param name="sender">Quelle</param>
        /// <param name="e">Navigationsargumente</param>
        internal void Save(object sender, CommandEventArgs e)
        {
            // Every save builds a new document from the current control values, so an element for
            // a control that is now empty simply drops out. The root's V holds the form type's
            // display text.
            XmlDocument xd = new XmlDocument();
            XmlElement r = xd.CreateElement("DynamicFormular"); // Mit String ist nicht rateratsam, da häufig Umlaute Probleme machen.
            r.SetAttribute(SR.XML_Attribute_V, ContainerTools.GetDisplayText(_EasyFormType));

            xd.AppendChild(r);
            XmlElement tele = null;

            // Uses the same traversal and "NoData" filter as LoadData, so every element written
            // here can be read back there.
            foreach (Control c in GetControls(_EasyFormsView))
            {
                if (c.Tag == null || (c.Tag != null && c.Tag.ToString() != "NoData"))
                {
                    if (c is CheckBox)
                    {
                        // Only checked boxes are written, so V is always "True". An unchecked box
                        // leaves no element at all.
                        if (((CheckBox)c).Checked)
                        {
                            // With a non-empty Tag, the element is named by the Tag and carries
                            // the control name in Name; otherwise it is named by the control
                            // itself. Several controls sharing one Tag produce sibling elements
                            // that differ only in Name.
                            if (c.Tag != null && !String.IsNullOrEmpty(c.Tag.ToString()))
                            {
                                tele = xd.CreateElement(c.Tag.ToString()); // met dem Tag werden die Speicherns-ElementenNamen gesetzt
                                tele.SetAttribute(SR.XML_Attribute_Name, c.Name);
                            }
                            else
                                tele = xd.CreateElement(c.Name);

                            tele.SetAttribute(SR.XML_Attribute_V, ((CheckBox)c).Checked.ToString());
                            r.AppendChild(tele);
                        }
                    }
                    else if (c is RadioButton)
                    {
                        // Like checkboxes, only checked radio buttons are written, which matches
                        // LoadData only ever setting them to checked.
                        if (((RadioButton)c).Checked)
                        {
                            if (c.Tag != null && !String.IsNullOrEmpty(c.Tag.ToString()))
                            {
                                tele = xd.CreateElement(c.Tag.ToString()); // met dem Tag werden die Speicherns-ElementenNamen gesetzt
                                tele.SetAttribute(SR.XML_Attribute_Name, c.Name);
                            }
                            else
                                tele = xd.CreateElement(c.Name);

                            tele.SetAttribute(SR.XML_Attribute_V, ((RadioButton)c).Checked.ToString());
                            r.AppendChild(tele);
                        }
                    }

                    else if (c is TextBox)
                    {
                        // Empty text is not written, so clearing a text box removes its element on
                        // the next save.
                        if (!String.IsNullOrEmpty(((TextBox)c).Text))
                        {
                            if (c.Tag != null && !String.IsNullOrEmpty(c.Tag.ToString()))
                            {
                                tele = xd.CreateElement(c.Tag.ToString()); // met dem Tag werden die Speicherns-ElementenNamen gesetzt
                                tele.SetAttribute(SR.XML_Attribute_Name, c.Name);
                            }
                            else
                                tele = xd.CreateElement(c.Name);

                            tele.SetAttribute(SR.XML_Attribute_V, ((TextBox)c).Text);
                            r.AppendChild(tele);
                        }
                    }
                    else if (c is ComboBox)
                    {
                        // Written only when a non-empty value is selected; the value's string form
                        // becomes V.
                        if (((ComboBox)c).SelectedValue != null && !String.IsNullOrEmpty(((ComboBox)c).SelectedValue.ToString()))
                        {
                            if (c.Tag != null && !String.IsNullOrEmpty(c.Tag.ToString()))
                            {
                                tele = xd.CreateElement(c.Tag.ToString()); // met dem Tag werden die Speicherns-ElementenNamen gesetzt
                                tele.SetAttribute(SR.XML_Attribute_Name, c.Name);
                            }
                            else
                                tele = xd.CreateElement(c.Name);

                            tele.SetAttribute(SR.XML_Attribute_V, ((ComboBox)c).SelectedValue.ToString());
                            r.AppendChild(tele);
                        }
                    }

                    else if (c is DateTimePicker)
                    {
                        // The date is written as day.month.year. LoadData reads it back with
                        // DateTime.TryParse under the current culture.
                        if (((DateTimePicker)c).Value > DateTime.MinValue)
                        {
                            if (c.Tag != null && !String.IsNullOrEmpty(c.Tag.ToString()))
                            {
                                tele = xd.CreateElement(c.Tag.ToString()); // met dem Tag werden die Speicherns-ElementenNamen gesetzt
                                tele.SetAttribute(SR.XML_Attribute_Name, c.Name);
                            }
                            else
                                tele = xd.CreateElement(c.Name);

                            tele.SetAttribute(SR.XML_Attribute_V, ((DateTimePicker)c).Value.ToString("dd.MM.yyyy"));
                            r.AppendChild(tele);
                        }
                    }
                    else if (c is TargetValueControl)
                    {
                        // A target value is written whenever the control holds one. Element naming
                        // follows the same Tag rule, but with the Code in place of the control
                        // name.
                        TargetValueControl tvc = c as TargetValueControl;
                        TargetValue tv = tvc.Value;
                        if (tv != null)
                        {
                            if (c.Tag != null && !String.IsNullOrEmpty(c.Tag.ToString()))
                            {
                                tele = xd.CreateElement(c.Tag.ToString()); // met dem Tag werden die Speicherns-ElementenNamen gesetzt
                                tele.SetAttribute(SR.XML_Attribute_Name, tv.Code);
                            }
                            else
                                tele = xd.CreateElement(tv.Code);

                            tele.SetAttribute(SR.XML_Attribute_CodeName, tv.Name);
                            tele.SetAttribute(SR.XML_Attribute_DayDateValidFrom, tv.DayDateValidFrom.ToString("dd.MM.yyyy"));
                            tele.SetAttribute(SR.XML_Attribute_DayDateValidUntil, tv.DayDateValidUntil.ToString("dd.MM.yyyy"));
                            tele.SetAttribute(SR.XML_Attribute_Description, tv.Description);
                            tele.SetAttribute(SR.XML_Attribute_HasDecimalPlaces, tv.HasDecimalPlaces.ToString());
                            // Numbers use the current culture's ToString, so a decimal can come
                            // out with a comma. GetDoubleFromElement accepts either a comma or a
                            // dot; for example, "7,5" is read back as 7.5.
                            tele.SetAttribute(SR.XML_Attribute_MaxValue, tv.MaxValue.ToString());
                            tele.SetAttribute(SR.XML_Attribute_MinValue, tv.MinValue.ToString());
                            // Nominal and real values are written only when set, which matches
                            // LoadData's HasAttribute checks that leave them untouched otherwise.
                            if (tv.NominalValue.HasValue)
                                tele.SetAttribute(SR.XML_Attribute_NominalValue, tv.NominalValue.ToString());
                            if (tv.RealValue.HasValue)
                                tele.SetAttribute(SR.XML_Attribute_RealValue, tv.RealValue.ToString());

                            r.AppendChild(tele);
                        }
                    }
                    else if (c is PreventLevelControl)
                    {
                        // A prevent level is written whenever the control holds one, with Selected
                        // stored in V.
                        PreventLevelControl plc = c as PreventLevelControl;
                        PreventLevel pl = plc.Value;
                        if (pl != null)
                        {
                            if (c.Tag != null && !String.IsNullOrEmpty(c.Tag.ToString()))
                            {
                                tele = xd.CreateElement(c.Tag.ToString()); // met dem Tag werden die Speicherns-ElementenNamen gesetzt
                                tele.SetAttribute(SR.XML_Attribute_Name, pl.Code);
                            }
                            else
                                tele = xd.CreateElement(pl.Code);

                            tele.SetAttribute(SR.XML_Attribute_CodeName, pl.Name);
                            tele.SetAttribute(SR.XML_Attribute_DayDateValidFrom, pl.DayDateValidFrom.ToString("dd.MM.yyyy"));
                            tele.SetAttribute(SR.XML_Attribute_DayDateValidUntil, pl.DayDateValidUntil.ToString("dd.MM.yyyy"));
                            tele.SetAttribute(SR.XML_Attribute_Description, pl.Description);
                            tele.SetAttribute(SR.XML_Attribute_V, pl.Selected.ToString());
                            r.AppendChild(tele);
                        }
                    }
                }
            }

            // Builds the same new record as OpenSubView when none is held, for example after a
            // previous save returned null.
            if (_FormData == null) // neues erstellen
            {
                _FormData = new PatientEasyForm();
                _FormData.CostCenterId = _umService.GetSelectedCostCenter().ID;
                _FormData.Created = DateTime.Today;
                _FormData.Data = null;
                _FormData.PatientId = _phrService.CurrentPatient.PatientID;
                _FormData.PatientEasyFormType = _EasyFormType;
            }

            // The legacy service is fetched for this one save and disposed by the using block.
            using (var pms = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>()) // Beo.PatientManagement setzen
            {

                //Ab Version 3 wichtig für die Chronologie
                // DocumentationDate oder DocumentationStart kann vorhanden sein, dann nehmen
                // ansonsten anderes Datum aus den Formular-Daten nehmen
                DateTime datum = DateTime.Today;
                // The form date comes from the V of a DocumentationDate element, otherwise from a
                // dtpDate element, otherwise it is today. If a V fails to parse, TryParse leaves
                // DateTime.MinValue rather than today.
                XmlNode el = xd.SelectSingleNode("//DocumentationDate");
                if (el != null)
                {
                    DateTime.TryParse(el.Attributes["V"].Value, out datum);
                }
                else
                {
                    el = xd.SelectSingleNode("//dtpDate");
                    if (el != null)
                    {
                        DateTime.TryParse(el.Attributes["V"].Value, out datum);
                    }
                }

                // Date is set before Data, and both are stored together in the single call below.
                _FormData.Date = datum;

                _FormData.Data = xd.InnerXml;
                // The object returned by the service replaces the held record, so later saves and
                // the FormData property use what storage handed back.
                _FormData = pms.PatientEasyFormToDB(_FormData);
                // The view is marked unchanged only when a record comes back. On null, the view
                // stays marked changed and the next save builds a new record.
                if (_FormData != null)
                    _EasyFormsView.Changed = false;

            }

        }

        #endregion
        #endregion

        #region Aktionsbuttons

        /// <summary>
        /// Hausarztplus - Cluster
        /// </summary>
        internal void DetectPatientCluster()
        {
            using (Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
            {
                // This runs only when the current schein is an IvSchein. The request is assembled
                // from the selected care provider, the participation's contract name, the cost
                // center, the insurance card data and the patient.
                var schein = _smService.CurrentSchein as IvSchein;
                if (schein != null)
                {
                    PatientClusterRequest pcr = new PatientClusterRequest();
                    pcr.CareProviderId = _umService.SelectedCareProvider.ID;
                    pcr.Contract = schein.PatientParticipation.IdentifyingContractName;
                    pcr.CostCenterId = _umService.GetSelectedCostCenter().ID;
                    // The card is looked up on the loaded patient first, then through the patient
                    // management service by the schein's KvkId.
                    KVK kvk = _Patient.GetKvkById(schein.KvkId);
                    
                    if (kvk == null)
                        kvk = _pmService.GetKvkByKvkID(schein.KvkId);

                    pcr.Ik = kvk.IK;

                    // Uses the first entry of the selected care provider's number values.
                    pcr.LANR = _umService.SelectedCareProviderNumber.Value[0];
                    pcr.MemberShipId = kvk.MembershipID;
                    pcr.PatientId = _Patient.PatientID;
                    pcr.TestTransfer = false;
                    pcr.PatientCluster = new PatientClusterContainer();
                    // TargetValuesReached is set to true before the stored XML is parsed into the
                    // container.
                    pcr.PatientCluster.TargetValuesReached = true;
                    if (_FormData.Data != null)
                    {
                        pcr.PatientCluster.ParseXml(_FormData.Data);
                    }
                    // Without disease levels in the parsed cluster, an information message is
                    // shown and the method returns.
                    if (pcr.PatientCluster.GetDeseaseLevels() == null || pcr.PatientCluster.GetDeseaseLevels().Count == 0)
                    {
                        MessageDialog.ShowInformation(SR.EasyFormsView_DeseaseLevelMissing);
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// Layout Helper for CP
        /// </summary>
        /// <returns></returns>
        private IPrintDocumentDescriptor CreateCentralPrintdocument()
        {
            CentralPrintItem itm = null;

            // The descriptor uses the patient id as its DocumentID, the view's name and type
            // string, and the form type's display text as caption. Every print path starts from
            // it.
            itm = new CentralPrintItem();
            itm.UserID = Security.World.Instance.CurrentUser.ID;
            itm.ServiceGUID = _phrService.ServiceID.ToString();
            itm.DocumentID = _Patient.PatientID;
            itm.DocumentName = _EasyFormsView.Name;
            itm.DocumentType = _EasyFormsView.ToString();
            itm.CostCenterID = _umService.GetSelectedCostCenter().ID;
            itm.DocumentTypeCaption = ContainerTools.GetDisplayText(_EasyFormType);
            itm.PatientID = _Patient.PatientID;
            return itm;
        }

        /// <summary>
        /// Briefbuttons Drucken
        /// </summary>
        /// <param name="descriptor">Printjob</param>
        /// <param name="showPreview">Printjob</param>
        /// <param name="showSettings">Printjob</param>
        internal IPrintDocumentDescriptor PrintDynamicForm(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {

            // Pending edits are saved first, so the stored record matches what gets printed.
            if (_EasyFormsView.Changed)
                Save(null, null);

            var formularId = descriptor.DocumentID;

            var ep = new EasyFormsPrint();

            // Printing data is taken from the live controls and the view's Sum, not from the
            // stored XML. This call is outside the try block, so its exceptions reach the caller.
            ep.CreatePrintingData(_EasyFormType, _Patient, GetControls(_EasyFormsView), _EasyFormsView.Sum);
            
            // Any failure from here on is caught. SuccessfulPrinted is set to false, an error is
            // shown, and the descriptor is still returned.
            try
            {
                byte[] buffer = ep.Print();
                // A fixed file name in the temp folder is used, so each print overwrites the
                // previous PDF.
                string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Patientenformular.pdf");
                System.IO.File.WriteAllBytes(path, buffer);

                IPdfHandlingService service = ServiceManager.GetService<IPdfHandlingService>();
                using (IPrintService ps = ServiceManager.GetService<IPrintService>())
                {
                    // A missing print service throws here, and the catch below turns that into the
                    // print error message.
                    if (ps == null)
                    {
                        throw new Exception("print service not found.");
                    }
                    // Default settings are built from the descriptor. Preview does not use them,
                    // and the settings dialog can replace them.
                    var pr = ps.CreatePrintSettings(descriptor);
                    if (showPreview)
                    {
                        // Preview opens the PDF in a viewer and counts as successfully printed.
                        service.ShowPDFInAnyViewer(path, true);
                        descriptor.SuccessfulPrinted = true;
                    }
                    else
                    {
                        if (showSettings)
                        {
                            // The settings chosen in the dialog replace the defaults.
                            pr = ps.ShowPrintSettings(descriptor);
                        }
                        // Prints only when the settings allow it. Otherwise SuccessfulPrinted is
                        // left unchanged.
                        if (pr.IsPrintingAllowed)
                        {
                            service.Print(path, pr.PrintingSettings.ProfilePrinterSettings, pr.PrintingSettings.ProfilePageSettings);
                            descriptor.SuccessfulPrinted = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                descriptor.SuccessfulPrinted = false;
                MessageDialog.ShowError(SR.PrintError);
            }
            return descriptor;
        }

        /// <summary>
        /// Briefbuttons Drucken
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void PrintDynamicForm(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            // Prints directly with default settings, without a preview or the settings dialog.
            PrintDynamicForm(descriptor, false, false);
        }

        /// <summary>
        /// Briefbuttons Drucken Preview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void PrintPreviewDynamicForm(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            // Only the preview path sets a document version on the descriptor.
            descriptor.DocumentVersion = "1.0";
            PrintDynamicForm(descriptor, true, false);
        }

        /// <summary>
        /// Briefbuttons Drucken Einstellungen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void PrintSettingsDynamicForm(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();

            // Opens the printer settings dialog before printing.
            PrintDynamicForm(descriptor, false, true);
        }

        /// <summary>
        /// Briefbuttons CentralPrint
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void PrintDynamicForm2CentralPrint(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            if (descriptor == null) throw new ArgumentNullException("NULL");
            using (IPrintService ps = ServiceManager.GetService<IPrintService>())
            {
                if (ps == null)
                {
                    throw new Exception("print service not found.");
                }
                // Hands the descriptor to the print service's central print queue. This path does
                // not save the form or build a PDF.
                ps.Put2CentralPrint(descriptor);
            }

        }

        #endregion

        #region misc

        /// <summary>
        /// get child objects from form control
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        public IEnumerable<Control> GetControls(Control form)
        {
            // Recursive and lazy, yielding each child's descendants before the child itself. For
            // example, panel P containing text box T yields T, then P. Container controls are
            // yielded too, and callers filter by type.
            foreach (Control childControl in form.Controls)
            {
                foreach (Control grandChild in GetControls(childControl))
                    yield return grandChild;
                yield return childControl;
            }
        }

        /// <summary>
        /// Wert von Bool Attribut
        /// </summary>
        /// <param name="ele"></param>
        /// <param name="attr"></param>
        /// <returns></returns>
        private bool GetBoolFromElement(XmlElement ele, string attr)
        {
            bool b = false;
            // bool.TryParse accepts "True" or "true". A missing attribute reads as an empty
            // string, which gives false.
            bool.TryParse(ele.GetAttribute(attr), out b);
            return b;
        }

        /// <summary>
        /// Wert von DateTime Attribut
        /// </summary>
        /// <param name="ele"></param>
        /// <param name="attr"></param>
        /// <returns></returns>
        private DateTime GetDateTimeFromElement(XmlElement ele, string attr)
        {
            DateTime dt = DateTime.MinValue;
            // Parsing follows the current culture, and DateTime.MinValue is returned when the
            // attribute is missing or invalid.
            DateTime.TryParse(ele.GetAttribute(attr), out dt);
            return dt;
        }

        /// <summary>
        /// Wert von Double Attribut
        /// </summary>
        /// <param name="ele"></param>
        /// <param name="attr"></param>
        /// <returns></returns>
        private double GetDoubleFromElement(XmlElement ele, string attr)
        {
            double d = 0;
            // Commas become dots before parsing with the invariant culture, so "7.5" and "7,5"
            // both read as 7.5 under any culture. On failure the result is 0, not null.
            double.TryParse(ele.GetAttribute(attr).Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d);
            return d;
        }

        /// <summary>
        /// Wert von String Attribut
        /// </summary>
        /// <param name="ele"></param>
        /// <param name="attr"></param>
        /// <returns></returns>
        private string GetStringFromElement(XmlElement ele, string attr)
        {
            // XmlElement.GetAttribute returns an empty string for a missing attribute, so callers
            // get "" rather than null.
            return ele.GetAttribute(attr);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Führt anwendungsspezifische Aufgaben durch, die mit der Freigabe, der Zurückgabe oder dem Zurücksetzen von nicht verwalteten Ressourcen zusammenhängen.
        /// </summary>
        public void Dispose()
        {
            // Only drops references. The view is not removed from its window or disposed, and
            // _pmService and _smService are kept.
            _EasyFormsView = null;
            _Patient = null;
            _phrService = null;
            _umService = null;
        }
        #endregion

        #region DescendedDateComparer
        /// <summary>
        /// Reverses the default date order, so sorting with it puts the latest date first.
        /// </summary>
        public class DescendedDateComparer : IComparer<DateTime>
        {
            public int Compare(DateTime x, DateTime y)
            {
                int res = Comparer<DateTime>.Default.Compare(x, y);
                // Negating the default result turns earlier-before-later into
                // later-before-earlier. For example, comparing an earlier x to a later y yields -1
                // by default and 1 here.
                return 0 - res;
            }
        }
        #endregion

    }
}
