namespace Rendario.Applications.Perseus.Plugin.XT.Plugin
{
    using System;

    /// <summary>
    /// The one fixed id of this plug-in.
    /// </summary>
    public static class PluginGuidHolder
    {
        public static readonly Guid Guid = new Guid("73d601cf-a273-4845-a1d0-f8785fcdc596");
    }
}
