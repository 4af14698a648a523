/*
 * Page that fills a date label when it is created and, from an event handler, shows a web view
 * loaded with a fixed address.
 */
using Microsoft.Maui.Graphics;

namespace quaderia;

public partial class AboutApp : ContentPage
{
	public AboutApp()
	{
		InitializeComponent();
        // Runs after InitializeComponent, which creates DateLabel.
        SetDate();

    }
    void SetDate()
    {
        DateLabel.Text = $"Today is {DateTime.Now:dddd, MMMM dd}";
    }
    async void GoTalnoTix(object sender, EventArgs e)
    {
        acfwebview.IsVisible = true;
        acfwebview.Source = new Uri("https://www.sample-studio.example");
        await Task.Delay(100);
    }
}
