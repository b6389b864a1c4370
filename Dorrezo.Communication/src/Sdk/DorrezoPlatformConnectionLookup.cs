/*
 * Composite key for the connection pool that pairs a configuration with a thread, so one
 * connection exists per configuration per thread.
 */
#region File Header

using System.Threading;

#endregion

namespace Dorrezo.Communication.Sdk
{
    class DorrezoPlatformConnectionLookup
    {
        #region Properties

        public Thread thread
        {
            get { return _thread; }
        }

        public SdkConfiguration Config
        {
            get { return _config; }
        }
        #endregion

        #region Fields

        private SdkConfiguration _config;
        private Thread _thread;

        #endregion

        public DorrezoPlatformConnectionLookup(SdkConfiguration config, Thread thread)
        {
            _config = config;
            _thread = thread;
        }

        public override int GetHashCode()
        {
            return this._config.GetHashCode() + this._thread.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            DorrezoPlatformConnectionLookup other = obj as DorrezoPlatformConnectionLookup;
            if (other == null) return false;
            // Configurations compare with their own Equals but threads by reference, so equal keys
            // need the very same Thread object; the hash adds both parts to match.
            return this.Config.Equals(other.Config) && this._thread == other._thread;
        }
    }
}
