/*
 * Holds file suffixes and read-only application facts (startup directory, product version and the
 * assembly's description text), which the console entry point prints on startup and writes to the
 * trace.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace Bellanix
{
	/// <summary>
	/// Constants of the version module.
	/// </summary>
	class Constants
	{
        public const string PDF_SUFFIX = ".pdf";
        public const string RESX_SUFFIX = ".resx";

        // ------------------------------ application constants ---------------------
        public static string BaseDirectory
        {
            get { return Application.StartupPath; }
        }

        public static string Version
        {
            get { return Application.ProductVersion; }
        }

        public static string Description
        {
            get
            {
                Type type = typeof(Bellanix.Constants);
                Assembly asm = type.Assembly;
                string name = asm.GetName().Name;
                // When the assembly has no description attribute, or the lookup yields null, the
                // property returns a fixed explanatory message instead of a description.
                if (Attribute.IsDefined(asm, typeof(AssemblyDescriptionAttribute)))
                {
                    AssemblyDescriptionAttribute attr = (AssemblyDescriptionAttribute)
                        Attribute.GetCustomAttribute(asm, typeof(AssemblyDescriptionAttribute));
                    return attr == null ? "The description could not be retrieved." : attr.Description;
                }
                return "The AssemblyDescription attribute is not defined for this assembly.";
            }
        }

	}
}
