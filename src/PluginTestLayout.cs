/*
 * Provides one shared layout instance for the plugin test step. Begin remembers whether the main
 * controls were expanded and shows only the plugin and microscope panels. It collapses the viewers
 * and the alignment, live imaging, job and range-edit panels, and allows the project to be
 * changed. Finish restores only the expanded flag and leaves every visibility as Begin set it.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Plugin
{
    using Rendario.Applications.Perseus.Plugin.Interfaces.Services;
    using System.Windows;

    public static class PluginLayouts
    {
        /// <summary>
        /// The static constructor runs once, so every read of PluginTestLayout gets the same
        /// object, together with its saved expanded flag.
        /// </summary>
        static PluginLayouts()
        {
            PluginTestLayout = new PluginTestLayout();
        }

        public static ILayout PluginTestLayout { get; private set; }
    }

    public class PluginTestLayout : ILayout
    {
        private bool mainControlsPreviouslyExpanded;

        public string Name
        {
            get { return "PluginTestLayout"; }
        }

        public PluginTestLayout()
        {
            mainControlsPreviouslyExpanded = false;
        }

        public void Begin(ILayoutPanelsSwitcher panelSwitcher)
        {
            // This has to be read before anything else changes the switcher, because Finish writes
            // this saved value back.
            mainControlsPreviouslyExpanded = panelSwitcher.MainControlsIsExpanded;
            panelSwitcher.PluginPanelVisibility = Visibility.Visible;
            panelSwitcher.ZStackViewerVisibility = Visibility.Collapsed;
            panelSwitcher.MiniViewerVisibility = Visibility.Collapsed;
            panelSwitcher.MainViewerVisibility = Visibility.Collapsed;
            panelSwitcher.GlobalAlignmentViewerVisibility = Visibility.Collapsed;
            panelSwitcher.AlignmentViewerVisibility = Visibility.Collapsed;
            panelSwitcher.AlignmentSplitterVisibility = Visibility.Collapsed;
            panelSwitcher.FineAlignmentControlsVisibility = Visibility.Collapsed;
            panelSwitcher.LiveImagingVisibility = Visibility.Collapsed;
            panelSwitcher.ManualStitchAlignmentVisibility = Visibility.Collapsed;
            panelSwitcher.HolderAlignmentPaneVisibility = Visibility.Collapsed;
            panelSwitcher.MicroscopePanelVisibility = Visibility.Visible;
            panelSwitcher.MainControlsVisibility = Visibility.Collapsed;
            panelSwitcher.JobControlVisibility = Visibility.Collapsed;
            panelSwitcher.RangeEditPanelVisibility = Visibility.Collapsed;
            panelSwitcher.CanChangeProject = true;
        }

        public void Finish(ILayoutPanelsSwitcher panelSwitcher)
        {
            panelSwitcher.MainControlsIsExpanded = mainControlsPreviouslyExpanded;
        }
    }
}
