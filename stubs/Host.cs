// Stand-ins for the host application's services (the host is not here): each does the host's part in memory.
// LicenseManager stands in for the licence check and always refuses.
namespace Rendario.Applications.Perseus.Host
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Controls;
    using System.Xml.Serialization;
    using Rendario.Applications.Perseus.Base.Interfaces.Settings;
    using Rendario.Applications.Perseus.Plugin.Interfaces;
    using Rendario.Applications.Perseus.Plugin.Interfaces.Services;

    public class ServiceFactory : IServiceFactory
    {
        private readonly List<object> services;

        public ServiceFactory(params object[] services)
        {
            this.services = services.ToList();
        }

        public T GetService<T>(params object[] args) where T : class
        {
            return services.OfType<T>().FirstOrDefault();
        }

        public IEnumerable<T> GetServices<T>(params object[] args) where T : class
        {
            return services.OfType<T>().ToList();
        }
    }

    /// <summary>
    /// Stores each settings object as XML text; every read gives a fresh copy.
    /// </summary>
    public class ConfigurationProvider : IConfigurationProvider
    {
        private readonly Dictionary<Guid, string> stored = new Dictionary<Guid, string>();

        public T GetSettings<T>(Guid id) where T : class
        {
            string xml;
            if (!stored.TryGetValue(id, out xml))
                return null;
            using (var reader = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        public void StoreSettings<T>(Guid id, T settings)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, settings);
                stored[id] = writer.ToString();
            }
        }
    }

    public class TileLayer : ITileLayer
    {
        public TileLayer(string name, Guid pluginGuid, StagePosition position)
        {
            Name = name;
            PluginGuid = pluginGuid;
            Position = position;
        }

        public string Name { get; private set; }
        public Guid PluginGuid { get; private set; }
        public StagePosition Position { get; private set; }
        public double ScanRotation { get; set; }
        public bool AutoHistogramEqualization { get; set; }
        public EventHandler AcquistionParameterChanged { get; set; }
    }

    public class LayersManagerService : ILayersManagerService
    {
        public List<ILayer> Layers = new List<ILayer>();

        /// <summary>
        /// The new layer belongs to the manager's plug-in, which then initializes it.
        /// </summary>
        public ITileLayer CreateNewTileLayer(string name, ILayerGroup group, StagePosition position, double angle,
            double width, double height, ITileSetTemplate template, ITileLayerManager tileLayerManager)
        {
            var layer = new TileLayer(name, tileLayerManager.PluginGuid, position);
            Layers.Add(layer);
            tileLayerManager.InitializeTileLayer(layer);
            return layer;
        }

        /// <summary>
        /// Takes name, position and owner only; scan rotation and histogram equalization are not carried over.
        /// </summary>
        public ITileLayer CopyTileLayer(string name, ILayerGroup group, StagePosition position, ITileLayer tileLayerToCopy)
        {
            var layer = new TileLayer(name, tileLayerToCopy.PluginGuid, position);
            Layers.Add(layer);
            return layer;
        }

        public IEnumerable<ILayer> GetAllLayers()
        {
            return Layers;
        }
    }

    /// <summary>
    /// Keeps the handlers by plug-in id; the host's own calls run them.
    /// </summary>
    public class TileLayerCreationService : ITileLayerCreationService
    {
        private readonly Dictionary<Guid, Func<TileCreationParameters, ITileLayer>> createHandlers =
            new Dictionary<Guid, Func<TileCreationParameters, ITileLayer>>();
        private readonly Dictionary<Guid, Func<TileCopyParameters, ITileLayer, ITileLayer>> copyHandlers =
            new Dictionary<Guid, Func<TileCopyParameters, ITileLayer, ITileLayer>>();
        private readonly Dictionary<Guid, Action<ITileLayer, List<ITileLayer>>> copyParametersHandlers =
            new Dictionary<Guid, Action<ITileLayer, List<ITileLayer>>>();

        public void RegisterTileCreateHandler(Guid pluginGuid, Func<TileCreationParameters, ITileLayer> handler)
        {
            createHandlers[pluginGuid] = handler;
        }

        public void RegisterTileCopyHandler(Guid pluginGuid, Func<TileCopyParameters, ITileLayer, ITileLayer> handler)
        {
            copyHandlers[pluginGuid] = handler;
        }

        public void RegisterCopyParametersHandler(Guid pluginGuid, Action<ITileLayer, List<ITileLayer>> handler)
        {
            copyParametersHandlers[pluginGuid] = handler;
        }

        public ITileLayer CreateTileLayer(Guid pluginGuid, TileCreationParameters parameters)
        {
            return createHandlers[pluginGuid](parameters);
        }

        public ITileLayer CopyTileLayer(Guid pluginGuid, TileCopyParameters parameters, ITileLayer tileLayerToCopy)
        {
            return copyHandlers[pluginGuid](parameters, tileLayerToCopy);
        }

        public void CopyParameters(Guid pluginGuid, ITileLayer sourceTileLayer, List<ITileLayer> targetTileLayers)
        {
            copyParametersHandlers[pluginGuid](sourceTileLayer, targetTileLayers);
        }
    }

    public class Project : IProject { }

    public class ApplicationService : IApplicationService
    {
        private IProject currentProject;

        public event EventHandler CurrentProjectChanged;

        public IProject CurrentProject
        {
            get { return currentProject; }
            set
            {
                currentProject = value;
                CurrentProjectChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// This host holds no application settings of its own.
        /// </summary>
        public T GetSettings<T>()
        {
            return default(T);
        }
    }

    public class SelectionService : ISelectionService
    {
        private ILayer currentLayer;

        public event EventHandler CurrentLayerChanged;

        public ILayer CurrentLayer
        {
            get { return currentLayer; }
            set
            {
                currentLayer = value;
                CurrentLayerChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Runs each action at once, on the caller's thread.
    /// </summary>
    public class DispatcherService : IDispatcherService
    {
        public void BeginInvoke(Action action)
        {
            action();
        }
    }

    public class LicenseManager : ILicenseManager
    {
        public bool IsLicensed(LicensingOption option)
        {
            return false;
        }
    }

    public class UIPopulationService : IUIPopulationService
    {
        public List<IPluginControl> Controls = new List<IPluginControl>();

        public void AddControl(IPluginControl control)
        {
            Controls.Add(control);
        }
    }

    public class MenuPopulationService : IMenuPopulationService
    {
        public List<Tuple<string, Guid, Func<Control>>> Addons = new List<Tuple<string, Guid, Func<Control>>>();

        public void RegisterMenuAddon(string menu, Guid pluginGuid, Func<Control> create)
        {
            Addons.Add(Tuple.Create(menu, pluginGuid, create));
        }
    }
}
