/*
 * Detects a second running copy of the entry program through a named mutex built from the
 * executable's file name. The mutex is scoped to the session when IsTerminalSession is true and
 * machine-wide otherwise.
 */
using System.IO;
using System.Reflection;
using System.Threading;


namespace Dorrezo.Common.Util
{
    public static class InstanceHolder
    {
        /// <summary>
        /// Kept in a static field so the mutex handle stays open for the process lifetime and later
        /// instances see the name as already existing.
        /// </summary>
        private static Mutex _SingleInstanceMutex;

        public static bool OtherInstanceRunning()
        {
            Assembly e_assembly = Assembly.GetEntryAssembly();
            if (e_assembly == null)
                e_assembly = Assembly.GetExecutingAssembly();
            var exePath = e_assembly.Location;
            FileSystemInfo fi = new FileInfo(exePath);
            string fn = fi.Name;

            var isATerminalSession = CheckForTerminalServices.IsTerminalSession;
            bool createdNew;
            if (isATerminalSession)
                _SingleInstanceMutex = new Mutex(true, "Local\\" + fn, out createdNew);
            else
                _SingleInstanceMutex = new Mutex(true, @"Global\" + fn, out createdNew);


            if (createdNew)
                _SingleInstanceMutex.ReleaseMutex();

            return (!createdNew);
        }
    }
}
