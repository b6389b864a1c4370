using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Modules.Configuration;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Common
{
    public class CommonCoreTests
    {
        [Fact]
        public void LanrFlagsEachFaultWithItsMessage()
        {
            string messages;
            Assert.Equal(LANRValidationStatus.LANRValid, LANRValidator.ValidateLANR("123456601", out messages));
            Assert.Equal(LANRValidationStatus.LANRValidationInvalidChecksum, LANRValidator.ValidateLANR("123456701", out messages));
            Assert.False(string.IsNullOrEmpty(messages));
            Assert.Equal(LANRValidationStatus.LANRValidationInvalidFGCode, LANRValidator.ValidateLANR("123456600", out messages));
            Assert.Equal(LANRValidationStatus.LANRValidationInvalidLength, LANRValidator.ValidateLANR("12345", out messages));
            Assert.Equal(LANRValidationStatus.LANRValidationValueIsDummyValue, LANRValidator.ValidateLANR("888888800", out messages));
            Assert.True(LANRValidator.Validate("999999900"));
        }

        [Fact]
        public void CacheKeepsCallsUntilTheScavengerFindsThemExpired()
        {
            var config = new CacheConfiguration { BucketLifeTime = TimeSpan.FromMinutes(10) };
            var clock = new ManualClock { CurrentTime = DateTime.Now };
            var timer = new ManualTimer();
            using (var cache = new CallCache(new DefaultBucketRenewPolicy(config), new InMemoryCacheDataSource(),
                new CacheScavenger(timer, new DefaultBucketReleasePolicy(config, clock))))
            {
                ICacheKey key = Key.ForMethodCall(typeof(string), "Format", "a", 1);
                cache.Store(key, "result");
                Assert.Equal("result", cache.Retrieve<string>(Key.ForMethodCall(typeof(string), "Format", "a", 1)));
                Assert.Null(cache.Retrieve<string>(Key.ForMethodCall(typeof(string), "Format", "a", 2)));

                timer.Tick();
                Assert.Equal("result", cache.Retrieve<string>(key));

                clock.CurrentTime = clock.CurrentTime.AddMinutes(11);
                timer.Tick();
                Assert.Null(cache.Retrieve<string>(key));
            }
        }

        [Fact]
        public void ModuleSectionListsModulesAndCreatesThem()
        {
            string file = Path.Combine(Path.GetTempPath(), "modules-" + Guid.NewGuid() + ".config");
            File.WriteAllText(file,
                "<?xml version=\"1.0\"?><configuration><configSections>" +
                "<section name=\"dorrezo.modules\" type=\"" + typeof(ModulesConfigurationSection).AssemblyQualifiedName + "\" />" +
                "</configSections><dorrezo.modules>" +
                "<add name=\"General\" type=\"" + typeof(SampleModule).AssemblyQualifiedName + "\" />" +
                "<add name=\"NoModule\" type=\"" + typeof(string).AssemblyQualifiedName + "\" />" +
                "</dorrezo.modules></configuration>");
            try
            {
                var map = new ExeConfigurationFileMap { ExeConfigFilename = file };
                System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                ModuleElement[] modules = ModulesConfigurationSection.GetSection(config).Modules.ToArray();

                Assert.Equal(new[] { "General", "NoModule" }, modules.Select(m => m.Name).ToArray());
                IModule module = modules[0].CreateModuleInstance();
                module.InitializeModule();
                Assert.True(((SampleModule)module).Initialized);
                var error = Assert.Throws<InvalidOperationException>(() => modules[1].CreateModuleInstance());
                Assert.Contains(typeof(string).AssemblyQualifiedName, error.Message);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void EqualContextualKeysAreOneKeyInAHashSet()
        {
            object context = new object();
            var keys = new System.Collections.Generic.HashSet<Dorrezo.Fxr.Common.Util.ContextualKey<int>>
            {
                new Dorrezo.Fxr.Common.Util.ContextualKey<int>(13, context),
                new Dorrezo.Fxr.Common.Util.ContextualKey<int>(13, context)
            };
            Assert.Single(keys);
        }

        [Fact]
        public void LogWritesThroughTheRegisteredLoggingService()
        {
            Type serviceType = typeof(Dorrezo.Evlerio.Services.Common.Logging.Core.LoggingEncrypter).Assembly
                .GetType("Dorrezo.Evlerio.Services.Common.Logging.Core.LoggingService", true);
            var service = (ILoggingService)Activator.CreateInstance(serviceType, true);
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(ILoggingService), service));
            Assert.Same(service, ServiceManager.GetService<ILoggingService>());

            var listener = new RecordingListener();
            Trace.Listeners.Add(listener);
            try
            {
                Log.Reset();
                Log.Warn("disk almost full");
                Assert.Contains("disk almost full", listener.Text);
                Assert.Contains("Warning", listener.Text);

                service.LogMessageEncrypted("patient 4711", LogEventType.Info, "Test");
                Assert.Contains("ENCRYPTED MESSAGE BEGIN", listener.Text);
                Assert.DoesNotContain("patient 4711", listener.Text);

                var exception = new InvalidOperationException("broken");
                service.LogException("failed", LogEventType.Error, "Test", exception);
                service.LogException("failed again", LogEventType.Error, "Test", exception);
                Assert.Contains("broken", listener.Text);
                Assert.Contains("Der Fehler wurde schon gelogged", listener.Text);
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
        }

        public class SampleModule : IModule
        {
            public bool Initialized { get; private set; }

            public void InitializeModule()
            {
                Initialized = true;
            }
        }

        private class ManualClock : ISystemClock
        {
            public DateTime CurrentTime { get; set; }
        }

        private class ManualTimer : ITimer
        {
            public event EventHandler Elapsed;

            public void Tick()
            {
                Elapsed(this, EventArgs.Empty);
            }

            public void Start()
            {
            }

            public void Stop()
            {
            }

            public void Dispose()
            {
            }
        }

        private class RecordingListener : TraceListener
        {
            private readonly System.Text.StringBuilder _Text = new System.Text.StringBuilder();

            public string Text
            {
                get { return _Text.ToString(); }
            }

            public override void Write(string message)
            {
                _Text.Append(message);
            }

            public override void WriteLine(string message)
            {
                _Text.AppendLine(message);
            }
        }
    }
}
