/*
 * Declares a service that adds and creates patient record views, plus read-only visit and
 * insertion timestamps for record entry searches.
 */
using System;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;

namespace Dorrezo.Evlerio.Client.Services
{
    public interface IRecordService : IService
    {
        void AddRecordsView(IChildWindow cw, string recordKey);
        SubView CreateRecordsView(long patientId);
    }

    public interface IRecordEntrySearchAttributes
    {
        DateTime PatientVisitStarts { get; }
        DateTime PatientRecordInserted { get; }
    }
}
