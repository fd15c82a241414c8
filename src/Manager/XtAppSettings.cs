/*
 * Holds the preview acquisition parameters and re-raises every change inside them as a
 * PropertyChanged for PreviewSettings. A listener on the settings object therefore sees both a
 * replacement of the parameters and edits to their values.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Manager
{
    using System.ComponentModel;

    /// <summary>
    /// The plug-in's stored settings; a change to any of them raises PropertyChanged.
    /// </summary>
    public class XtAppSettings : INotifyPropertyChanged
    {
        private XtAcquisitionParameters previewSettings;

        public event PropertyChangedEventHandler PropertyChanged;

        public XtAcquisitionParameters PreviewSettings
        {
            get { return previewSettings; }
            set
            {
                // Detaching from the old parameters keeps their later edits from being reported as
                // changes of these settings.
                if (previewSettings != null)
                    previewSettings.PropertyChanged -= PreviewSettings_PropertyChanged;
                previewSettings = value;
                if (previewSettings != null)
                    previewSettings.PropertyChanged += PreviewSettings_PropertyChanged;
                // Raised on every assignment, even when the same object or null is set again.
                OnPropertyChanged("PreviewSettings");
            }
        }

        private void PreviewSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged("PreviewSettings");
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
