/*
 * Exposes waiting room management as a SOAP web service under a WSE 3 policy. Each method is a
 * thin pass-through to DataAccessWaitingRoom. Every call creates its own DbContext and data access
 * object, makes exactly one data layer call and disposes the context, so calls share no state and
 * need no set order. No method here begins a transaction, so whether a call's writes are atomic is
 * left to the data layer. Any exception, including one from creating the context, is rethrown as a
 * SoapException with the original message and a fault code named after the exception type.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;

using Microsoft.Web.Services3;

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.ServerModule.PatientManagement
{
    /// <summary>
    /// The WebService name and namespace set the service's identity in its description, and
    /// PolicyAttribute applies the WSE 3 policy named ServerPolicy to every web method of the
    /// class.
    /// </summary>
    [WebService(Name = "WaitingRoomService", Namespace = "http://dorrezo.example/p4m")]
    [PolicyAttribute("ServerPolicy")]
    public class WaitingRoomService : IWaitingRoomService, IDisposable
    {
        #region Members of IWaitingRoomService

        /// <summary>
        /// The party, cost center and annex ids are passed through unchanged, so how zero or
        /// unknown ids are treated is decided by the data layer.
        /// </summary>
        public Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom[] GetWaitingRooms(long partyID, long costCenterId, long ccAnnexId)
        {
            try
            {
                // The context is created inside the try, so a connection failure also reaches the
                // client as a SoapException.
                using (DbContext dbContext = new DbContext())
                {
                    DataAccessWaitingRoom da = new DataAccessWaitingRoom(dbContext);
                    // The array is produced before the using block ends, so the context is
                    // disposed only after the query has run.
                    return da.GetWaitingRooms(partyID, costCenterId, ccAnnexId);
                }
            }
            catch (Exception e)
            {
                throw new SoapException(e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
            }
        }

        /// <summary>
        /// Returns the object that the data layer gives back from the create call, which need not
        /// be the instance passed in.
        /// </summary>
        public Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom CreateWaitingRoom(Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom waitingRoom)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    DataAccessWaitingRoom da = new DataAccessWaitingRoom(dbContext);
                    return da.CreateWaitingRoom(waitingRoom);
                }
            }
            catch (Exception e)
            {
                throw new SoapException(e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
            }
        }

        /// <summary>
        /// The whole array goes to the data layer in one call, and nothing is checked here for a
        /// null or empty array.
        /// </summary>
        public void CreateWaitingRoomEntry(Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry[] waitingRoomEntry)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    DataAccessWaitingRoom da = new DataAccessWaitingRoom(dbContext);
                    da.CreateWaitingRoomEntry(waitingRoomEntry);
                }
            }
            catch (Exception e)
            {
                throw new SoapException(e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
            }
        }

        /// <summary>
        /// Sends the single entry to the data layer as received, with no validation in this method.
        /// </summary>
        public void UpdateWaitingRoomEntry(Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry wre)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    DataAccessWaitingRoom da = new DataAccessWaitingRoom(dbContext);
                    da.UpdateWaitingRoomEntry(wre);
                }
            }
            catch (Exception e)
            {
                throw new SoapException(e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
            }
        }

        /// <summary>
        /// The data layer's success flag is returned unchanged, and a false result is not turned
        /// into an exception, so callers must check it.
        /// </summary>
        public bool MovePatientBetweenWRs(long patientID, long fromWRID, long toWRID)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    DataAccessWaitingRoom da = new DataAccessWaitingRoom(dbContext);
                    return da.MovePatientBetweenWRs(patientID, fromWRID, toWRID);
                }
            }
            catch (Exception e)
            {
                throw new SoapException(e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
            }
        }

        /// <summary>
        /// Looks up the entry by the pair of patient id and waiting room id. Whatever the data
        /// layer returns for a missing pair is passed straight back.
        /// </summary>
        public Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry GetWaitingRoomEntry(long patientID, long waitingRoomID)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    DataAccessWaitingRoom da = new DataAccessWaitingRoom(dbContext);
                    return da.GetWaitingRoomEntry(patientID, waitingRoomID);
                }
            }
            catch (Exception e)
            {
                throw new SoapException(e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
            }
        }

        /// <summary>
        /// Like the lookup above, this identifies the entry by patient id and waiting room id, not
        /// by an entry id.
        /// </summary>
        public void RemovePatientFromWaitingRoom(long patientID, long waitingRoomID)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    DataAccessWaitingRoom da = new DataAccessWaitingRoom(dbContext);
                    da.RemovePatientFromWaitingRoom(patientID, waitingRoomID);
                }
            }
            catch (Exception e)
            {
                throw new SoapException(e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
            }
        }

        /// <summary>
        /// The count comes back as a long straight from the data layer, computed inside the open
        /// context.
        /// </summary>
        public long GetWaitingRoomEntriesCount(long waitingRoomID)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    DataAccessWaitingRoom da = new DataAccessWaitingRoom(dbContext);
                    return da.GetWaitingRoomEntriesCount(waitingRoomID);
                }
            }
            catch (Exception e)
            {
                throw new SoapException(e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
            }
        }

        /// <summary>
        /// Deletes the room by id in a single data layer call. Entries still in the room are
        /// handled however the data layer handles them.
        /// </summary>
        public void DeleteWaitingRoom(long waitingRoomId)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    DataAccessWaitingRoom da = new DataAccessWaitingRoom(dbContext);
                    da.DeleteWaitingRoom(waitingRoomId);
                }
            }
            catch (Exception e)
            {
                throw new SoapException(e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
            }
        }

        /// <summary>
        /// Returns the room's flag exactly as the data layer reads it, and the room id is not
        /// checked here.
        /// </summary>
        public bool GetWaitingRoomIsClearAfterCall(long waitingRoomId)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    DataAccessWaitingRoom da = new DataAccessWaitingRoom(dbContext);
                    return da.GetWaitingRoomIsClearAfterCall(waitingRoomId);
                }
            }
            catch (Exception e)
            {
                throw new SoapException(e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
            }
        }

        /// <summary>
        /// Unlike the other entry methods, this one addresses the entry by its own id, and the
        /// priority value is passed through unchanged.
        /// </summary>
        public void UpdatePriority(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority wp, long waitingRoomEntryId)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    DataAccessWaitingRoom da = new DataAccessWaitingRoom(dbContext);
                    da.UpdatePriority(wp, waitingRoomEntryId);
                }
            }
            catch (Exception e)
            {
                throw new SoapException(e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
            }
        }

        /// <summary>
        /// Passes the room id and sorting number through unchanged, with no range check on the
        /// number.
        /// </summary>
        public void UpdateSorting(long waitingRoomId, int sortingNumber)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    DataAccessWaitingRoom da = new DataAccessWaitingRoom(dbContext);
                    da.UpdateSorting(waitingRoomId, sortingNumber);
                }
            }
            catch (Exception e)
            {
                throw new SoapException(e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
            }
        }

        /// <summary>
        /// Takes no ids, so the scope of what is cleared is fixed entirely by the data layer.
        /// </summary>
        public void ClearEveryDay()
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    DataAccessWaitingRoom da = new DataAccessWaitingRoom(dbContext);
                    da.ClearEveryDay();
                }
            }
            catch (Exception e)
            {
                throw new SoapException(e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
            }
        }

        #endregion

        #region Dispose Interface

        /// <summary>
        /// Execute application-defined tasks associated with freeing, releasing, or resetting unmanaged resources
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

    }
}
