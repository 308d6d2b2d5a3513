using System;
using System.Drawing;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ShadingModel
{
    /// <summary>
    /// A shading part is an element that is attached to a <see cref="ShadingFace"/> to create a slightly more complex shading object, e.g., with awnings and building parts.
    /// </summary>
    [Serializable]
    [TypeName(Name = nameof(PublicResources.ShadingPart), ResourceType = typeof(PublicResources))]
    public class ShadingPart : NamedDomainObject, IShadingPart
    {
        /// <summary>
        /// Leaves the part unattached; ShadingFace must be set before GetAttachedToBuildingPart is
        /// called, or that call throws on the null face.
        /// </summary>
        public ShadingPart() : this(null)
        {
        }

        /// <summary>
        /// The name starts empty; the face is stored as given and may be null.
        /// </summary>
        public ShadingPart(ShadingFace shadingFace) : base(string.Empty)
        {
            // The flag passed as false is the same one used for the other plain value properties
            // in this model, unlike the true used for owned child containers.
            _shadingFace = new DomainProperty<ShadingFace>(nameof(ShadingFace), false, shadingFace);
        }

        private readonly DomainProperty<Color> _color = new DomainProperty<Color>(nameof(Colour), false);
        public virtual Color Colour
        {
            get => _color.Value;
            set => _color.Value = value;
        }

        private readonly DomainProperty<Fraction> _transparency = new DomainProperty<Fraction>(nameof(Transparency), false);
        public virtual Fraction Transparency
        {
            get => _transparency.Value;
            set => _transparency.Value = value;
        }

        private readonly DomainProperty<Fraction> _reflection = new DomainProperty<Fraction>(nameof(Reflection), false);
        public virtual Fraction Reflection
        {
            get => _reflection.Value;
            set => _reflection.Value = value;
        }

        private readonly DomainProperty<ShadingFace> _shadingFace;
        /// <summary>
        /// Returns the <see cref="ShadingFace"/> to which this <see cref="ShadingPart"/> is attached.
        /// </summary>
        public virtual ShadingFace ShadingFace
        {
            get => _shadingFace.Value;
            set => _shadingFace.Value = value;
        }

        /// <summary>
        /// Returns the <see cref="BuildingPart"/> to which this <see cref="ShadingPart"/> is attached.
        /// </summary>
        public virtual BuildingPart GetAttachedToBuildingPart()
        {
            // Stays null when the face is not attached to a cell face, or when the cell face has
            // no building part.
            BuildingPart buildingPart = null;
            // IsAttachedToFace is checked first so AttachedToFace is only read for attached faces.
            var cellFace = ShadingFace.IsAttachedToFace ? ShadingFace.AttachedToFace : null;
            if (cellFace != null)
            {
                buildingPart = cellFace.BuildingPart;
            }
            return buildingPart;
        }
    }
}
