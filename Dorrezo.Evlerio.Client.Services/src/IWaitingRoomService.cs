/*
 * Waiting room operations: listing rooms for a party and cost center, creating, re-sorting and
 * deleting rooms, counting and saving entries, and closing open common search views.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Services
{
    public interface IWaitingRoomService : IService, ICommonService
    {
        WaitingRoom[] GetWaitingRooms(long partyID, CostCenterBase ccb);

        /// <summary>
        /// Returns a WaitingRoom rather than void, so the caller gets the created room back.
        /// </summary>
        WaitingRoom CreateWaitingRoom(WaitingRoom waitingRoom);

        long GetWaitingRoomEntriesCount(long waitingRoomID);

        void DeleteWaitingRoom(long waitingRoomID);

        void SaveWaitingRoomEntry(WaitingRoomEntry wre);

        void UpdateWaitingRoomSorting(long waitingRoomID, int sortingNumber);

        bool SaveWaitingRoomEntryAfterCheckUp(WaitingRoomEntry wre);

        /// <summary>
        /// Closes all opened CommonSearch-views.
        /// </summary>
        void CloseCommonSearchView();
    }
}
