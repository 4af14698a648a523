/*
 * Application class that holds app-wide static values any page can read or set, and opens one
 * window hosting the shell.
 */
namespace quaderia;

public partial class App : Application
{
    public static bool firstTime { get; set; } = true;

    public static string generatedResult { get; set; }

    public static string UserName { get; set; }

    public static string JobHuntCarreer { get; set; }

    public static string SavedImagePath { get; set; }

    public static string ReportHeading { get; set; }

    public static string urlFileName { get; set; }

    public App()
    {
        InitializeComponent();
    }
    /// <summary>
    /// MAUI calls this for a window, and each call builds a new shell.
    /// </summary>
    protected override Window CreateWindow(IActivationState activationState)
    {
        return new Window(new AppShell());
    }
}
