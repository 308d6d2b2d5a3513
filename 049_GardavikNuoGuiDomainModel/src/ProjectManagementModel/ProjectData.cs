using System.Linq;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
	[System.Serializable]
	public class MultimediaObject : NamedDomainObject
	{
		private DomainProperty<decimal> _positionNumber = new DomainProperty<decimal>("PositionNumber", false);
        readonly DomainProperty<System.Drawing.Image> _image = new DomainProperty<System.Drawing.Image>("Image", false);
		/// <summary>
		/// Media default to the General origin until they are set.
		/// </summary>
		readonly DomainProperty<ImageOrigin> _imageOrigin = new DomainProperty<ImageOrigin>("ImageOrigin", false, ProjectManagementModel.ImageOrigin.General);
	    DomainProperty<System.Guid?> _definitionId = new DomainProperty<System.Guid?>(nameof(DefinitionId), false);

        /// <summary>
        /// Default constructor
        /// </summary>
        public MultimediaObject() : base("[multimedia-item]") { }

		/// <summary>
		/// Gets or sets positionNumber<br/>
		/// This property is Editable.
		/// </summary>
		/// <value>The positionNumber.</value> 
		public virtual decimal PositionNumber
		{
			get { return _positionNumber.Value; }
			set { _positionNumber.Value = value; }
		}

		/// <summary>
		/// Gets or sets image<br/>
		/// This property is Editable.
		/// </summary>
		/// <value>The image.</value> 
        public virtual System.Drawing.Image Image
	    {
	        get { return _image.Value; }
	        set { _image.Value = value; }
	    }

		/// <summary>
		/// Gets or sets imageOrigin<br/>
		/// This property is Editable.
		/// </summary>
		/// <value>The imageOrigin.</value> 
		public virtual ImageOrigin ImageOrigin
		{
			get { return _imageOrigin.Value; }
			set { _imageOrigin.Value = value; }
		}

	    public virtual System.Guid? DefinitionId
	    {
	        get { return _definitionId.Value; }
	        set { _definitionId.Value = value;}
	    }
    }

	/// <summary>
	/// This business object represents an instance of Principal
	/// </summary>
	[System.Serializable]
	public class Principal : Company
	{
		private DomainStringProperty _remarks = new DomainStringProperty("Remarks", RemarksMaximumLength);
		/// <summary>
		/// Given to both the remarks property and its validation attribute, so the validation
		/// attribute and the stored limit agree.
		/// </summary>
		private const int RemarksMaximumLength = 500;

		/// <summary>
		/// Gets or sets remarks<br/>
		/// This property is Editable.
		/// </summary>
		/// <value>The remarks.</value> 
		[System.ComponentModel.DataAnnotations.StringLength(RemarksMaximumLength)]
		public virtual string Remarks
		{
			// An unset value is read as an empty string, so callers and WriteXml never receive
			// null.
			get { return _remarks.Value ?? string.Empty; }
			set { _remarks.Value = value; }
		}

		/// <summary>
		/// Reads all properties from the given <see cref="System.Xml.XmlReader"/>.
		/// </summary>
		/// <param name="reader">
		/// An <see cref="System.Xml.XmlReader"/>
		/// instance that functions as the data source.
		/// </param>
		public override void ReadXml(System.Xml.XmlReader /*NotNull*/ reader)
		{
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}

			base.ReadXml(reader);
			// Remarks must be the next element after the base class content, matching the order
			// WriteXml uses; ReadElementString throws if another element comes first.
			Remarks = reader.ReadElementString("Remarks");

			// Consumes the enclosing end tag only when the reader is on an end tag and not at the
			// end of the input, so the reader is left after this object.
			if (!reader.IsStartElement() && !(reader.EOF))
			{
				reader.ReadEndElement();
			}
		}

		/// <summary>Writes all properties to the specified <see cref="System.Xml.XmlWriter"/>.</summary>
		/// <param name="writer">
		/// The <see cref="System.Xml.XmlWriter"/> instance that functions as destination object.
		/// </param>
		public override void WriteXml(System.Xml.XmlWriter /*NotNull*/ writer)
		{
			if (writer == null)
			{
				throw new System.ArgumentNullException("writer");
			}

			// The base content is written first so that ReadXml finds the same order when it reads
			// it back.
			base.WriteXml(writer);
			writer.WriteStartElement("Remarks");
			// Remarks never returns null, so an unset value is written as an empty element.
			writer.WriteString(Remarks);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public Principal() { }
	}

	[System.Serializable]
	public class ProjectData : Library.DomainObject.DomainObject
	{
		readonly DomainProperty<Principal> _principal = new DomainProperty<Principal>("Principal", true);

		public virtual Principal Principal
		{
			get { return _principal.Value; }
			set { _principal.Value = value; }
		}

		readonly DomainProperty<Consultant> _consultant = new DomainProperty<Consultant>("Consultant", true);

		public virtual Consultant Consultant
		{
			get { return _consultant.Value; }
			set { _consultant.Value = value; }
		}

		private readonly DomainStringProperty _referenceNumber = new DomainStringProperty(nameof(ReferenceNumber));

	    public virtual string ReferenceNumber
	    {
	        // An unset reference number is returned as an empty string rather than null.
	        get { return _referenceNumber.Value ?? string.Empty; }
	        set { _referenceNumber.Value = value; }
	    }

		readonly DomainProperty<GeoCoordinate> _location = new DomainProperty<GeoCoordinate>("Location", false);

		public virtual GeoCoordinate Location
		{
			get { return _location.Value; }
			set { _location.Value = value; }
		}

		readonly DomainProperty<Library.Collections.IAssociationCollection<MultimediaObject>> _projectMedia = new DomainProperty<Library.Collections.IAssociationCollection<MultimediaObject>>("ProjectMedia", true);

		public virtual Library.Collections.IAssociationCollection<MultimediaObject> ProjectMedia
		{
			get { return _projectMedia.Value; }
			set { _projectMedia.Value = value; }
		}

	    public virtual void AddMultimediaObject(System.Drawing.Image image, string name, string description, ImageOrigin imageOrigin, System.Guid? definitionId)
	    {
	        // Numbering is one above the current maximum, not the count, so positions stay unique
	        // after removals; gaps left by removed items are never reused. Example: positions 1,
	        // 2, 5 give the new item 6; an empty collection gives 1.
	        decimal maxPositionNumber = ProjectMedia.Any()
	            ? ProjectMedia.Max(x => x.PositionNumber)
	            : 0;

	        ProjectMedia.Add(new MultimediaObject
	        {
	            PositionNumber = ++maxPositionNumber,
	            Image = image,
	            Name = name,
	            Description = description,
	            ImageOrigin = imageOrigin,
	            DefinitionId = definitionId
	        });
	    }

	    public virtual void RemoveMultimediaObjects(ImageOrigin imageOrigin, System.Guid? definitionId)
	    {
	        // The matches are copied into a list first so that removing them does not change the
	        // collection while it is being enumerated.
	        var removableMedia = ProjectMedia.Where(
	                media => media.ImageOrigin == imageOrigin
	                         && media.DefinitionId == definitionId)
	            .ToList();

	        foreach (var removableObject in removableMedia)
	        {
	            ProjectMedia.Remove(removableObject);
	        }
	    }

	    public virtual System.Collections.Generic.IEnumerable<MultimediaObject> GetOrderedProjectMedia()
	    {
	        // OrderBy is stable, so items sharing a position number keep their order in the
	        // collection.
	        return ProjectMedia.OrderBy(x => x.PositionNumber);
	    }
	}
}
