using Dorrezo.Common.Diagnostics;
using Dorrezo.Fxr.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Dorrezo.Fxr.Common.Transformer
{
    /// <summary>
    /// Transformer for icf flat files. 
    /// Implements the ITransformer class for use in PC Vocab.
    /// Calls the W2P4 icf2p4m.cmd script.
    /// </summary>
    public class IcfToP4mTransformer : ITransformer
    {
        #region private fields

        private ITransformerInfo _TransformerInfo;

        private ITransformerResult _TransformerResult;

        private Process _Process;

        private bool _success = false;

        private readonly List<FileInfo> _Resultfiles = new List<FileInfo>(3);

        private readonly TransformerFilesystemAccess _FileSystemAccess = new TransformerFilesystemAccess();

        #endregion

        #region public constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public IcfToP4mTransformer()
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="transformerInfo"></param>
        public IcfToP4mTransformer(ITransformerInfo transformerInfo)
        {
            // Resolving the temp directory here creates it now, so the script later gets an
            // existing folder to write into.
            _TransformerInfo = transformerInfo;
            _FileSystemAccess.GetTempDirectory();
            // This runs the prerequisite checks, so a missing or nonexistent input file throws
            // from the constructor.
            OutputfileExists = CheckIfOutputFileExists();
        }

        #endregion

        #region public properties

        public bool OutputfileExists { get; private set; }

        #endregion

        #region public methods

        /// <summary>
        /// The transformerinfo with the input and outputpath.
        /// </summary>
        public ITransformerInfo TransformerInfo
        {
            get { return _TransformerInfo; }
            set { _TransformerInfo = value; }
        }

        /// <summary>
        /// The result of the transformation process.
        /// </summary>
        public ITransformerResult TransformerResult
        {
            get { return _TransformerResult; }
            set { _TransformerResult = value; }
        }

        /// <summary>
        /// Implementation might be necessary if script interrupted and used several times in a row.
        /// Not necessary at this time.
        /// </summary>
        public void Cleanup()
        {
        }

        /// <summary>
        /// Copies the transformer files to the specified outputpath.
        /// </summary>
        /// <returns>The transform status.</returns>
        public ITransformerResult MoveFilesToOutputPath()
        {
            // On failure the result built by Transform is returned unchanged and the temp
            // directory is left in place.
            if (!_success)
                return TransformerResult;

            // Copying replaces the temp path in the result list with the final path beside the
            // output directory.
            MoveFile(TransformerFileAccessFiletype.sql);

            _FileSystemAccess.DeleteTempDirectory();

            // A fresh list copy is passed so later changes to _Resultfiles do not alter a result
            // already handed out.
            return TransformerResult = new IcfToP4mTransformerResult(_success, new List<FileInfo>(_Resultfiles));
        }

        /// <summary>
        /// Transforms the input file with the icf2p4m script in 
        /// </summary>
        public void Transform()
        {
            Log.Info("Transformation process started.");

            // Checked again here because Outputpath or the target file may have changed since
            // construction.
            OutputfileExists = CheckIfOutputFileExists();

            // Reset so a failed run after a successful one cannot report success or allow
            // MoveFilesToOutputPath to copy.
            _success = false;
            _Resultfiles.Clear();
            try
            {
                EnsurePrerequisitesFulfilled();
                Log.Info($"Prerequisites for transformation of file {TransformerInfo.InputFile.FullName} fulfilled.");
            }
            catch (Exception ex)
            {
                Log.Error($"Prerequisites for transformation not fulfilled. Reason: {ex.Message}");
                // Rethrowing with "throw ex" resets the stack trace to this method.
                throw ex;
            }
            // Failures inside StartBatchCompile are logged and swallowed, so callers see them only
            // through TransformerResult.Success.
            StartBatchCompile();
            BuildTransformerResult();
        }

        /// <summary>
        /// Private method to execute the transformation.
        /// </summary>
        /// <returns>True if transformation was successful.</returns>
        bool StartBatchCompile()
        {
            Log.Info($"Transformation of file {TransformerInfo.InputFile} started.");
            try
            {
                _Process = new Process
                {
                    StartInfo = BuildProcessStartInfo(),
                };
                _Process.Start();
                // Standard output is drained before waiting; with a redirected stream, waiting
                // first can block once the pipe buffer fills.
                _Process.StandardOutput.ReadToEnd();
                _Process.WaitForExit();
                bool noErrorsOccured = _Process.ExitCode == 0;
                _Process.Close();

                // An exit code of zero is not enough: the script must also have left Form.sql in
                // the first subfolder of the temp directory.
                _success = noErrorsOccured && _FileSystemAccess.GetOutputFile(TransformerFileAccessFiletype.sql).Exists;
            }
            catch (Exception ex)
            {
                Log.Error($"Transformation of file {TransformerInfo.InputFile} failed while calling batch process. Reason: {ex.Message}");
            }

            return _success;
        }

        /// <summary>
        /// Builds the ProcessStartInfo necessary to execute the script.
        /// </summary>
        /// <returns>The ProcessStartInfo with params.</returns>
        private ProcessStartInfo BuildProcessStartInfo()
        {
            // Get executing assembly's location
            DirectoryInfo directory = DirectoryTools.GetDirectoryInfoFromFilePathOrDirectoryPath(Assembly.GetExecutingAssembly().Location);
            // The script is looked for in a "Transformer" folder beside this assembly first; the
            // "TransformerHome" app setting is used only when that folder is missing.
            directory = new DirectoryInfo(Path.Combine(directory.FullName, "Transformer"));

            if (!directory.Exists)
            {
                NameValueCollection appSettings = ConfigurationManager.AppSettings;
                string customPath = appSettings.Get("TransformerHome");
                if (!string.IsNullOrEmpty(customPath))
                    directory = new DirectoryInfo(customPath);
            }
            if (!directory.Exists)
            {
                // Any exception raised here is caught in StartBatchCompile and ends as an
                // unsuccessful result.
                throw new DirectoryNotFoundException($"The bin directory for the transformer does not exist. Should be: {directory.FullName}");
            }

            // Both paths are quoted so that spaces in them survive as single arguments to the
            // command script.
            string arguments = $"\"{TransformerInfo.InputFile.FullName}\" \"{_FileSystemAccess.GetTempDirectory().FullName}\"";

            // batch file to run
            string batchFile = Path.Combine(directory.FullName, "icf2p4m.cmd");
            // UseShellExecute must be false for RedirectStandardOutput to be allowed.
            ProcessStartInfo startInfo = new ProcessStartInfo(batchFile, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                FileName = batchFile,
                Arguments = arguments,
                WorkingDirectory = directory.FullName,
                CreateNoWindow = true,
            };
            return startInfo;
        }

        /// <summary>
        /// Builds the TransformerInfo from the result.
        /// </summary>
        private void BuildTransformerResult()
        {
            if (_success)
            {
                // Adds the temp-folder path of Form.sql; MoveFile later swaps it for the final
                // location.
                EnterFileInfoToResultfiles();
                Log.Info("Transformation completed successfully");
            }
            else
            {
                Log.Error("Transformation failed. Maybe a form element was used that cannot be translated to P4M SQL?");
            }

            TransformerResult = new IcfToP4mTransformerResult(_success, new List<FileInfo>(_Resultfiles));
        }

        /// <summary>
        /// Moves the generated the file to the input directory.
        /// </summary>
        void MoveFile(TransformerFileAccessFiletype filetype)
        {
            FileInfo tempOutputfile = _FileSystemAccess.GetOutputFile(filetype);
            FileInfo outputfile = TransformerFilesystemAccess.CreateOutputNameFromIcf(TransformerInfo.InputFile, filetype);
            // The target keeps the input's base name with the new extension, e.g. "Order.icf"
            // becomes "Order.sql", but sits in Outputpath rather than next to the input.
            var outputInfo = new FileInfo(Path.Combine(TransformerInfo.Outputpath.FullName, outputfile.Name));

            // An existing target file is overwritten; OutputfileExists lets callers warn about
            // this beforehand.
            File.Copy(tempOutputfile.FullName, outputInfo.FullName, true);

            tempOutputfile.Delete();
            _Resultfiles.RemoveAll(tempResultfile => tempResultfile.FullName == tempOutputfile.FullName);
            _Resultfiles.Add(outputInfo);
        }

        /// <summary>
        /// The fileInfos to return with the result.
        /// </summary>
        void EnterFileInfoToResultfiles()
        {
            if (!_success)
                return;

            _Resultfiles.Add(_FileSystemAccess.GetOutputFile(TransformerFileAccessFiletype.sql));
        }

        /// <summary>
        /// Transform a file based on the information in the TransformerInfo parameter.
        /// </summary>
        /// <param name="transformerInfo"></param>
        /// <returns>A <see cref="ITransformerStatus"/> used for checking the transform status.</returns>
        public ITransformerResult Transform(ITransformerInfo transformerInfo)
        {
            return null;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Checks if the prerequisites for a proper transformation
        /// </summary>
        /// <returns></returns>
        private bool EnsurePrerequisitesFulfilled()
        {
            // Throws on the first missing piece; the message text is passed as the parameter name
            // of ArgumentNullException.
            if (TransformerInfo == null)
                throw new ArgumentNullException("TransformerInfo must be set.");

            if (TransformerInfo.InputFile == null)
                throw new ArgumentNullException("TransformerInfo must have the InputFile property set.");

            // if there is an inputFile, check if it exists
            if (TransformerInfo.InputFile != null && !TransformerInfo.InputFile.Exists)
                throw new IOException($"The specified InputFile \"{TransformerInfo.InputFile.FullName}\" does not exist.");

            // When no output path is given it defaults to the input file's directory, and this
            // writes back into the caller's TransformerInfo.
            if (TransformerInfo.Outputpath == null)
                TransformerInfo.Outputpath = TransformerInfo.InputFile.Directory;

            return true;
        }

        /// <summary>
        /// Test if the new file already exists in the target location.
        /// Used to inform the user about overwriting an existing file.
        /// </summary>
        /// <returns>True if file exists.</returns>
        private bool CheckIfOutputFileExists()
        {
            // A transformer created without info reports false instead of throwing.
            if (TransformerInfo == null)
                return false;

            EnsurePrerequisitesFulfilled();

            FileInfo inputFile = TransformerFilesystemAccess.CreateOutputNameFromIcf(TransformerInfo.InputFile, TransformerFileAccessFiletype.sql);
            FileInfo outputFile = new FileInfo(Path.Combine(TransformerInfo.Outputpath.FullName, inputFile.Name));

            return outputFile.Exists;
        }

        #endregion private methods
    }
}
