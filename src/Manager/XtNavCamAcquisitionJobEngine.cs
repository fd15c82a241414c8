namespace Rendario.Applications.Perseus.Plugin.XT.Manager
{
    using Rendario.Applications.Perseus.Plugin.Interfaces;

    /// <summary>
    /// Acquires nav cam images on the microscope. Only its construction is part of this plug-in here.
    /// </summary>
    public class XtNavCamAcquisitionJobEngine
    {
        public XtNavCamAcquisitionJobEngine(IXtMicroscopeManager microscopeManager, XtAppSettings settings, IServiceFactory serviceFactory) { }
    }
}
