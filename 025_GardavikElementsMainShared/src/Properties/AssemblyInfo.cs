using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Gardavik.Elements.Main.ElementsConsole")]
[assembly: InternalsVisibleTo("Gardavik.Elements.Main.Elements")]
