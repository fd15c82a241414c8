/*
 * Creates the main menu and loads its layout from XAML markup.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Views
{
    public partial class PluginMainMenu
    {
        public PluginMainMenu()
        {
            InitializeComponent();
        }
    }
}
