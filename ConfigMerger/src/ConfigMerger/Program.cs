namespace ConfigMerger
{
    class Program
    {
        /// <summary>
        /// Empty entry point; the runnable tool is MergeEvlerioConfigFiles.Program.
        /// </summary>
        static void Main(string[] args)
        {
        }


    }
}
