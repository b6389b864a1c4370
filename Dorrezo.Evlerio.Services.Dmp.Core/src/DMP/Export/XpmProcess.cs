namespace Dorrezo.Evlerio.Services.Dmp.Core.DMP.Export
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using Dorrezo.Evlerio.Beo.Common;
    using Dorrezo.Evlerio.Services.Dmp.Contract;
    using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
    using Dorrezo.Common;
    using Dorrezo.Common.Collections;

    /// <summary>
    /// Runs the KBV test module (XPM), an outside program installed per programme and quarter under
    /// <c>&lt;base&gt;\XPM\&lt;programme&gt;\&lt;quarter&gt;\</c>. The start file is the app setting
    /// <c>DmpXpmStartFile</c> (default <c>xpm.bat</c>); it is called with the documentation file and
    /// an output folder, its exit code is the <see cref="XpmErrorLevel"/>, and it leaves its report in
    /// <c>XPMResult.txt</c> and its protocol as a PDF in the output folder.
    /// </summary>
    public class XpmProcess
    {
        private readonly string _BasePath;

        public XpmProcess()
            : this(DefaultBasePath)
        {
        }

        public XpmProcess(string basepath)
        {
            Guard.ArgumentNotNull(basepath, "basepath");
            _BasePath = basepath;
        }

        /// <summary>
        /// The DMP folder beside the program: <c>DMP\XPM</c>, <c>DMP\XKM</c> and <c>DMP\EVL</c> hold the tools.
        /// </summary>
        internal static string DefaultBasePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "DMP"); }
        }

        /// <summary>
        /// The folder of the test modules of the documentation's programme.
        /// </summary>
        public static string GetXpmIndicationDir(DmpDocumentation doc)
        {
            string abbreviation = XkmCompression.GetDmpDocumentationAbbreviation(doc);
            int versionStart = abbreviation.IndexOf('_');
            return versionStart < 0 ? abbreviation : abbreviation.Substring(0, versionStart);
        }

        /// <summary>
        /// The name of a documentation's XML file: originator, case number, creation date and id.
        /// </summary>
        public static string CreateFileName(DmpDocumentationContext dmpDocContext, DateTime createdDate)
        {
            Guard.ArgumentNotNull(dmpDocContext, "dmpDocContext");

            string originatorId = !String.IsNullOrEmpty(dmpDocContext.BSNR) ? dmpDocContext.BSNR : dmpDocContext.KrankenhausIK;
            return String.Format("{0}_{1}_{2}_{3}.xml", originatorId, dmpDocContext.DmpFallNummer, createdDate.ToString("yyyyMMdd"), dmpDocContext.DmpDoc.DmpDocumentationId);
        }

        /// <summary>
        /// The folder of the test module for the documentation's programme and signature quarter.
        /// </summary>
        public string GetModuleDir(DmpDocumentation doc)
        {
            Quarter quarter = new Quarter(doc.SignatureDate.HasValue ? doc.SignatureDate.Value : DateTime.Now);
            return Path.Combine(Path.Combine(Path.Combine(_BasePath, "XPM"), GetXpmIndicationDir(doc)), quarter.ToString());
        }

        private string GetStartFile(DmpDocumentation doc)
        {
            return Path.Combine(GetModuleDir(doc), ConfigurationManager.AppSettings["DmpXpmStartFile"] ?? "xpm.bat");
        }

        /// <summary>
        /// Whether the test module for the documentation's programme and quarter is installed.
        /// </summary>
        public bool IsXpmInstalled(DmpDocumentation doc)
        {
            return File.Exists(GetStartFile(doc));
        }

        /// <summary>
        /// The names and versions the installed module gives in its <c>Version.txt</c> (lines
        /// <c>Name=Value</c> named as the properties of <see cref="VerificationModuleInfo"/>), or
        /// null when the module or the file is missing.
        /// </summary>
        public VerificationModuleInfo GetModuleInformation(DmpDocumentation doc)
        {
            string versionFile = Path.Combine(GetModuleDir(doc), "Version.txt");
            if (!IsXpmInstalled(doc) || !File.Exists(versionFile))
            {
                return null;
            }

            VerificationModuleInfo info = new VerificationModuleInfo();
            foreach (string line in File.ReadAllLines(versionFile, Encoding.Default))
            {
                int separator = line.IndexOf('=');
                if (separator <= 0)
                    continue;

                var property = typeof(VerificationModuleInfo).GetProperty(line.Substring(0, separator).Trim());
                if (property != null)
                    property.SetValue(info, line.Substring(separator + 1).Trim(), null);
            }

            return info;
        }

        /// <summary>
        /// Checks each documentation with the test module of its programme and quarter.
        /// </summary>
        public DmpValidationResultBase[] Validate(DmpDocumentationContext[] dmpContextArr)
        {
            Guard.ArgumentNotNull(dmpContextArr, "dmpContextArr");

            List<DmpValidationResultBase> results = new List<DmpValidationResultBase>();
            foreach (DmpDocumentationContext context in dmpContextArr)
            {
                string workDir = CreateWorkDir();
                try
                {
                    string xmlFile = Path.Combine(workDir, CreateFileName(context, context.DmpDoc.CreatedDate.HasValue ? context.DmpDoc.CreatedDate.Value : DateTime.Now));
                    File.WriteAllText(xmlFile, context.XmlDoc ?? String.Empty, Encoding.Default);

                    string output;
                    int exitCode = Run(GetStartFile(context.DmpDoc), String.Format("\"{0}\" \"{1}\"", xmlFile, workDir), GetModuleDir(context.DmpDoc), out output);
                    XpmErrorLevel level = Enum.IsDefined(typeof(XpmErrorLevel), exitCode) ? (XpmErrorLevel)exitCode : XpmErrorLevel.Error;

                    string resultFile = Path.Combine(workDir, "XPMResult.txt");
                    string[] pdfFiles = Directory.GetFiles(workDir, "*.pdf");
                    DmpValidationResultBase result;
                    if (level != XpmErrorLevel.Error && pdfFiles.Length > 0)
                    {
                        result = new DmpValidationResultPdf(context)
                        {
                            PdfFile = new XmlSerializableKeyValuePair<string, byte[]>(Path.GetFileName(pdfFiles[0]), File.ReadAllBytes(pdfFiles[0]))
                        };
                    }
                    else
                    {
                        result = new DmpValidationResultXml(context);
                    }

                    result.ErrorLevel = level;
                    if (level != XpmErrorLevel.OK)
                        result.ErrorOutput = File.Exists(resultFile) ? File.ReadAllText(resultFile, Encoding.Default) : output;
                    results.Add(result);
                }
                finally
                {
                    Directory.Delete(workDir, true);
                }
            }

            return results.ToArray();
        }

        /// <summary>
        /// A new empty folder under the temporary folder for one run of an outside tool.
        /// </summary>
        internal static string CreateWorkDir()
        {
            string workDir = Path.Combine(Path.GetTempPath(), "DMP_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(workDir);
            return workDir;
        }

        /// <summary>
        /// Starts an outside tool, waits for it and returns its exit code; what it wrote to its
        /// standard output and error comes back in <paramref name="output"/>.
        /// </summary>
        internal static int Run(string startFile, string arguments, string workingDirectory, out string output)
        {
            if (!File.Exists(startFile))
                throw new FileNotFoundException(String.Format("The program '{0}' is not installed.", startFile), startFile);

            ProcessStartInfo startInfo = new ProcessStartInfo(startFile, arguments)
            {
                WorkingDirectory = workingDirectory,
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };

            using (Process process = Process.Start(startInfo))
            {
                var error = process.StandardError.ReadToEndAsync();
                output = process.StandardOutput.ReadToEnd() + error.Result;
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
