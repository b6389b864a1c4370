using System;
using System.Security.Policy;

namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public partial class ScriptDomainFactory
    {
        /// <summary>
        /// The evidence a script domain is created with: a copy of the current domain's, so
        /// scripts run with the same identity as the form engine that loads them.
        /// </summary>
        private static Evidence CreateSecurityContext()
        {
            return new Evidence(AppDomain.CurrentDomain.Evidence);
        }
    }
}
