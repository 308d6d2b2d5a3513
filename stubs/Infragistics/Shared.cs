// Stand-in for Infragistics.Shared (licensing marker and the string customizer of the Infragistics controls).
using System.Collections.Generic;

namespace Infragistics.Shared
{
    public interface IUltraLicensedComponent
    {
    }

    public abstract class SubObjectBase
    {
        public string ForceApplyResources { get; set; }

        public object Tag { get; set; }
    }

    public class ResourceCustomizer
    {
        private readonly Dictionary<string, string> _strings = new Dictionary<string, string>();

        public void SetCustomizedString(string name, string customizedString)
        {
            _strings[name] = customizedString;
        }
    }
}
