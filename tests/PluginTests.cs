using Rendario.Applications.Perseus.Host;
using Rendario.Applications.Perseus.Plugin.Interfaces;
using Rendario.Applications.Perseus.Plugin.XT.Manager;
using Rendario.Applications.Perseus.Plugin.XT.Plugin;
using Xunit;

namespace Rendario.Applications.Perseus.Plugin.XT.Tests
{
    public class PluginTests
    {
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
            Assert.NotNull(configuration.GetSettings<XtAppSettings>(PluginGuidHolder.Guid));
            var settings = first.GetService<XtAppSettings>();
            Assert.Same(settings.PreviewSettings, first.GetService<XtPreviewSettings>().Settings);
            Assert.IsType<XtTileLayerManager>(first.GetService<ITileLayerManager>());
            Assert.Single(first.GetServices<ILayerDataCache<XtAcquisitionParameters>>());
            Assert.Empty(first.GetServices<IXtMicroscopeManager>());

            settings.PreviewSettings.DwellTime = 7;
            var second = Start();
            Assert.Equal(7, second.GetService<XtAppSettings>().PreviewSettings.DwellTime);
            Assert.NotSame(settings, second.GetService<XtAppSettings>());
        }
    }
}
