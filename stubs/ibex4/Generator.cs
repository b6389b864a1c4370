// Stand-in for ibex4: the runtime key of the renderer. The key is kept as given; this plain
// renderer neither checks it nor marks its output by it.
namespace ibex4.licensing
{
    public static class Generator
    {
        private static string _RuntimeKey;

        public static string RuntimeKey
        {
            get { return _RuntimeKey; }
        }

        public static void setRuntimeKey(string key)
        {
            _RuntimeKey = key;
        }
    }
}
