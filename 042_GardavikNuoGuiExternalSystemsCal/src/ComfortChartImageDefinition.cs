/*
 * Renders a room's summer comfort chart as an image without needing settings from the caller.
 * CreateImage first builds display settings from the room found in the context and from that
 * room's requirements for the calculation variant. It then asks an image producer, resolved from
 * the service locator, for a bitmap whose height comes from the width and a fixed aspect ratio.
 * The overload that takes settings throws, so callers must use the width-and-context overload.
 * Whether the chart is shown is decided separately, by the method named in the Visible attribute,
 * which inspects the room's aggregated comfort results.
 */
using System;
using System.Drawing;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg;
using Gardavik.Plugin.Framework;
using Resources = Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.Resources;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Icon(IconType.Image)]
	[Layout(SuppressCaption = true)]
	[Visible(false, "ComfortChartIsVisible")]
	public class ComfortChartImageDefinition : ImageDefinitionBase
	{
		/// <summary>
		/// Width divided by height. CreateImage divides the requested width by it, so it must be
		/// non-zero.
		/// </summary>
		private readonly double _aspectRatio;

		public ComfortChartImageDefinition(ModuleBase module, double relativeWidth, double aspectRatio)
			: base(relativeWidth)
		{
			_aspectRatio = aspectRatio;
		}

		public override Guid TypeId
		{
			get { return new Guid("0D770DA6-DEF2-4CDA-9A15-F4D070C1A886"); }
		}

		public override string Caption
		{
			get { return Resources.BuildingSimulation_ComfortChart; }
		}

		public override Image CreateImage(int width, DataContainerContext dataContainerContext)
		{
			// Settings must be built before the producer is created, because the factory takes
			// them together with the variant.
			AtgDisplaySettings settings = CompleteSettings(dataContainerContext);
			var imageProducerFactory = ServiceLocator.Container.Resolve<IImageProducerFactory>();
			var calculationProcess = (CalculationProcess)dataContainerContext.CalculationProcess;
			using (IDisposableImageProducer imageProducer = imageProducerFactory.CreateAtgImageProducer(settings, calculationProcess.Variant))
			{
				// The division is done in double and then truncated. For example, width 500 and
				// ratio 1.5 give 333.33, which becomes 333.
				int height = (int)(width / _aspectRatio);
				return imageProducer.CreateImage(width, height);
			}
		}

		public override Image CreateImage(int width, object settings, DataContainerContext dataContainerContext)
		{
			// This definition builds its own settings, so caller-supplied settings are rejected.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Throws ElementsException, with the caption in the message, when the context holds no
		/// module room. Returns null when the room's actual requirements for the process variant
		/// have no summer comfort requirement. Otherwise, methodology and class come from that
		/// requirement, while temperature and period are fixed to comfort temperature over the
		/// total calculated period.
		/// </summary>
		private AtgDisplaySettings CompleteSettings(DataContainerContext dataContainerContext)
		{
			Room room;
			if (!TryGetRoom(dataContainerContext, out room))
			{
				throw new ElementsException(string.Format(Resources.CompleteSettings_RoomNotFoundFormat, Caption));
			}

			var calculationProcess = (CalculationProcess)dataContainerContext.CalculationProcess;
			RoomDesignRequirements roomDesignRequirements = room.GetActualRoomRequirements(calculationProcess.Variant).Requirements;
			if (!roomDesignRequirements.HasSummerComfortRequirement)
			{
				return null;
			}

			var summerComfortRequirement = roomDesignRequirements.SummerComfortRequirement;

			return new AtgDisplaySettings
			{
				Room = room,
				CalculationMethodologyType = summerComfortRequirement.AtgCalculationMethodologyType,
				ClassType = summerComfortRequirement.AtgClassType,
				TemperatureType = AtgTemperatureType.ComfortTemperature,
				PeriodType = AtgPeriodType.TotalCalculatedPeriod
			};
		}

		/// <summary>
		/// Uses the last ModuleRoom in the context and unwraps its container. The cast throws if
		/// the wrapped container is not a Room.
		/// </summary>
		private static bool TryGetRoom(DataContainerContext dataContainerContext, out Room room)
		{
			var moduleRoom = dataContainerContext.GetLastDataContainer<ModuleRoom>();
			if (moduleRoom != null)
			{
				room = (Room)moduleRoom.WrappedDataContainer;
				return true;
			}
			else
			{
				room = null;
				return false;
			}
		}

		/// <summary>
		/// Looks up RoomBase rather than ModuleRoom. Returns true only when the room has aggregated
		/// comfort results for the process and their methodology type is set.
		/// </summary>
		private static bool ComfortChartIsVisible(DataContainerContext dataContainerContext)
		{
			var room = dataContainerContext.GetLastDataContainer<RoomBase>();
			if (room == null)
			{
				return false;
			}
			var aggregatedComfortResults = room.GetResultData<AggregatedComfortResults>(dataContainerContext.CalculationProcess);

			return aggregatedComfortResults != null && aggregatedComfortResults.AtgCalculationMethodologyType != null;
		}
	}
}
