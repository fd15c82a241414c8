// Stand-in for the host application's plug-in SDK (not available here): only the members the plug-in uses.
namespace Rendario.Applications.Perseus.Plugin.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;

    public interface IServiceFactory
    {
        T GetService<T>(params object[] args) where T : class;
        IEnumerable<T> GetServices<T>(params object[] args) where T : class;
    }

    public interface IPluginFactory
    {
        void Initialize(IServiceFactory serviceFactory);
        void Close();
        Version InterfaceVersion { get; }
        string Name { get; }
        Version Version { get; }
    }

    public interface IPluginDescriptor
    {
        Guid PluginGuid { get; }
        bool Active { get; }
    }

    public interface IUserFacingPluginName
    {
        string PluginName { get; }
    }

    public interface ILayer
    {
        string Name { get; }
    }

    public interface ITileLayer : ILayer
    {
        Guid PluginGuid { get; }
        double ScanRotation { get; set; }
        bool AutoHistogramEqualization { get; set; }
        EventHandler AcquistionParameterChanged { get; set; }
    }

    public interface ILayerGroup { }

    public interface IProject { }

    public interface ITileSetTemplate
    {
        ITileLayer TileLayer { get; }
    }

    public interface ITileLayerLimits { }

    public interface ILayerDataCache<T>
    {
        T GetParameters(ILayer layer);
        T GetOrCreateParameters(ILayer layer);
    }

    public interface ITileLayerManager
    {
        Guid PluginGuid { get; }
        void InitializeTileLayer(ITileLayer tileLayer);
    }

    public interface IPluginControl
    {
        Control Control { get; }
        Guid PluginGuid { get; }
    }

    public interface IToolbarControl : IPluginControl { }

    public interface IStatusBarControl : IPluginControl { }

    public interface IMicroscopeControl : IPluginControl { }

    public interface IPluginPanelControl : IPluginControl { }

    public interface ITileLayerToolbarControl : IPluginControl
    {
        bool CanServe(ITileLayer layer);
    }

    public interface ITileLayerEditControl : IPluginControl
    {
        bool CanServe(ITileLayer layer);
    }

    public interface IAdvancedAcquisitionParametersControl : IPluginControl
    {
        bool CanServe(ITileLayer layer);
    }

    public interface ITileSetTemplateControl : IPluginControl
    {
        bool CanServe(ITileSetTemplate template);
        bool TemplateIsNew { get; set; }
        void Serve(ITileSetTemplate template);
    }

    public struct StagePosition
    {
        public double X, Y;
    }

    public class TileCreationParameters
    {
        public string Name { get; set; }
        public ILayerGroup TargetGroup { get; set; }
        public StagePosition Position { get; set; }
        public double Angle { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public ITileSetTemplate TileSetTemplate { get; set; }
    }

    public class TileCopyParameters
    {
        public string Name { get; set; }
        public ILayerGroup TargetGroup { get; set; }
        public StagePosition Position { get; set; }
    }
}
