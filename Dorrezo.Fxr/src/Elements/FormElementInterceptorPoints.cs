/*
 * Names two form element interceptor points; StateChangedPlugin is zero and so the default value.
 */
namespace Dorrezo.Fxr.Elements
{
    public enum FormElementInterceptorPoints
    {
        StateChangedPlugin,
        StateNotification
    }
}
