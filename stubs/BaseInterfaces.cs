// Stand-in for the host application's base SDK (not available here): only the members the plug-in uses.
namespace Rendario.Applications.Perseus.Base.Interfaces
{
    public interface IJobDirector { }
}

namespace Rendario.Applications.Perseus.Base.Interfaces.Settings
{
    using System;

    public interface IConfigurationProvider
    {
        /// <summary>
        /// Returns null when no settings are stored under the id.
        /// </summary>
        T GetSettings<T>(Guid id) where T : class;
        void StoreSettings<T>(Guid id, T settings);
    }

    public interface IHistogramSettings
    {
        bool WhiteTailSet { get; }
        bool BlackTailSet { get; }
        double WhiteTailPercent { get; set; }
        double BlackTailPercent { get; set; }
    }
}
