namespace Rendario.Applications.Perseus.Plugin.XT.ViewModels
{
    using Rendario.Applications.Perseus.Plugin.XT.Manager;

    public class XtTilePreviewSettingsViewModel
    {
        /// <summary>
        /// Gives settings without preview settings the default ones.
        /// </summary>
        public static void EnsurePreviewSettingsExist(XtAppSettings settings)
        {
            if (settings.PreviewSettings == null)
                settings.PreviewSettings = new XtAcquisitionParameters();
        }
    }
}
