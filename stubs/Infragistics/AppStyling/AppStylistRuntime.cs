// Stand-in for the Infragistics application styling runtime (Infragistics.Win.AppStyling): no style library is loaded, controls keep their own look.
using System.ComponentModel;

namespace Infragistics.Win.AppStyling.Runtime
{
    public class AppStylistRuntime : Component
    {
        public AppStylistRuntime(IContainer container)
        {
            container?.Add(this);
        }
    }
}
