/*
 * ApplicationSettings reads typed values from a NameValueCollection. These tests cover invariant
 * parsing of numbers and enum names, and refusal with InvalidOperationException naming the key for
 * negative, unknown or empty values. They also cover expansion of %APPVERSION% and %UICULTURE% in
 * paths, and a temp folder that stays the same for the process.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Threading;
using Gardavik.Elements.Config;
using Xunit;

namespace Gardavik.Foundation2.Tests
{
    public class ApplicationSettingsTests
    {
        /// <summary>
        /// Builds settings from a single key and value.
        /// </summary>
        private static ApplicationSettings Settings(string key, string value)
        {
            return new ApplicationSettings(new NameValueCollection { { key, value } });
        }

        [Fact]
        public void NumbersAreReadInvariantly()
        {
            Assert.Equal(25, Settings("MaxNumRoomsForDetailedOutput", "25").MaximumRoomsForDetailedOutput);
            // Invariant culture reads the comma as a group separator, so "1,250.5" is 1250.5.
            Assert.Equal(1250.5, Settings("HeatTransferCoefficientConvectionIncreasedForPcm", "1,250.5").HeatTransferCoefficientConvectionIncreasedForPcm);
            Assert.Equal(ReportGenerationType.Parallel, Settings("ReportGenerationType", "Parallel").ReportGenerationType);
        }

        [Fact]
        public void BadOrMissingValueIsRefusedNamingTheKey()
        {
            var negative = Assert.Throws<InvalidOperationException>(() => Settings("MaximumRetryUponErrorCount", "-1").MaximumRetryUponErrorCount);
            Assert.Contains("MaximumRetryUponErrorCount", negative.Message);
            var signed = Assert.Throws<InvalidOperationException>(() => Settings("HeatTransferCoefficientConvectionIncreasedForPcm", "-1").HeatTransferCoefficientConvectionIncreasedForPcm);
            Assert.Contains("HeatTransferCoefficientConvectionIncreasedForPcm", signed.Message);
            Assert.Throws<InvalidOperationException>(() => Settings("ReportGenerationType", "Fast").ReportGenerationType);
            // An empty value counts as missing.
            var missing = Assert.Throws<InvalidOperationException>(() => Settings("ClimateFiles", "").ClimateFiles);
            Assert.Contains("ClimateFiles", missing.Message);
        }

        [Fact]
        public void PathsExpandVersionAndUiCulture()
        {
            // The UI culture is restored in finally so later tests on this thread keep their own
            // culture.
            var previous = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("nl-NL");
                var settings = new ApplicationSettings(new NameValueCollection
                {
                    { "AppVersion", "5.2" },
                    { "ReportFiles", @"Reports\%APPVERSION%\%UICULTURE%" }
                });
                // %UICULTURE% expands to the two-letter language "nl" of nl-NL, not the full name.
                Assert.Equal(@"Reports\5.2\nl", settings.ReportFiles);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = previous;
            }
        }

        [Fact]
        public void TempLocationWithoutSettingIsOneProcessFolder()
        {
            var settings = new ApplicationSettings(new NameValueCollection());
            string folder = settings.TempLocation;
            // With no setting, the folder exists once it has been read, and a second instance
            // returns the same path.
            Assert.True(System.IO.Directory.Exists(folder));
            Assert.Equal(folder, new ApplicationSettings(new NameValueCollection()).TempLocation);
        }
    }
}
