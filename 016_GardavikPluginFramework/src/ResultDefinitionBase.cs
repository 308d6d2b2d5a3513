namespace Gardavik.Plugin.Framework
{
	/// <summary>
	/// Abstract base class for all ResultDefinition's
	/// </summary>
	public abstract class ResultDefinitionBase : DataDefinitionBase, IResultDefinition
    {
    }
}
