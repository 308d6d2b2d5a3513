/*
 * Thrown by the kd-tree insert when an equal key is already present and not marked deleted.
 */
namespace Gardavik.Elements.ExternalSystems.AutoCad.KdTree
{
	using System;
	using Gardavik.Elements.Common;

	/////////////////////////////////////////////////////////////
	// Exceptions
	[Serializable]
	public class KeyDuplicateException : ElementsException
	{
		public KeyDuplicateException()
			: base( "Key already in tree" )
		{
		}
	}
}
