namespace Rendario.Applications.Perseus.Plugin.XT.ViewModels
{
    using Rendario.Applications.Perseus.Common.Manager;
    using Rendario.Applications.Perseus.Plugin.Interfaces;
    using Rendario.Applications.Perseus.Plugin.XT.Manager;

    /// <summary>
    /// Backs the plug-in's main menu. Only its construction is part of this plug-in here.
    /// </summary>
    public class PluginMainMenuViewModel
    {
        public PluginMainMenuViewModel(IServiceFactory serviceFactory, XtAppSettings settings,
            IXtMicroscopeManager microscopeManager, INavCamManager navCamManager, IPluginDescriptor pluginDescriptor) { }
    }
}
