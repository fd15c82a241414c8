/*
 * Creates this view and loads its layout from the XAML markup.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Views
{
    public partial class GdiMissingParametersView
    {
        public GdiMissingParametersView()
        {
            InitializeComponent();
        }
    }
}
