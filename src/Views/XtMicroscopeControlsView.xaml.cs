/*
 * Loads the controls' XAML layout. The test panel click calls OpenTestPanel on the
 * XtMicroscopeControlsViewModel in DataContext, and throws if DataContext holds another type or
 * null.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Views
{
    using Rendario.Applications.Perseus.Plugin.XT.ViewModels;

    public partial class XtMicroscopeControlsView
    {
        public XtMicroscopeControlsView()
        {
            InitializeComponent();
        }

        private void OpenTestPanel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ((XtMicroscopeControlsViewModel)DataContext).OpenTestPanel();
        }
    }
}
