namespace quaderia;

public partial class JobHunting : ContentPage
{

    public JobHunting()
    {
        InitializeComponent();

        // Overrides the XAML Title.
        this.Title = "Job Hunting...";
    }

    protected override bool OnBackButtonPressed()
    {
        base.OnBackButtonPressed();

        // Back always returns true, so the page is never left; history only steps back when
        // available.
        if (JobHunt.CanGoBack)
        {
            JobHunt.GoBack();
            return true;
        }
        else
            return true;

    }
}
