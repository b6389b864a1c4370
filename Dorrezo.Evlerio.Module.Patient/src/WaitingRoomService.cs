/*
 * Implements the client waiting room service by forwarding each call to a service proxy. A new
 * proxy is obtained per call and disposed when the call finishes. SaveWaitingRoomEntryAfterCheckUp
 * first checks the patient's existing waiting room entries and, depending on the result and a
 * schedule setting, refuses or asks the user before creating the entry. CloseCommonSearchView
 * closes the open child windows whose document ID matches one of five fixed IDs. The remaining
 * members give the service's description, name and fixed ID.
 */
using System;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.UI;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// The unqualified IWaitingRoomService used inside the methods is a different, disposable
    /// interface from the one implemented here; it comes from the imported namespaces.
    /// </summary>
    public class WaitingRoomService : Dorrezo.Evlerio.Client.Services.IWaitingRoomService
    {
        #region IWaitingRoomService Members

        public WaitingRoom CreateWaitingRoom(WaitingRoom waitingRoom)
        {
            using (IWaitingRoomService proxy = Dorrezo.Common.Services.ServiceManager.GetService<IWaitingRoomService>())
            {
                return proxy.CreateWaitingRoom(waitingRoom);
            }
        }

        public WaitingRoom[] GetWaitingRooms(long partyID, CostCenterBase ccb)
        {
            using (IWaitingRoomService proxy = Dorrezo.Common.Services.ServiceManager.GetService<IWaitingRoomService>())
            {
                // The cost center is split into ID and annex ID. With no cost center the call
                // sends (partyID, 0, 0). A plain cost center with ID 7 sends (partyID, 7, 0). A
                // CostCenterAnnex with ID 7 and annex 3 sends (partyID, 7, 3).
                return proxy.GetWaitingRooms(partyID, ccb != null ? ccb.ID : 0, ccb != null && ccb is CostCenterAnnex ? ((CostCenterAnnex)ccb).AnnexID : 0);
            }
        }

        public long GetWaitingRoomEntriesCount(long waitingRoomID)
        {
            using (IWaitingRoomService proxy = Dorrezo.Common.Services.ServiceManager.GetService<IWaitingRoomService>())
            {
                return proxy.GetWaitingRoomEntriesCount(waitingRoomID);
            }
        }


        public void DeleteWaitingRoom(long waitingRoomID)
        {
            using (IWaitingRoomService proxy = Dorrezo.Common.Services.ServiceManager.GetService<IWaitingRoomService>())
            {
                proxy.DeleteWaitingRoom(waitingRoomID);
            }
        }

        /// <summary>
        /// Update des WRE Objektes (SortFlag und Ankunftszeit)
        /// </summary>
        /// <param name="wre"></param>
        public void UpdateWaitingRoomEntry(WaitingRoomEntry wre)
        {
            using (IWaitingRoomService proxy = Dorrezo.Common.Services.ServiceManager.GetService<IWaitingRoomService>())
            {
                proxy.UpdateWaitingRoomEntry(wre);
            }
        }

        /// <summary>
        /// Anmelden bei der Wartezimmerverwaltung
        /// </summary>
        /// <param name="wre"></param>
        public void SaveWaitingRoomEntry(WaitingRoomEntry wre)
        {
            using (IWaitingRoomService proxy = Dorrezo.Common.Services.ServiceManager.GetService<IWaitingRoomService>())
            {
                // The single entry is sent as a one-element array. Unlike
                // SaveWaitingRoomEntryAfterCheckUp, no existing-entry check is made first.
                proxy.CreateWaitingRoomEntry(new WaitingRoomEntry[] { wre });
            }
        }

        public void UpdateWaitingRoomSorting(long waitingRoomID, int sortingNumber)
        {
            using (IWaitingRoomService proxy = Dorrezo.Common.Services.ServiceManager.GetService<IWaitingRoomService>())
            {
                proxy.UpdateSorting(waitingRoomID, sortingNumber);
            }
        }

        // PatientAnmeldung: Modification für Check-Up Warteräume
        public bool SaveWaitingRoomEntryAfterCheckUp(WaitingRoomEntry wre)
        {
            // The request carries the patient and the target room. The returned detail holds the
            // patient's entry counts for that room and for other current rooms.
            PatientWaitingRoomDetail detail = new PatientWaitingRoomDetail();
            detail.PatientID = wre.PatientID;
            detail.CurrentWRID = wre.WaitingRoomID;
            using (IPatientManagementService proxy = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>())
            {
                detail = proxy.GetPatientWREntriesCount(detail);
            }

            // A patient already in the target room is refused with a message, and nothing is
            // created.
            if (detail.CurrentWRECount >= 1)
            {
                // Den Patient kann man hier nicht anmelden, da er in diesem Wartezimmer bereits vorhanden ist
                MessageDialog.Show(AppRuntime.MainWindow, SR.PatientWaitingRoomSearchControl_PatientIsInWRInfo);
                return false;
            }

            // Entries in other current rooms may lead to a yes/no question. Entries only in past
            // rooms skip straight to creation.
            if (detail.CommonWRECount > 0)
            {
                // Der Patient ist in mindestens einem anderen aktuellen Wartezimmer angemeldet 
                // => Dialog entsprechend frage

                //GetScheduleProperties
                Dorrezo.Evlerio.Client.Services.IAppointmentService scheduleService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IAppointmentService>();
                Dorrezo.Evlerio.Client.Services.IUserManagementService umService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();

                bool showYesNoDialog = true;

                // The question is asked by default. It is skipped only when both services and a
                // schedule are available and that schedule's NoQuestionWhenMWR is set.
                if (scheduleService != null && umService != null)
                {
                    Dorrezo.Evlerio.Beo.Appointments.Schedule CCSchedule = new Dorrezo.Evlerio.Beo.Appointments.Schedule();
                    CCSchedule = scheduleService.GetScheduleProperties(umService.GetSelectedCostCenterPartyId());
                    if (CCSchedule != null)
                        showYesNoDialog = !CCSchedule.NoQuestionWhenMWR;
                }

                // The yes/no dialog appears only when showYesNoDialog is true. Answering No
                // returns false; Yes continues to creation.
                if (showYesNoDialog)
                if (MessageDialog.YesNo(AppRuntime.MainWindow, SR.PatientWaitingRoomSearchControl_PatientIsInWRQuestion,
                   MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return false;
                }
            }
            // else: Der Patient ist nur in "historischen" Wartezimmern angemeldet    

            using (IWaitingRoomService wrproxy = Dorrezo.Common.Services.ServiceManager.GetService<IWaitingRoomService>())
            {
                // Reaching this point means the entry is created and true is returned.
                wrproxy.CreateWaitingRoomEntry(new WaitingRoomEntry[] { wre });
            }
            return true;
        }

        // Alle suchviews schließen
        public void CloseCommonSearchView()
        {
            // Matches each open child window's document ID against five fixed IDs and closes those
            // that match.
            foreach (IChildWindow currentWindow in Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ChildWindows)
            {
                if (currentWindow.Document.DocumentId == "#WAITINGROOMVIEW#" ||
                    currentWindow.Document.DocumentId == "#SEARCHVIEW#" ||
                    currentWindow.Document.DocumentId == "#HPPATIENTSEARCHVIEW#" ||
                    currentWindow.Document.DocumentId == "#DOCTORLISTVIEW#" ||
                    currentWindow.Document.DocumentId == "#ADDRESSLISTVIEW#")
                {
                    currentWindow.Close();
                }
            }
        }

        #endregion

        #region IService Members

        public string Description
        {
            get
            {
                return "Provides access to the waitingroom servicers (create/show waitingroom)";
            }
        }

        public void Initialize()
        {
        }

        public string Name
        {
            get
            {
                // The class does not override ToString, so the name is the type's full name.
                return this.ToString();
            }
        }

        public Guid ServiceID
        {
            get
            {
                // A new Guid is built on each read, but always from the same fixed value.
                return new Guid("C3480CA9-7579-4d17-8502-558BB5EFF2C3");
            }
        }

        public void Shutdown()
        {
        }

        #endregion
    }
}
