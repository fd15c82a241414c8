/*
 * Acts as the plugin entry point that the host discovers through the MEF export attributes, and as
 * a service factory for the objects it creates. Initialize runs once: it pulls host services,
 * loads or creates the persisted settings, and builds the microscope managers and job engines only
 * when the microscope is online, licensed and available; otherwise it builds just a tile layer
 * manager. It then registers tile creation, copy and parameter-copy handlers and, when asked to,
 * builds the UI. Every object it creates goes into pluginList, which GetService and GetServices
 * search by type. Event handlers persist settings changes, rebuild the edit view model on
 * selection changes and hook parameter forwarding for loaded projects, and Close removes these
 * subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.ComponentModel.Composition;
using Rendario.Applications.Perseus.Base.Interfaces.Settings;
using Rendario.Applications.Perseus.Common.Manager;
using Rendario.Applications.Perseus.Plugin.Interfaces;
using Rendario.Applications.Perseus.Plugin.Interfaces.Services;
using Rendario.Applications.Perseus.Plugin.XT.Import;
using Rendario.Applications.Perseus.Plugin.XT.Manager;
using Rendario.Applications.Perseus.Plugin.XT.ViewModels;
using Rendario.Applications.Perseus.Plugin.XT.Views;



namespace Rendario.Applications.Perseus.Plugin.XT.Plugin
{
    /// <summary>
    /// the plugin class, needs the InheritedExport attribute to be recognized by Perseus
    /// </summary>
    [InheritedExport(typeof(IPluginFactory))]
    [Export(typeof(XtPlugin))]
    public class XtPlugin : IPluginFactory, IServiceFactory, IPluginDescriptor, IUserFacingPluginName
    {
        /// <summary>
        /// set to true once Initialize was called for this plugin
        /// </summary>
        private bool _initialized; // false by default

        /// <summary>
        /// Holds everything this plugin hands out through GetService and GetServices. Insertion
        /// order matters because GetService returns the first object that matches, so
        /// xtAppSettings, added first, wins over any later entry of a compatible type.
        /// </summary>
        private List<object> pluginList = new List<object>();
        private IServiceFactory serviceFactory;
        private ISelectionService selectionService;
        private IDispatcherService dispatcherService;
        /// <summary>
        /// Stays null unless the three microscope checks in Initialize pass. Active reports on this
        /// field, and the null value also reaches TileSetTemplateControlPlugin and the view models.
        /// </summary>
        private IXtMicroscopeManager xtMicroscopeManager;
        private XtTileLayerManager xtTileLayerManager;
        private IConfigurationProvider configurationProvider;
        private XtAppSettings xtAppSettings;
        private ILayerDataCache<XtAcquisitionParameters> tileLayerDataCache;
        private ILayersManagerService layersManagerService;
        private IApplicationService applicationService;
        private TileSetControl tileSetControl;
        private AdvancedAcquisitionSettingsView advancedSettingsView;
        /// <summary>
        /// Serializes selection-change handling so that two changes cannot interleave while reading
        /// and replacing tileSetEditViewModel.
        /// </summary>
        private object tileSetSyncObject = new object();
        /// <summary>
        /// Holds the view model bound to both settings views and both toolbar buttons. It is
        /// replaced on each selection change, and the previous one is disposed on the dispatcher
        /// after the views switch away from it.
        /// </summary>
        private TileSetEditViewModel tileSetEditViewModel;
        private Button acquireButton;
        private Button gdiButton;
        private XtMicroscopeControlsViewModel microscopeControlsViewModel;
        private PluginPanelViewModel pluginPanelViewModel;
        private PluginMainMenuViewModel pluginMainMenuViewModel;
        private ViewerContextMenuViewModel viewerContextMenuViewModel;
        private LayerTreeTileLayerContextMenuViewModel layerTreeTileLayerContextMenuViewModel;
        private INavCamManager navCamMgr;
        /// <summary>
        /// Assigned only in the microscope branch of Initialize and held only in this field.
        /// </summary>
        private JobRequestHandler jobRequestHandler;

        public void Initialize(IServiceFactory serviceFactory)
        {
            // Builds the UI by default; hosts without a UI call the two-argument overload with
            // false.
            Initialize(serviceFactory, true);
        }

        /// <summary>
        /// initialize the plugin object
        /// </summary>
        /// <param name="serviceFactory">the class to load services from</param>
        /// <param name="withUi">whether the user interface parts are created</param>
        public void Initialize(IServiceFactory serviceFactory, bool withUi)
        {
            // The flag is set before any work is done, so repeated calls do nothing and services,
            // handlers and event subscriptions are registered once per instance.
            if (_initialized)
                return;
            _initialized = true;

            // needed to store the services for later
            this.serviceFactory = serviceFactory;

            // get the generally needed services
            dispatcherService = serviceFactory.GetService<IDispatcherService>();
            // Used again by xtAppSettings_PropertyChanged to persist each change.
            configurationProvider = serviceFactory.GetService<IConfigurationProvider>();

            // Settings are stored under this plugin's GUID. When nothing is stored yet, defaults
            // are created and stored right away.
            xtAppSettings = configurationProvider.GetSettings<XtAppSettings>(PluginGuidHolder.Guid);
            if (xtAppSettings == null)
            {
                xtAppSettings = new XtAppSettings();
                configurationProvider.StoreSettings(PluginGuidHolder.Guid, xtAppSettings);
            }
            pluginList.Add(xtAppSettings);

            // Runs before the PropertyChanged subscription below, so whatever it changes does not
            // pass through xtAppSettings_PropertyChanged. It also runs before PreviewSettings is
            // wrapped below.
            XtTilePreviewSettingsViewModel.EnsurePreviewSettingsExist(xtAppSettings);

            // Any property change writes the whole settings object back; Close removes this
            // handler.
            xtAppSettings.PropertyChanged += this.xtAppSettings_PropertyChanged;

            pluginList.Add(new XtPreviewSettings(xtAppSettings.PreviewSettings));

            IAcquisitionRequestService acquisitionRequestService =
                serviceFactory.GetService<IAcquisitionRequestService>();

            ITileLayerCreationService tileLayerCreationService =
                serviceFactory.GetService<ITileLayerCreationService>();

            layersManagerService = serviceFactory.GetService<ILayersManagerService>();
            applicationService = serviceFactory.GetService<IApplicationService>();
            // Lets layers of a newly loaded project get the same parameter-change forwarding as
            // newly created layers (see SetupOwnedLayers).
            applicationService.CurrentProjectChanged += this.CurrentProjectChanged;

            selectionService = serviceFactory.GetService<ISelectionService>();
            // The handler does nothing until InitializeUi has created tileSetControl.
            selectionService.CurrentLayerChanged += selectionService_CurrentLayerChanged;

            // Shared per-layer acquisition parameter store, built with this plugin's GUID. The
            // managers, view models and tile handlers below all receive this same instance.
            tileLayerDataCache = new TileLayerDataCache<XtAcquisitionParameters>(this.PluginGuid, serviceFactory);
            pluginList.Add(tileLayerDataCache);

            // The explicit null is what the fallback branch and Active see when any check fails.
            xtMicroscopeManager = null;
            ILicenseManager licenseManager = serviceFactory.GetService<ILicenseManager>();
            // All three conditions must hold. Because && short-circuits, IsMicroscopeAvailable is
            // queried only when the static Online flag is set and the XT option is licensed.
            if (XtMicroscopeManager.Online &&
                licenseManager.IsLicensed(LicensingOption.XT) &&
                XtMicroscopeManager.IsMicroscopeAvailable())
            {
                xtMicroscopeManager = new XtMicroscopeManager(serviceFactory, xtAppSettings, this, tileLayerDataCache);
                pluginList.Add(xtMicroscopeManager);

                // The NavCam job engine and manager exist only when the microscope reports a
                // NavCam. Otherwise navCamMgr stays null and is passed as null to the toolbar and
                // main menu view models.
                if (xtMicroscopeManager.NavCamAvailable)
                {
                    var navCamAcqJobEngine = new XtNavCamAcquisitionJobEngine(xtMicroscopeManager, xtAppSettings, serviceFactory);
                    pluginList.Add(navCamAcqJobEngine);

                    navCamMgr = new XtNavCamManager(serviceFactory.GetService<IImageDataService>(),
                        serviceFactory.GetService<Rendario.Applications.Perseus.Base.Interfaces.IJobDirector>(),
                        xtMicroscopeManager,
                        navCamAcqJobEngine,
                        xtAppSettings
                    );

                }

                // Same construction as in the fallback branch, but here with a non-null microscope
                // manager.
                xtTileLayerManager = new XtTileLayerManager(xtMicroscopeManager, serviceFactory, xtAppSettings, this, tileLayerDataCache);
                pluginList.Add(xtTileLayerManager);

                // Kept neither in a field nor in pluginList.
                new SleepModeWatcher(serviceFactory.GetService<Rendario.Applications.Perseus.Base.Interfaces.IJobDirector>(), xtMicroscopeManager, xtAppSettings);
                pluginList.Add(new XtTileAcquisitionJobEngine(serviceFactory, xtMicroscopeManager, xtTileLayerManager, xtAppSettings, this, tileLayerDataCache));
                pluginList.Add(new XtPreviewJobEngine(xtMicroscopeManager, xtAppSettings, serviceFactory));
                pluginList.Add(new XtHolderAlignService(xtMicroscopeManager, serviceFactory, this));

                var jobDirector = serviceFactory.GetService<Rendario.Applications.Perseus.Base.Interfaces.IJobDirector>();

                var messageService = serviceFactory.GetService<IMessageService>();
                // Built from the services fetched above plus the job director and message service.
                jobRequestHandler = new JobRequestHandler(acquisitionRequestService, jobDirector,
                    layersManagerService, messageService, applicationService);

                // Fills in only the histogram tail percentages that are not yet set, using the
                // microscope defaults; values already set stay as they are. A null settings object
                // skips this step.
                IHistogramSettings histogramSettings = applicationService.GetSettings<IHistogramSettings>();
                if (histogramSettings != null)
                {
                    if (!histogramSettings.WhiteTailSet)
                    {
                        histogramSettings.WhiteTailPercent = XtMicroscopeManager.DefaultWhiteTailPercent;
                    }
                    if (!histogramSettings.BlackTailSet)
                    {
                        histogramSettings.BlackTailPercent = XtMicroscopeManager.DefaultBlackTailPercent;
                    }
                }
            }
            else
            {
                // Without a microscope the tile layer manager is still created, with a null
                // microscope manager, so the handlers registered below still have a manager to
                // use.
                xtTileLayerManager = new XtTileLayerManager(xtMicroscopeManager, serviceFactory, xtAppSettings, this, tileLayerDataCache);
                pluginList.Add(xtTileLayerManager);
            }

            // Registered in both branches under this plugin's GUID, so layers of this plugin can
            // be created, copied and given copied parameters even without a microscope.
            tileLayerCreationService.RegisterTileCreateHandler(PluginGuidHolder.Guid, CreateTileLayerHandler);
            tileLayerCreationService.RegisterTileCopyHandler(PluginGuidHolder.Guid, CreateTileLayerCopyHandler);
            tileLayerCreationService.RegisterCopyParametersHandler(PluginGuidHolder.Guid, CopyParametersHandler);

            pluginList.Add(new XtHolderProvider(this));

            pluginList.Add(new XtProjectImporter(configurationProvider, this));

            // With withUi false, no views or test sequence are created; tileSetControl stays null,
            // so selection changes are ignored.
            if (withUi)
            {
                InitializeUi(xtTileLayerManager, this);
                pluginList.Add(new PluginTestSequence(this, serviceFactory));
            }
        }

        private void CurrentProjectChanged(object sender, EventArgs eventArgs)
        {
            // A project change to null is ignored; a newly set project has its layers hooked.
            if (applicationService.CurrentProject != null)
            {
                SetupOwnedLayers();
            }
        }

        /// <summary>
        /// Re-checks the same three conditions as Initialize instead of testing
        /// xtMicroscopeManager. Only the toolbar and the three menu addons depend on them; the
        /// settings views, buttons, panels and template control are always added.
        /// </summary>
        public void InitializeUi(XtTileLayerManager tileLayerManager, IPluginDescriptor pluginDescriptor)
        {
            IUIPopulationService uiService = serviceFactory.GetService<IUIPopulationService>();
            IMenuPopulationService menuService = serviceFactory.GetService<IMenuPopulationService>();

            ILicenseManager licenseManager = serviceFactory.GetService<ILicenseManager>();
            if (XtMicroscopeManager.Online &&
                licenseManager.IsLicensed(LicensingOption.XT) &&
                XtMicroscopeManager.IsMicroscopeAvailable())
            {
                // add Toolbar

                uiService.AddControl(new ToolbarPlugin()
                {
                    Control = new Views.ToolbarControl()
                    {
                        DataContext = new ToolbarViewModel(serviceFactory, xtMicroscopeManager, this.navCamMgr, xtAppSettings)
                    },
                    PluginGuid = PluginGuid
                });

                // These view models are created once. The menu factories below wrap the same
                // instance each time the host invokes them.
                pluginMainMenuViewModel = new PluginMainMenuViewModel(serviceFactory, xtAppSettings,
                    xtMicroscopeManager, navCamMgr, pluginDescriptor);

                viewerContextMenuViewModel = new ViewerContextMenuViewModel(serviceFactory, xtAppSettings, xtMicroscopeManager,
                    pluginDescriptor, tileLayerManager, this.tileLayerDataCache);

                layerTreeTileLayerContextMenuViewModel = new LayerTreeTileLayerContextMenuViewModel(serviceFactory, xtAppSettings, xtMicroscopeManager,
                    this.xtTileLayerManager, pluginDescriptor, tileLayerDataCache);

                // add to main menu
                menuService.RegisterMenuAddon("menuBar", PluginGuidHolder.Guid, () => new PluginMainMenu() { DataContext = this.pluginMainMenuViewModel });

                menuService.RegisterMenuAddon("mainViewerContextMenu", PluginGuidHolder.Guid,
                    () => new ViewerContextMenu()
                          {
                                DataContext = this.viewerContextMenuViewModel
                          });

                menuService.RegisterMenuAddon("layerTreeTileLayerContextMenu", PluginGuidHolder.Guid,
                    () => new LayerTreeTileLayerContextMenu()
                    {
                        DataContext = this.layerTreeTileLayerContextMenuViewModel
                    });

            }

            // keep Acquire button, GDI button
            var tileLayerToolbar = new Views.TileLayerToolbar();
            // Both buttons are taken out of a freshly built TileLayerToolbar and removed from
            // their parent panel. A WPF element can have only one logical parent, so they must be
            // detached before being added through TileLayerToolbarControlPlugin.
            acquireButton = tileLayerToolbar.AcquireButton;
            gdiButton = tileLayerToolbar.GdiButton;
            (acquireButton.Parent as Panel).Children.Remove(acquireButton);
            (gdiButton.Parent as Panel).Children.Remove(gdiButton);

            // add Basic Settings control
            tileSetControl = new TileSetControl();
            advancedSettingsView = new AdvancedAcquisitionSettingsView();

            // Both views and both buttons start without a DataContext;
            // selectionService_CurrentLayerChanged assigns one.
            uiService.AddControl(new TileSetEditControlPlugin(tileSetControl, PluginGuid));
            uiService.AddControl(new AdvancedAcquisitionParametersControlPlugin(advancedSettingsView, PluginGuid));
            uiService.AddControl(new TileLayerToolbarControlPlugin(gdiButton, PluginGuid));
            uiService.AddControl(new TileLayerToolbarControlPlugin(acquireButton, PluginGuid));

            // add plugin panel
            pluginPanelViewModel =
                new PluginPanelViewModel(serviceFactory);
            uiService.AddControl(new PluginPanelPlugin(
                new PluginPanelView()
                {
                    DataContext = pluginPanelViewModel
                }, this.PluginGuid));
            // Exposed through MicroscopeControlsViewModel and PluginPanelViewModel, which both
            // return null until this method has run.
            microscopeControlsViewModel = new XtMicroscopeControlsViewModel();
            uiService.AddControl(new MicroscopeControlPlugin(
                new XtMicroscopeControlsView() { DataContext = microscopeControlsViewModel }, this.PluginGuid));

            // add TileSetTemplates control
            uiService.AddControl(new TileSetTemplateControlPlugin(xtMicroscopeManager, serviceFactory));
        }

        /// <summary>
        /// Invoked by the host through the handler registered in Initialize. The layers manager
        /// creates the layer with xtTileLayerManager, and then the layer's cached parameters are
        /// wired so that their changes raise the layer's event.
        /// </summary>
        private ITileLayer CreateTileLayerHandler(TileCreationParameters parameters)
        {
            ITileLayer tileLayer = this.layersManagerService.CreateNewTileLayer(parameters.Name, parameters.TargetGroup,
                parameters.Position, parameters.Angle, parameters.Width, parameters.Height, parameters.TileSetTemplate,
                this.xtTileLayerManager);

            var acqParameters = tileLayerDataCache.GetParameters(tileLayer);
            HookupAcquisitionParametersChanged(tileLayer, acqParameters);

            return tileLayer;
        }

        private ITileLayer CreateTileLayerCopyHandler(TileCopyParameters parameters, ITileLayer tileLayerToCopy)
        {
            ITileLayer copiedTileLayer = this.layersManagerService.CopyTileLayer(parameters.Name,
                parameters.TargetGroup, parameters.Position,
                tileLayerToCopy);

            // These two properties are copied here in addition to what CopyTileLayer receives.
            copiedTileLayer.ScanRotation = tileLayerToCopy.ScanRotation;
            copiedTileLayer.AutoHistogramEqualization = tileLayerToCopy.AutoHistogramEqualization;

            // GetOrCreateParameters makes sure both layers have an entry, so the copy works even
            // when the source had none cached. CopyFrom then overwrites the target values with the
            // source values.
            var sourceAcqParameters = this.tileLayerDataCache.GetOrCreateParameters(tileLayerToCopy);
            var targetAcqParameters = this.tileLayerDataCache.GetOrCreateParameters(copiedTileLayer);
            targetAcqParameters.CopyFrom(sourceAcqParameters);

            // The copy gets its own forwarding, because each hook belongs to one parameter object.
            HookupAcquisitionParametersChanged(copiedTileLayer, targetAcqParameters);

            return copiedTileLayer;
        }

        /// <summary>
        /// Applies the source layer's parameters to each target in turn; an empty list changes
        /// nothing.
        /// </summary>
        private void CopyParametersHandler(ITileLayer sourceTileLayer, List<ITileLayer> tileLayersToApplyParameters)
        {
            var sourceAcqParameters = this.tileLayerDataCache.GetParameters(sourceTileLayer);

            foreach (ITileLayer tileLayer in tileLayersToApplyParameters)
            {
                var targetAcqParameters = this.tileLayerDataCache.GetParameters(tileLayer);
                targetAcqParameters.CopyFrom(sourceAcqParameters);
            }
        }

        /// <summary>
        /// Called after loading a project to make sure all owned layers get the same handling as newly created layers.
        /// </summary>
        private void SetupOwnedLayers()
        {
            // ToList takes a snapshot of the layers before the loop runs.
            var layers = layersManagerService.GetAllLayers().ToList();
            foreach (ILayer layer in layers)
            {
                // Only tile layers that have cached parameters from this plugin's cache are
                // hooked; all other layers are skipped.
                if (layer is ITileLayer && tileLayerDataCache.GetParameters(layer) != null)
                {
                    var tileLayer = layer as ITileLayer;
                    var acquisitionParameters = tileLayerDataCache.GetParameters(tileLayer);
                    HookupAcquisitionParametersChanged(tileLayer, acquisitionParameters);
                }
            }
        }

        /// <summary>
        /// Each call adds a new handler. Hooking the same parameters twice makes one change raise
        /// the layer's event twice. The lambda captures tileLayer, which is passed as the sender.
        /// </summary>
        private void HookupAcquisitionParametersChanged(ITileLayer tileLayer, XtAcquisitionParameters acquisitionParameters)
        {
            acquisitionParameters.PropertyChanged += (sender, args) =>
            {
                // notify "parameters of this layer changed" event
                tileLayer.AcquistionParameterChanged?.Invoke(tileLayer, EventArgs.Empty);
            };
        }

        /// <summary>
        /// shuts down the plugin
        /// </summary>
        public void Close()
        {
            // XtAppSettings coming from the GlobalSettings might of course change, so remove the handler here
            this.xtAppSettings.PropertyChanged -= this.xtAppSettings_PropertyChanged;

            // Removes the selection subscription made in Initialize, so layer changes no longer
            // rebuild the edit view model.
            this.selectionService.CurrentLayerChanged -= this.selectionService_CurrentLayerChanged;

            // A closed plugin no longer hooks up the layers of a project loaded later.
            this.applicationService.CurrentProjectChanged -= this.CurrentProjectChanged;
        }

        public XtMicroscopeControlsViewModel MicroscopeControlsViewModel { get { return microscopeControlsViewModel; } }

        public PluginPanelViewModel PluginPanelViewModel { get { return pluginPanelViewModel; } }

        /// <summary>
        /// handle current layer changed to have "Basic Settings" refresh if needed
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void selectionService_CurrentLayerChanged(object sender, EventArgs e)
        {
            // tileSetControl is null until InitializeUi runs, so without a UI the handler does
            // nothing.
            lock (tileSetSyncObject)
            {
                if (tileSetControl != null)
                {
                    // The old model is captured so it can be disposed only after the views have
                    // been rebound on the dispatcher. This way no view is left bound to a disposed
                    // model.
                    TileSetEditViewModel oldViewModel = this.tileSetEditViewModel;

                    ITileLayer tileLayerInfo = selectionService.CurrentLayer as ITileLayer;
                    // Only a current layer owned by this plugin (matching GUID) gets an edit
                    // model. Any other layer, or no selection, produces null, which clears all
                    // four bindings.
                    if (tileLayerInfo != null && tileLayerInfo.PluginGuid == PluginGuidHolder.Guid)
                    {
                        tileSetEditViewModel = new TileSetEditViewModel(xtMicroscopeManager,
                            xtTileLayerManager,
                            serviceFactory,
                            tileLayerInfo,
                            GetLimitsFor(tileLayerInfo),
                            xtAppSettings,
                            tileLayerDataCache,
                            new GdiMissingParametersView(),
                            PluginGuidHolder.Guid);
                    }
                    else
                    {
                        tileSetEditViewModel = null;
                    }

                    // The view updates are queued on the dispatcher asynchronously, so the lock
                    // covers only building the model. The lambda reads the field when it runs, not
                    // when it is queued.
                    dispatcherService.BeginInvoke(new Action(() =>
                    {
                        tileSetControl.DataContext = tileSetEditViewModel;
                        advancedSettingsView.DataContext = tileSetEditViewModel;
                        acquireButton.DataContext = tileSetEditViewModel;
                        gdiButton.DataContext = tileSetEditViewModel;

                        if (oldViewModel != null)
                        {
                            oldViewModel.Dispose();
                        }
                    }));
                }
            }
        }

        private void xtAppSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Persists the whole settings object on every property change, regardless of which
            // property changed.
            configurationProvider.StoreSettings(PluginGuidHolder.Guid, this.xtAppSettings);
        }

        /// <summary>
        /// Returns null for a null layer; otherwise the limits come from xtTileLayerManager.
        /// </summary>
        private ITileLayerLimits GetLimitsFor(ITileLayer tileLayer)
        {
            if (tileLayer == null)
            {
                return null;
            }

            return xtTileLayerManager.GetLimits(tileLayer);
        }

        /// <summary>
        /// Gets the newest interface version of the SDK this plugin is using
        /// </summary>
        public Version InterfaceVersion
        {
            // Fixed at 1.0.
            get { return new Version(1, 0); }
        }

        /// <summary>
        /// Name of this plugin
        /// </summary>
        public string Name
        {
            get { return "Xt Plugin"; }
        }

        /// <summary>
        /// Gets the version of this plugin, reported to the plugin system
        /// </summary>
        public Version Version
        {
            get { return new Version(1, 0); }
        }

        /// <summary>
        /// returns one service registered with this plugin
        /// </summary>
        /// <typeparam name="T">the type of the service</typeparam>
        /// <param name="args">a list of arguments that the ServiceFactory should use to find the right service if multiple services are registered for a type</param>
        /// <returns>returns null if no service is registered or a service object of the desired type otherwise</returns>
        public T GetService<T>(params object[] args) where T : class
        {
            // Linear scan in insertion order that returns the first match, and args is ignored.
            // For example, GetService<XtAppSettings>() returns the settings added first in
            // Initialize. No match returns null.
            foreach (object obj in pluginList)
                if (obj is T)
                    return obj as T;
            return null;
        }

        /// <summary>
        /// returns all services registered with this plugin
        /// </summary>
        /// <typeparam name="T">the type of the services</typeparam>
        /// <param name="args">a list of arguments that the ServiceFactory should use to find the right services, e.g. "manufacturerName, "manufacturerModel"</param>
        /// <returns>returns an empty enumerable if no service is registerd for this type or an enumerable with all services of the desired type otherwise</returns>
        public IEnumerable<T> GetServices<T>(params object[] args) where T : class
        {
            // Returns a new list with every match in insertion order each time; args is ignored,
            // and no match gives an empty list.
            var list = new List<T>();
            foreach (object obj in pluginList)
                if (obj is T)
                    list.Add(obj as T);
            return list;
        }

        public System.Guid PluginGuid
        {
            get { return PluginGuidHolder.Guid; }
        }

        /// <summary>
        /// True only after Initialize has created the microscope manager; false before Initialize
        /// or when any microscope check failed.
        /// </summary>
        public bool Active { get { return xtMicroscopeManager != null; } }

        public string PluginName
        {
            // Always an empty string.
            get { return string.Empty; }
        }
    }
}
