// Stand-in for the Infragistics.Win.UltraWinGrid assembly: the summaries (totals) of a band, written
// from this project's callers.
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    public enum SummaryType { Sum, Average, Minimum, Maximum, Count, Custom }
    public enum SummaryPosition { UseSummaryPositionColumn, Left, Center, Right }
    public enum AllowRowSummaries { Default, False, True, SingleSummary, BasedOnDataType }

    /// <summary>Works out a custom summary: begun once, handed each row, ended with the result.</summary>
    public interface ICustomSummaryCalculator
    {
        void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows);
        void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row);
        object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows);
    }

    /// <summary>One summary: what it adds up, over which column, and how it is shown.</summary>
    public class SummarySettings : KeyedSubObjectBase
    {
        public SummaryType SummaryType { get; set; }
        public ICustomSummaryCalculator CustomSummaryCalculator { get; set; }
        public UltraGridColumn SourceColumn { get; set; }
        public SummaryPosition SummaryPosition { get; set; }
        public UltraGridColumn SummaryPositionColumn { get; set; }
        public string DisplayFormat { get; set; } = "{0}";
        public Appearance Appearance { get; } = new Appearance();
    }

    public class SummarySettingsCollection : KeyedList<SummarySettings>
    {
        internal SummarySettingsCollection() : base(s => s.Key) { }
        public SummarySettings Add(string key, SummaryType type, UltraGridColumn sourceColumn)
        {
            return Add(key, type, null, sourceColumn, SummaryPosition.UseSummaryPositionColumn, sourceColumn);
        }
        public SummarySettings Add(string key, SummaryType type, ICustomSummaryCalculator calculator, UltraGridColumn sourceColumn, SummaryPosition position, UltraGridColumn positionColumn)
        {
            SummarySettings s = new SummarySettings
            {
                Key = key, SummaryType = type, CustomSummaryCalculator = calculator, SourceColumn = sourceColumn,
                SummaryPosition = position, SummaryPositionColumn = positionColumn ?? sourceColumn
            };
            Add(s);
            return s;
        }
    }
}
