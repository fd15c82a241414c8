/*
 * Holds a WPF control and the GUID of the plugin that supplies it for IMicroscopeControl; both are
 * set once in the constructor and are read-only afterwards.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Plugin
{
    using Rendario.Applications.Perseus.Plugin.Interfaces;
    using System;
    using System.Windows.Controls;

    public class MicroscopeControlPlugin : IMicroscopeControl
    {
        public MicroscopeControlPlugin(Control control, Guid pluginGuid)
        {
            Control = control;
            PluginGuid = pluginGuid;
        }

        public Control Control { get; private set; }

        public Guid PluginGuid { get; private set; }
    }
}
