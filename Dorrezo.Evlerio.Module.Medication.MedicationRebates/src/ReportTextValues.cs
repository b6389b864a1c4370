namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates
{
    // The catalogue contract carries a text report's logic and type as plain numbers
    // (ReportText.Logic, ReportText.Type: the partner's message "Logik" and "Typ"); the contract
    // presenters name them under these names. 0 is an unset report (new ReportText()), which is
    // never shown.

    /// <summary>Logic and type numbers of a substitution's text report.</summary>
    public static class TextReport
    {
        public static class LogicEnum
        {
            /// <summary>The report is handled here, by the physician.</summary>
            public const int Local = 1;
        }

        public static class TypeEnum
        {
            public const int Information = 1;
            public const int YesNo = 2;
        }
    }

    /// <summary>Type numbers of a text report (see TextReport.TypeEnum).</summary>
    public static class TextReportType
    {
        public const int Information = TextReport.TypeEnum.Information;
        public const int Question = TextReport.TypeEnum.YesNo;
    }

    /// <summary>Logic numbers of a rebates notice (see TextReport.LogicEnum).</summary>
    public static class UserNoticeLogic
    {
        public const int FixedPrexribable = TextReport.LogicEnum.Local;
    }

    /// <summary>Type numbers of a rebates notice (see TextReport.TypeEnum).</summary>
    public static class UserNoticeType
    {
        public const int Information = TextReport.TypeEnum.Information;
        public const int Question = TextReport.TypeEnum.YesNo;
    }
}
