namespace Rendario.Applications.Perseus.Plugin.XT.Manager
{
    using Rendario.Applications.Perseus.Plugin.Interfaces;

    /// <summary>
    /// Provides the sample holders of this plug-in. Only its construction is part of this plug-in here.
    /// </summary>
    public class XtHolderProvider
    {
        public XtHolderProvider(IPluginDescriptor pluginDescriptor) { }
    }
}
