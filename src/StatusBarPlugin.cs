/*
 * Plain holder for a status bar control and its plugin GUID. Both properties can be set publicly
 * and default to null and Guid.Empty.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Plugin
{
    using Rendario.Applications.Perseus.Plugin.Interfaces;
    using System;
    using System.Windows.Controls;

    public class StatusBarPlugin : IStatusBarControl
    {
        public Control Control
        {
            get;
            set;
        }

        public Guid PluginGuid
        {
            get;
            set;
        }
    }
}
