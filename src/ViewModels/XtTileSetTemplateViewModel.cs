namespace Rendario.Applications.Perseus.Plugin.XT.ViewModels
{
    using Rendario.Applications.Perseus.Plugin.Interfaces;
    using Rendario.Applications.Perseus.Plugin.XT.Manager;

    /// <summary>
    /// Backs the tile-set template editor. Only its construction is part of this plug-in here.
    /// </summary>
    public class XtTileSetTemplateViewModel
    {
        public XtTileSetTemplateViewModel(IXtMicroscopeManager microscopeManager, ITileSetTemplate template, IServiceFactory serviceFactory) { }
    }
}
