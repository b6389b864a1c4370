/*
 * Implements the eAU variant of the DiMus steps (prepare, sign, send, cancel and print) on top of
 * DiMusOperationsManager, which the constructors feed with either a DigMusRow or a form context.
 * The signatures chain the steps: prepared documents go into SignDiMus, its signed documents go
 * into SendDiMus, and the documentsToPrint output of SendDiMus fits PrintDiMus. Every step calls
 * AssertInitialisation. Sign and send report an empty input list in a modal message box. Cancel
 * and print instead return an Error status, and they do so before the initialisation check.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;
using Dorrezo.Common.Util;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.DigMus
{
    /// <summary>Basis-Implementierung der DiMusOperationManagers für eArbeitsunfähigkeitsbescheinigungen</summary>
    public class eAUOperationsManager : DiMusOperationsManager
    {
        /// <summary>
        /// Passes neither a row nor a form context to the base class.
        /// </summary>
        public eAUOperationsManager()
        {
        }

        public eAUOperationsManager(Beo.PatientManagement.DigMusRow dmRow) : base(dmRow)
        {
        }

        public eAUOperationsManager(IComponentQueryable formInstance, Dorrezo.Fxr.Foundation.BindingContext bindingContext, long dynFormRowID) : base (formInstance, bindingContext, dynFormRowID)
        {
        }


        
        public override List<DocumentToBeSigned> PrepareDiMus()
        {
            AssertInitialisation();
            return null;
        }



        public override List<SignedDocumentDTO> SignDiMus(List<DocumentToBeSigned> documentsToBeSigned)
        {
            AssertInitialisation();
            // A null or empty list is reported to the user with a modal error box, and the caller
            // receives null.
            if (documentsToBeSigned.IsNullOrEmpty())
            {
                MessageBox.Show("Signierung nicht erfolgreich: Liste der zu signierenden Dokumente ist leer.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            return null;
        }


        public override DiMusOperationStatus SendDiMus(List<SignedDocumentDTO> documentsToSend, out List<SignedDocumentDTO> documentsToPrint)
        {
            AssertInitialisation();
            // As an out parameter, documentsToPrint is assigned before any return, so even the
            // early exit hands back an empty list.
            documentsToPrint = new List<SignedDocumentDTO>();
            if (documentsToSend.IsNullOrEmpty())
            {
                MessageBox.Show("Versand nicht erfolgreich: Keine zu sendenden Verordnungen übermittelt.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            CareProvider careProvider = _bindingContext.Get<CareProvider>();
            // The cost center ID taken below is the AnnexID when the cost center is a
            // CostCenterAnnex, otherwise its own ID.
            CostCenterBase ccBase = _bindingContext.Get<CostCenterBase>();
            // gelingt somit auch, wenn die AB einem Überweiser zugeordnet ist.
            long ccID = (ccBase is CostCenterAnnex) ? ((CostCenterAnnex)ccBase).AnnexID : ccBase.ID;

            return new DiMusOperationStatus();
        }



        /// <inheritdoc />
        /// <summary>Storniert vorhandene AUs</summary>
        /// <param name="documentsToCancel">Liste der als zu stornierenden markierten AUs</param>
        /// <returns>Statusobjekt der Schnittstellenoperation</returns>
        public override DiMusOperationStatus CancelDiMus(List<SignedDocumentDTO> documentsToCancel)
        {
            // Unlike sign and send, an empty cancel list is not shown to the user. It comes back
            // as an Error status with a details text.
            if (documentsToCancel.IsNullOrEmpty())
            {
                return new DiMusOperationStatus() { Details = "Keine zu löschenden Verordnungen vorhanden", OutCome = DiMusOperationOutcome.Error };
            }

            AssertInitialisation();
            return null;
        }


        public override DiMusOperationStatus PrintDiMus(List<SignedDocumentDTO> documentsToPrint)
        {
            // An empty print list also returns an Error status without a message box, and this
            // happens before AssertInitialisation runs.
            if (documentsToPrint.IsNullOrEmpty())
            {
                return new DiMusOperationStatus() { Details = "Keine zu druckenden Verordnungen vorhanden", OutCome = DiMusOperationOutcome.Error };
            }

            AssertInitialisation();
            // Any non-empty list after the initialisation check results in an OK status.
            DiMusOperationStatus toReturn = new DiMusOperationStatus();
            toReturn.OutCome = DiMusOperationOutcome.OK;
            return toReturn;
        }
    }
}
