using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;

// ReSharper disable once CheckNamespace
namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.DigMus
{
    /// <summary>
    /// Base of the managers of a digital form (eRezept, eAU): it holds the form instance and its
    /// binding context, or the stored row, and the patient, cost center, care provider and
    /// current Schein the document is made for. The kinds prepare, sign, send, cancel and print.
    /// </summary>
    public abstract class DiMusOperationsManager : IDiMusOperationManager
    {
        protected IComponentQueryable _formInstance;
        protected BindingContext _bindingContext;
        protected long _dynFormRowID;
        protected DigMusRow _digMusRow;
        protected Dorrezo.Evlerio.Beo.PatientManagement.Patient _currentPatient;
        protected CostCenterBase _currentCostCenter;
        protected CareProvider _currentCareProvider;
        protected Schein _currentSchein;

        /// <summary>The value of the checked one of the form's radio buttons with these ids (null where none is checked).</summary>
        protected string GetGroupValueOfRadioButton(string[] ids)
        {
            foreach (string id in ids)
            {
                KeyValuePair<string, string> value = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormPluginSet.GetGroupValueOfRadioButton(_formInstance, id);
                if (value.Value != null)
                    return value.Value;
            }
            return null;
        }

        protected DiMusOperationsManager()
        {
        }

        /// <summary>For a stored document: its cost center and care provider come from the row.</summary>
        protected DiMusOperationsManager(DigMusRow dmRow)
        {
            _digMusRow = dmRow;
            if (dmRow != null)
            {
                _currentCostCenter = CostCenter.FindByID(dmRow.CostCenterId);
                _currentCareProvider = CareProvider.FindByID(dmRow.CareProviderId);
                if (dmRow.Patient != null)
                    LoadPatient(dmRow.Patient.PatientId);
            }
        }

        /// <summary>For a form being filled in.</summary>
        protected DiMusOperationsManager(IComponentQueryable formInstance, BindingContext bindingContext, long dynFormRowID)
        {
            _formInstance = formInstance;
            _bindingContext = bindingContext;
            _dynFormRowID = dynFormRowID;
        }

        /// <summary>Takes the stored form row the document belongs to.</summary>
        public virtual bool LoadDiMus(long DynFormRowID)
        {
            _dynFormRowID = DynFormRowID;
            return DynFormRowID > 0;
        }

        /// <summary>Takes the patient, cost center and care provider a new document is made for.</summary>
        public virtual bool LoadDiMus(DataContext prefilledDataContext, string formUniqueName, DateTime formValidFrom, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient,
            CostCenterBase costCenter, CareProvider careProvider)
        {
            if (patient == null)
                return false;
            _currentPatient = patient;
            _currentCostCenter = costCenter;
            _currentCareProvider = careProvider;
            _currentSchein = GetCurrentSchein(patient.PatientID);
            return true;
        }

        public abstract List<DocumentToBeSigned> PrepareDiMus();
        public abstract List<SignedDocumentDTO> SignDiMus(List<DocumentToBeSigned> documentsToBeSigned);
        public abstract DiMusOperationStatus SendDiMus(List<SignedDocumentDTO> documentsToSend, out List<SignedDocumentDTO> documentsToPrint);
        public abstract DiMusOperationStatus CancelDiMus(List<SignedDocumentDTO> documentsToCancel);
        public abstract DiMusOperationStatus PrintDiMus(List<SignedDocumentDTO> documentsToPrint);

        /// <summary>
        /// A manager works on a form instance or on a stored row; one made without either cannot
        /// run an operation.
        /// </summary>
        protected void AssertInitialisation()
        {
            if (_formInstance == null && _digMusRow == null)
                throw new InvalidOperationException("The DiMus operations manager has neither a form instance nor a stored row.");
        }

        private void LoadPatient(long patientId)
        {
            IPatientManagementService pmService = ServiceManager.GetService<IPatientManagementService>();
            if (pmService != null)
                _currentPatient = pmService.GetPatientByID(patientId, AppRuntime.MainWindow);
            _currentSchein = GetCurrentSchein(patientId);
        }

        private static Schein GetCurrentSchein(long patientId)
        {
            IScheinManagementService smService = ServiceManager.GetService<IScheinManagementService>();
            if (smService == null)
                return null;
            List<Schein> scheine = smService.GetCurrentScheinByPatientId(patientId, AppRuntime.MainWindow);
            return scheine != null && scheine.Count > 0 ? scheine[0] : null;
        }
    }
}
