/*
 * A named domain object holding a single image in a DomainProperty. It starts with a fixed
 * placeholder name, and its text form shows only the ID.
 */
using System.Drawing;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Components;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
	/// <summary>
	/// This class contains a multimedia object holding an image.
	/// </summary>	
	public class MultiMediaObject : NamedDomainObject
	{
		#region Instance Properties

		public virtual Image Image
		{
			get { return _Image.Value; }
			set { _Image.Value = value; }
		}

		#endregion

		#region Instance Fields

		protected readonly DomainProperty<Image> _Image = new DomainProperty<Image>(PropertyNames.Image, false);

		#endregion Instance Fields

		#region Constructor

		public MultiMediaObject() : base("[multimedia-item]")
		{
		}

		#endregion Constructor

		#region Instance Methods

		public override string ToString()
		{
			// Only the ID is shown, for example "[Id=7]", not the name.
			return string.Format("[Id={0}]", ID);
		}

		#endregion

		#region Nested Type: PropertyNames

		/// <summary>
		/// The new modifier hides the base PropertyNames and adds the Image name.
		/// </summary>
		public new class PropertyNames : NamedDomainObject.PropertyNames
		{
			public const string Image = "Image";
		}

		#endregion
	}
}
