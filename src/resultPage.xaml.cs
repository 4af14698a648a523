/*
 * Displays a generated report whose heading and text come from static App values, and offers two
 * outputs: saving the text to a file in local application data named after the heading, or opening
 * the mail app through a mailto link addressed to a stored preference. Both handlers catch
 * exceptions and show them in an alert instead of failing.
 */
namespace quaderia;

public partial class resultPage : ContentPage
{
	public resultPage()
	{
		InitializeComponent();
		// The labels are filled once here, so later changes to the App values do not show on an
		// open page.
		lblHeading.Text = App.ReportHeading;
        lblResult.Text = App.generatedResult;
    }

	protected override bool OnBackButtonPressed()
	{
		// Returning true stops the default back navigation; this page pops itself, back to the
		// page the profiler was opened from.
		base.OnBackButtonPressed();
		Navigation.PopAsync();
		return true;
	}
    private void commandPrint(object sender, EventArgs args)
    {

    }

    private async void OnSaveReportClicked(object sender, EventArgs e)
    {
        try
        {
            string reportTitle = App.ReportHeading + ".txt";
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), reportTitle);
            // WriteAllText replaces any file with the same name, so saving a second report under
            // the same heading overwrites the first.
            File.WriteAllText(path, App.generatedResult);

            await DisplayAlert("Report Saved", $"Your report has been saved successfully as {reportTitle}.", "OK");
        }
        catch (Exception ex)
        {
            await DisplayAlert("Error", $"An error occurred while saving the report: {ex.Message}", "OK");
        }
    }

    private async void SendEmailButton_Clicked(object sender, EventArgs e)
    {
        // When no address is stored, the literal "not.set" becomes the recipient in the mail app.
        string email = Preferences.Get("EmailAddress", "not.set");
        string subject = "Your profiler result from School Enrichment and University Preparation Program";

        string body = lblResult.Text;

        // Subject and body are escaped so that spaces, ampersands and line breaks stay inside
        // their query values; the address is inserted unescaped.
        string emailUri = $"mailto:{email}?subject={Uri.EscapeDataString(subject)}&body={Uri.EscapeDataString(body)}";

        try
        {
            await Launcher.OpenAsync(new Uri(emailUri));
        }
        catch (Exception ex)
        {
            await DisplayAlert("Error", $"An error occurred while opening the mail app: {ex.Message}", "OK");
        }
    }
}
