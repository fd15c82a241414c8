/*
 * Lets the plug-in's classes ask whether a nav cam is available.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Manager
{
    public interface IXtMicroscopeManager
    {
        bool NavCamAvailable { get; }
    }
}
