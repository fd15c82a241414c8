/*
 * Creates the advanced acquisition settings view and loads its layout from XAML.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Views
{
    public partial class AdvancedAcquisitionSettingsView
    {
        public AdvancedAcquisitionSettingsView()
        {
            InitializeComponent();
        }
    }
}
