// Stand-in for the phone's WebView: a source loads the packaged file of that name, as
// file:///android_asset/<name> on the phone, and raises Navigated; following a link raises
// Navigating then Navigated; history gives CanGoBack and GoBack; a script reading
// document.body.innerHTML is answered with the shown page's body. Nothing is drawn or run.
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.Maui.Handlers;

namespace quaderia.Host;

sealed class WebViewStandIn : ViewHandler<IWebView, object>
{
    const string AssetBase = "file:///android_asset/";

    static readonly PropertyMapper<IWebView, WebViewStandIn> Properties = new()
    {
        [nameof(IWebView.Source)] = (handler, view) => handler.LoadSource(),
    };

    static readonly CommandMapper<IWebView, WebViewStandIn> Commands = new()
    {
        [nameof(IWebView.GoBack)] = (handler, view, arg) => handler.GoBack(),
        [nameof(IWebView.Reload)] = (handler, view, arg) => handler.Show(handler.Url, WebNavigationEvent.Refresh),
        [nameof(IWebView.EvaluateJavaScriptAsync)] = (handler, view, arg) => handler.Evaluate((EvaluateJavaScriptAsyncRequest)arg),
    };

    readonly List<string> history = new();

    public WebViewStandIn() : base(Properties, Commands) { }

    public string Url { get; private set; }

    public string Html { get; private set; } = "";

    public string Body => Regex.Match(Html, "<body[^>]*>(.*)</body>", RegexOptions.Singleline | RegexOptions.IgnoreCase) is { Success: true } m ? m.Groups[1].Value : Html;

    public string Text => WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(Body, "<[^>]+>", " "), @"\s+", " ")).Trim();

    protected override object CreatePlatformView() => new object();

    void LoadSource()
    {
        string url = (VirtualView.Source as UrlWebViewSource)?.Url;
        if (string.IsNullOrEmpty(url))
        {
            return;
        }
        if (!url.Contains("://"))
        {
            url = AssetBase + url;
        }
        history.Clear();
        history.Add(url);
        Show(url, WebNavigationEvent.NewPage);
    }

    /// <summary>Follows a link of the shown page, named by its address or its text.</summary>
    public bool Follow(string link)
    {
        var anchor = Regex.Matches(Html, "<a\\s[^>]*href=\"([^\"]*)\"[^>]*>(.*?)</a>", RegexOptions.Singleline | RegexOptions.IgnoreCase)
            .FirstOrDefault(m => m.Groups[1].Value == link || WebUtility.HtmlDecode(Regex.Replace(m.Groups[2].Value, "<[^>]+>", "")).Trim() == link);
        if (anchor == null)
        {
            return false;
        }
        string url = new Uri(new Uri(Url), anchor.Groups[1].Value).AbsoluteUri;
        if (VirtualView.Navigating(WebNavigationEvent.NewPage, url))
        {
            return true;
        }
        history.Add(url);
        Show(url, WebNavigationEvent.NewPage);
        return true;
    }

    void GoBack()
    {
        if (history.Count > 1)
        {
            history.RemoveAt(history.Count - 1);
            Show(history[^1], WebNavigationEvent.Back);
        }
    }

    void Show(string url, WebNavigationEvent navigation)
    {
        Url = url;
        string file = url.StartsWith(AssetBase) ? PackageFileSystem.PackagePath(Uri.UnescapeDataString(url[AssetBase.Length..])) : null;
        bool found = file != null && File.Exists(file);
        Html = found ? File.ReadAllText(file) : "";
        VirtualView.CanGoBack = history.Count > 1;
        VirtualView.Navigated(navigation, url, found ? WebNavigationResult.Success : WebNavigationResult.Failure);
    }

    /// <summary>
    /// Only a script that contains document.body.innerHTML is answered, with the stored body text;
    /// every other script gives null, where the phone runs it.
    /// </summary>
    void Evaluate(EvaluateJavaScriptAsyncRequest request) =>
        request.SetResult(request.Script.Contains("document.body.innerHTML") ? Body : null);
}
