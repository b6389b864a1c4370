using System;
using System.Linq;
using System.Reflection;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// The findings of an examination whose fields are plain properties named by a prefix (U4Body...,
    /// U9Body...): a yes/no finding is at its default when false, a text when empty.
    /// </summary>
    internal static class UntersuchungBOFindings
    {
        private static PropertyInfo[] Findings(object examination, string prefix)
        {
            return examination.GetType().GetProperties()
                .Where(p => p.Name.StartsWith(prefix, StringComparison.Ordinal) && p.CanWrite && (p.PropertyType == typeof(bool) || p.PropertyType == typeof(string)))
                .ToArray();
        }

        /// <summary>Sets every finding to its default: false, or an empty text.</summary>
        public static void SetDefaults(object examination, string prefix)
        {
            foreach (PropertyInfo finding in Findings(examination, prefix))
                finding.SetValue(examination, finding.PropertyType == typeof(bool) ? (object)false : string.Empty, null);
        }

        /// <summary>Whether any finding differs from its default (a yes, or a text entered).</summary>
        public static bool HasFindings(object examination, string prefix)
        {
            return Findings(examination, prefix).Any(finding =>
            {
                object value = finding.GetValue(examination, null);
                return value is bool ? (bool)value : !string.IsNullOrEmpty((string)value);
            });
        }
    }
}
