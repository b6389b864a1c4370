using System.Threading;

namespace Dorrezo.Evlerio.CmdLTran.Message
{
    /// <summary>
    /// Implementiert benannte Ereignisse. Benannte Ereignisse dienen zur Synchronisation
    /// zwischen verschiedenen Prozessen. Eine WPF-Oberfläche könnte somit zum Schliessen
    /// aufgefordert werden.
    /// 
    /// Ein benanntes Ereignis hat verschiedene Zustände. Im Zustand "non-signaled" blockiert
    /// ein Thread bei jedem Aufruf der WaitForSignal-Methode. Wird das Ereignis auf
    /// "signaled" gesetzt, so werden bei Aufruf der Methode WaitForSignal die wartenden
    /// Threads freigegeben (werden un-geblockt). Das Setzen in den "signaled"-Status 
    /// erfolgt im Normalfall durch einen anderen Prozess in einem anderen Speicherbereich.
    /// Die Synchronisation zwischen einzelnen Threads in einem Prozess ist einfacher.
    /// </summary>
    public static class GdtNamedEvent
    {
        /// <summary>
        /// Erzeugt ein neues benanntes Ereignis. Es muss der Name, der Ausgangszustand und
        /// der Reset-Modus angegeben werden. Nach einem erfolgreichen "signaled-Zustand
        /// kann das Ereignis automatisch im "non-signaled" Zustand gesetzt werden.
        /// </summary>
        /// <param name="initialState">Initialer Zustand des Ereignisses: True lässt den Thread unblockiert weiterlaufen</param>
        /// <param name="mode">Reset-Modus</param>
        /// <param name="name">Name</param>
        /// <returns>Ereignisobjekt</returns>
        public static EventWaitHandle Create(bool initialState, EventResetMode mode, string name)
        {
            // Passing a name makes this a system-wide event that other processes can open with the
            // same name.
            return (new EventWaitHandle(initialState, mode, name));
        }
        /// <summary>
        /// Attaches to an event that another process already created. If none exists, a new one is
        /// created. In that case initialState and mode only take effect when this call is the one
        /// that creates the event; an existing event keeps its own state and mode.
        /// </summary>
        public static EventWaitHandle OpenOrCreate(string name, bool initialState, EventResetMode mode)
        {
            EventWaitHandle namedEvent = null;

            try
            {
                namedEvent = EventWaitHandle.OpenExisting(name);
            }
            catch (WaitHandleCannotBeOpenedException)
            {
                namedEvent = new EventWaitHandle(initialState, mode, name);
            }
            return namedEvent;
        }
    }
}
