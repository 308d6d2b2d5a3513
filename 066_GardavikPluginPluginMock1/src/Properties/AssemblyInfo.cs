using Gardavik.Plugin.Framework;

[assembly: AssemblyPlugin("06aab898-6199-4179-b86c-71cc2b51b414")]
