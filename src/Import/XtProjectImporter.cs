namespace Rendario.Applications.Perseus.Plugin.XT.Import
{
    using Rendario.Applications.Perseus.Base.Interfaces.Settings;
    using Rendario.Applications.Perseus.Plugin.Interfaces;

    /// <summary>
    /// Imports projects of this plug-in. Only its construction is part of this plug-in here.
    /// </summary>
    public class XtProjectImporter
    {
        public XtProjectImporter(IConfigurationProvider configurationProvider, IPluginDescriptor pluginDescriptor) { }
    }
}
