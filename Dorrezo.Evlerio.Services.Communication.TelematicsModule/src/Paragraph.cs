using System;
using System.Linq;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
    /// <summary>
    /// A line of the contact info (Utils): its non-empty parts joined by spaces, ended by a line
    /// break; no parts, no line.
    /// </summary>
    internal static class Paragraph
    {
        public static string Create(params string[] parts)
        {
            string line = string.Join(" ", parts.Where(p => !string.IsNullOrEmpty(p)));
            return line.Length == 0 ? string.Empty : line + Environment.NewLine;
        }
    }
}
