/*
 * Runs an external crypt module through a batch file and collects the files it produces.
 * CallCryptModuleVaeng reads the paths from app settings, writes the module's config file, and
 * builds the quoted argument list. It must run before StartCryptoModul, which reads the batch
 * path, the argument list and the error file path that it sets. After the process exits, the first
 * character of the error file gives the result code, and only code "0" returns the files in the
 * crypted directory.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Text;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    internal class CryptXKM : IDisposable
    {
        private string _ServerPath;
        private StringBuilder _ParameterList;
        private string _ErrorPath;
        private string _CryptoBatchPath;

        public CryptXKM(string serverPath)
        {
            _ServerPath = serverPath;
        }

        internal string[] CallCryptModuleVaeng(string conPath, string komuPath, AccountingConfig config, out string errorCode)
        {
            var reader = new AppSettingsReader();
            var path = reader.GetValue("XKMModulePath", typeof(string)) as string;
            path = Path.Combine(_ServerPath, path);

            // Quarters from Q3 2010 onward, and every quarter of 1998, switch to the XKM subfolder
            // if it exists; Q2 2010 keeps the base module path.
            if (config.Quartal.CompareTo(new Quarter(QuarterIndex.Q3, 2010)) >= 0 || 1998 == config.Quartal.Year)
            {
                if (Directory.Exists(Path.Combine(path, "XKM")))
                {
                    path = Path.Combine(path, "XKM");
                }
            }

            // The module is told to write its result code to this file, which StartCryptoModul
            // reads afterwards.
            _ErrorPath = Path.Combine(_ServerPath, "errorCode.txt");
            var defaultPath = reader.GetValue("XKMoriginalPath", typeof(string)) as string;
            var cryptedPath = reader.GetValue("XKMcryptedPath", typeof(string)) as string;
            var decryptedPath = reader.GetValue("XKMdecryptedPath", typeof(string)) as string;
            _CryptoBatchPath = reader.GetValue("XKMstartKryptBatch", typeof(string)) as string;
            _CryptoBatchPath = Path.Combine(_ServerPath, _CryptoBatchPath);

            var configFilePath = reader.GetValue("XKMconfigFilePath", typeof(string)) as string;
            configFilePath = Path.Combine(path, configFilePath);

            var javaPath = JavaUtils.GetJavaDirectoryAndExeName(_ServerPath);

            string content = null;
            content = XPMConfigFiles.XKMconfigDisc;
            // File.Create overwrites any existing config, so each call starts from the embedded
            // content.
            using (var oFileStream = File.Create(configFilePath))
            {
                using (var oStream = new StreamWriter(oFileStream))
                {
                    oStream.Write(content);
                    oStream.Flush();
                    oStream.Close();
                }
            }

            // This check runs after the config file is written, so the file exists even when this
            // throws.
            if (string.IsNullOrEmpty(cryptedPath))
            {
                throw new ArgumentNullException(SR.ErrorCryptetPath);
            }

            // The batch reads these arguments by position, so their order matters; each one is
            // quoted and followed by a space, and a null setting becomes an empty quoted argument.
            _ParameterList = new StringBuilder();
            _ParameterList.AppendFormat("\"{0}\" ", path);
            _ParameterList.AppendFormat("\"{0}\" ", defaultPath);
            _ParameterList.AppendFormat("\"{0}\" ", cryptedPath);
            _ParameterList.AppendFormat("\"{0}\" ", decryptedPath);
            _ParameterList.AppendFormat("\"{0}\" ", conPath);
            _ParameterList.AppendFormat("\"{0}\" ", komuPath);
            _ParameterList.AppendFormat("\"{0}\" ", _ErrorPath);
            _ParameterList.AppendFormat("\"{0}\" ", javaPath);

            // If cryptedPath is relative, it resolves under the module folder; if it is rooted,
            // Path.Combine returns it unchanged.
            return StartCryptoModul(Path.Combine(path, cryptedPath), out errorCode);
        }

        /// <summary>
        /// Startet das Kryptmodul
        /// </summary>
        private string[] StartCryptoModul(string fullCryptedPath, out string errorCode)
        {
            errorCode = "0";
            try
            {
                var startInfo = new ProcessStartInfo(_CryptoBatchPath, _ParameterList.ToString());
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                using (var process = Process.Start(startInfo))
                {
                    // There is no timeout, so a module that hangs blocks this call.
                    process.WaitForExit();
                    process.Close();
                }

                if (File.Exists(_ErrorPath))
                {
                    // Only the first character is kept. The file is deleted so that a later run
                    // cannot read a stale code.
                    errorCode = File.ReadAllText(_ErrorPath).Substring(0, 1);
                    File.Delete(_ErrorPath);
                    if (errorCode.Equals("0"))
                    {
                        return Directory.GetFiles(fullCryptedPath);
                    }
                }
                else
                {
                    // "9" means that the module left no result file.
                    errorCode = "9";
                }
            }
            catch (Exception e)
            {
                // The message carries whatever code was set when the failure happened, which is
                // "0" if the process never started.
                throw new Exception(string.Format("Kryptomodul mit Fehler {0} beendet", errorCode), e);
            }

            // Nonzero codes and a missing result file both end here with an empty array.
            return new string[0];
        }


        public void Dispose()
        {
            _ServerPath = null;
        }
    }
}
