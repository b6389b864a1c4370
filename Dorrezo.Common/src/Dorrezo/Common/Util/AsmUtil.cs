/*
 * Looks up a loaded module of the current process by file name and reports its file version with
 * the file's creation time. Returns "Unavailable" when the name is null or no module matches.
 */
using System;
using System.Diagnostics;
using System.IO;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Common.Util
{
	/// <summary>
	/// Collect some useful information about loaded .NET assemblies
	/// </summary>
	public sealed class AsmUtil
	{
		private static ILog log = LogManager.GetLogger("Dorrezo.Common.Util.AsmUtil");

		private AsmUtil()
		{

		}

		/// <summary>
		/// Gets the version.
		/// </summary>
		/// <param name="assembly">The assembly.</param>
		/// <returns></returns>
		public static string GetVersion(string assembly)
		{
			string res = "Unavailable";
			if (assembly != null)
			{
				// Matching ignores case because both sides are lowercased. A bare name gets ".dll"
				// appended, so "Foo " becomes "foo.dll".
				assembly = assembly.Trim().ToLower();

				if (!assembly.EndsWith(".dll"))
				{
					assembly += ".dll";
				}
                try
                {
                    Process curProcess = Process.GetCurrentProcess();
                    ProcessModuleCollection pmc = curProcess.Modules;

                    for (int i = 0; i < pmc.Count; i++)
                    {
                        ProcessModule pm = pmc[i];

                        string module = Path.GetFileName(pm.FileName).Trim().ToLower();
                        if (string.Compare(module, assembly) == 0)
                        {
                            // Only the first matching module is used. A null FileVersion makes
                            // Trim throw; the outer catch then yields "Unavailable (message)".
                            res = pm.FileVersionInfo.FileVersion.Trim();
                            try
                            {
                                FileInfo fi = new FileInfo(pm.FileName);
                                res += " (" + fi.CreationTime.ToString("dd.MM.yyyy HH:mm") + ")";
                            }
                            catch { res += " (Unknown)"; }
                            break;
                        }
                    }
                }
                catch(Exception ex)
                {
                    // A failure while listing modules is added to whatever text res holds at that
                    // point and logged as a warning, not rethrown.
                    res += " (" + ex.Message + ")";
                    log.Warn("Exception", ex);
                }	
			}
			return res;
		}
	}
}
