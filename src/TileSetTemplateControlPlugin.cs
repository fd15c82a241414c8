/*
 * Supplies the tile set template editor. It creates one TileGridTemplateEditView up front, and
 * each Serve call builds a fresh XtTileSetTemplateViewModel from the microscope manager, the
 * template and the service factory, then binds it as the view's DataContext. CanServe compares the
 * template's tile layer with the GUID held by PluginGuidHolder.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Plugin
{
    using Rendario.Applications.Perseus.Plugin.Interfaces;
    using Rendario.Applications.Perseus.Plugin.XT.Manager;
    using Rendario.Applications.Perseus.Plugin.XT.ViewModels;
    using Rendario.Applications.Perseus.Plugin.XT.Views;
    using System;
    using System.Windows.Controls;

    public class TileSetTemplateControlPlugin : ITileSetTemplateControl
    {
        private readonly IXtMicroscopeManager xtMicroscopeManager;
        private readonly IServiceFactory serviceFactory;
        private XtTileSetTemplateViewModel viewModel;
        public TileSetTemplateControlPlugin(IXtMicroscopeManager xtMicroscopeManager, IServiceFactory serviceFactory)
        {
            this.xtMicroscopeManager = xtMicroscopeManager;
            this.serviceFactory = serviceFactory;
            Control = new TileGridTemplateEditView(); 
        }

        public bool CanServe(ITileSetTemplate template)
        {
            // This reads both the template and its TileLayer, so either one being null throws.
            return template.TileLayer.PluginGuid == PluginGuid;
        }

        public bool TemplateIsNew { get; set; }

        public void Serve(ITileSetTemplate template)
        {
            // Each call replaces the earlier view model, so the one view always shows the most
            // recently served template.
            viewModel = new XtTileSetTemplateViewModel(xtMicroscopeManager, template, serviceFactory);
            Control.DataContext = viewModel;

        }

        public Control Control { get; private set; }

        public Guid PluginGuid
        {
            get { return PluginGuidHolder.Guid; }
        }
    }
}
