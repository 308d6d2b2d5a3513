using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Gardavik.Plugin.Host")]
