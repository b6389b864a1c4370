// Stand-in for the Infragistics.Shared assembly: written from this project's callers, runs on plain
// Windows Forms under Mono.
using System.Collections.Generic;

namespace Infragistics.Shared
{
    /// <summary>Holds the strings a control library shows in place of its own texts.</summary>
    public class ResourceCustomizer
    {
        private readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        /// <summary>Stores the text that the library shows for <paramref name="name"/>.</summary>
        public void SetCustomizedString(string name, string value)
        {
            if (value == null)
                strings.Remove(name);
            else
                strings[name] = value;
        }

        /// <summary>The stored text for <paramref name="name"/>, or null.</summary>
        public string GetCustomizedString(string name)
        {
            string value;
            return strings.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>The stored text for <paramref name="name"/>, or <paramref name="defaultText"/>.</summary>
        public string GetString(string name, string defaultText)
        {
            return GetCustomizedString(name) ?? defaultText;
        }
    }
}
