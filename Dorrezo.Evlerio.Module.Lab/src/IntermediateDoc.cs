/*
 * Gives the shared lab UI code one access point over three document kinds: LDT import, to-do list
 * and import protocol. The constructor accepts only those three kinds and stores the document in
 * exactly one typed field. Each member then dispatches by testing the fields in the order LDT
 * import, import protocol, to-do list. The import protocol document is handled as read-only: it
 * never reports open changes, ignores mapping and cost-center notifications, and has no deletion
 * list. The class also runs order and patient searches, keeps the latest results, and raises
 * OrderSearchCompleted or PatientSearchCompleted when a search finishes.
 */
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Lab;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using System;
using Dorrezo.Evlerio.Security;
using System.Data;
using Dorrezo.Evlerio.Client.UI;


namespace Dorrezo.Evlerio.Module.Lab
{
    /// <summary>
    /// Internal document as inmediate access to LdtImportDocument and ToDoListDocument
    /// </summary>
    internal class IntermediateDoc
    {       
        #region Private Members

        private Document _ParentDoc;
        private LDTImportDocument _LdtImportDoc;
        private ToDoListDocument _ToDoListDoc;
        private ImportProtocolDocument _ImportProtocolDoc;
        /// <summary>
        /// Starts empty and is replaced by every order search, including one that reports an error.
        /// </summary>
        private List<Order> _OrderList = new List<Order>();
        /// <summary>
        /// Null until a patient search finishes without an error.
        /// </summary>
        private DataSet _PatientSearchResult;

        private IPatientManagementService _PatientService = ServiceManager.GetService<IPatientManagementService>();
        #endregion Private Members

        internal IntermediateDoc(Document document)
        {
            _ParentDoc = document;

            // A null document fails every is test, so it throws here just like an unsupported type
            // does.
            if ((!(_ParentDoc is LDTImportDocument)) && (!(_ParentDoc is ToDoListDocument)) && (!(_ParentDoc is ImportProtocolDocument)))
            {
                throw new ArgumentException("Wrong type of document for parent.");
            }

            // Exactly one of the three typed fields is set. The later else branches depend on this
            // to reach the to-do list document.
            if (_ParentDoc is LDTImportDocument)
            {
                _LdtImportDoc = _ParentDoc as LDTImportDocument;
            }
            else if (_ParentDoc is ImportProtocolDocument)
            {
                _ImportProtocolDoc = _ParentDoc as ImportProtocolDocument;
            }
            else
            {
                _ToDoListDoc = _ParentDoc as ToDoListDocument;
            }
        }


        #region Internal Properties


        internal LabHelper.DisplayMode CurrentDisplayMode
        {
            get {
                    if (_LdtImportDoc != null) { return _LdtImportDoc.CurrentDisplayMode; }
                    else if (_ImportProtocolDoc != null) { return _ImportProtocolDoc.CurrentDisplayMode; }
                    else { return _ToDoListDoc.CurrentDisplayMode; } }
        }

        internal List<Finding> DataSource
        {
            get
                {
                    // For LDT import, the findings come from the data package header. For import
                    // protocol, they are the list from the last GetFindings call, which can be
                    // null. For the to-do list, they are its to-do findings.
                    if (_LdtImportDoc != null) { return _LdtImportDoc.DataPackageHeader.FindingList; }
                    else if (_ImportProtocolDoc != null) { return _ImportProtocolDoc.FindingList; }
                    else { return _ToDoListDoc.ToDoFindingList; }
                }
        }

        internal List<Order> OrderSearchResult
        {
            get
            {
                return _OrderList;
            }
        }

        internal DataSet PatientSearchResult
        {
            get
            {
                return _PatientSearchResult;
            }
        }


        internal bool HasOpenChanges
        {
            get
            {
                if (_LdtImportDoc != null)
                {
                    return _LdtImportDoc.HasUnsavedImportData;
                }
                else if (_ImportProtocolDoc != null)
                {
                    // An import protocol never has unsaved changes, so closing it never needs a
                    // save prompt.
                    return false;
                }
                else
                {
                    return _ToDoListDoc.HasOpenChangesInToDo;
                }
            }
            // Only a to-do list document stores the value. For the other two, the assignment is
            // ignored.
            set
            {
                if (_ToDoListDoc != null)
                {
                    _ToDoListDoc.HasOpenChangesInToDo = value;
                }
            }
        }

        #endregion Internal Properties


        #region Internal Methods

        internal void OnFindingIsMapped()
        {
            if (_LdtImportDoc != null)
            {
                _LdtImportDoc.OnFindingIsMapped();
            }
            else if (_ImportProtocolDoc != null)
            { }
            else
            {
                _ToDoListDoc.OnFindingIsMapped();
            }
        }

        /// <summary>
        /// Only the LDT import document reacts. The to-do list and import protocol documents do
        /// nothing.
        /// </summary>
        internal void OnCostCenterChanged()
        {
            if (_LdtImportDoc != null)
            {
                _LdtImportDoc.OnCostCenterChanged();
            }
            else if (_ImportProtocolDoc != null)
            { }            
        }

        /// <summary>
        /// Only the to-do list document keeps a deletion list. For the other two, this call and
        /// RemoveFindingFromDeletionList do nothing.
        /// </summary>
        internal void AddFindingToDeletionList(Finding finding)
        {
            if (_ToDoListDoc != null)
            {
                _ToDoListDoc.AddFindingToDeletionList(finding);
            }
        }

        internal void RemoveFindingFromDeletionList(Finding finding)
        {
            if (_ToDoListDoc != null)
            {
                _ToDoListDoc.RemoveFindingFromDeletionList(finding);
            }
        }

        internal string GetLdtInfoText(Finding finding)
        {
            string ldtInfo = string.Empty;

            // For LDT import, the text comes from the package header and the finding argument is
            // not used. If the header or the laboratory is null, the result is the empty string.
            if (_LdtImportDoc != null)
            {
                if (_LdtImportDoc.DataPackageHeader != null && _LdtImportDoc.Laboratory != null)
                {
                    ldtInfo = string.Format(SR.ManualAssignmentLdtInfo,
                         _LdtImportDoc.DataPackageHeader.ArztName,
                         _LdtImportDoc.DataPackageHeader.CustomerNumber,
                         _LdtImportDoc.DataPackageHeader.LabName
                        );
                }
            }
            else
            {
                // For the other two documents, the text comes from the finding, so the finding and
                // its Laboratory must not be null.
                ldtInfo = string.Format(SR.ManualAssignmentLdtInfo,
                        finding.FK0203Praxisbez,
                        finding.CustomerNumber,
                        finding.Laboratory.Name
                       );
            }
            return ldtInfo;
        }


        internal void PerformOrderSearch(OrderSearchCriteria criteria, bool isBackgroundSearch)
        {
            if (criteria == null)
            {
                // A null criteria object is replaced by a default one, so the caller's argument is
                // never required.
                criteria = new OrderSearchCriteria();
            }
        

            // For to-do list and import protocol documents, the document's cost center overrides
            // whatever the criteria held. For LDT import, the criteria's cost center is left
            // unchanged.
            if (_ToDoListDoc != null)
            {
                criteria.CostCenterID = _ToDoListDoc.CostCenterContext.ID;
            }
            else if (_ImportProtocolDoc != null)
            {
                criteria.CostCenterID = _ImportProtocolDoc.CostCenterContext.ID;
            }            

            using (OrderSearch orderSearch = new OrderSearch(criteria))
            {
                string resultErrorMessage;
                _OrderList = orderSearch.PerformOrderSearch(out resultErrorMessage);
                // The error text is shown only when it is not empty and the search is not a
                // background search. The result list is replaced and the event is raised either
                // way.
                if (resultErrorMessage != string.Empty && !isBackgroundSearch)
                    MessageDialog.Show(AppRuntime.LayoutManager.MainWindow, resultErrorMessage);
            }
            
            if (OrderSearchCompleted != null)
            {
                OrderSearchCompleted(this, EventArgs.Empty);
            }
        }

        internal void PerformPatientSearch(string pToSearchFor, Object pSender)
        {
            // The result is read as pairs of message and data set. A non-empty key with a null
            // data set counts as an error. The error is shown, the method returns, the previous
            // result is kept and no event is raised. For example, a single entry keyed "" holding
            // a data set makes that set the result. An empty dictionary leaves patients null, so
            // the result becomes null and the event still fires.
            IDictionary<string, DataSet> result = _PatientService.FindPatientsForAppointment(pToSearchFor);
            DataSet patients = null;
            foreach (string s in result.Keys)
            {
                patients = result[s];
                if (s != string.Empty && patients == null)
                {
                    MessageDialog.ShowError(AppRuntime.LayoutManager.MainWindow, s);
                    return;
                }
            }

            // If there are several entries, the data set of the last one enumerated becomes the
            // result.
            _PatientSearchResult = patients;

            if (PatientSearchCompleted != null)
            {
                // Raised with the caller's sender and null event arguments, not with this object.
                PatientSearchCompleted(pSender, null);
            }
        }

        #endregion Internal Methods

        #region Event Methods

        public event EventHandler OrderSearchCompleted;
        public event EventHandler PatientSearchCompleted;

        #endregion Event Methods
    }
}
