/*
 * Holds the edit control for tile layers and the GUID of its plugin. CanServe accepts a layer only
 * when its PluginGuid equals this GUID, and a null layer throws.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Plugin
{
    using Rendario.Applications.Perseus.Plugin.Interfaces;
    using System;
    using System.Windows.Controls;

    public class TileSetEditControlPlugin : ITileLayerEditControl
    {
        public TileSetEditControlPlugin(Control control, Guid pluginGuid)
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
