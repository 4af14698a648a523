/*
 * Hosts a WebView that loads a bundled HTML page from the Android asset folder and stores each
 * navigated URL in App.urlFileName. Hardware Back steps through web history before leaving the
 * page. A share button emails the page's body HTML through a mailto link, and an answers button
 * swaps the pictures view for the answers view.
 */
namespace quaderia;
public partial class FairyInteractive : ContentPage
{
	private static string ASSET_BASE = "file:///android_asset/";
	public FairyInteractive()
	{		 	
		 InitializeComponent();
		 WebView1.Source = Path.Combine(ASSET_BASE, "indexia.htm");
	}
    protected override bool OnBackButtonPressed()
    {
        // Returning true consumes the Back press, so the page stays open while the WebView still
        // has history.
        if (WebView1.CanGoBack)
        {
            WebView1.GoBack();
            return true;
        }
        return base.OnBackButtonPressed();
    }
    private void WebView1_Navigating(object sender, WebNavigatingEventArgs e)
    {
        App.urlFileName = e.Url;
    }
    private void shareMeClicked(object sender, EventArgs args)
    { 
    string toAddress = Preferences.Get("EmailAddress", "ERROR");
     // Preferences.Get returns "ERROR" when no address is stored, so that value marks an unset
     // preference.
     if(toAddress == "ERROR"){
     DisplayAlert("Error", "Email address not set. Please set your email address in settings.", "OK");
     return;
     }   
     ShareMe();
    }
public async void ShareMe()
{
    string toAddress = Preferences.Get("EmailAddress", "ERROR");        
    string subject = "School Enrichment and University Preparation Program";
      await Task.Delay(1000);                
    // Extract page content
    string content = await WebView1.EvaluateJavaScriptAsync("document.body.innerHTML");
     // Limit size
        if (content.Length > 2000)
        {
        // The cut happens before the marker is appended, so the body can slightly exceed 2000
        // characters.
        content = content.Substring(0, 2000) + "... [Content Truncated]";
        }

        // Encode for URL
        string encodedSubject = Uri.EscapeDataString(subject);
        // Escaping keeps characters such as & and ? in the HTML from breaking the mailto query.
        string encodedBody = Uri.EscapeDataString(content);

        // Compose mailto URI
        string mailtoUri = $"mailto:{toAddress}?subject={encodedSubject}&body={encodedBody}";

        // Launch compose
      await Launcher.OpenAsync(new Uri(mailtoUri));
}
    private void AnswButtonx(object sender, EventArgs e)
    {        
	    // The button's text is the toggle state: "Answers" means the pictures view is showing.
	    if(Antwoord.Text == "Answers"){
        picTures.IsVisible = false;
        AnswView.IsVisible = true;        
        Antwoord.Text = "Return";
        Grid.SetRow(Antwoord, 1);
        }
        else {            
        Grid.SetRow(Antwoord, 2);
        picTures.IsVisible = true;
        AnswView.IsVisible = false;        
        Antwoord.Text = "Answers";
        }   
        AnswView.Reload();     
    }
    private void OpenPicturesAsync(object sender, EventArgs args)
    {
    Navigation.PushAsync(new fPictures("", 1));
    }
}
