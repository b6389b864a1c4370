/*
 * Creates a new app domain named "ScriptDomain", using the evidence from CreateSecurityContext and
 * the current domain's setup information, and wraps it in a ScriptDomain. Reusing the setup lets
 * the new domain locate this assembly when CompilerActivator loads it by name.
 */
using System;
using System.Security;
using System.Security.Policy;


namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public partial class ScriptDomainFactory : IScriptDomainFactory
    {
        #region IScriptDomainFactory Members

        public IScriptDomain BuildNewDomain()
        {
            AppDomain appDomain = AppDomain.CreateDomain( CreateFriendlyName(), CreateSecurityContext(), AppDomain.CurrentDomain.SetupInformation );
            return new ScriptDomain( appDomain );
        }

        #endregion

        private static string CreateFriendlyName()
        {
            return "ScriptDomain";
        }
    }
}
