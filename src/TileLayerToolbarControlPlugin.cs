/*
 * Pairs a toolbar control with the GUID of its plugin. It claims a tile layer only when that
 * layer's PluginGuid equals this GUID, and a null layer throws.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Plugin
{
    using Rendario.Applications.Perseus.Plugin.Interfaces;
    using System;
    using System.Windows.Controls;

    public class TileLayerToolbarControlPlugin : ITileLayerToolbarControl
    {
        public TileLayerToolbarControlPlugin(Control control, Guid pluginGuid)
        {
            Control = control;
            PluginGuid = pluginGuid;
        }
        public bool CanServe(ITileLayer layer)
        {
            return layer.PluginGuid == PluginGuid;
        }
        public Control Control { get; private set; }

        public Guid PluginGuid { get; private set; }
    }
}
