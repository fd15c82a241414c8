namespace Rendario.Applications.Perseus.Plugin.XT.Manager
{
    using Rendario.Applications.Perseus.Base.Interfaces;
    using Rendario.Applications.Perseus.Common.Manager;
    using Rendario.Applications.Perseus.Plugin.Interfaces.Services;

    /// <summary>
    /// Manages the nav cam. Only its construction is part of this plug-in here.
    /// </summary>
    public class XtNavCamManager : INavCamManager
    {
        public XtNavCamManager(IImageDataService imageDataService, IJobDirector jobDirector,
            IXtMicroscopeManager microscopeManager, XtNavCamAcquisitionJobEngine jobEngine, XtAppSettings settings) { }
    }
}
