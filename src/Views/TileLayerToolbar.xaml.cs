/*
 * Creates the toolbar and loads its layout from the XAML markup.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Views
{
    public partial class TileLayerToolbar
    {
        public TileLayerToolbar()
        {
            InitializeComponent();
        }
    }
}
