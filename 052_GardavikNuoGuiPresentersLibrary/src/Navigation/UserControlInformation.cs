/*
 * Describes a user control to show: an id, text, control kind, model type, images and input mode,
 * plus a library item and a new-tab flag that stay writable after construction. Every shorter
 * constructor chains to the six-argument one, filling missing text with String.Empty, missing
 * images and model type with null, and the kind with Other.
 */
using System;
using System.Drawing;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.Presenters.Library.Navigation {
	public class UserControlInformation {
		#region Public Properties

		public string Id { get; private set; }

		public string Text { get; private set; }

		public ControlType ControlType { get; private set; }

		public Type ModelObjectType { get; private set; }

		public Bitmap LargeImage { get; private set; }

		public Bitmap SmallImage { get; private set; }

		public ComponentInputModeType ComponentInputModeType { get; private set; }

		public DomainObject CurrentLibraryItem { get; set; }

		public bool UserControlInNewTab { get; set; }

		#endregion

		#region Constructors

		public UserControlInformation( string id, string text ) : this( id, text, ControlType.Other, null, null, null ) {}

		public UserControlInformation( string id ) : this( id, String.Empty, ControlType.Other, null, null, null ) {}

		public UserControlInformation( string id, string text, Bitmap largeImage, Bitmap smallImage )
			: this( id, text, ControlType.Other, null, largeImage, smallImage ) {}

		public UserControlInformation( string id, Type modelObjectType )
			: this( id, String.Empty, ControlType.Other, modelObjectType, null, null ) {}

		/// <summary>
		/// The new-tab flag is set after the chained constructor runs; constructors that take no
		/// such flag leave it false.
		/// </summary>
		public UserControlInformation( string id, Type modelObjectType, bool userControlInNewTab )
			: this( id, String.Empty, ControlType.Other, modelObjectType, null, null ) {
			UserControlInNewTab = userControlInNewTab;
		}

		/// <summary>
		/// The only shorter constructor that takes a control kind instead of defaulting to Other.
		/// </summary>
		public UserControlInformation( string id, ControlType controlType, Type modelObjectType )
			: this( id, String.Empty, controlType, modelObjectType, null, null ) {}

		public UserControlInformation( string id, string text, Type modelObjectType, Bitmap largeImage, Bitmap smallImage )
			: this( id, text, ControlType.Other, modelObjectType, largeImage, smallImage ) {}

		/// <summary>
		/// Input mode and library item are set only here; with any other constructor the input mode
		/// keeps its enum's default value and the library item stays null until assigned.
		/// </summary>
		public UserControlInformation( string id, string text, Type modelObjectType, ComponentInputModeType componentInputModeType, DomainObject currentLibraryItem, bool userControlInNewTab )
			: this( id, text, ControlType.Other, modelObjectType, null, null ) {
			ComponentInputModeType = componentInputModeType;
			CurrentLibraryItem = currentLibraryItem;
			UserControlInNewTab = userControlInNewTab;
		}

		public UserControlInformation( string id, string text, ControlType controlType, Type modelObjectType, Bitmap largeImage, Bitmap smallImage ) {
			Id = id;
			Text = text;
			ControlType = controlType;
			ModelObjectType = modelObjectType;
			LargeImage = largeImage;
			SmallImage = smallImage;
		}

		#endregion
	}
}
