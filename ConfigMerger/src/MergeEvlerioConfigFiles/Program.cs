using System;
using ConfigMerger;

namespace MergeEvlerioConfigFiles
{
    /// <summary>
    /// Four arguments are required:
    /// 1. The path to the Master file
    /// 2. The path to the Mergee file
    /// 3. The path of the output file
    /// 4. The path to the rule file
    /// </summary>
    class Program
    {
        /// <summary>
        /// Returns 0 on success and 1 on any failure: wrong argument count, an empty argument, or
        /// an exception from loading, merging or saving.
        /// </summary>
        static int Main(string[] args)
        {
            int returnValue = 0;
            //set up return value as success
            if (args.Length == 4)
            {
                // 4 arguments valid - check for empty strings
                try
                {

                    if (string.IsNullOrEmpty(args[0]) || string.IsNullOrEmpty(args[1]) || string.IsNullOrEmpty(args[2])||string.IsNullOrEmpty(args[3]))
                    {
                        returnValue = 1;
                    }
                    else
                    {
                    // The rule file goes to the constructor because the rules are read and sorted
                    // there, before either document is loaded.
                    ConfigMerger.MergeManager myMgr = new ConfigMerger.MergeManager(args[3]);
                    myMgr.LoadMaster(args[0]);
                    myMgr.LoadMergee(args[1]);
                    // Merge must run after both loads; it copies whatever the master document
                    // holds at that moment.
                    myMgr.Merge();
                    myMgr.SaveTo(args[2]);
                    }
                }
                catch(Exception ex)
                {
                    // Every exception maps to the same exit code, so the caller cannot tell which
                    // step failed.
                    returnValue = 1;
                }
            }
            else
            {
                returnValue = 1;
            }
            return returnValue;
        }
    }
}
