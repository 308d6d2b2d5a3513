namespace Gardavik.Elements.ExternalSystems.AutoCad.KdTree {
	using System;
	using Gardavik.Elements.Common;

	/// <summary>
	/// Exception thrown when the size of a key does not match the size of the KdTree.
	/// </summary>
	[Serializable]
	public class KeySizeException : ElementsException {
		/// <summary>
		/// Thrown when a key's length differs from the tree's dimension.
		/// </summary>
		public KeySizeException()
			: base( "Key size mismatch" ) {
		}
	}
}
