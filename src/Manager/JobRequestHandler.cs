namespace Rendario.Applications.Perseus.Plugin.XT.Manager
{
    using Rendario.Applications.Perseus.Base.Interfaces;
    using Rendario.Applications.Perseus.Plugin.Interfaces.Services;

    /// <summary>
    /// Turns acquisition requests into microscope jobs. Only its construction is part of this plug-in here.
    /// </summary>
    public class JobRequestHandler
    {
        public JobRequestHandler(IAcquisitionRequestService acquisitionRequestService, IJobDirector jobDirector,
            ILayersManagerService layersManagerService, IMessageService messageService, IApplicationService applicationService) { }
    }
}
