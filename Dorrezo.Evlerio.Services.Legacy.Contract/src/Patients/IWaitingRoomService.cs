/*
 * Declares the SOAP contract for waiting rooms: listing and creating rooms, and adding, reading,
 * moving, reprioritising and removing patient entries in them; callers must dispose
 * implementations because the interface extends IDisposable.
 */
using System;
using System.Dynamic;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.PatientManagement.SmartObjects;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Patients {
    /// <summary>
    /// Uses the same binding namespace as the patient management binding.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name = "WaitingRoomServiceBinding", Namespace = "http://dorrezo.de/p4m", ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true)]
    public interface IWaitingRoomService :System.IDisposable {
        /// <summary>
        /// Rooms are selected by organisationID, costCenterId and ccAnnexId together.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        WaitingRoom[] GetWaitingRooms(long organisationID, long costCenterId, long ccAnnexId);

        /// <summary>
        /// Takes an array, so several entries can be created in one call.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        void CreateWaitingRoomEntry(WaitingRoomEntry[] waitingRoomEntry);

        [System.Web.Services.WebMethodAttribute()]
        void UpdateWaitingRoomEntry(WaitingRoomEntry wre);

        [System.Web.Services.WebMethodAttribute()]
        WaitingRoom CreateWaitingRoom(WaitingRoom waitingRoom);

        /// <summary>
        /// Entries are addressed here by the pair of patient id and room id, while UpdatePriority
        /// addresses one by its own entry id.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        WaitingRoomEntry GetWaitingRoomEntry(long patientID, long waitingRoomID);

        [System.Web.Services.WebMethodAttribute()]
        void RemovePatientFromWaitingRoom(long patientID, long waitingRoomID);

        [System.Web.Services.WebMethodAttribute()]
        long GetWaitingRoomEntriesCount(long waitingRoomID);

        /// <summary>
        /// The caller names the source room as well as the target, and gets only a bool back.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        bool MovePatientBetweenWRs(long patientID, long fromWRID, long toWRID);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteWaitingRoom(long waitingRoomId);

        [System.Web.Services.WebMethodAttribute()]
        bool GetWaitingRoomIsClearAfterCall(long waitingRoomId);

        [System.Web.Services.WebMethodAttribute()]
        void UpdatePriority(WaitingPriority wp, long waitingRoomEntryId);

        /// <summary>
        /// The sorting number is set for a whole waiting room, not per entry.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        void UpdateSorting(long waitingRoomId, int sortingNumber);

        [System.Web.Services.WebMethodAttribute()]
        void ClearEveryDay();
    }
}
