using System;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    /// <summary>
    /// This class is a service that is available throughout the program.
    /// The purpose of this class is to allow manipulation of the DailyStatistics window
    /// from other modules, especially ChargeRegistration
    /// </summary>
    class DailyStatisticService : IDailyStatisticService
    {
        #region IDailyStatisticService Members
 
        /// <summary>
        /// Find the DailyStatistics document, and call for update in the document.
        /// </summary>
        /// <param name="patientId"></param>
        /// <param name="winContext"></param>
        public void Update(long patientId, System.Windows.Forms.IWin32Window winContext)
        {
            DailyStatisticDocument document;
            // Returns silently when no daily statistics document is open, so callers in other
            // modules need not check first.
            document = AppRuntime.LayoutManager.FindDocument(SR.DocumentId) as DailyStatisticDocument;

            if (document != null)
                document.UpdatePatient(patientId, winContext);
        }

        /// <summary>
        /// If the document object is DailyStatisticDocument, the window is the DailyStatistics.
        /// Do not depend on name of the document window, as the name can be manipulated e.g. by the user himself, in window list drowdown.
        /// </summary>
        /// <param name="window"></param>
        /// <returns></returns>
        public bool IsDailyStatisticWindow(IChildWindow window)
        {
            // Matches on document type rather than the window's name, which the user can rename
            // from the window list.
            if (window.Document != null && window.Document is DailyStatisticDocument) 
            {
                return true;
            }
           
            return false;
        }
        #endregion

        #region IService Members

        public string Description
        {
            get
            {
                return Name;
            }
        }

        public void Initialize()
        { }

        public string Name
        {
            get
            {
                // Description returns this same name.
                return "AccountingService";
            }
        }

        public Guid ServiceID
        {
            // Returns a fixed ID, so every call yields an equal Guid.
            get { return new Guid("DDE19152-1858-4B54-87E5-C0EC0F56835E"); }
        }

        public void Shutdown()
        {
           
        }
        #endregion
    }
}
