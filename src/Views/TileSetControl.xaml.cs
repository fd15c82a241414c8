/*
 * Creates this control and loads its layout from the XAML markup.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Views
{
    public partial class TileSetControl
    {
        public TileSetControl()
        {
            InitializeComponent();
        }
    }
}
