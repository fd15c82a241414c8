namespace Rendario.Applications.Perseus.Plugin.XT.ViewModels
{
    using Rendario.Applications.Perseus.Plugin.Interfaces;
    using Rendario.Applications.Perseus.Plugin.XT.Manager;

    /// <summary>
    /// Backs the plug-in's viewer context menu. Only its construction is part of this plug-in here.
    /// </summary>
    public class ViewerContextMenuViewModel
    {
        public ViewerContextMenuViewModel(IServiceFactory serviceFactory, XtAppSettings settings,
            IXtMicroscopeManager microscopeManager, IPluginDescriptor pluginDescriptor, XtTileLayerManager tileLayerManager,
            ILayerDataCache<XtAcquisitionParameters> cache) { }
    }
}
