/*
 * Defines the single state used for the plugin test. Its layout list holds only the shared test
 * layout, and closing the plugin panel raises Next to end the step.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Plugin
{
    using System;
    using System.Collections.Generic;
    using Rendario.Applications.Perseus.Plugin.Interfaces.Services;
    using Rendario.Applications.Perseus.Plugin.Interfaces;

    class PluginTestData : IApplicationData
    {
        public PluginTestData() { }
    }

    class PluginTestAppState : ApplicationState
    {
        public PluginTestAppState(XtPlugin plugin, IServiceFactory serviceFactory)
        {
            Layouts = new List<ILayout>() { PluginLayouts.PluginTestLayout };
            plugin.PluginPanelViewModel.Closed += PluginPanelViewModel_Closed;
        }

        void PluginPanelViewModel_Closed(object sender, EventArgs e)
        {
            // The sender is ignored, so any Closed raised by the panel view model moves the
            // sequence on.
            RequestNext();
        }

        PluginTestData Data { get; set; }
    }
}
