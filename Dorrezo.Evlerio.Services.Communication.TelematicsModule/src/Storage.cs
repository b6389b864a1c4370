/*
 * Loads the health-record entries of one patient and one entry type through the record container
 * storage service, either with ReadFromDatabase or with LoadFromLifeSensor. Both paths turn an
 * error container in the result into a RecordContainerException before replacing the cached
 * container, so a failed call keeps the previous one. GetEntries also records the load date and
 * returns the entries cast to the requested entry type. Refresh first renews the account on the
 * stored telematics container.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Evlerio.Services.Communication.Telematics.RecordContainerStorage;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
   internal class Storage<THealthRecordEntry> where THealthRecordEntry : BaseHealthRecordEntry
   {
      #region private members
      private readonly long _PatientId;
      private TelematicsContainer _Telematics;
      private readonly HealthRecordEntryType[] _Type;
      #endregion

      #region public properties
      /// <summary>
      /// Null until GetEntries succeeds; Refresh does not change it.
      /// </summary>
      public DateTime? LastLoadDate
      {
         get; private set;
      }

      public RecordEntriesContainer RecordContainer
      {
         get
         {
            return _RecordEntriesContainer;
         }
      }

      /// <summary>
      /// Starts as an empty container, so RecordContainer is not null before the first load.
      /// </summary>
      RecordEntriesContainer _RecordEntriesContainer = new RecordEntriesContainer();
      #endregion

      #region construction
      public Storage(long patientId, TelematicsContainer telematics, HealthRecordEntryType type)
      {
         _PatientId = patientId;
         _Telematics = telematics;
         _Type = new[] { type }; //Immer nur den einen Type!
      }
      #endregion

      /// <summary>
      /// Each call obtains and disposes its own service instance. The cast throws
      /// InvalidCastException if the service returns an entry of a class other than
      /// THealthRecordEntry.
      /// </summary>
      public List<THealthRecordEntry> GetEntries()
      {
         using (IRecordContainerStorageService service = ServiceManager.GetService<IRecordContainerStorageService>())
         {
            RecordEntriesContainer cont = service.ReadFromDatabase(_PatientId, _Telematics.CareProviderId, _Type);

            ThrowIfErrorsOccurred(cont);

            LastLoadDate = cont.LastLoadDate;
            _RecordEntriesContainer = cont;
            return cont.RecordEntries.ConvertAll(delegate(BaseHealthRecordEntry h) { return (THealthRecordEntry)h; });
         }
      }

      /// <summary>
      /// Builds a new telematics container for the stored cost center, care provider and user map,
      /// copies its account onto the stored container, and loads with that one. A null result
      /// aborts with InvalidOperationException before anything is loaded. Nothing is returned;
      /// callers read RecordContainer afterwards.
      /// </summary>
      public void Refresh()
      {
         using (IRecordContainerStorageService service = ServiceManager.GetService<IRecordContainerStorageService>())
         {
            TelematicsContainer tele = TelematicsContainerFactory.Create(_Telematics.CostCenterId, _Telematics.CareProviderId, _Telematics.Usermap.Id);
            if (tele == null)
            {
               throw new InvalidOperationException("No telematics connection could be set up for the stored cost center and care provider.");
            }
            _Telematics.Account = tele.Account;

            RecordEntriesContainer cont = service.LoadFromLifeSensor(_PatientId, _Telematics, _Type);
            ThrowIfErrorsOccurred(cont);

            _RecordEntriesContainer = cont;
         }
      }

      /// <summary>
      /// Any non-null error container counts as a failure, even when entries came back as well.
      /// </summary>
      private static void ThrowIfErrorsOccurred(RecordEntriesContainer rec)
      {
         if (rec.ErrorContainer != null)
         {
            throw new RecordContainerException(rec.ErrorContainer);
         }
      }
   }
}
