/*
 * Checks the license provider in its no-license state and the parsing of license data.
 * StartLicenseProvider registers settings whose local application folder is a new path under the
 * temp folder, so no license is found and Init ends in demo. ModuleInfoContainer gives the
 * provider one installed module, EPG, mapped to ModuleId. The later tests feed JSON license data
 * and module info values straight to the processing types.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Modules;
using Newtonsoft.Json;
using Xunit;

namespace Gardavik.NuoGui.DomainModel.Interfaces.Tests
{
    public class LicenseTests
    {
        /// <summary>
        /// A new id for each test run; the container returns it for the EPG code.
        /// </summary>
        private static readonly Guid ModuleId = Guid.NewGuid();

        private class ModuleInfoContainer : IModuleInfoContainer
        {
            public Dictionary<string, string> InstalledModulesForLicenseCheck { get; } = new Dictionary<string, string> { { "EPG", "Energy performance" } };

            /// <summary>
            /// Only the code EPG resolves; the id is set either way, but the return value decides.
            /// </summary>
            public bool TryGetModuleId(string moduleLicenseCode, out Guid moduleId)
            {
                moduleId = ModuleId;
                return moduleLicenseCode == "EPG";
            }

            /// <summary>
            /// No native modules are known.
            /// </summary>
            public bool TryGetNativeModuleId(CalculationModuleType nativeModuleType, out Guid moduleId)
            {
                moduleId = Guid.Empty;
                return false;
            }
        }

        private static LicenseProvider StartLicenseProvider()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            ServiceLocator.Container.Register(new ApplicationSettings(new NameValueCollection { { "LocalApplicationFolder", folder } }));
            ServiceLocator.Container.Register(new UserSettings());
            return new LicenseProvider(new LicenseLoader(null));
        }

        [Fact]
        public void WithoutLicenseTheProviderIsDemoWhichRunsModulesButRefusesSavingAndExport()
        {
            var provider = StartLicenseProvider();
            // Counts the LicensedModulesChanged events raised during Init.
            var changed = 0;
            provider.LicensedModulesChanged += (s, e) => changed++;

            provider.Init(new ModuleInfoContainer());

            Assert.True(changed > 0);
            Assert.Equal(LicenseType.Demo, provider.LicenseType);
            Assert.Empty(provider.TrialModules);
            // Demo runs the module with a full module license but still refuses saving, export and
            // allowing all plugin modules.
            Assert.Equal(ModuleLicenseType.Full, provider.GetModuleLicenseType(ModuleId));
            Assert.True(provider.CheckActivityAllowance(ProjectActivity.OpenProject));
            Assert.False(provider.CheckActivityAllowance(ProjectActivity.SaveProject));
            Assert.False(provider.CheckExportAllowance(ModuleId));
            Assert.False(provider.CheckActivityAllowance(ProjectActivity.AllowAllPluginModules));
            // A demo has no license type for saving, so the getter throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => provider.LicenseTypeForSaving);
            Assert.False(provider.LicenseLoader.LicenseThroughIdp);
            // The module is known to the loader but not activated.
            Assert.False(provider.LicenseLoader.GetCurrentModules().Single(m => m.Code == "EPG").Activated);
        }

        [Fact]
        public void ADemoApplicationOpensOnlyProjectsItsLicenseAllows()
        {
            var provider = StartLicenseProvider();
            provider.Init(new ModuleInfoContainer());

            // A Standard project with an unknown module passes without throwing.
            provider.CheckProjectLicensesForOpening(LicenseType.Standard, new[] { Guid.NewGuid() });
            var exception = Assert.Throws<LicenseTypeException>(() => provider.CheckProjectLicensesForOpening(LicenseType.Check, new Guid[0]));
            // The refusal of a Check project comes from the application's overall demo license,
            // not from a module.
            Assert.True(exception.CausedByOverallLicense);
            Assert.Equal(LicenseType.Demo, exception.ApplicationLicenseType);
        }

        [Fact]
        public void LicenseDataGivesTheOrganizationsLicenseTypeClientNumberAndMainModules()
        {
            var organizationId = Guid.NewGuid();
            // One organization and two licenses, only one of whose articles is in the main module
            // list given below.
            var json = "{\"email\":\"a@b.nl\",\"organizations\":[{\"organization_id\":\"" + organizationId + "\",\"client_number\":\"1234\",\"organization_type\":\"STANDAARD\"}]," +
                       "\"licenses\":[{\"article\":\"TNM033\",\"is_trial_license\":true,\"date_end\":\"26-02-2015\",\"organization_id\":\"" + organizationId + "\"}," +
                       "{\"article\":\"OTHER\",\"is_trial_license\":false,\"organization_id\":\"" + organizationId + "\"}]}";
            var processor = new LicenseDataProcessor(ServiceLocator.Container, new[] { "TNM033" }, JsonConvert.DeserializeObject<LicenseData>(json));

            // The organization type STANDAARD maps to LicenseType.Standard.
            Assert.True(processor.TryGetLicenseType(out var licenseType));
            Assert.Equal(LicenseType.Standard, licenseType);
            Assert.True(processor.TryGetClientNumber(out var clientNumber));
            Assert.Equal("1234", clientNumber);
            // Only the TNM033 license is returned, because OTHER is not in the main module list.
            var module = Assert.Single(processor.GetMainModules());
            Assert.True(module.IsTrialLicense);
            // The end date is read day first.
            Assert.Equal(new DateTime(2015, 2, 26), module.EndDate);
        }

        [Fact]
        public void ModuleLicenseInfoShowsSeatsAndTrial()
        {
            // The third argument is the seat total and the fifth the seats used, giving 1/5; the
            // fourth follows as + 2 (trial) because the trial flag is set.
            Assert.Equal("TNM033 26-02-2015 1/5 + 2 (trial)", new ModuleLicenseInfo("TNM033", new DateTime(2015, 2, 26), 5, 2, 1, true).ToString());
            // A seat total of 0 shows as Unlimited, and without the trial flag the extra count is
            // left out.
            Assert.Equal("TNM033 26-02-2015 0/Unlimited", new ModuleLicenseInfo("TNM033", new DateTime(2015, 2, 26), 0, 2, 0, false).ToString());
        }
    }
}
