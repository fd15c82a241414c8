namespace Rendario.Applications.Perseus.Plugin.XT.Manager
{
    using Rendario.Applications.Perseus.Base.Interfaces;

    /// <summary>
    /// Watches the microscope's sleep mode. Only its construction is part of this plug-in here.
    /// </summary>
    public class SleepModeWatcher
    {
        public SleepModeWatcher(IJobDirector jobDirector, IXtMicroscopeManager microscopeManager, XtAppSettings settings) { }
    }
}
