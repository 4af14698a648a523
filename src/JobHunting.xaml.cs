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

        // Back steps through the page's history first; without history false lets the page be
        // left.
        if (JobHunt.CanGoBack)
        {
            JobHunt.GoBack();
            return true;
        }
        else
            return false;

    }
}
