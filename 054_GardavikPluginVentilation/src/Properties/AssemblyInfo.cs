using Gardavik.Plugin.Framework;

[assembly: AssemblyPlugin("255ab3a5-4801-4098-bf22-2280df27d3d4")]
