using System;
using System.Collections.Generic;
using System.IO;

namespace Dorrezo.Fxr.Common.Transformer
{
    /// <summary>
    /// Result class for the icf to p4m transformation.
    /// </summary>
    public class IcfToP4mTransformerResult : ITransformerResult
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="success">The success flag.</param>
        /// <param name="resultfile">The resultfile FileInfo.</param>
        public IcfToP4mTransformerResult(bool success, List<FileInfo> resultfile)
        {
            Success = success;
            Resultfiles = resultfile;
        }

        /// <returns>A memorystream with the actual file result.</returns>
        public Stream GetTransformerResultAsStream()
        {
            // Only the first result file is read; any others are ignored.
            if (Resultfiles == null || Resultfiles.Count == 0)
                throw new InvalidOperationException("The desired resultfile does not exist.");

            FileInfo resultfileinfo = Resultfiles[0];
            if (!resultfileinfo.Exists)
                throw new InvalidOperationException($"The desired resultfile \"{resultfileinfo.FullName}\" does not exist.");

            // The whole file is buffered in memory, and the file handle is closed before
            // returning, so the caller owns only the MemoryStream.
            MemoryStream memorystream;
            using (FileStream filestream = new FileStream(resultfileinfo.FullName, FileMode.Open, FileAccess.Read))
            {
                // The capacity is clamped to int.MaxValue because MemoryStream takes an int; files
                // larger than that cannot be buffered.
                int length = filestream.Length > int.MaxValue ? int.MaxValue : (int)filestream.Length;
                memorystream = new MemoryStream(length);
                filestream.CopyTo(memorystream);
            }
            // Rewound so the caller reads from the start.
            memorystream.Position = 0;
            return memorystream;
        }


        /// <summary>
        /// The nominal member which is set to true if the transformation was successful, otherwise false.
        /// </summary>
        public bool Success { get; private set; }
        /// <summary>
        /// The resultfiles which were generated during the transformation.
        /// </summary>
        public List<FileInfo> Resultfiles { get; private set; }
    }
}
