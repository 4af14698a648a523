// Stand-in for the phone: on a phone, MAUI's Android platform creates the app from
// MauiProgram.CreateMauiApp(), makes its window, renders pages, delivers taps and implements
// Essentials. No such platform runs here, so this class does that part plainly: it starts the app
// as the platform does, runs all page code on one UI thread, gives every shown element a handler,
// shows alerts, and prints the current page as text. Typed commands stand in for touches.
using System.Reflection;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Handlers;

namespace quaderia.Host;

public sealed class PhoneHost : IDisposable
{
    readonly UiThread ui = new();
    readonly TextWriter output;
    readonly List<string> events = new();
    IMauiContext context;
    Window window;

    /// <summary>Starts the app with its stored data in dataDir, as a tap on its icon does.</summary>
    public PhoneHost(string dataDir, TextWriter output = null)
    {
        this.output = output ?? TextWriter.Null;
        ui.Failed = e => Report("[error] " + e);
        ui.Invoke(() => { Start(Directory.CreateDirectory(dataDir).FullName); return 0; });
        ui.WaitIdle();
    }

    /// <summary>What the app did beside its pages: alerts, speech, launched addresses, shares.</summary>
    public IReadOnlyList<string> Events
    {
        get { lock (events) return events.ToList(); }
    }

    public bool HasQuit { get; private set; }

    public Page CurrentPage => ui.Invoke(() => window.Page is Shell shell ? shell.CurrentPage : window.Page);

    /// <summary>The shell's first page, the home page, which may lie behind the page on top.</summary>
    public Page Home => ui.Invoke(() => ((IShellContentController)((Shell)window.Page).CurrentItem.CurrentItem.CurrentItem).Page);

    void Report(string line)
    {
        lock (events)
        {
            events.Add(line);
            output.WriteLine(line);
        }
    }

    void Start(string dataDir)
    {
        Essentials.Install(dataDir, Report);
        DependencyService.RegisterSingleton<IFontNamedSizeService>(new NamedSizes());
        var mauiApp = MauiProgram.CreateMauiApp();
        context = new MauiContext(new HostServices(mauiApp.Services, ShowAlert));
        var application = mauiApp.Services.GetRequiredService<IApplication>();
        Attach((Element)application, new ApplicationStandIn(this));
        window = (Window)application.CreateWindow(new ActivationState(context));
        Attach(window, new WindowStandIn());
        Render();
        ui.AfterEach = Render;
    }

    /// <summary>
    /// No one answers the alert: it is only reported and counts as accepted whenever it has an
    /// accept button, where the phone waits for the user's tap.
    /// </summary>
    Task<bool> ShowAlert(Page page, AlertArguments alert)
    {
        Report($"[alert] {alert.Title}: {alert.Message} [{alert.Accept ?? alert.Cancel}]");
        return Task.FromResult(alert.Accept != null);
    }

    void Attach(Element element, IElementHandler handler)
    {
        handler.SetMauiContext(context);
        element.Handler = handler;
    }

    /// <summary>Gives every element of the window's shown page a handler, as rendering does.</summary>
    void Render()
    {
        if (window?.Page is not Page root)
        {
            return;
        }
        AttachTree(root);
        if (root is Shell shell)
        {
            // A shell shown for the first time creates its current content, which navigates to it.
            var page = shell.CurrentPage ?? ((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
            AttachTree(page);
        }
    }

    void AttachTree(Element element)
    {
        if (element is VisualElement view && view.Handler == null)
        {
            Attach(view, view is WebView ? new WebViewStandIn() : new ViewStandIn());
        }
        if (element is Page page && Shell.GetTitleView(page) is View titleView)
        {
            AttachTree(titleView);
        }
        if (element is Shell)
        {
            return;
        }
        foreach (var child in ((IVisualTreeElement)element).GetVisualChildren().OfType<Element>())
        {
            AttachTree(child);
        }
    }

    /// <summary>
    /// Runs one typed command on the current page, or on the given one, and prints the page it
    /// leaves on screen.
    /// </summary>
    public string Do(string command, Page on = null)
    {
        string[] words = command.Trim().Split(' ', 2);
        string verb = words[0], rest = words.Length > 1 ? words[1].Trim() : "";
        string error = ui.Invoke(() => Run(on ?? CurrentPage, verb, rest));
        if (error != null)
        {
            Report("[" + error + "]");
        }
        ui.WaitIdle();
        return Screen();
    }

    string Run(Page page, string verb, string rest)
    {
        var shown = Shown(page).ToList();
        var names = Names(page);
        string Name(Element e) => NameOf(names, e);
        T Find<T>(string target, Func<T, string> label) where T : Element =>
            shown.OfType<T>().FirstOrDefault(e => Name(e) == target || label(e) == target);
        (T Element, string Value) FindWithValue<T>(Func<T, string> label) where T : Element
        {
            foreach (var e in shown.OfType<T>())
            {
                foreach (var key in new[] { Name(e), label(e) })
                {
                    if (!string.IsNullOrEmpty(key) && rest.StartsWith(key + " "))
                    {
                        return (e, rest[(key.Length + 1)..]);
                    }
                }
            }
            return (null, null);
        }

        switch (verb)
        {
            case "tap":
                var button = Find<Button>(rest, b => b.Text);
                if (button == null) return "no button " + rest;
                if (!button.IsEnabled) return rest + " is disabled";
                button.SendClicked();
                return null;
            case "type":
                var (entry, text) = FindWithValue<Entry>(e => e.Placeholder);
                if (entry == null) return "no entry in " + rest;
                entry.Text = text;
                return null;
            case "pick":
                var (picker, item) = FindWithValue<Picker>(p => p.Title);
                if (picker == null || !picker.Items.Contains(item)) return "no picker item " + rest;
                picker.SelectedIndex = picker.Items.IndexOf(item);
                return null;
            case "check":
                var radio = Find<RadioButton>(rest, r => r.Content?.ToString());
                if (radio == null) return "no option " + rest;
                radio.IsChecked = true;
                return null;
            case "select":
                foreach (var list in shown.OfType<ListView>())
                {
                    var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
                    for (int i = 0; i < cells.Count; i++)
                    {
                        if (cells[i].BindingContext?.ToString() == rest)
                        {
                            list.NotifyRowTapped(i, cells[i]);
                            return null;
                        }
                    }
                }
                return "no row " + rest;
            case "open":
                var (webView, link) = FindWithValue<WebView>(w => null);
                if (webView == null || !((WebViewStandIn)webView.Handler).Follow(link)) return "no link " + rest;
                return null;
            case "back":
                // Quit only sets HasQuit and reports once; the window, the app and the UI thread
                // stay alive until Dispose.
                if (!window.Page.SendBackButtonPressed()) Quit();
                return null;
            case "quit":
                Quit();
                return null;
            default:
                return "commands: tap, type, pick, check, select, open, back, quit";
        }
    }

    void Quit()
    {
        if (!HasQuit)
        {
            HasQuit = true;
            Report("[app closed]");
        }
    }

    /// <summary>Waits up to the given time for a condition on the app, checked on the UI thread.</summary>
    public bool WaitUntil(Func<bool> condition, int timeoutMs = 5000)
    {
        var deadline = Environment.TickCount64 + timeoutMs;
        while (!ui.Invoke(condition))
        {
            if (Environment.TickCount64 > deadline) return false;
            Thread.Sleep(20);
        }
        ui.WaitIdle();
        return true;
    }

    public T OnUi<T>(Func<T> f) => ui.Invoke(f);

    /// <summary>
    /// The current page, or the given one, as text: its title, then each visible element that
    /// shows something.
    /// </summary>
    public string Screen(Page page = null) => ui.Invoke(() =>
    {
        page ??= CurrentPage;
        var names = Names(page);
        var text = new StringBuilder();
        var titleView = Shell.GetTitleView(page) as View;
        string title = titleView == null ? page.Title : FirstLabel(titleView);
        text.AppendLine("== " + title);
        foreach (var e in Shown(page))
        {
            string name = NameOf(names, e);
            switch (e)
            {
                case Label label when !string.IsNullOrEmpty(label.Text):
                    text.AppendLine("  " + label.Text);
                    break;
                case Button button:
                    text.AppendLine("  [" + button.Text + "]" + (button.IsEnabled ? "" : " (disabled)"));
                    break;
                case Entry entry:
                    text.AppendLine($"  {name}: {entry.Text}" + (string.IsNullOrEmpty(entry.Text) ? "(" + entry.Placeholder + ")" : ""));
                    break;
                case Picker picker:
                    text.AppendLine($"  {name} <{string.Join(" | ", picker.Items)}>: {picker.SelectedItem ?? picker.Title}" + (picker.IsEnabled ? "" : " (disabled)"));
                    break;
                case RadioButton radio:
                    text.AppendLine($"  ({(radio.IsChecked ? "x" : " ")}) {radio.Content}");
                    break;
                case ListView list:
                    foreach (var row in list.ItemsSource ?? Array.Empty<object>())
                        text.AppendLine("  - " + row);
                    break;
                case Image image when image.Source != null:
                    text.AppendLine($"  {name ?? "image"}: " + image.Source switch
                    {
                        FileImageSource file => file.File,
                        UriImageSource uri => uri.Uri.ToString(),
                        _ => "(picture)",
                    });
                    break;
                case WebView webView when webView.Handler is WebViewStandIn shown:
                    text.AppendLine($"  {name}: {shown.Url}");
                    text.AppendLine("    " + shown.Text);
                    break;
            }
        }
        return text.ToString();
    });

    static IEnumerable<Element> Shown(Element element)
    {
        if (element is VisualElement { IsVisible: false } || element.Parent is Page page && element == Shell.GetTitleView(page))
        {
            yield break;
        }
        yield return element;
        foreach (var child in ((IVisualTreeElement)element).GetVisualChildren().OfType<Element>())
        {
            foreach (var shown in Shown(child))
            {
                yield return shown;
            }
        }
    }

    static string FirstLabel(Element element) => element is Label label
        ? label.Text
        : ((IVisualTreeElement)element).GetVisualChildren().OfType<Element>().Select(FirstLabel).FirstOrDefault(t => t != null);

    static string NameOf(Dictionary<Element, string> names, Element element) =>
        names.TryGetValue(element, out var name) ? name : element.StyleId;

    /// <summary>The x:Name of each named element: the page's fields that hold elements.</summary>
    static Dictionary<Element, string> Names(Page page) =>
        page.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .Where(f => typeof(Element).IsAssignableFrom(f.FieldType))
            .Select(f => (Element: f.GetValue(page) as Element, f.Name))
            .Where(p => p.Element != null)
            .GroupBy(p => p.Element)
            .ToDictionary(g => g.Key, g => g.First().Name);

    public void Dispose() => ui.Stop();

    /// <summary>The app's services, which also answer the keyed DisplayAlert service with the host's alerts.</summary>
    sealed class HostServices(IServiceProvider services, Func<Page, AlertArguments, Task<bool>> alert) : IKeyedServiceProvider
    {
        public object GetService(Type serviceType) => services.GetService(serviceType);

        public object GetKeyedService(Type serviceType, object serviceKey) =>
            serviceKey as string == "Microsoft.Maui.Controls.DisplayAlert" && serviceType == alert.GetType()
                ? alert
                : (services as IKeyedServiceProvider)?.GetKeyedService(serviceType, serviceKey);

        public object GetRequiredKeyedService(Type serviceType, object serviceKey) =>
            GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException("No service " + serviceType);
    }

    /// <summary>The phone's sizes, in points, of the named font sizes that the pages use.</summary>
    sealed class NamedSizes : IFontNamedSizeService
    {
        /// <summary>
        /// The element type and useOldSizes are ignored, so a named size gives the same value for
        /// every element, and any size not listed gives 16.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small or NamedSize.Caption => 12,
            NamedSize.Large => 22,
            NamedSize.Title => 24,
            NamedSize.Header => 32,
            _ => 16,
        };
    }

    /// <summary>
    /// Its platform view is a bare object and its mapper is empty, so no property reaches a native
    /// view and nothing is measured or drawn, unlike MAUI's platform handlers.
    /// </summary>
    sealed class ViewStandIn() : ViewHandler<IView, object>(new PropertyMapper<IView>())
    {
        protected override object CreatePlatformView() => new object();
    }

    /// <summary>
    /// The window's platform element is a bare object with an empty mapper, so no window property
    /// or lifecycle call reaches any platform.
    /// </summary>
    sealed class WindowStandIn() : ElementHandler<IWindow, object>(new PropertyMapper<IWindow>())
    {
        protected override object CreatePlatformElement() => new object();
    }

    /// <summary>Application.Quit asks its handler to terminate: the run ends.</summary>
    sealed class ApplicationStandIn(PhoneHost host) : ElementHandler<IApplication, object>(
        new PropertyMapper<IApplication>(),
        new CommandMapper<IApplication, IElementHandler> { ["Terminate"] = (handler, app, arg) => host.Quit() })
    {
        protected override object CreatePlatformElement() => new object();
    }
}
