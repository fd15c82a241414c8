/*
 * Lets a view close the plug-in panel: Close raises Closed for any subscriber and does nothing
 * when none is attached.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.ViewModels
{
    using System;
    using Rendario.Applications.Perseus.Plugin.Interfaces;

    public class PluginPanelViewModel
    {
        public PluginPanelViewModel(IServiceFactory serviceFactory) { }

        public event EventHandler Closed;

        /// <summary>
        /// Closes the plug-in panel.
        /// </summary>
        public void Close()
        {
            Closed?.Invoke(this, EventArgs.Empty);
        }
    }
}
