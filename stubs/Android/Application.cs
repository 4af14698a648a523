// Stand-in for the Android API (Android.App.Application.Context.Assets) that fPictures calls:
// the Android head is not built here, so Assets.Open reads the packaged file at that path
// through the app's FileSystem, as the asset manager reads the APK's assets on the phone.
using Microsoft.Maui.Storage;

namespace Android.App;

public static class Application
{
    public static Context Context { get; } = new Context();
}

public class Context
{
    public AssetManager Assets { get; } = new AssetManager();
}

public class AssetManager
{
    public Stream Open(string path) => FileSystem.Current.OpenAppPackageFileAsync(path).GetAwaiter().GetResult();
}
