/*
 * Shows search errors to the user as error dialogs through one shared instance. The exception
 * overload turns an exception into text and passes it to the string overload, which opens the
 * dialog over the main window. Null or empty input shows nothing.
 */
using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Module.Medication.Presenter;



    /// <summary>
    /// Custom error view.
    /// </summary>
    internal class SearchErrorViewController : ISearchErrorView
    {
        #region Singleton Attributes
        private static SearchErrorViewController _Instance = null;

        /// <summary>
        /// Singleton instance.
        /// </summary>
        internal static SearchErrorViewController Instance
        {
            get { return _Instance; }
        }


        /// <summary>
        /// Singleton constructor.
        /// </summary>
        static SearchErrorViewController()
        {
            // Built once by the static constructor, so Instance is already set when any caller
            // first reads it.
            _Instance = new SearchErrorViewController();
        }

        private SearchErrorViewController(){}
        #endregion

        #region Singleton Implementation
        /// <summary>
        /// Load
        /// </summary>
        /// <param name="ex">Exception to show</param>
        public void Load(Exception ex)
        {
            if ((ex == null) || (string.IsNullOrEmpty(ex.Message)))
            {
                return;
            }

            // For example, an exception with message "Timeout" becomes "Timeout", a line break,
            // then its stack trace text.
            this.Load(ex.Message + Environment.NewLine + ex.StackTrace);
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="message">Message to show.</param>
        public void Load(string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            // AppRuntime.MainWindow must be a Control for this cast to succeed.
            MessageDialog.ShowError((Control)AppRuntime.MainWindow, message);
        }
        #endregion
    }
}
