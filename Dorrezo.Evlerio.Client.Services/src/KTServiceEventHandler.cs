using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// KT spezifische Event-Delegate
    /// </summary>
    public class KTServiceEventHandler
    {
        /// <summary>
        /// KT spezifische Event-Delegate
        /// </summary>
        public delegate void SearchWindowAddingHandler(SubView subView);
    }
}
