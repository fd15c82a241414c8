namespace Rendario.Applications.Perseus.Plugin.XT.ViewModels
{
    using System;
    using Rendario.Applications.Perseus.Plugin.Interfaces;
    using Rendario.Applications.Perseus.Plugin.XT.Manager;

    /// <summary>
    /// Backs the "Basic Settings" controls of the selected tile layer.
    /// </summary>
    public class TileSetEditViewModel : IDisposable
    {
        public TileSetEditViewModel(IXtMicroscopeManager microscopeManager, XtTileLayerManager tileLayerManager,
            IServiceFactory serviceFactory, ITileLayer tileLayer, ITileLayerLimits limits, XtAppSettings settings,
            ILayerDataCache<XtAcquisitionParameters> cache, object gdiMissingParametersView, Guid pluginGuid)
        {
            Parameters = cache.GetParameters(tileLayer);
        }

        /// <summary>
        /// The layer's parameters, for the views to bind.
        /// </summary>
        public XtAcquisitionParameters Parameters { get; private set; }

        /// <summary>
        /// Holds no subscription or resource to release.
        /// </summary>
        public void Dispose() { }
    }
}
