// Stand-in for Infragistics.Win.AppStyling.Runtime.AppStylistRuntime (Infragistics.Win assembly):
// the component that would load an application style library. No style library ships, so it only
// sits in the form's component container.
using System.ComponentModel;

namespace Infragistics.Win.AppStyling.Runtime
{
    public class AppStylistRuntime : Component
    {
        public AppStylistRuntime() { }

        public AppStylistRuntime(IContainer container)
        {
            if (container != null) container.Add(this);
        }
    }
}
