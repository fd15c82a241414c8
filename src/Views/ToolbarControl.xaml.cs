/*
 * Creates the toolbar control and loads its layout from XAML markup.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Views
{
    public partial class ToolbarControl
    {
        public ToolbarControl()
        {
            InitializeComponent();
        }
    }
}
