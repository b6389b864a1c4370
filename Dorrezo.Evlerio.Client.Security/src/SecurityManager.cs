using System;
using System.Security.Principal;
using System.Threading;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Security
{
	public class SecurityManager
    {
        public static void Initialize()
        {
            if (World.Instance == null)
                World.Initialize(ServiceManager.GetService<IAccessControlStorage>());
            var user = User.FindByLogin(AppRuntime.PropertyService.GetPropertyContainer(0L, UncPathHelper.BuildSysUncPath(UncPathHelper.ExtractPath("System/Temp/LoginUserName")), false).GetString(UncPathHelper.ExtractKey("System/Temp/LoginUserName"), string.Empty));

            SetCurrentUser(user);

            // With no matching login the identity still gets a null user, but no right cache is
            // built.
            if (user != null)
            {
                if (World.Instance != null)
                    World.Instance.BuildRightCache();
            }
        }

        private static void SetCurrentUser(User user)
        {
            // An existing Dorrezo principal is reused and only its user is swapped, so references
            // already holding this principal see the change.
            if (Thread.CurrentPrincipal is DorrezoPrincipal)
                ((DorrezoIdentity) Thread.CurrentPrincipal.Identity).ChangeUser(user);
            else {
                var principal = new DorrezoPrincipal(new DorrezoIdentity(user));
                Thread.CurrentPrincipal = principal;
                // SetThreadPrincipal can be called only once per AppDomain. Mono already fixes the
                // domain's default principal at the first read of Thread.CurrentPrincipal (the
                // licence check reads the current user before the modules load); this thread's
                // principal is set above either way.
                try { AppDomain.CurrentDomain.SetThreadPrincipal(principal); }
                catch (System.Security.Policy.PolicyException) { }
            }
        }
    }
}
