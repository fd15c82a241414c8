/*
 * Loads the panel's XAML layout. Its close click calls Close on the PluginPanelViewModel in
 * DataContext, and throws if DataContext holds another type or null.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Views
{
    using Rendario.Applications.Perseus.Plugin.XT.ViewModels;

    public partial class PluginPanelView
    {
        public PluginPanelView()
        {
            InitializeComponent();
        }

        private void Close_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ((PluginPanelViewModel)DataContext).Close();
        }
    }
}
