/*
 * Describes one navigation entry: a key, a caption, the workflow step it sits under, an indent
 * level and a large and a small image. Identity rests on the key alone, so two items with the same
 * key compare equal and hash alike whatever their captions, steps or images. The ==, != and Equals
 * members all come to the same key comparison.
 */
using System;
using System.Diagnostics;
using System.Drawing;

namespace Gardavik.Elements.Presenters.Plugin
{
	[DebuggerDisplay(@"{RootItem}\{Caption}")]
	public class NavigationTreeItem : IEquatable<NavigationTreeItem>
	{
		#region Constructors

		/// <summary>
		/// The parentItem argument is stored as RootItem.
		/// </summary>
		public NavigationTreeItem(string key, string caption, WorkflowStep parentItem, int indentLevel,
			Bitmap largeImage, Bitmap smallImage)
		{
			SmallImage = smallImage;
			LargeImage = largeImage;
			Key = key;
			Caption = caption;
			RootItem = parentItem;
			IndentLevel = indentLevel;
		}
		#endregion

		#region Public properties

		public string Key { get; private set; }

		public WorkflowStep RootItem { get; private set; }

		public int IndentLevel { get; private set; }

		public Bitmap LargeImage { get; private set; }

		public Bitmap SmallImage { get; private set; }

		public string Caption { get; private set; }

		#endregion

		#region Public methods

		public bool Equals(NavigationTreeItem other)
		{
			if (ReferenceEquals(null, other))
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// Compares keys with ordinal string equality; a null key on this item makes this call
			// throw, as it does GetHashCode.
			return Key.Equals(other.Key);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			// Requires the exact same runtime type, so a subclass item never equals a
			// NavigationTreeItem.
			if (obj.GetType() != GetType())
				return false;

			return Equals((NavigationTreeItem)obj);
		}

		public override int GetHashCode()
		{
			return Key.GetHashCode();
		}

		public static bool operator ==(NavigationTreeItem left, NavigationTreeItem right)
		{
			// The static object.Equals handles null on either side before calling the overridden
			// Equals.
			return Equals(left, right);
		}

		public static bool operator !=(NavigationTreeItem left, NavigationTreeItem right)
		{
			return !Equals(left, right);
		}

		#endregion
	}
}
