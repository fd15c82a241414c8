// Does what the host application does with the plug-in, through the stand-in host of stubs/, and prints what
// comes back after each step. The plug-in starts without its user interface: WPF cannot load here.
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.Perseus.Host;
using Rendario.Applications.Perseus.Plugin.Interfaces;
using Rendario.Applications.Perseus.Plugin.XT.Manager;
using Rendario.Applications.Perseus.Plugin.XT.Plugin;

// Without names no layer would be created and Layers[0] further down would throw, so the run stops
// with exit code 1.
if (args.Length == 0)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- NAME...  (one tile layer is created for each name)");
    return 1;
}

var configuration = new ConfigurationProvider();
var layers = new LayersManagerService();
var creation = new TileLayerCreationService();
var application = new ApplicationService();
var plugin = new XtPlugin();
// ServiceFactory hands out the first passed object of the asked type, so each host service is
// listed once here.
plugin.Initialize(new ServiceFactory(configuration, layers, creation, application,
    new SelectionService(), new DispatcherService(), new LicenseManager()), false);
var cache = plugin.GetService<ILayerDataCache<XtAcquisitionParameters>>();
// Counts AcquistionParameterChanged calls per layer. Keys are layer objects, compared by reference
// because TileLayer does not override Equals.
var events = new Dictionary<ITileLayer, int>();

Console.WriteLine($"started: active {plugin.Active}; stored settings: {Stored()}");

// ToList runs every creation before Step prints. CreateTileLayer throws KeyNotFoundException if no
// create handler was registered under the plug-in's id.
Step("created", args.Select(name => Count(creation.CreateTileLayer(PluginGuidHolder.Guid,
    new TileCreationParameters { Name = name }))).ToList());

// The cast throws InvalidCastException if the first layer is not a tile layer.
var first = (ITileLayer)layers.Layers[0];
first.ScanRotation = 30;
first.AutoHistogramEqualization = true;
var copy = Count(creation.CopyTileLayer(PluginGuidHolder.Guid, new TileCopyParameters { Name = first.Name + " copy" }, first));
Step("copied the first", new[] { first, copy });

cache.GetParameters(first).DwellTime = 2.5;
Step("changed the first's dwell time", new[] { first });

// ToList is needed because CopyParameters takes a List. Cast throws if any later layer is not a
// tile layer.
var others = layers.Layers.Skip(1).Cast<ITileLayer>().ToList();
creation.CopyParameters(PluginGuidHolder.Guid, first, others);
Step("copied the first's parameters to the others", others);

// Opening a project replaces the open layers with the project's; the host restores the plug-in's parameters
// of its own layers through the plug-in's cache, then makes the project current.
var own = Count(new TileLayer("project layer", PluginGuidHolder.Guid, new StagePosition()));
var foreign = Count(new TileLayer("other plug-in's layer", Guid.NewGuid(), new StagePosition()));
// Filling the list directly skips CreateNewTileLayer, so InitializeTileLayer is not called for
// these two layers.
layers.Layers.Clear();
layers.Layers.AddRange(new[] { own, foreign });
// CopyFrom takes all four values, including the new object's default height: the layer ends at 4
// µs, 2048x768, BSE, and the change two steps below makes it 2048x1536.
cache.GetOrCreateParameters(own).CopyFrom(new XtAcquisitionParameters { DwellTime = 4, ImageWidth = 2048, Detector = "BSE" });
application.CurrentProject = new Project();
cache.GetParameters(own).ImageHeight = 1536;
Step("opened a project and changed its layer's image height", new[] { own, foreign });

plugin.GetService<XtPreviewSettings>().Settings.DwellTime = 0.5;
Console.WriteLine($"changed the preview dwell time: stored settings: {Stored()}");

plugin.Close();
plugin.GetService<XtPreviewSettings>().Settings.DwellTime = 8;
Console.WriteLine($"closed, then changed the preview dwell time: stored settings: {Stored()}");
return 0;

ITileLayer Count(ITileLayer layer)
{
    // Resets the counter to 0. Counting a layer twice adds a second handler, so each change would
    // then count double.
    events[layer] = 0;
    layer.AcquistionParameterChanged += (sender, e) => events[layer]++;
    return layer;
}

// Throws KeyNotFoundException for a layer that never went through Count. A layer without cached
// parameters shows as none.
void Step(string what, IEnumerable<ITileLayer> shown)
{
    Console.WriteLine(what + ":");
    foreach (var layer in shown)
        Console.WriteLine($"  {layer.Name}: owner {(layer.PluginGuid == PluginGuidHolder.Guid ? "XT plug-in" : layer.PluginGuid.ToString())}, " +
            $"scan rotation {layer.ScanRotation}, auto histogram {layer.AutoHistogramEqualization}, " +
            $"parameters {Describe(cache.GetParameters(layer))}, parameter events {events[layer]}");
}

string Stored()
{
    // Each read deserializes a fresh copy, so it shows what was stored last. It gives null,
    // printed as none, when nothing was stored under the plug-in's id.
    var settings = configuration.GetSettings<XtAppSettings>(PluginGuidHolder.Guid);
    return settings == null ? "none" : "preview " + Describe(settings.PreviewSettings);
}

static string Describe(XtAcquisitionParameters parameters)
{
    return parameters == null ? "none" : $"{parameters.DwellTime} µs, {parameters.ImageWidth}x{parameters.ImageHeight}, {parameters.Detector}";
}
