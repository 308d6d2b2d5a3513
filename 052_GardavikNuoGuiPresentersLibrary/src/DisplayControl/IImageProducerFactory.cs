/*
 * Factory contract for the producers that render project pictures and result charts. Project,
 * impression and floor plan methods return plain or list producers, whose
 * ProducerHandlesImageDispose flag tells the caller whether it must dispose the images itself.
 * Each chart method takes its own display settings type plus a Variant and returns an IDisposable
 * producer, which the caller owns and must dispose.
 */
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.EnergyDemand;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.FrequencyDistribution;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.LoadCurve;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Productivity;
using Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.Presenters.Library.DisplayControl
{
    public interface IImageProducerFactory
    {
        IImageProducer CreateProjectImageProducer();
        IImageListProducer CreateProjectImagesProducer(ProjectImagesDefinitionBase projectImagesDefinition);
        IImageProducer CreateImpressionImageProducer(bool reset);
        IImageListProducer CreateFloorPlanImagesProducer(bool reset);

        /// <summary>
        /// All six chart methods share this shape, differing only in the settings type, so adding a
        /// chart means adding a settings class and one more method here.
        /// </summary>
        IDisposableImageProducer CreateEnergyDemandProfileImageProducer(
            EnergyDemandDisplaySettings settings,
            Variant variant
        );

        IDisposableImageProducer CreateAtgImageProducer(
            AtgDisplaySettings settings,
            Variant variant
        );

        IDisposableImageProducer CreateLoadDurationCurveImageProducer(
            LoadCurveDisplaySettings settings,
            Variant variant
        );

        IDisposableImageProducer CreateProductivityImageProducer(
            ProductivityDisplaySettings settings,
            Variant variant
        );

        IDisposableImageProducer CreateFrequencyDistributionImageProducer(
            FrequencyDistributionDisplaySettings settings,
            Variant variant
        );

        IDisposableImageProducer CreateDailyGraphImageProducer(
            DailyGraphDisplaySettings settings,
            Variant variant
        );
    }
}
