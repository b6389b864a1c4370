/*
 * Extension helpers for components: a plain cast, and a change notification sent to the designer's
 * IComponentChangeService when the component is sited.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Dorrezo.Fxr.Common.Extensions
{
    public static class ComponentExtension
    {
        #region Methods

        public static T DownCast<T>(this IComponent instance) where T : IComponent
        {
            // This is a direct cast, so an instance that is not of type T throws
            // InvalidCastException rather than returning null.
            return (T)instance;
        }

        public static void OnComponentChanged(this IComponent component, object oldValue, object newValue)
        {
            ISite site = component.Site;

            // A component that is not sited has no service provider, so the notification is
            // skipped without any error.
            if (site == null)
                return;

            IComponentChangeService changeService = (site.GetService(typeof(IComponentChangeService)) as IComponentChangeService);

            if (changeService == null)
                return;

            // Notify IComponentChangeService that a change has occurred for the
            // "Component" property (the last parameter).
            changeService.OnComponentChanged(component, new ComponentMemberDescriptor(), oldValue, newValue);
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Needed for IComponentChangeService.OnComponentChanged
        /// </summary>
        sealed class ComponentMemberDescriptor : MemberDescriptor
        {
            #region Constructors

            /// <summary>
            /// The descriptor names the member "Component", which is passed as the changed member
            /// in the notification.
            /// </summary>
            public ComponentMemberDescriptor()
                : base("Component")
            {

            }

            #endregion
        }
        #endregion
    }
}
