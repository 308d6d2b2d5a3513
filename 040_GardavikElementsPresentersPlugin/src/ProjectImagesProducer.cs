using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
	/// <summary>
	/// Creates an image for the report based on project images.
	/// </summary>
	public sealed class ProjectImagesProducer : IImageProducer, IImageListProducer
	{
		private readonly ProjectImagesDefinitionBase _projectImagesDefinition;
		private readonly Project _project;
		private readonly ImageSupport _imageSupport;

		/// <summary>
		/// Initializes a new instance of the <see cref="ProjectImagesProducer"/> class.
		/// </summary>
		/// <param name="projectImagesDefinition">The images definition.</param>
		/// <param name="project">The project.</param>
		/// <param name="imageSupport">The image support.</param>
		public ProjectImagesProducer(ProjectImagesDefinitionBase projectImagesDefinition, Project project, ImageSupport imageSupport)
		{
			_projectImagesDefinition = projectImagesDefinition;
			_project = project;
			_imageSupport = imageSupport;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProjectImagesProducer"/> class.
		/// </summary>
		/// <param name="project">The project.</param>
		/// <param name="imageSupport">The image support.</param>
		public ProjectImagesProducer(Project project, ImageSupport imageSupport)
			: this(null, project, imageSupport)
		{
		}

		/// <summary>
		/// An image is included when it passes either the general rule or the module definition
		/// filter.
		/// </summary>
		private bool FilterMedia(MultimediaObject mediaObject)
		{
			return FilterGeneralMedia(mediaObject) || FilterModuleMedia(mediaObject);
		}

		private static bool FilterGeneralMedia(MultimediaObject mediaObject)
		{
			switch (mediaObject.ImageOrigin)
			{
				case ImageOrigin.General:
				{
					return true;
				}
				// Impression images without a definition id are always included; those with
				// one depend on the floor plan filter.
				case ImageOrigin.Impression:
				{
					return !mediaObject.DefinitionId.HasValue;
				}
				default:
				{
					return false;
				}
			}
		}

		private bool FilterModuleMedia(MultimediaObject mediaObject)
		{
			return (mediaObject.ImageOrigin == ImageOrigin.Impression || mediaObject.ImageOrigin == ImageOrigin.FloorPlan)
				&& FilterOnDefinition(mediaObject.DefinitionId);
		}

		/// <summary>
		/// Requires a definition id, a project images definition and available floor plan filter
		/// ids that contain that id; the constructor without a definition therefore includes no
		/// module images by id.
		/// </summary>
		private bool FilterOnDefinition(Guid? definitionId)
		{
			return definitionId.HasValue && _projectImagesDefinition != null &&
				_projectImagesDefinition.TryGetFloorPlanFilterDefinitions(out IEnumerable<Guid> filteredDefinitionIds) &&
				filteredDefinitionIds.Contains(definitionId.Value);
		}

		/// <summary>
		/// Creates the image for the project.
		/// </summary>
		/// <param name="width">The maximum width.</param>
		/// <param name="height">The maximum height.</param>
		/// <returns>The image that represents the project, <c>null</c> if no image can be created.</returns>
		/// <remarks>
		/// Callers are responsible for disposing the <see cref="Image"/>.
		/// </remarks>
		public Image CreateImage(int width, int height)
		{
			// Only the first front page image in the ordered project media is used.
			Image image = _project.ProjectData.GetOrderedProjectMedia().FirstOrDefault(x => x.ImageOrigin == ImageOrigin.FrontPage)?.Image;
			if (image == null)
			{
				return null;
			}
			return CreateImage(image, width, height);
		}

		/// <summary>
		/// Returns a list of images that represents the project.
		/// </summary>
		/// <param name="width">The maximum width.</param>
		/// <param name="height">The maximum height.</param>
		/// <returns>The images that represents the project and it's name, at least empty list.</returns>
		public IEnumerable<ImageObject> CreateImageList(int width, int height)
		{
			// The sequence is lazy, so each enumeration creates new resized images; callers should
			// enumerate once and dispose them.
			return _project.ProjectData.GetOrderedProjectMedia().Where(FilterMedia).Select(
				mediaObject => new ImageObject(CreateImage(mediaObject.Image, width, height), mediaObject.Name, mediaObject.Description));
		}

		private Image CreateImage(Image image, int width, int height)
		{
			// A zero width or height means no limit in that direction; with both zero the image is
			// cloned unchanged so the caller can dispose it independently.
			if (width == 0 && height == 0)
			{
				return (Image)image.Clone();
			}
			if (width == 0)
			{
				return _imageSupport.ResizeImageToHeight(image, height, true);
			}
			if (height == 0)
			{
				return _imageSupport.ResizeImageToWidth(image, width, true);
			}
			return _imageSupport.ResizeImageWithinBox(image, width, height, true);
		}

		/// <summary>
		/// Uses no stream to produce the image.
		/// </summary>
		public bool ProducerHandlesImageDispose => false;
	}
}
