using System;

using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    /// <summary>
    /// String keys identifying form's IUIBase instances
    /// </summary>
    internal static class UIBaseKeys
    {
        /// <summary>
        /// Key identifying the IUIBase instance initiating the save command.
        /// </summary>
        public const String Save = "ribbon.save";

        /// <summary>
        /// Key identifying the IUIBase instance initiating the cancel command.
        /// </summary>
        public const String Abort = "ribbon.cancel";

        /// <summary>
        /// Key identifying the IUIBase instance initiating the print command.
        /// </summary>
        public const String Print = "ribbon.print";

        /// <summary>
        /// Key identifying the IUIBase instance initiating the print preview command.
        /// </summary>
        public const String PrintPreview = "ribbon.cpv.printpreview";

        /// <summary>
        /// Key identifying the IUIBase instance initiating the print settings command.
        /// </summary>
        public const String PrintSettings = "ribbon.cpv.printsettings";

		/// <summary>
		/// Key identifying the IUIBase instance initiating the central print command.
		/// </summary>
		public const String CentralPrint = "ribbon.print.centralprint";

        /// <summary>
        /// Key identifying the IUIBase instance initiating the zoom in command.
        /// </summary>
        public const String ZoomIn = "ribbon.dynforms_zoomin";

        /// <summary>
        /// Key identifying the IUIBase instance initiating the zoom out command.
        /// </summary>
        public const String ZoomOut = "ribbon.dynforms_zoomout";

        /// <summary>
        /// Key identifying the IUIBase instance initiating the zoom fit command.
        /// </summary>
        public const String ZoomFit = "ribbon.dynforms_zoomfit";

        /// <summary>
        /// Key identifying the IUIBase instance initiating the restore zoom command.
        /// </summary>
        public const String ZoomRestore = "ribbon.dynforms_zoomrestore";

        /// <summary>
        /// Key identifying the IUIBase instance initiating the move to last page command(multipage print preview mode).
        /// </summary>
        public const String MoveToLastPage = "ribbon.dynforms_move_last";

        /// <summary>
        /// Key identifying the IUIBase instance initiating the move to next page command(multipage print preview mode).
        /// </summary>
        public const String MoveToNextPage = "ribbon.dynforms_move_next";

        /// <summary>
        /// Key identifying the IUIBase instance initiating the move to previous page command(multipage print preview mode).
        /// </summary>
        public const String MoveToPreviousPage = "ribbon.dynforms_move_previous";

        /// <summary>
        /// Key identifying the IUIBase instance initiating the move to first page command(multipage print preview mode).
        /// </summary>
        public const String MoveToFirstPage = "ribbon.dynforms_move_first";
    }
}
