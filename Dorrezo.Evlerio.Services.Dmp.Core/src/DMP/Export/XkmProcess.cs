namespace Dorrezo.Evlerio.Services.Dmp.Core.DMP.Export
{
    using System;
    using System.Configuration;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
    using Dorrezo.Common;

    /// <summary>
    /// Runs the KBV crypto module (XKM), an outside program installed under <c>&lt;base&gt;\XKM\</c>.
    /// The start file is the app setting <c>DmpXkmStartFile</c> (default <c>xkm.bat</c>); it is called
    /// once per ZIP file with that file and an output folder, its exit code is the
    /// <see cref="XkmErrorLevel"/>, and it leaves the ciphered <c>*.xkm</c> files, the accompanying
    /// file that goes back with them and its report <c>XKMResult.txt</c> in the output folder.
    /// </summary>
    public class XkmProcess
    {
        private const string ResultFileName = "XKMResult.txt";
        private readonly string _BasePath;

        public XkmProcess()
            : this(XpmProcess.DefaultBasePath)
        {
        }

        public XkmProcess(string basepath)
        {
            Guard.ArgumentNotNull(basepath, "basepath");
            _BasePath = basepath;
        }

        /// <summary>
        /// The size of one data carrier, handed to the module.
        /// </summary>
        public PackageSize PackageSize { get; set; } = PackageSize.CD;

        private string ModuleDir
        {
            get { return Path.Combine(_BasePath, "XKM"); }
        }

        private string StartFile
        {
            get { return Path.Combine(ModuleDir, ConfigurationManager.AppSettings["DmpXkmStartFile"] ?? "xkm.bat"); }
        }

        /// <summary>
        /// Whether the crypto module is installed.
        /// </summary>
        public bool IsXkmInstalled()
        {
            return File.Exists(StartFile);
        }

        /// <summary>
        /// Ciphers every ZIP file of the package; the first failing file ends the run with its level.
        /// </summary>
        public XkmCipherResult Cipher(DmpZipPackage dmpZipPackage)
        {
            Guard.ArgumentNotNull(dmpZipPackage, "dmpZipPackage");

            XkmCipherResult result = new XkmCipherResult(XkmErrorLevel.OK);
            Stopwatch watch = Stopwatch.StartNew();
            StringBuilder output = new StringBuilder();
            foreach (DmpZipFile zipFile in dmpZipPackage.ZipFiles)
            {
                string workDir = XpmProcess.CreateWorkDir();
                try
                {
                    string inputFile = Path.Combine(workDir, zipFile.ZipFileName);
                    File.WriteAllBytes(inputFile, zipFile.ZipContent);
                    string outputDir = Path.Combine(workDir, "out");
                    Directory.CreateDirectory(outputDir);

                    string toolOutput;
                    int exitCode;
                    try
                    {
                        exitCode = XpmProcess.Run(StartFile, String.Format("\"{0}\" \"{1}\" {2}", inputFile, outputDir, (long)this.PackageSize), ModuleDir, out toolOutput);
                    }
                    catch (Exception e)
                    {
                        result.ErrorLevel = XkmErrorLevel.InternalError;
                        result.ErrorOutput = e.Message;
                        break;
                    }

                    output.Append(toolOutput);
                    string resultFile = Path.Combine(outputDir, ResultFileName);
                    if (exitCode != (int)XkmErrorLevel.OK)
                    {
                        result.ErrorLevel = Enum.IsDefined(typeof(XkmErrorLevel), exitCode) ? (XkmErrorLevel)exitCode : XkmErrorLevel.UnknownStatus;
                        result.ErrorOutput = File.Exists(resultFile) ? File.ReadAllText(resultFile, Encoding.Default) : toolOutput;
                        break;
                    }

                    XkmCipherResultEntry entry = new XkmCipherResultEntry(zipFile.DmpDocContexts);
                    foreach (string file in Directory.GetFiles(outputDir))
                    {
                        string name = Path.GetFileName(file);
                        if (String.Equals(name, ResultFileName, StringComparison.OrdinalIgnoreCase))
                            continue;

                        if (String.Equals(Path.GetExtension(file), ".xkm", StringComparison.OrdinalIgnoreCase))
                            entry.Files.DictionaryList.Add(new Dorrezo.Common.Collections.XmlSerializableKeyValuePair<string, byte[]>(name, File.ReadAllBytes(file)));
                        else
                            entry.ConcomitandFile = new Dorrezo.Common.Collections.XmlSerializableKeyValuePair<string, string>(name, File.ReadAllText(file, Encoding.Default));
                    }

                    result.ResultEntries.Add(entry);
                }
                finally
                {
                    Directory.Delete(workDir, true);
                }
            }

            result.Output = output.ToString();
            result.Duration = watch.Elapsed;
            return result;
        }
    }
}
