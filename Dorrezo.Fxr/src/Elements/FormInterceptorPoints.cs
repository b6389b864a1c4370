/*
 * Names three form-level interceptor points, numbered 0 to 2 in the order written.
 */
namespace Dorrezo.Fxr.Elements
{
    public enum FormInterceptorPoints
    {
        FormPrint,
        FormLoading,
        FormLoaded
    }
}
