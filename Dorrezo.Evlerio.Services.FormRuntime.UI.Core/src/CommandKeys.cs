using System;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    /// <summary>
    /// String keys identifying the key form commands
    /// </summary>
    internal static class CommandKeys
    {
        /// <summary>
        /// Key for command signalling that the form should be saved.
        /// </summary>
        public const string Save = "FormRuntime_Save";

        /// <summary>
        /// Key for command signalling that the form should be aborted/ discarded
        /// </summary>
        public const string Abort = "FormRuntime_Abort";

        /// <summary>
        /// Key for command initiating the print workflow for a form
        /// </summary>
        public const string Print = "FormRuntime_Print";

        /// <summary>
        /// Key for command initiating the print preview for a form
        /// </summary>
        public const string PrintPreview = "FormRuntime_PrintPreview";

        /// <summary>
        /// Key for command initiating the print setting dialog for a form
        /// </summary>
        public const string PrintSettings = "FormRuntime_PrintSettings";

        /// <summary>
        /// Key for command zooming in a form
        /// </summary>
        public const string ZoomIn = "FormRuntime_ZoomIn";

        /// <summary>
        /// Key for command zooming out a form
        /// </summary>
        public const string ZoomOut = "FormRuntime_ZoomOut";

        /// <summary>
        /// Key for command zooming to fit a form
        /// </summary>
        public const string ZoomFit = "FormRuntime_ZoomFit";

        /// <summary>
        /// Key for command zooming back to 100% on a form
        /// </summary>
        public const string ZoomRestore = "FormRuntime_ZoomRestore";

        /// <summary>
        /// Key for command moving to the last page in multipage print preview mode
        /// </summary>
        public const string MoveLast = "FormRuntime_MoveLast";

        /// <summary>
        /// Key for command moving to the next page in multipage print preview mode
        /// </summary>
        public const string MoveNext = "FormRuntime_MoveNext";

        /// <summary>
        /// Key for command moving to the previous page in multipage print preview mode
        /// </summary>
        public const string MovePrevious = "FormRuntime_MovePrevious";

        /// <summary>
        /// Key for command moving to the first page in multipage print preview mode
        /// </summary>
        public const string MoveFirst = "FormRuntime_MoveFirst";

        /// <summary>
        /// Key for command initiating the print dialog for the central printer on a form
        /// </summary>
        public const string CentralPrint = "FormRuntime_CentralPrint";
    }
}
