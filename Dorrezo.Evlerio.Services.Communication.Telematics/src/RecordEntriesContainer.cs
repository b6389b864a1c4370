/*
 * Serializable holder for loaded health record entries, together with an error container, a
 * last-load time and counts of new entries. Every property is a plain get/set over its backing
 * field.
 */
namespace Dorrezo.Evlerio.Services.Communication.Telematics {

  using System;
  using System.Collections.Generic;
  using Dorrezo.Communication.Data;

  [Serializable]
  public class RecordEntriesContainer {

    public RecordEntriesContainer() {
    }

    private ErrorContainer _ErrorContainer;

    public ErrorContainer ErrorContainer {
      get { return _ErrorContainer; }
      set { _ErrorContainer = value; }
    }

    /// <summary>
    /// RecordEntries starts as an empty list, so callers can add to it straight away, although the
    /// setter can replace it.
    /// </summary>
    private List<Dorrezo.Communication.BaseHealthRecordEntry> _RecordEntries = new List<Dorrezo.Communication.BaseHealthRecordEntry>();

    public List<Dorrezo.Communication.BaseHealthRecordEntry> RecordEntries {
      get { return _RecordEntries; }
      set { _RecordEntries = value; }
    }

    /// <summary>
    /// LastLoadDate stays null until a caller sets it.
    /// </summary>
    private DateTime? _LastLoadDate;

    public DateTime? LastLoadDate {
      get { return _LastLoadDate; }
      set { _LastLoadDate = value; }
    }

    private NewRecordEntryCounts _RecordEntryCounts;

    public NewRecordEntryCounts RecordEntryCounts {
      get { return _RecordEntryCounts; }
      set { _RecordEntryCounts = value; }
    }

  }
}
