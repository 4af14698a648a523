/*
 * A page that lets the user pick one of three web views with a picker, and steps back through page
 * history on the hardware back button or a GoBack event.
 */
namespace quaderia;

public partial class Shakespear : ContentPage
{
	public Shakespear()
	{
		InitializeComponent();
	}

    private void KiesGuide(object sender, EventArgs e)
    {
        // The `as` cast yields null when nothing is selected, so no branch matches and the views
        // keep their current visibility.
        string Kies = pickerGuide.SelectedItem as string;
        if (Kies == "Full Plays")
        {
            FullPlaysWebView.IsVisible = true;
            SonnetWebView.IsVisible = false;
            GuidesWebView.IsVisible = false;

        }
        else if (Kies == "Study Guides")
        {
            GuidesWebView.IsVisible = true;
            SonnetWebView.IsVisible = false;
            FullPlaysWebView.IsVisible = false;
        }
        else if (Kies == "Sonnets")
        {
            SonnetWebView.IsVisible = true;
            GuidesWebView.IsVisible = false;
            FullPlaysWebView.IsVisible = false;
        }
    }

    protected override bool OnBackButtonPressed()
    {
        base.OnBackButtonPressed();
        string Kies = pickerGuide.SelectedItem as string;
        // Each branch steps back only the web view that is shown; the hidden ones keep their pages.
        if (Kies == "Full Plays")
        {
            FullPlaysWebView.GoBack();
        }
        else if (Kies == "Study Guides")
        {
            GuidesWebView.GoBack();
        }
        else if (Kies == "Sonnets")
        {
            SonnetWebView.GoBack();
        }
        // Returning true marks the press as handled whatever the picker holds, so the back button
        // doesn't close the page.
        return true;
    }

    private void GoBack(object sender, EventArgs e)
    {
        // Unlike the back button, this steps back all three views, including the hidden ones.
        SonnetWebView.GoBack();
        GuidesWebView.GoBack();
        FullPlaysWebView.GoBack();
    }
}
