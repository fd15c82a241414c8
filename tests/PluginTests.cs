/*
 * Tests for XtPlugin that start it over fresh test doubles of the host services and check, through
 * the plug-in's own services, that its settings are stored on first start and read back by the
 * next, that setting changes reach the configuration until Close, that tile layers created or
 * copied through the creation service get parameters and change events of their own, and that
 * opening a project hooks up only the plug-in's own layers. xUnit makes a new PluginTests instance
 * for each test method, so each test gets its own configuration and layer list, shared only by the
 * plug-ins started within that test.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.Perseus.Host;
using Rendario.Applications.Perseus.Plugin.Interfaces;
using Rendario.Applications.Perseus.Plugin.XT.Manager;
using Rendario.Applications.Perseus.Plugin.XT.Plugin;
using Xunit;

namespace Rendario.Applications.Perseus.Plugin.XT.Tests
{
    public class PluginTests
    {
        /// <summary>
        /// One configuration serves every Start in a test, which is how a second start can read
        /// what the first one stored.
        /// </summary>
        private readonly ConfigurationProvider configuration = new ConfigurationProvider();
        private readonly LayersManagerService layers = new LayersManagerService();
        private readonly TileLayerCreationService creation = new TileLayerCreationService();
        private readonly ApplicationService application = new ApplicationService();

        private XtPlugin Start()
        {
            var plugin = new XtPlugin();
            plugin.Initialize(new ServiceFactory(configuration, layers, creation, application,
                new SelectionService(), new DispatcherService(), new LicenseManager()), false);
            return plugin;
        }

        [Fact]
        public void StartsOfflineStoringDefaultSettingsThatTheNextStartReads()
        {
            var first = Start();
            Assert.False(first.Active);
            // Settings are in the configuration right after start, before anything has been
            // changed.
            Assert.NotNull(configuration.GetSettings<XtAppSettings>(PluginGuidHolder.Guid));
            var settings = first.GetService<XtAppSettings>();
            // The preview service hands out the very object held by the app settings, so a change
            // made through either one is seen by both.
            Assert.Same(settings.PreviewSettings, first.GetService<XtPreviewSettings>().Settings);
            Assert.IsType<XtTileLayerManager>(first.GetService<ITileLayerManager>());
            Assert.Single(first.GetServices<ILayerDataCache<XtAcquisitionParameters>>());
            Assert.Empty(first.GetServices<IXtMicroscopeManager>());

            // Nothing is called after this change, yet the second start sees 7 in a different
            // settings object, so the value must have reached the configuration straight away.
            settings.PreviewSettings.DwellTime = 7;
            var second = Start();
            Assert.Equal(7, second.GetService<XtAppSettings>().PreviewSettings.DwellTime);
            Assert.NotSame(settings, second.GetService<XtAppSettings>());
        }

        [Fact]
        public void StoresSettingChangesUntilClosed()
        {
            var plugin = Start();
            var preview = plugin.GetService<XtPreviewSettings>().Settings;
            preview.Detector = "BSE";
            Assert.Equal("BSE", configuration.GetSettings<XtAppSettings>(PluginGuidHolder.Guid).PreviewSettings.Detector);

            // After Close, later changes to the same object no longer reach the configuration, so
            // the stored detector stays "BSE".
            plugin.Close();
            preview.Detector = "SE";
            Assert.Equal("BSE", configuration.GetSettings<XtAppSettings>(PluginGuidHolder.Guid).PreviewSettings.Detector);
        }

        /// <summary>
        /// Only Name is set, so the group and template are null and the position and size are zero.
        /// </summary>
        private ITileLayer Create(string name)
        {
            return creation.CreateTileLayer(PluginGuidHolder.Guid, new TileCreationParameters { Name = name });
        }

        /// <summary>
        /// The lambda captures count, and the returned function reads its current value; only
        /// events raised after this call are counted.
        /// </summary>
        private static Func<int> CountEvents(ITileLayer layer)
        {
            int count = 0;
            layer.AcquistionParameterChanged += (sender, e) => count++;
            return () => count;
        }

        [Fact]
        public void CreatesOwnedLayerWhoseParameterChangeIsSignalledOnce()
        {
            var cache = Start().GetService<ILayerDataCache<XtAcquisitionParameters>>();
            var layer = Create("A");
            var events = CountEvents(layer);
            Assert.Equal(PluginGuidHolder.Guid, layer.PluginGuid);

            cache.GetParameters(layer).ImageWidth = 512;
            // A single property change must raise the layer's event exactly once.
            Assert.Equal(1, events());
        }

        [Fact]
        public void CopiesLayerWithItsSettingsIntoParametersOfItsOwn()
        {
            var cache = Start().GetService<ILayerDataCache<XtAcquisitionParameters>>();
            var source = Create("A");
            source.ScanRotation = 30;
            source.AutoHistogramEqualization = true;
            cache.GetParameters(source).DwellTime = 3;
            var sourceEvents = CountEvents(source);

            // The copy must carry over the rotation, the histogram flag and the dwell time, but
            // get a parameters object of its own.
            var copy = creation.CopyTileLayer(PluginGuidHolder.Guid, new TileCopyParameters { Name = "B" }, source);
            var copyEvents = CountEvents(copy);
            Assert.Equal(30, copy.ScanRotation);
            Assert.True(copy.AutoHistogramEqualization);
            Assert.Equal(3, cache.GetParameters(copy).DwellTime);
            Assert.NotSame(cache.GetParameters(source), cache.GetParameters(copy));

            // A change on the copy fires only the copy's event, which shows the copy has no link
            // to the source's subscriptions.
            cache.GetParameters(copy).DwellTime = 4;
            Assert.Equal(1, copyEvents());
            Assert.Equal(0, sourceEvents());
        }

        [Fact]
        public void CopiesParametersToOtherLayers()
        {
            var cache = Start().GetService<ILayerDataCache<XtAcquisitionParameters>>();
            var source = Create("A");
            cache.GetParameters(source).CopyFrom(new XtAcquisitionParameters { DwellTime = 2, ImageWidth = 64, ImageHeight = 48, Detector = "BSE" });
            var targets = new List<ITileLayer> { Create("B"), Create("C") };

            // Each target must end up with all four values of the source; 2.0 is written as a
            // double so the tuple types match DwellTime.
            creation.CopyParameters(PluginGuidHolder.Guid, source, targets);
            foreach (var target in targets)
            {
                var parameters = cache.GetParameters(target);
                Assert.Equal((2.0, 64, 48, "BSE"), (parameters.DwellTime, parameters.ImageWidth, parameters.ImageHeight, parameters.Detector));
            }
        }

        [Fact]
        public void HooksUpTheOwnLayersOfAnOpenedProjectOnly()
        {
            var cache = Start().GetService<ILayerDataCache<XtAcquisitionParameters>>();
            // These layers are added directly to the layer list rather than through the creation
            // service, so GetOrCreateParameters is used to give the own layer its parameters.
            var own = new TileLayer("A", PluginGuidHolder.Guid, new StagePosition());
            var foreign = new TileLayer("B", Guid.NewGuid(), new StagePosition());
            layers.Layers.AddRange(new[] { own, foreign });
            cache.GetOrCreateParameters(own).DwellTime = 5;
            var events = CountEvents(own);

            // With no project open, a change raises no event on the own layer.
            application.CurrentProject = null;
            cache.GetParameters(own).DwellTime = 6;
            Assert.Equal(0, events());

            // Opening a project makes the same kind of change raise one event; the layer under a
            // random guid gets no parameters at all.
            application.CurrentProject = new Project();
            cache.GetParameters(own).DwellTime = 7;
            Assert.Equal(1, events());
            Assert.Null(cache.GetParameters(foreign));
        }
    }
}
