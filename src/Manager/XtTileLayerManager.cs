namespace Rendario.Applications.Perseus.Plugin.XT.Manager
{
    using System;
    using Rendario.Applications.Perseus.Plugin.Interfaces;

    /// <summary>
    /// The host hands each new tile layer of this plug-in to InitializeTileLayer.
    /// </summary>
    public class XtTileLayerManager : ITileLayerManager
    {
        private readonly IPluginDescriptor pluginDescriptor;
        private readonly ILayerDataCache<XtAcquisitionParameters> cache;

        public XtTileLayerManager(IXtMicroscopeManager microscopeManager, IServiceFactory serviceFactory,
            XtAppSettings settings, IPluginDescriptor pluginDescriptor, ILayerDataCache<XtAcquisitionParameters> cache)
        {
            this.pluginDescriptor = pluginDescriptor;
            this.cache = cache;
        }

        public Guid PluginGuid
        {
            get { return pluginDescriptor.PluginGuid; }
        }

        /// <summary>
        /// Gives the new layer its acquisition parameters in the cache.
        /// </summary>
        public void InitializeTileLayer(ITileLayer tileLayer)
        {
            cache.GetOrCreateParameters(tileLayer);
        }

        /// <summary>
        /// No limits are known for a layer.
        /// </summary>
        public ITileLayerLimits GetLimits(ITileLayer tileLayer)
        {
            return null;
        }
    }
}
