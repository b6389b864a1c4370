using System;
using System.Diagnostics;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Makes the action of a link from the template's LinkActionType (a LinkActionType name or
    /// number; none or an unknown one gives an action that does nothing).
    /// </summary>
    public static class LinkActionFactory
    {
        public static ILinkAction GenerateLinkAction(string linkActionType)
        {
            LinkActionType type;
            if (string.IsNullOrEmpty(linkActionType) || !Enum.TryParse(linkActionType, true, out type))
                type = LinkActionType.Undefined;
            return new LinkAction(type);
        }

        /// <summary>
        /// Opens the target with the program the system has for it: an address or file
        /// (URL, InternalLink), or a new mail to the address (Email).
        /// </summary>
        private sealed class LinkAction : ILinkAction
        {
            private readonly LinkActionType _Type;

            public LinkAction(LinkActionType type)
            {
                _Type = type;
            }

            public string Target { get; set; }

            public Document Document { private get; set; }

            public LinkActionType GetLinkType()
            {
                return _Type;
            }

            public void StartAction()
            {
                if (_Type == LinkActionType.Undefined || string.IsNullOrEmpty(Target))
                    return;

                string target = Target;
                if (_Type == LinkActionType.Email && !target.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
                    target = "mailto:" + target;
                Process.Start(target);
            }
        }
    }
}
