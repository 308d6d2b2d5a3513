/*
 * Checks the results display settings objects. One test covers how the daily graph and the results
 * settings share a date and are replaced when another project becomes current. Others cover how
 * combined selectors split into their parts, how Equals and binary serialisation treat hidden
 * values, and where setting captions come from.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.LoadCurve;
using Xunit;

namespace Gardavik.NuoGui.Presenters.Library.Tests
{
    public class DisplaySettingsTests
    {
        [Fact]
        public void Result_chart_settings_share_the_daily_graph_date_and_start_afresh_when_the_project_closes()
        {
            // Built on the setup's event aggregator, where it hears that the current project has
            // changed; both are disposed with the block.
            using (var setup = new ProgramSetup())
            using (var displayControlSettings = new DisplayControlSettings(setup.EventAggregator))
            {
                var settings = displayControlSettings.ResultsDisplaySettings;
                settings.DailyGraphDisplaySettings.CalendarDate = new DateTime(2026, 7, 1);
                settings.LoadCurveDisplaySettings.HasMaximumPowerLimit = false;
                // The results settings report the daily graph's date rather than keeping one of
                // their own.
                Assert.Equal(new DateTime(2026, 7, 1), settings.CalendarDate);

                // Making another project current replaces the results settings with new ones at
                // their defaults.
                setup.ProjectManager.CurrentProject = new Project { Name = "Other" };

                var fresh = displayControlSettings.ResultsDisplaySettings;
                Assert.NotSame(settings, fresh);
                Assert.Null(fresh.DailyGraphDisplaySettings.CalendarDate);
                Assert.True(fresh.LoadCurveDisplaySettings.HasMaximumPowerLimit);
            }
        }

        [Fact]
        public void Daily_graph_level_and_mode_form_one_selector_and_stored_settings_come_back_equal()
        {
            // AhuCompare stands for both the Ahu level and the Compare graphics setting, which the
            // two getters read back separately.
            var settings = new DailyGraphDisplaySettings { ExtendedLevel = ExtendedDailyGraphLevel.AhuCompare, Period = ResultsPeriodType.Week, EnableDailyGraphPmv = true };
            Assert.Equal(ResultsDailyGraphLevelType.Ahu, settings.Level);
            Assert.Equal(GraphicsSettingType.Compare, settings.GraphicsSetting);

            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, settings);
            stream.Position = 0;
            // Equal compares by value here, since deserialisation yields a new object.
            Assert.Equal(settings, new BinaryFormatter().Deserialize(stream));

            settings.ExtendedLevel = ExtendedDailyGraphLevel.Building;
            // Building selects the standard graphics setting.
            Assert.Equal(GraphicsSettingType.Standard, settings.GraphicsSetting);
        }

        [Fact]
        public void Stored_daily_graph_settings_come_back_with_no_chart_colours_given_out()
        {
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, new DailyGraphDisplaySettings());
            stream.Position = 0;
            var stored = (DailyGraphDisplaySettings)new BinaryFormatter().Deserialize(stream);

            // The colour dictionaries come back empty but not null, since Assert.Empty fails on
            // null.
            Assert.Empty(stored.RoomColorDictionary);
            Assert.Empty(stored.DistributionNetColorDictionary);
            Assert.Empty(stored.AhuColorDictionary);
        }

        [Fact]
        public void Load_curve_settings_compare_by_their_visible_values_and_keep_hidden_limits_when_stored()
        {
            var settings = new LoadCurveDisplaySettings { Level = ResultsLoadCurveLevelType.Room, MinimumPowerLimit = 400, InstallationType = ResultsLoadCurveInstallationType.Central };
            // Switched off after the limit is set, so the 400 stays stored but hidden.
            settings.HasMinimumPowerLimit = false;
            var other = new LoadCurveDisplaySettings { Level = ResultsLoadCurveLevelType.Room, HasMinimumPowerLimit = false };

            // The hidden 400 limit does not count in Equals or GetHashCode, so these two match.
            // The next object leaves HasMinimumPowerLimit at its default and differs, so the flag
            // itself counts.
            Assert.Equal(settings, other);
            Assert.Equal(settings.GetHashCode(), other.GetHashCode());
            Assert.NotEqual(settings, new LoadCurveDisplaySettings { Level = ResultsLoadCurveLevelType.Room });

            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, settings);
            stream.Position = 0;
            var stored = (LoadCurveDisplaySettings)new BinaryFormatter().Deserialize(stream);
            // Turning the limit back on and changing the level after the round trip shows that 400
            // and Central survived serialisation, although they were hidden.
            stored.HasMinimumPowerLimit = true;
            stored.Level = ResultsLoadCurveLevelType.Building;
            Assert.Equal(400, stored.MinimumPowerLimit);
            Assert.Equal(ResultsLoadCurveInstallationType.Central, stored.InstallationType);
        }

        [Fact]
        public void The_2018_Dutch_method_has_no_comfort_class()
        {
            var settings = new AtgDisplaySettings { ClassType = AtgClassType.Beta, CalculationMethodologyType = AtgCalculationMethodologyType.Netherlands2018 };

            // Netherlands2018 reports the class as null, yet the stored Beta comes back under
            // Isso74.
            Assert.Null(settings.ClassType);
            settings.CalculationMethodologyType = AtgCalculationMethodologyType.Isso74;
            Assert.Equal(AtgClassType.Beta, settings.ClassType);
        }

        [Fact]
        public void Setting_captions_come_from_the_embedded_resources()
        {
            var field = typeof(ResultsLoadCurveInstallationType).GetField(nameof(ResultsLoadCurveInstallationType.Local));
            // "Total Local" differs from the member name Local, so the caption is read from the
            // resources, not derived from the name.
            Assert.Equal("Total Local", ((DisplayAttribute)Attribute.GetCustomAttribute(field, typeof(DisplayAttribute))).GetName());
            var week = typeof(ResultsPeriodType).GetField(nameof(ResultsPeriodType.Week));
            Assert.Equal("Week", ((DisplayAttribute)Attribute.GetCustomAttribute(week, typeof(DisplayAttribute))).GetName());
        }
    }
}
