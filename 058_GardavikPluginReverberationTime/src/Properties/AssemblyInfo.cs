using Gardavik.Plugin.Framework;

[assembly: AssemblyPlugin("6723be64-4d41-416f-a0e4-009f740066b2")]
