/*
 * Declares a DiMus operation manager and a service that hands one out for a DiMusType, built
 * either from a form instance with its binding context and row ID or from a DigMusRow. The
 * manager's signatures form a chain: PrepareDiMus yields DocumentToBeSigned items, SignDiMus turns
 * them into SignedDocumentDTO items, and SendDiMus takes those and returns a status, outputting
 * the documents to print that PrintDiMus accepts; CancelDiMus also takes signed documents.
 */
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.PatientManagement;
using System.Windows.Forms;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Common.Services;
namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Provides the public operations of a DiMus operation manager.
    /// </summary>
    public interface IDiMusOperationManager
    {
        /// <summary>
        /// This overload loads by an existing dynamic form row ID; the next one builds from a
        /// prefilled DataContext plus form name, validity date, patient, cost center and care
        /// provider.
        /// </summary>
        bool LoadDiMus(long DynFormRowID);
        bool LoadDiMus(DataContext prefilledDataContext, string formUniqueName, System.DateTime formValidFrom, Patient patient,
            Dorrezo.Evlerio.Security.CostCenterBase costCenter, Dorrezo.Evlerio.Security.CareProvider careProvider);
        System.Collections.Generic.List<Beo.TelematikInfrastruktur.DocumentToBeSigned> PrepareDiMus();
        System.Collections.Generic.List<Beo.TelematikInfrastruktur.SignedDocumentDTO> SignDiMus(
            System.Collections.Generic.List<Beo.TelematikInfrastruktur.DocumentToBeSigned> documentsToBeSigned);
        DiMusOperationStatus SendDiMus(System.Collections.Generic.List<Beo.TelematikInfrastruktur.SignedDocumentDTO> documentsToSend, 
            out System.Collections.Generic.List<Beo.TelematikInfrastruktur.SignedDocumentDTO> documentsToPrint);
        DiMusOperationStatus CancelDiMus(System.Collections.Generic.List<Beo.TelematikInfrastruktur.SignedDocumentDTO> documentsToCancel);
        DiMusOperationStatus PrintDiMus(System.Collections.Generic.List<Beo.TelematikInfrastruktur.SignedDocumentDTO> documentsToPrint);
    }

    /// <summary>
    /// Provides DiMus operation managers for the given document type.
    /// </summary>
    public interface IDiMusOperationService : IService
    {
        IDiMusOperationManager GetOperationsManagerInstance(DiMusType typeForOpMan, IComponentQueryable formInstance,
            Dorrezo.Fxr.Foundation.BindingContext bindingCtx, long dynFormRowID);
        IDiMusOperationManager GetOperationsManagerInstance(DiMusType typeForOpMan, DigMusRow dmRow);
    }
}
