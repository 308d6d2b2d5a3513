/*
 * Records metadata for one project version: a version string that starts as DefaultVersion, a
 * description capped at DescriptionMaximumLength characters, and creation and last-modified
 * timestamps taken from the local clock when the object is built. Reads of LastModifiedDate are
 * clamped so they never fall before CreationDate.
 */
using System;
using System.Runtime.CompilerServices;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
	[Serializable]
	public class ProjectVersionData : DomainObject
	{
		#region Fields

		private readonly DomainStringProperty _version = new DomainStringProperty("Version", DefaultVersion);
		/// <summary>
		/// The same constant feeds the wrapper and the StringLength attribute below, keeping both
		/// limits equal.
		/// </summary>
		private readonly DomainStringProperty _description = new DomainStringProperty("Description", string.Empty, DescriptionMaximumLength);
		/// <summary>
		/// Each field calls DateTime.Now separately, so the two start times can differ slightly.
		/// </summary>
		private readonly DomainProperty<DateTime> _creationDate = new DomainProperty<DateTime>("CreationDate", false, DateTime.Now);
		private readonly DomainProperty<DateTime> _lastModifiedDate = new DomainProperty<DateTime>("LastModifiedDate", false, DateTime.Now);

		#endregion

		#region Static Properties

		private const int DescriptionMaximumLength = 500;

		#endregion

		#region Properties

		public static readonly string DefaultVersion = "1.0";

		public virtual string Version
		{
			get
			{
				return _version.Value;
			}
			set
			{
				_version.Value = value;
			}
		}

		[StringLength(DescriptionMaximumLength)]
		public virtual string Description
		{
			get
			{
				// A stored null reads as an empty string.
				return _description.Value ?? string.Empty;
			}
			set
			{
				_description.Value = value;
			}
		}

		public virtual DateTime CreationDate
		{
			get
			{
				return _creationDate.Value;
			}
			set
			{
				_creationDate.Value = value;
			}
		}

		public virtual DateTime LastModifiedDate
		{
			get
			{
				// With CreationDate 10:00 and a stored value of 09:00, this returns 10:00.
				return (_lastModifiedDate.Value < CreationDate ? CreationDate : _lastModifiedDate.Value);
			}
			set
			{
				// The raw value is kept even if earlier than CreationDate; only the getter clamps
				// it.
				_lastModifiedDate.Value = value;
			}
		}

		#endregion
	}
}
