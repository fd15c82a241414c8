namespace Rendario.Applications.Perseus.Plugin.XT.Manager
{
    /// <summary>
    /// Hands the preview's acquisition parameters on as a service of the plug-in.
    /// </summary>
    public class XtPreviewSettings
    {
        public XtPreviewSettings(XtAcquisitionParameters settings)
        {
            Settings = settings;
        }

        public XtAcquisitionParameters Settings { get; private set; }
    }
}
