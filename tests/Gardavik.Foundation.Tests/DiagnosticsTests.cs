/*
 * Tests error display info. Each test instance builds a provider and registers it in the
 * ServiceLocator container, and Dispose releases it, since xUnit creates one instance per test.
 * NotifyUserFormat passes through a log4net repository to a UserLoggingAppender, which raises
 * UserLoggingAppended with the display info found for the key. DiagnosticException formats the
 * registered text, shares its log event with a wrapping exception, and falls back to other text
 * when no provider is registered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using log4net;
using log4net.Config;
using Xunit;

namespace Gardavik.Foundation.Tests
{
    public class DiagnosticsTests : IDisposable
    {
        private readonly ErrorDisplayInfoProvider _provider = new ErrorDisplayInfoProviderBuilder().Build();

        public DiagnosticsTests()
        {
            ServiceLocator.Container.Register(_provider);
        }

        public void Dispose()
        {
            ServiceLocator.Container.Release(typeof(ErrorDisplayInfoProvider));
        }

        [Fact]
        public void NotifyUserFormat_ReachesTheAppenderWithTheRegisteredDisplayInfo()
        {
            // A repository with a fresh Guid name keeps this configuration away from the default
            // repository and other tests.
            var repository = LogManager.CreateRepository(Guid.NewGuid().ToString());
            var appender = new UserLoggingAppender();
            BasicConfigurator.Configure(repository, appender);
            var received = new List<UserLoggingEventArgs>();
            appender.UserLoggingAppended += (s, e) => received.Add(e);

            // The logger is fetched by the repository name, so the event reaches this appender.
            LogManager.GetLogger(repository.Name, "test").NotifyUserFormat(ErrorKey.Event000015, "x");

            var args = Assert.Single(received);
            Assert.Equal(ErrorKey.Event000015, args.Info.Id);
            Assert.Equal(ProblemLevel.Error, args.Info.ProblemLevel);
            Assert.Equal(AttentionLevel.Alert, args.Info.AttentionLevel);
            Assert.Equal(FacilityArea.General, args.Info.FacilityArea);
            Assert.Equal("/Documents/errors.general.htm#errors.general.000015.htm", args.Info.HelpUrl.OriginalString);
            // The format arguments are kept on the log event.
            Assert.Equal(new object[] { "x" }, args.LogEvent.GetFormatArgs());
        }

        [Fact]
        public void EveryRegisteredKeyHasItsText()
        {
            // None is left out because Find throws for it, and Distinct drops enum members that
            // share a value.
            var keys = Enum.GetValues(typeof(ErrorKey)).Cast<ErrorKey>().Where(k => k != ErrorKey.None).Distinct().ToArray();

            Assert.All(keys, k => Assert.False(string.IsNullOrEmpty(_provider.Find(k).GetMessageOrFormat())));
            // The numeric value 15 must find the same entry as the named key.
            Assert.Equal(_provider.Find(ErrorKey.Event000015).GetMessageOrFormat(), _provider.Find((ErrorKey)15).GetMessageOrFormat());
        }

        [Fact]
        public void Find_UnknownKey_ThrowsElementsExceptionNamingTheKey()
        {
            var ex = Assert.Throws<ElementsException>(() => _provider.Find(ErrorKey.None));
            Assert.Contains("None", ex.Message);
            // The lookup's KeyNotFoundException is kept as the inner exception.
            Assert.IsType<KeyNotFoundException>(ex.InnerException);
        }

        [Fact]
        public void DiagnosticException_FormatsTheRegisteredTextOrFallsBackWithoutProvider()
        {
            var key = ErrorKey.Event000004;
            var format = _provider.Find(key).GetMessageOrFormat();
            var formatted = new DiagnosticException(key, new object[] { "a", "b" });
            Assert.Equal(string.Format(format, "a", "b"), formatted.Message);
            Assert.Equal(key, formatted.LogEvent.Id);

            // The wrapping constructor keeps the inner exception's LogEvent and sets the
            // navigation data on it, so the inner exception sees "nav" too.
            var wrapper = new DiagnosticException(formatted, (object)"nav");
            Assert.Same(formatted.LogEvent, wrapper.LogEvent);
            Assert.Equal("nav", formatted.LogEvent.NavigationData);

            // Without a registered provider, the message must still be non-empty but must not be
            // the registered format.
            ServiceLocator.Container.Release(typeof(ErrorDisplayInfoProvider));
            var fallback = new DiagnosticException(key, new object[] { 1, 2 });
            Assert.NotEqual(string.Format(format, 1, 2), fallback.Message);
            Assert.False(string.IsNullOrEmpty(fallback.Message));
        }
    }
}
