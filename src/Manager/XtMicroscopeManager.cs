namespace Rendario.Applications.Perseus.Plugin.XT.Manager
{
    using Rendario.Applications.Perseus.Host;
    using Rendario.Applications.Perseus.Plugin.Interfaces;

    /// <summary>
    /// Reports the state of the microscope and its server.
    /// </summary>
    public class XtMicroscopeManager : IXtMicroscopeManager
    {
        public const double DefaultWhiteTailPercent = 0.5;
        public const double DefaultBlackTailPercent = 0.5;

        public XtMicroscopeManager(IServiceFactory serviceFactory, XtAppSettings settings,
            IPluginDescriptor pluginDescriptor, ILayerDataCache<XtAcquisitionParameters> cache) { }

        /// <summary>
        /// True when the microscope server is connected.
        /// </summary>
        public static bool Online
        {
            get { return Microscope.ServerConnected; }
        }

        public static bool IsMicroscopeAvailable()
        {
            return Microscope.Ready;
        }

        public bool NavCamAvailable
        {
            get { return Microscope.NavCamFitted; }
        }
    }
}
