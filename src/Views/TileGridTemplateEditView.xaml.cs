/*
 * Creates the template edit view and loads its layout from XAML.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Views
{
    public partial class TileGridTemplateEditView
    {
        public TileGridTemplateEditView()
        {
            InitializeComponent();
        }
    }
}
