namespace Gardavik.Plugin.Framework
{
	/// <summary>
	/// A ResultDefinition for results that a calculation uses while it runs
	/// </summary>
	public abstract class TemporaryResultDefinition<TData> : ResultDefinition<TData>
	{
	}
}
