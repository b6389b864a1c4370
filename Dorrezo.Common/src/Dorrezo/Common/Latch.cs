/*
 * Runs a handler unless a run on this instance is already in progress, so a re-entrant call is
 * skipped; finally clears the flag even if the handler throws.
 */
namespace Dorrezo.Common
{
    public sealed class Latch
    {
        private bool _IsLatched;

        public void RunInsideLatch(VoidHandler handler)
        {
            Guard.ArgumentNotNull(handler, "handler");

            if (_IsLatched) return;

            try
            {
                _IsLatched = true;
                handler();
            }
            finally
            {
                _IsLatched = false;
            }
        }

        public bool IsLatched
        {
            get
            {
                return _IsLatched;
            }
        }
    }
}
