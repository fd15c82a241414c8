/*
 * Holds one set of acquisition values, by default 1 µs dwell time, a 1024x768 image and the SE
 * detector. Each setter raises PropertyChanged with the property's name only when the value
 * differs, so assigning an equal value raises nothing. CopyFrom assigns the four values through
 * these setters.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Manager
{
    using System.ComponentModel;

    /// <summary>
    /// The acquisition parameters of one tile layer, or of the preview.
    /// </summary>
    public class XtAcquisitionParameters : INotifyPropertyChanged
    {
        private double dwellTime = 1;
        private int imageWidth = 1024;
        private int imageHeight = 768;
        private string detector = "SE";

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Dwell time per pixel in microseconds.
        /// </summary>
        public double DwellTime
        {
            get { return dwellTime; }
            set { if (dwellTime != value) { dwellTime = value; OnPropertyChanged("DwellTime"); } }
        }

        public int ImageWidth
        {
            get { return imageWidth; }
            set { if (imageWidth != value) { imageWidth = value; OnPropertyChanged("ImageWidth"); } }
        }

        public int ImageHeight
        {
            get { return imageHeight; }
            set { if (imageHeight != value) { imageHeight = value; OnPropertyChanged("ImageHeight"); } }
        }

        public string Detector
        {
            get { return detector; }
            // Strings compare by value here, so an equal detector name raises no event.
            set { if (detector != value) { detector = value; OnPropertyChanged("Detector"); } }
        }

        /// <summary>
        /// A null argument throws NullReferenceException. Copying {4, 2048, 768, BSE} onto a
        /// default object raises three events (DwellTime, ImageWidth, Detector), because the height
        /// is already 768.
        /// </summary>
        public void CopyFrom(XtAcquisitionParameters other)
        {
            DwellTime = other.DwellTime;
            ImageWidth = other.ImageWidth;
            ImageHeight = other.ImageHeight;
            Detector = other.Detector;
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
