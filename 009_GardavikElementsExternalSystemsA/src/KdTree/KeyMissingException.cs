namespace Gardavik.Elements.ExternalSystems.AutoCad.KdTree
{
	using System;
	using Gardavik.Elements.Common;

	/// <summary>
	/// Exception thrown when a key is missing.
	/// </summary>
	[Serializable]
	public class KeyMissingException : ElementsException
	{
		/// <summary>
		/// Thrown by delete when no live node holds the given key.
		/// </summary>
		public KeyMissingException()
			: base( "Key not found" )
		{
		}
	}
}
