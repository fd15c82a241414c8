// Stand-in for the maker's shared plug-in library (not available here): only the members the plug-in uses.
namespace Rendario.Applications.Perseus.Common.Manager
{
    using System;
    using System.Collections.Generic;
    using Rendario.Applications.Perseus.Plugin.Interfaces;

    public interface INavCamManager { }

    /// <summary>
    /// Keeps one parameters object per layer.
    /// </summary>
    public class TileLayerDataCache<T> : ILayerDataCache<T> where T : class, new()
    {
        private readonly Dictionary<ILayer, T> parameters = new Dictionary<ILayer, T>();

        public TileLayerDataCache(Guid pluginGuid, IServiceFactory serviceFactory) { }

        public T GetParameters(ILayer layer)
        {
            T value;
            return parameters.TryGetValue(layer, out value) ? value : null;
        }

        public T GetOrCreateParameters(ILayer layer)
        {
            T value = GetParameters(layer);
            if (value == null)
            {
                value = new T();
                parameters.Add(layer, value);
            }
            return value;
        }
    }
}
