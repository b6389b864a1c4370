/*
 * Loads the Fachgruppen table once from a tab-separated embedded resource into a static list and
 * offers lookups by LANR, KTab value or EBM code. Each lookup returns a new list, or an empty one.
 * The entries in it are the cached objects themselves, so changing an entry changes it for every
 * caller.
 */
namespace SOLVORO.External.Common.Utils
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Collections.Generic;
    using SOLVORO.External.Common.DataObjects;
    public class Fachgruppenutil
    {
        private static List<FachgruppenCode> fachgruppenListe;
        public static List<FachgruppenCode> GetFachgruppenFromRessource()
        {
            // The list is cached but reloads while it is empty, so a failed or empty load is
            // retried on the next call. The same list instance is returned each time, so changes
            // by one caller reach all others.
            if (fachgruppenListe == null)
            {
                fachgruppenListe = new List<FachgruppenCode>();
            }
            if (fachgruppenListe.Count == 0)
            {
                var ressourceName = "SOLVORO.External.Common.Ressources.Fachgruppencodes.txt";
                try
                {
                    Assembly currentAssembly = Assembly.GetExecutingAssembly();
                    StreamReader fachgruppenFile = new StreamReader(currentAssembly.GetManifestResourceStream(ressourceName), Encoding.Default);
                    var fachgruppenString = fachgruppenFile.ReadToEnd();
                    fachgruppenFile.Close();
                    // Lines must end with CRLF and carry at least three tab-separated columns:
                    // KTab value, EBM code and text. Shorter lines are skipped and extra columns
                    // are ignored.
                    var lines = fachgruppenString.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var item in lines)
                    {
                        var columns = item.Split('\t');
                        if (columns.Length >= 3)
                        {
                            FachgruppenCode fg = new FachgruppenCode();
                            fg.KTabValue = columns[0];
                            fg.EBMFachgruppenCode = columns[1];
                            fg.DefinitionsText = columns[2];
                            fachgruppenListe.Add(fg);
                        }
                    }
                }
                catch
                {
                    // do nothing;
                }
            }
            return fachgruppenListe;
        }
        /// <summary>
        /// The last two characters of a nine-character LANR are the KTab value to match, e.g.
        /// "123456601" looks up "01". Other lengths give an empty list, and a null LANR throws on
        /// the Length access.
        /// </summary>
        public static List<FachgruppenCode> GetFachgruppenFromLanr(string LANR)
        {
            List<FachgruppenCode> ret = new List<FachgruppenCode>();
            var fgCode = (LANR.Length == 9) ? LANR.Substring(7) : string.Empty;
            if (!string.IsNullOrEmpty(fgCode))
            {
                ret = GetFachgruppenFromRessource().FindAll(delegate(FachgruppenCode fgc)
                {
                    return fgc.KTabValue.CompareTo(fgCode) == 0;
                });
            }
            return ret;
        }
        public static List<FachgruppenCode> GetFachgruppenFromKTabValue(string KTabValue)
        {
            List<FachgruppenCode> ret = new List<FachgruppenCode>();
            if (!string.IsNullOrEmpty(KTabValue))
            {
                ret = GetFachgruppenFromRessource().FindAll(delegate(FachgruppenCode fgc)
                {
                    return fgc.KTabValue.CompareTo(KTabValue) == 0;
                });
            }
            return ret;
        }
        /// <summary>
        /// Null or empty input returns an empty list without loading the resource.
        /// </summary>
        public static List<FachgruppenCode> GetFachgruppenFromEBMCode(string EBMCode)
        {
            List<FachgruppenCode> ret = new List<FachgruppenCode>();
            if (!string.IsNullOrEmpty(EBMCode))
            {
                ret = GetFachgruppenFromRessource().FindAll(delegate(FachgruppenCode fgc)
                {
                    return fgc.EBMFachgruppenCode.CompareTo(EBMCode) == 0;
                });
            }
            return ret;
        }
    }
}
