namespace Rendario.Applications.Perseus.Plugin.XT.ViewModels
{
    using System;

    public class XtMicroscopeControlsViewModel
    {
        public event EventHandler OpenTestPanelRequest;

        /// <summary>
        /// Asks for the test panel to be opened.
        /// </summary>
        public void OpenTestPanel()
        {
            OpenTestPanelRequest?.Invoke(this, EventArgs.Empty);
        }
    }
}
