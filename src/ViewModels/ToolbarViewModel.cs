namespace Rendario.Applications.Perseus.Plugin.XT.ViewModels
{
    using Rendario.Applications.Perseus.Common.Manager;
    using Rendario.Applications.Perseus.Plugin.Interfaces;
    using Rendario.Applications.Perseus.Plugin.XT.Manager;

    /// <summary>
    /// Backs the plug-in's toolbar. Only its construction is part of this plug-in here.
    /// </summary>
    public class ToolbarViewModel
    {
        public ToolbarViewModel(IServiceFactory serviceFactory, IXtMicroscopeManager microscopeManager,
            INavCamManager navCamManager, XtAppSettings settings) { }
    }
}
