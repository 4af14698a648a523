using Microsoft.Maui.Media;
using System.IO;
using System.Threading.Tasks;
using System.Net.Http;

namespace quaderia;

public partial class FairyRO : ContentPage
{
    CancellationTokenSource cts;
    
    readonly string ASSET_BASE = "file:///android_asset/";
    
    public string aurl = "";

    public FairyRO()
    {
        InitializeComponent();
		WebView1.Source = Path.Combine(ASSET_BASE, "indexro.htm");
        WebView1.Source = new UrlWebViewSource { Url = "indexro.htm" };
    }
    
     protected override bool OnBackButtonPressed()
    {
        // Back walks the history of the shown WebView; while a narration hides it, or at its first
        // page, back stops speech and restores the web view.
        if (WebView1.IsVisible && WebView1.CanGoBack)
        {
            WebView1.GoBack();
            return true;
        }
        base.OnBackButtonPressed();
        CancelSpeech();
        cmdTTS.Text = "Narrate";
        WebView1.IsVisible = true;
        TTSLabel.IsVisible = false;
        return true;
    }

    private void WebView1Refresh()
    {
        // Refresh the WebView
        WebView1.Reload();
    }
    
    private void OnShellNavigating(object sender, ShellNavigatingEventArgs e)
    {
        CancelSpeech();
        cmdTTS.Text = "Narrate";
    }


    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        CancelSpeech();
        cmdTTS.Text = "Narrate";
    }
    
    
    
    void CloseClicked(object sender, EventArgs e)
    {

        CancelSpeech();
        cmdTTS.Text = "Narrate";
        WebView1.IsVisible = true;
        TTSLabel.IsVisible = false;
        WebView1.GoBack();
     
    }

    void OpenListenAsync(object sender, EventArgs args)
    {
        MainGrid.BackgroundColor = Colors.White;

        loadTTSTextfileAsync();
    }
  
    

    private void WebView1_Navigating(object sender, WebNavigatingEventArgs e)
    {
        App.urlFileName = e.Url;

        URLFileName.Text = e.Url;         // which contains the URL
    }

    public async Task loadTTSTextfileAsync()
    {

        // The button caption doubles as the on/off state: "Narrate" starts reading, any other
        // caption stops it. Every path that stops speech must also reset the caption.
        if (cmdTTS.Text == "Narrate")
        {
            // Turn on Listen to the text displayed in the TTSLabel
            string urlfile = App.urlFileName;

             string newFileName = Path.ChangeExtension(urlfile, ".txt");

             // Extract the filename only
             string file = Path.GetFileName(newFileName);
           
                   
            
            using (Stream stream = await FileSystem.Current.OpenAppPackageFileAsync(file))

            using (StreamReader reader = new StreamReader(stream))
            {
                // Read the entire text of the .txt file
                var text = reader.ReadToEnd();

                TTSLabel.Text = text;

                // A fresh source per narration, so cancelling an earlier one does not affect this
                // one.
                cts = new CancellationTokenSource();

                cmdTTS.Text = "Stop Narrating";

                WebView1.IsVisible = false;
                TTSLabel.IsVisible = true;

                // Not awaited, so the button flips to "Stop Narrating" and the method returns
                // while speech is still playing. Stopping works only through cts.
                TextToSpeech.Default.SpeakAsync(TTSLabel.Text, cancelToken: cts.Token);

               

            }
            

            return;


        }

        CancelSpeech();
        MainGrid.BackgroundColor = Colors.White;
        cmdTTS.Text = "Narrate";
        return;

      

    }

    void HighlightWords(string text)
    {

        // Split the text into words
        string[] words = text.Split(' ');

        // Loop through each word
        for (int i = 0; i < words.Length; i++)
        {
            // Checking if the token is Cancelled
            if (cts?.IsCancellationRequested ?? true)
                // the Cancel is in effect
                break;

            // Highlight the current word
            TTSLabel.Text = string.Join(" ", words.Select((word, index) =>
                index == i ? $"[ {word} ]" : word
            )); ;

        }

        MainGrid.BackgroundColor = Colors.White;




    }

     
    private void OnAnotherButtonClicked(object sender, EventArgs e)
    {
        // Handle another button click event
        DisplayAlert("Button Clicked", "Another button was clicked!", "OK");
    }
    

    private void WebView1_Navigated(object sender, WebNavigatedEventArgs e)
    {

        string[] excludeList = { "indexro.htm", "aesopsfabro.htm"};
        var uri = new Uri(e.Url);
        string fileName = Path.GetFileName(uri.LocalPath);

        // The index pages have no matching text, so the button is hidden there.
        cmdTTS.IsVisible = !excludeList.Contains(fileName);

        URLFileName.Text = e.Url;         // which contains the URL
        App.urlFileName = e.Url;
        // New pages otherwise keep the previous scroll position.
        WebView1.EvaluateJavaScriptAsync("window.scrollTo(0, 0);");

    }


    public void CancelSpeech()
    {

        // A null source means nothing has been spoken yet, and an already cancelled one has
        // nothing left to stop, so both return early. This makes repeated calls harmless.
        if (cts?.IsCancellationRequested ?? true)
            return;

        cts.Cancel();


    }

}
