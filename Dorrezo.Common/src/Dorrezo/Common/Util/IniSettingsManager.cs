using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Dorrezo.Common.Util
{
    /// <summary>
    /// Klasse, die le/schreibt in INI Dateien (einstellungen in Textdatei), <i>key=value</i> in einer Datei 
    /// welcher Name des Anwendung (EntryAssembly)  gegeben ist entspricht dem
    /// Subdir ApplicationData/DORREZO/assemblyname/1.0/settings.ini.<br/>  
    /// Diese einstellngen können mittels <c>SetProperty</c> verändert werden, müssen dann aber explizit 
    /// mit <c>Save</c> gespeichert werden.
    /// </summary>
    public class IniSettingsManager
    {
        /// <summary>
        /// Static and shared by the whole process, so every caller reads and writes the same
        /// settings.
        /// </summary>
        private static Dictionary<string, string> _Properties = new Dictionary<string, string>();

        /// <summary>
        /// Creates, if the given Properey does not exist.
        /// Changes the setting, if the setting is already known.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="val"></param>
        public static void SetProperty(string name, string val)
        {
            // Changes stay in memory until Save is called.
            _Properties[name] = val;
        }

        /// <summary>
        /// Liest die Einstellung <c>name</c> (Key); ist sie nicht vorhanden, wird ein leerer String geliefert.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetProperty(string name)
        {
            return GetProperty(name, "");
        }

        /// <summary>
        /// Reads a Property. If the Property is not known, the given default_value is returned.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="default_value"></param>
        /// <returns></returns>
        public static string GetProperty(string name, string default_value)
        {
            // Values are stored as raw strings exactly as read from the file; no trimming or type
            // conversion is done.
            if (_Properties.ContainsKey(name))
            {
                return _Properties[name];
            }
            else
            {
                return default_value;
            }
        }

        /// <summary>
        /// Gets the default options file from the user data application path.
        /// </summary>
        public static string DefaultOptionsFile
        {
            get
            {
                // Side effect: missing directories are created along the path
                // ApplicationData\DORREZO\<entry assembly name>\1.0.
                string sOptionsFile = "";
                try
                {
                    string sHomePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    // When no ApplicationData folder is available, the file is placed in the
                    // application base directory.
                    if (sHomePath == "")
                    {
                        sHomePath = AppDomain.CurrentDomain.BaseDirectory;
                    }
                    else
                    {
                        sHomePath += "\\DORREZO";
                        if (!Directory.Exists(sHomePath))
                        {
                            Directory.CreateDirectory(sHomePath);
                        }


                        // GetEntryAssembly can return null when the entry point is unmanaged; the
                        // exception that follows falls through to the catch and the base-directory
                        // fallback.
                        Assembly ass = Assembly.GetEntryAssembly();
                        sHomePath = sHomePath + "\\" + Path.GetFileNameWithoutExtension(ass.ManifestModule.Assembly.GetName().Name);
                        if (!Directory.Exists(sHomePath))
                        {
                            Directory.CreateDirectory(sHomePath);
                        }
                        
                        sHomePath += "\\1.0";
                        if (!Directory.Exists(sHomePath))
                        {
                            Directory.CreateDirectory(sHomePath);
                        }
                    }

                    sOptionsFile = sHomePath + "\\settings.ini";
                }
                catch
                {
                    // Any failure, including failure to create a directory, falls back to
                    // settings.ini in the base directory.
                    sOptionsFile = AppDomain.CurrentDomain.BaseDirectory + "settings.ini";
                }
                return sOptionsFile;
            }
        }

        /// <summary>
        /// Load the settings from the default options file
        /// </summary>
        public static void Load()
        {
            Load(DefaultOptionsFile);
        }

        /// <summary>
        /// Load the settings from the given file
        /// </summary>
        /// <param name="filename"></param>
        public static void Load(string filename)
        {
            // A missing file is created from the current in-memory values instead of being read.
            if (File.Exists(filename))
            {
                StreamReader sr = new StreamReader(filename);
                string line = "";
                // Loaded entries are merged over the existing ones and nothing is cleared first,
                // so keys absent from the file keep their current values.
                while ((line = sr.ReadLine()) != null)
                {
                    // Splitting on the first '=' only, so a value may itself contain '='. Lines
                    // without '=' are skipped.
                    string[] args = line.Split(new char[] { '=' }, 2);
                    if (args.Length == 2)
                    {
                        _Properties[args[0]] = args[1];
                    }
                }    
                sr.Close();
            }
            else
            {
                Save(filename);
            }
        }

        /// <summary>
        /// Save the settings into the default options files
        /// </summary>
        public static void Save()
        {
            Save(DefaultOptionsFile);
        }

        /// <summary>
        /// Save the settings into the given file
        /// </summary>
        /// <param name="filename"></param>
        public static void Save(string filename)
        {
            // Overwrites the whole file. Key order follows the dictionary's enumeration order.
            StreamWriter sw = new StreamWriter(filename);
            foreach (string key in _Properties.Keys)
            {
                sw.WriteLine(key + "=" + _Properties[key]);
            }
            sw.Close();
        }
    }
}
