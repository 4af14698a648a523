// Stand-ins for the phone's Essentials services that the pages call (Preferences, SecureStorage,
// FileSystem, AppInfo, TextToSpeech, Launcher, Share). No MAUI platform runs here, so the host sets
// these through the internal SetDefault/SetCurrent of each Essentials class. Preferences and
// SecureStorage are kept in files in the host's data folder; the rest print what the phone would do.
using System.Reflection;
using System.Text.Json;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;

namespace quaderia.Host;

static class Essentials
{
    public static void Install(string dataDir, Action<string> report)
    {
        Set(typeof(Preferences), "SetDefault", new StoredPreferences(Path.Combine(dataDir, "preferences.json")));
        Set(typeof(SecureStorage), "SetDefault", new StoredSecureStorage(Path.Combine(dataDir, "securestorage.json")));
        Set(typeof(FileSystem), "SetCurrent", new PackageFileSystem(dataDir));
        Set(typeof(AppInfo), "SetCurrent", new PackageAppInfo());
        Set(typeof(TextToSpeech), "SetDefault", new PrintedSpeech(report));
        Set(typeof(Launcher), "SetDefault", new PrintedLauncher(report));
        Set(typeof(Share), "SetDefault", new PrintedShare(report));
    }

    static void Set(Type type, string method, object implementation) =>
        type.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new[] { implementation });
}

/// <summary>A string-to-JSON map kept in one file, read at start and written on each change.</summary>
class StoredValues
{
    readonly string file;
    protected readonly Dictionary<string, string> values;

    public StoredValues(string file)
    {
        this.file = file;
        values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new();
    }

    protected void Save() => File.WriteAllText(file, JsonSerializer.Serialize(values));
}

class StoredPreferences : StoredValues, IPreferences
{
    public StoredPreferences(string file) : base(file) { }

    /// <summary>
    /// The sharedName argument is ignored by every member here, so all named containers share one
    /// map; MAUI Preferences keeps each named container apart.
    /// </summary>
    public bool ContainsKey(string key, string sharedName = null) => values.ContainsKey(key);

    public void Remove(string key, string sharedName = null)
    {
        values.Remove(key);
        Save();
    }

    public void Clear(string sharedName = null)
    {
        values.Clear();
        Save();
    }

    /// <summary>
    /// Any value that JSON can serialize is stored, where MAUI Preferences accepts only a fixed set
    /// of simple types and throws on the rest.
    /// </summary>
    public void Set<T>(string key, T value, string sharedName = null)
    {
        values[key] = JsonSerializer.Serialize(value);
        Save();
    }

    public T Get<T>(string key, T defaultValue, string sharedName = null) =>
        values.TryGetValue(key, out var json) ? JsonSerializer.Deserialize<T>(json) : defaultValue;
}

/// <summary>
/// Values are written to the file as plain JSON text, unlike the platform's secure storage, which
/// encrypts them.
/// </summary>
class StoredSecureStorage : StoredValues, ISecureStorage
{
    public StoredSecureStorage(string file) : base(file) { }

    // The phone's key store answers later, never within the call.
    public async Task<string> GetAsync(string key)
    {
        await Task.Yield();
        return values.TryGetValue(key, out var value) ? value : null;
    }

    public async Task SetAsync(string key, string value)
    {
        await Task.Yield();
        values[key] = value;
        Save();
    }

    public bool Remove(string key)
    {
        bool removed = values.Remove(key);
        Save();
        return removed;
    }

    public void RemoveAll()
    {
        values.Clear();
        Save();
    }
}

/// <summary>The packaged files lie beside the host (src/Resources/Raw, copied on build).</summary>
class PackageFileSystem : IFileSystem
{
    public PackageFileSystem(string dataDir)
    {
        AppDataDirectory = Directory.CreateDirectory(Path.Combine(dataDir, "files")).FullName;
        CacheDirectory = Directory.CreateDirectory(Path.Combine(dataDir, "cache")).FullName;
    }

    public string CacheDirectory { get; }

    public string AppDataDirectory { get; }

    public static string PackagePath(string filename) => Path.Combine(AppContext.BaseDirectory, filename.Replace('\\', '/'));

    public Task<Stream> OpenAppPackageFileAsync(string filename) => Task.FromResult<Stream>(File.OpenRead(PackagePath(filename)));

    public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(File.Exists(PackagePath(filename)));
}

class PackageAppInfo : IAppInfo
{
    public string PackageName => "quaderia";
    public string Name => "quaderia";
    public string VersionString => Version.ToString(3);
    public Version Version => typeof(App).Assembly.GetName().Version;
    public string BuildString => Version.ToString();
    public AppTheme RequestedTheme => AppTheme.Light;
    public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
    /// <summary>
    /// An empty body: nothing opens, unlike MAUI, which shows the app's settings page.
    /// </summary>
    public void ShowSettingsUI() { }
}

/// <summary>Prints what it speaks; the speech lasts a moment a word and stops when cancelled.</summary>
class PrintedSpeech(Action<string> report) : ITextToSpeech
{
    /// <summary>
    /// Always empty, where MAUI lists the locales of the device's voices.
    /// </summary>
    public Task<IEnumerable<Locale>> GetLocalesAsync() => Task.FromResult(Enumerable.Empty<Locale>());

    public async Task SpeakAsync(string text, SpeechOptions options = null, CancellationToken cancelToken = default)
    {
        report("[speech] " + text.Trim());
        try
        {
            await Task.Delay(TimeSpan.FromMilliseconds(300 * text.Split(' ').Length), cancelToken);
            report("[speech ended]");
        }
        catch (OperationCanceledException)
        {
            report("[speech stopped]");
        }
    }
}

class PrintedLauncher(Action<string> report) : ILauncher
{
    /// <summary>
    /// Always true for any address, where MAUI asks the platform whether some app can handle it.
    /// </summary>
    public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);

    public Task<bool> OpenAsync(Uri uri)
    {
        report("[launcher] " + uri.OriginalString);
        return Task.FromResult(true);
    }

    public Task<bool> OpenAsync(OpenFileRequest request)
    {
        report("[launcher] " + request.File.FullPath);
        return Task.FromResult(true);
    }

    public Task<bool> TryOpenAsync(Uri uri) => OpenAsync(uri);
}

class PrintedShare(Action<string> report) : IShare
{
    public Task RequestAsync(ShareTextRequest request)
    {
        report("[share] " + request.Text);
        return Task.CompletedTask;
    }

    public Task RequestAsync(ShareFileRequest request)
    {
        report("[share] " + request.Title + ": " + request.File.FullPath);
        return Task.CompletedTask;
    }

    public Task RequestAsync(ShareMultipleFilesRequest request)
    {
        report("[share] " + request.Title + ": " + string.Join(", ", request.Files.Select(f => f.FullPath)));
        return Task.CompletedTask;
    }
}
