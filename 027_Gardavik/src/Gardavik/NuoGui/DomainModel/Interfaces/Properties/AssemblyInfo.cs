using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Gardavik.Elements.PluginHost")]
