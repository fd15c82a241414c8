/*
 * Pairs a WPF control with a plugin GUID, so the host can show that control for tile layers owned
 * by the same plugin.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Plugin
{
    using Rendario.Applications.Perseus.Plugin.Interfaces;
    using System;
    using System.Windows.Controls;

    public class AdvancedAcquisitionParametersControlPlugin : IAdvancedAcquisitionParametersControl
    {
        public AdvancedAcquisitionParametersControlPlugin(Control control, Guid pluginGuid)
        {
            Control = control;
            PluginGuid = pluginGuid;
        }
        /// <summary>
        /// Matching is plain GUID equality, and a null layer throws here.
        /// </summary>
        public bool CanServe(ITileLayer layer)
        {
            return layer.PluginGuid == PluginGuid;
        }
        public Control Control { get; private set; }

        public Guid PluginGuid { get; private set; }
    }
}
