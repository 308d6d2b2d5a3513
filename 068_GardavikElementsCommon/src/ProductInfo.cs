using System.Reflection;

namespace Gardavik.Elements.Common
{
    /// <summary>
    /// Name, version, company and copyright of the running program, read from its assembly.
    /// </summary>
    public class ProductInfo
    {
        /// <summary>
        /// GetEntryAssembly returns null when the code is reached from unmanaged code, hence the
        /// fallback.
        /// </summary>
        private readonly Assembly _assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();

        public string ProductName => _assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? _assembly.GetName().Name;

        public string ProductVersion => _assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion ?? _assembly.GetName().Version.ToString();

        public string ProductCompany => _assembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company ?? string.Empty;

        public string Copyright => _assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? string.Empty;
    }
}
