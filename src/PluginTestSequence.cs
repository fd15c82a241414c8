/*
 * Builds a sequence that holds one PluginTestAppState and asks to start whenever the microscope
 * controls view model raises OpenTestPanelRequest. The state then requests Next when the plugin
 * panel closes.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Plugin
{
    using Rendario.Applications.Perseus.Plugin.Interfaces;
    using Rendario.Applications.Perseus.Plugin.Interfaces.Services;
    using Rendario.Applications.Perseus.Plugin.XT.ViewModels;
    using System;
    using System.Collections.Generic;

    class PluginTestSequence : ApplicationStateSequence
    {
        private readonly XtMicroscopeControlsViewModel microscopeControlsViewModel;
        public PluginTestSequence(XtPlugin plugin, IServiceFactory serviceFactory)
        {
            microscopeControlsViewModel = plugin.MicroscopeControlsViewModel;
            States = new List<IApplicationState>()
            {
                new PluginTestAppState(plugin, serviceFactory)
            };
            microscopeControlsViewModel.OpenTestPanelRequest += microscopeControlsViewModel_OpenTestPanelRequest;
        }

        void microscopeControlsViewModel_OpenTestPanelRequest(object sender, EventArgs e)
        {
            // A new PluginTestData is created for each request, so runs share no data.
            RequestStart(new PluginTestData());
        }
    }
}
