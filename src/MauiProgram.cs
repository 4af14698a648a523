using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace quaderia;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .ConfigureMauiHandlers(handlers =>
            {
#if ANDROID
                handlers.AddHandler(typeof(BorderlessWebView), typeof(BorderlessWebViewHandler));
#endif
})
.ConfigureFonts(fonts =>
      {
          fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
          fonts.AddFont("OpenSans-SemiBold.ttf", "OpenSansSemibold");
          fonts.AddFont("SourceSerifPro-Semibold.ttf", "SerifSemibold");
          fonts.AddFont("STRANDE2.TTF", "Strande2");
          fonts.AddFont("BIENBASE.TTF", "Bienbase");
          fonts.AddFont("GISHA.TTF", "Gisha");
          fonts.AddFont("FreeSerif.ttf", "FreeSerif");
          fonts.AddFont("PlayfairDisplay.ttf", "PlayFairDisplays");

      });
#if DEBUG
            builder.Logging.AddDebug();
#endif
        return builder.Build();
    }
}
