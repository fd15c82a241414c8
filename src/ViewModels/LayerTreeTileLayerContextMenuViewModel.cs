namespace Rendario.Applications.Perseus.Plugin.XT.ViewModels
{
    using Rendario.Applications.Perseus.Plugin.Interfaces;
    using Rendario.Applications.Perseus.Plugin.XT.Manager;

    /// <summary>
    /// Backs the plug-in's context menu in the layer tree. Only its construction is part of this plug-in here.
    /// </summary>
    public class LayerTreeTileLayerContextMenuViewModel
    {
        public LayerTreeTileLayerContextMenuViewModel(IServiceFactory serviceFactory, XtAppSettings settings,
            IXtMicroscopeManager microscopeManager, XtTileLayerManager tileLayerManager, IPluginDescriptor pluginDescriptor,
            ILayerDataCache<XtAcquisitionParameters> cache) { }
    }
}
