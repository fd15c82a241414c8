namespace Rendario.Applications.Perseus.Plugin.XT.Manager
{
    using Rendario.Applications.Perseus.Plugin.Interfaces;

    /// <summary>
    /// Aligns the sample holder on the microscope. Only its construction is part of this plug-in here.
    /// </summary>
    public class XtHolderAlignService
    {
        public XtHolderAlignService(IXtMicroscopeManager microscopeManager, IServiceFactory serviceFactory, IPluginDescriptor pluginDescriptor) { }
    }
}
