/*
 * Checks two emission model rules. A heating device stops drawing on its distribution net once its
 * subtype makes its own heat. A copied generation remaps its preferred hot water generator to the
 * copy of that generator.
 */
using System.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Xunit;

namespace Gardavik.NuoGui.DomainModel.Tests
{
    public class EmissionDeviceAndGeneratorTests
    {
        // A radiator on a heating net that is turned into a local gas heater keeps the net in its slot, unused.
        [Fact]
        public void ADeviceThatMakesItsOwnHeatDrawsOnNoNet()
        {
            var net = new DistributionNet();
            net.Data.DistributionType = DistributionType.Heating;
            var device = new EmissionDevice { Type = EmissionDeviceType.Heating, DistributionNet1 = net };
            // While the device is a plain heating device, GetNets returns the one net in its first
            // slot.
            Assert.Same(net, device.GetNets(SystemType.Heating).Single());

            // Only the subtype changes; DistributionNet1 keeps the net, yet GetNets must now skip
            // it.
            device.SubtypeHeating = EmissionDeviceTypeHeating.LocalGasHeating;

            Assert.Empty(device.GetNets(SystemType.Heating));
        }

        [Fact]
        public void AGenerationWithABiomassHotWaterGeneratorIsCopiedWithItsPreference()
        {
            var generation = new GenerationData();
            var generator = new Generator(generation) { Type = GeneratorType.DomesticHotWaterGenerator };
            generator.DomesticHotWaterGeneratorData.SubtypeIndividual = DomesticHotWaterGeneratorTypeIndividual.BiomassDevice;
            generation.Generators.Add(generator);
            generation.PreferentGeneratorForDomesticHotWater = generator;

            // DomainCopy copies the generators as well, so the preference must be redirected to
            // the copied generator.
            var copy = (GenerationData)generation.DomainCopy();

            Assert.NotSame(generator, copy.PreferentGeneratorForDomesticHotWater);
            // The copy has its one generator, and the preference points at it rather than at the
            // original.
            Assert.Same(copy.Generators.Single(), copy.PreferentGeneratorForDomesticHotWater);
        }
    }
}
