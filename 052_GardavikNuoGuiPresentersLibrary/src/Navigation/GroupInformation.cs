/*
 * Holds a navigation group's id, text and two images, fixed at construction by private setters;
 * the constructor stores its arguments as given, null included.
 */
using System.Drawing;

namespace Gardavik.NuoGui.Presenters.Library.Navigation {
	public class GroupInformation {
		#region Public Properties

		public string Id { get; private set; }

		public string Text { get; private set; }

		public Bitmap LargeImage { get; private set; }

		public Bitmap SmallImage { get; private set; }

		#endregion

		#region Constructors

		public GroupInformation( string id, string text, Bitmap largeImage, Bitmap smallImage ) {
			Id = id;
			Text = text;
			LargeImage = largeImage;
			SmallImage = smallImage;
		}

		#endregion
	}
}
