/*
 * Creates the context menu and loads its layout from XAML markup.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Views
{
    public partial class LayerTreeTileLayerContextMenu
    {
        public LayerTreeTileLayerContextMenu()
        {
            InitializeComponent();
        }
    }
}
