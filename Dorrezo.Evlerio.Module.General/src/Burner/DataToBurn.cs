/*
 * Collects a volume name and a list of file names; AddFile skips names already in the list and
 * recreates the list if it was set to null.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.General.Burner
{
    public class DataToBurn
    {
        public String VolumName { get; set; }
        public List<String> Files { get; set; }

        public DataToBurn()
        {
            Files = new List<string>();
        }

        public void AddFile(String fileName)
        {
            if (Files == null)
            {
                Files = new List<string>();
            }
            if (!Files.Contains(fileName))
            {
                Files.Add(fileName);
            }
        }
    }
}
