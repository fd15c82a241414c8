namespace Rendario.Applications.Perseus.Plugin.XT.Manager
{
    using Rendario.Applications.Perseus.Plugin.Interfaces;

    /// <summary>
    /// Acquires the tiles of a tile layer on the microscope. Only its construction is part of this plug-in here.
    /// </summary>
    public class XtTileAcquisitionJobEngine
    {
        public XtTileAcquisitionJobEngine(IServiceFactory serviceFactory, IXtMicroscopeManager microscopeManager,
            XtTileLayerManager tileLayerManager, XtAppSettings settings, IPluginDescriptor pluginDescriptor,
            ILayerDataCache<XtAcquisitionParameters> cache) { }
    }
}
