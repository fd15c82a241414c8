// Stand-in for the host application's plug-in SDK (not available here): the service interfaces the plug-in uses.
namespace Rendario.Applications.Perseus.Plugin.Interfaces.Services
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;

    public interface IApplicationData { }

    public class ApplicationDataEventArgs : EventArgs
    {
        public ApplicationDataEventArgs(IApplicationData data)
        {
            Data = data;
        }

        public IApplicationData Data { get; private set; }
    }

    public interface IApplicationState
    {
        IList<ILayout> Layouts { get; }
        event EventHandler Next;
        event EventHandler Prev;
        event EventHandler Cancel;
        void OnBegin(IApplicationData data, bool hasPrev, bool hasNext, bool isUndo = false);
        void OnFinish(bool isUndo = false);
    }

    public interface IApplicationStateSequence
    {
        IList<IApplicationState> States { get; }
        event EventHandler<ApplicationDataEventArgs> WantsToStart;
    }

    public interface ILayout
    {
        string Name { get; }
        void Begin(ILayoutPanelsSwitcher panelSwitcher);
        void Finish(ILayoutPanelsSwitcher panelSwitcher);
    }

    public interface ILayoutPanelsSwitcher
    {
        Visibility PluginPanelVisibility { get; set; }
        Visibility ZStackViewerVisibility { get; set; }
        Visibility MiniViewerVisibility { get; set; }
        Visibility MainViewerVisibility { get; set; }
        Visibility GlobalAlignmentViewerVisibility { get; set; }
        Visibility AlignmentViewerVisibility { get; set; }
        Visibility AlignmentSplitterVisibility { get; set; }
        Visibility FineAlignmentControlsVisibility { get; set; }
        Visibility LiveImagingVisibility { get; set; }
        Visibility ManualStitchAlignmentVisibility { get; set; }
        Visibility HolderAlignmentPaneVisibility { get; set; }
        Visibility MicroscopePanelVisibility { get; set; }
        Visibility MainControlsVisibility { get; set; }
        Visibility JobControlVisibility { get; set; }
        Visibility RangeEditPanelVisibility { get; set; }
        bool MainControlsIsExpanded { get; set; }
        bool CanChangeProject { get; set; }
    }

    public interface ISelectionService
    {
        event EventHandler CurrentLayerChanged;
        ILayer CurrentLayer { get; }
    }

    public interface IDispatcherService
    {
        void BeginInvoke(Action action);
    }

    public interface ILayersManagerService
    {
        ITileLayer CreateNewTileLayer(string name, ILayerGroup group, StagePosition position, double angle,
            double width, double height, ITileSetTemplate template, ITileLayerManager tileLayerManager);
        ITileLayer CopyTileLayer(string name, ILayerGroup group, StagePosition position, ITileLayer tileLayerToCopy);
        IEnumerable<ILayer> GetAllLayers();
    }

    public interface IApplicationService
    {
        event EventHandler CurrentProjectChanged;
        IProject CurrentProject { get; }
        T GetSettings<T>();
    }

    public interface ITileLayerCreationService
    {
        void RegisterTileCreateHandler(Guid pluginGuid, Func<TileCreationParameters, ITileLayer> handler);
        void RegisterTileCopyHandler(Guid pluginGuid, Func<TileCopyParameters, ITileLayer, ITileLayer> handler);
        void RegisterCopyParametersHandler(Guid pluginGuid, Action<ITileLayer, List<ITileLayer>> handler);
    }

    public enum LicensingOption
    {
        XT
    }

    public interface ILicenseManager
    {
        bool IsLicensed(LicensingOption option);
    }

    public interface IUIPopulationService
    {
        void AddControl(IPluginControl control);
    }

    public interface IMenuPopulationService
    {
        void RegisterMenuAddon(string menu, Guid pluginGuid, Func<Control> create);
    }

    public interface IAcquisitionRequestService { }

    public interface IMessageService { }

    public interface IImageDataService { }
}
