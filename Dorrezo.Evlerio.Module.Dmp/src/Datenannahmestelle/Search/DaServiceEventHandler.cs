/*
 * Declares only a delegate type whose handlers receive a SubView.
 */
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Search
{
    public class DaServiceEventHandler
    {
        public delegate void SearchWindowAddingHandler(SubView subView);
    }
}
