using Gardavik.Plugin.Framework;

[assembly: AssemblyPlugin("965c3219-c5ef-4412-85e4-b7a6b9e925d3")]
