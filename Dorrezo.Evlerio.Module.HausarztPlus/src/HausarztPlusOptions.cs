/*
 * Keeps per-user on/off display options for the module in the application property service. Each
 * setter loads the user's property container, writes one boolean under its key, saves the
 * container and then raises HausarztPlusOptionsChanged. Each getter loads the same container and
 * reads the key, yielding true when no value has been stored. Containers are located by an owner
 * ID plus a workstation UNC path built from one fixed relative path, so every option shares a
 * single storage location per user.
 */
using System;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
    public static class HausarztPlusOptions
    {
        /// <summary>
        /// Both container helpers build their UNC path from this value, so every option here is
        /// stored under the same location.
        /// </summary>
        private const string SystemRelativePath = "/System/HausarztPlus/";
        /// <summary>
        /// These strings are the stored property keys; a getter reads whatever its setter wrote
        /// under the identical key, so each getter/setter pair must keep using the same constant.
        /// </summary>
        private const string UserShowParticipationInformationCheckOptionPropertyName = "ShowParticipationCheckOption";
        private const string UserShowCodingAssistanceOptionPropertyName = "ShowCodingAssistanceOption";
        private const string UserShowUrgentCodingAssistanceOptionPropertyName = "ShowUrgentCodingAssistanceOption";
        private const string UserShowConditionAfterDiagnosisOptionPropertyName = "ShowConditionAfterDiagnosisOption";
        private const string UserShowArribaSendDataOptionPropertyName = "ShowArribaSendDataOption";
        private const string UserShowVerahOptionPropertyName = "ShowVerahOption";

        #region Events
        /// <summary>
        /// Static event shared by the whole application; a handler added here stays referenced
        /// until it is removed explicitly.
        /// </summary>
        public static event EventHandler HausarztPlusOptionsChanged;

        /// <summary>
        /// Raised with a null sender because the class is static, so handlers must not rely on the
        /// sender argument; with no subscribers the call does nothing.
        /// </summary>
        private static void OnHausarztPlusOptionsChanged(EventArgs e)
        {
            if (HausarztPlusOptionsChanged != null)
                HausarztPlusOptionsChanged(null, e);
        }
        #endregion

        /// <summary>
        /// The value is saved before the event fires, so a handler that calls the matching getter
        /// reads the new value rather than the old one.
        /// </summary>
        public static void SetShowParticipationInformationCheckOptionForUser(User user, bool option)
        {
            IPropertyContainer container = GetUserPropertyContainer(user);

            container.SetBoolean(UserShowParticipationInformationCheckOptionPropertyName, option);
            AppRuntime.PropertyService.SaveProperties(container);
            OnHausarztPlusOptionsChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Yields true for a user who has never set this option, so the option is on by default.
        /// </summary>
        public static bool GetShowParticipationInformationCheckOptionOfUser(User user)
        {
            IPropertyContainer container = GetUserPropertyContainer(user);

            return container.GetBoolean(UserShowParticipationInformationCheckOptionPropertyName,true);
        }

        public static void SetShowCodingAssistanceOptionForUser(User user, bool option)
        {
            IPropertyContainer container = GetUserPropertyContainer(user);

            container.SetBoolean(UserShowCodingAssistanceOptionPropertyName, option);
            AppRuntime.PropertyService.SaveProperties(container);
            OnHausarztPlusOptionsChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Like the other getters, this reloads the container on every call rather than caching it.
        /// </summary>
        public static bool GetShowCodingAssistanceOptionOfUser(User user)
        {
            IPropertyContainer container = GetUserPropertyContainer(user);

            return container.GetBoolean(UserShowCodingAssistanceOptionPropertyName, true);
        }

        public static void SetShowUrgentCodingAssistanceOptionForUser(User user, bool option)
        {
            IPropertyContainer container = GetUserPropertyContainer(user);

            container.SetBoolean(UserShowUrgentCodingAssistanceOptionPropertyName, option);
            AppRuntime.PropertyService.SaveProperties(container);
            OnHausarztPlusOptionsChanged(EventArgs.Empty);
        }

        public static bool GetShowUrgentCodingAssistanceOptionOfUser(User user)
        {
            IPropertyContainer container = GetUserPropertyContainer(user);

            return container.GetBoolean(UserShowUrgentCodingAssistanceOptionPropertyName, true);
        }

        public static void SetShowConditionAfterDiagnosisOptionForUser(User user, bool option)
        {
            IPropertyContainer container = GetUserPropertyContainer(user);

            container.SetBoolean(UserShowConditionAfterDiagnosisOptionPropertyName, option);
            AppRuntime.PropertyService.SaveProperties(container);
            OnHausarztPlusOptionsChanged(EventArgs.Empty);
        }

        public static bool GetShowConditionAfterDiagnosisOptionOfUser(User user)
        {
            IPropertyContainer container = GetUserPropertyContainer(user);

            return container.GetBoolean(UserShowConditionAfterDiagnosisOptionPropertyName, true);
        }

        /// <summary>
        /// Uses owner ID 0 instead of a user ID, with the same UNC path as the user containers.
        /// </summary>
        private static IPropertyContainer GetSystemPropertyContainer()
        {
            return AppRuntime.PropertyService.GetPropertyContainer(0L, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsWorkstationUncPath(SystemRelativePath), false);
        }

        /// <summary>
        /// Reads user.ID directly, so passing a null user throws a NullReferenceException before
        /// the property service is reached.
        /// </summary>
        private static IPropertyContainer GetUserPropertyContainer(User user)
        {
            return AppRuntime.PropertyService.GetPropertyContainer(user.ID, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsWorkstationUncPath(SystemRelativePath),
                                                                   false);
        }

        /// <summary>
        /// Follows the same set, save, notify order as the other setters; changing any option
        /// raises the one shared event, and it does not say which option changed.
        /// </summary>
        public static void SetShowArribaSendDataOptionForUser(User user, bool option)
        {
            IPropertyContainer container = GetUserPropertyContainer(user);

            container.SetBoolean(UserShowArribaSendDataOptionPropertyName, option);
            AppRuntime.PropertyService.SaveProperties(container);
            OnHausarztPlusOptionsChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Defaults to true when the key is absent, as every getter here does.
        /// </summary>
        public static bool GetShowArribaSendDataOptionOfUser(User user)
        {
            IPropertyContainer container = GetUserPropertyContainer(user);

            return container.GetBoolean(UserShowArribaSendDataOptionPropertyName, true);
        }

        /// <summary>
        /// Saves through the shared property service before notifying, matching the other setters.
        /// </summary>
        public static void SetShowVerahOptionForUser(User user, bool option)
        {
            IPropertyContainer container = GetUserPropertyContainer(user);

            container.SetBoolean(UserShowVerahOptionPropertyName, option);
            AppRuntime.PropertyService.SaveProperties(container);
            OnHausarztPlusOptionsChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Default true: a user without a stored value sees this option enabled.
        /// </summary>
        public static bool GetShowVerahOptionOfUser(User user)
        {
            IPropertyContainer container = GetUserPropertyContainer(user);

            return container.GetBoolean(UserShowVerahOptionPropertyName, true);
        }

    }
}
