namespace Dorrezo.Evlerio.Services.Dmp.Core.DMP.Export
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
    using Dorrezo.Common;

    /// <summary>
    /// Runs the shipment list tool (EVL), an outside program installed under <c>&lt;base&gt;\EVL\</c>.
    /// The start file is the app setting <c>DmpEvlStartFile</c> (default <c>evl.bat</c>); it is
    /// called with a folder holding the package's ZIP files and an output folder, its exit code is
    /// the <see cref="EvlErrorLevel"/>, and the file it writes to the output folder is the shipment
    /// list ("Versandliste").
    /// </summary>
    public class EvlProcess
    {
        private readonly string _BasePath;

        public EvlProcess()
            : this(XpmProcess.DefaultBasePath)
        {
        }

        public EvlProcess(string basepath)
        {
            Guard.ArgumentNotNull(basepath, "basepath");
            _BasePath = basepath;
        }

        public EvlResult CreateShipmentFile(DmpZipPackage dmpZipPackage)
        {
            Guard.ArgumentNotNull(dmpZipPackage, "dmpZipPackage");

            string moduleDir = Path.Combine(_BasePath, "EVL");
            string workDir = XpmProcess.CreateWorkDir();
            try
            {
                string inputDir = Path.Combine(workDir, "in");
                string outputDir = Path.Combine(workDir, "out");
                Directory.CreateDirectory(inputDir);
                Directory.CreateDirectory(outputDir);
                foreach (DmpZipFile zipFile in dmpZipPackage.ZipFiles)
                    File.WriteAllBytes(Path.Combine(inputDir, zipFile.ZipFileName), zipFile.ZipContent);

                string output;
                int exitCode;
                try
                {
                    exitCode = XpmProcess.Run(Path.Combine(moduleDir, ConfigurationManager.AppSettings["DmpEvlStartFile"] ?? "evl.bat"),
                        String.Format("\"{0}\" \"{1}\"", inputDir, outputDir), moduleDir, out output);
                }
                catch (Exception e)
                {
                    return new EvlResult { ErrorLevel = EvlErrorLevel.NotSet, ErrorOutput = e.Message };
                }

                EvlResult result = new EvlResult { ErrorOutput = output };
                string listFile = Directory.GetFiles(outputDir).FirstOrDefault();
                result.ErrorLevel = exitCode == (int)EvlErrorLevel.OK && listFile != null ? EvlErrorLevel.OK
                    : exitCode == (int)EvlErrorLevel.Canceled ? EvlErrorLevel.Canceled : EvlErrorLevel.NotSet;
                if (listFile != null)
                    result.VersandlisteFile = new EvlVersandliste { VersandlisteFileName = Path.GetFileName(listFile), VersandlisteFile = File.ReadAllBytes(listFile) };

                return result;
            }
            finally
            {
                Directory.Delete(workDir, true);
            }
        }
    }

    /// <summary>
    /// What a run of <see cref="EvlProcess"/> gave.
    /// </summary>
    public class EvlResult
    {
        public EvlErrorLevel ErrorLevel { get; set; } = EvlErrorLevel.NotSet;

        public string ErrorOutput { get; set; }

        public EvlVersandliste VersandlisteFile { get; set; }
    }

    /// <summary>
    /// The shipment list file: its name and content.
    /// </summary>
    public class EvlVersandliste
    {
        public string VersandlisteFileName { get; set; }

        public byte[] VersandlisteFile { get; set; }
    }
}
