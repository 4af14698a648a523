/*
 * Shows one of four grade web views picked from a MAUI picker, and lets a button switch between
 * that grade's view and its matching answer view. The button's text doubles as the mode flag, and
 * the picker stays disabled while answers are shown so the grade cannot change underneath them.
 */
namespace quaderia;

public partial class English : ContentPage
{
    public English()
    {
        InitializeComponent();

        // Falls back to "Gradexx", which matches no case, so all grade views start hidden until a
        // grade is picked.
        var savedGrade = Preferences.Default.Get("PlayerGrade", "Gradexx");
        SetGradeVisibility(savedGrade);
    }

    private void KiesGrade(object sender, EventArgs e)
    {
        var selected = pickerGrade.SelectedItem as string;
        SetGradeVisibility(selected);

        // The answers button only becomes usable once a grade has been picked.
        cmdAnswers.IsEnabled = true;
    }

    private void SetGradeVisibility(string grade)
    {
        Grade8WebView.IsVisible = false;
        Grade9WebView.IsVisible = false;
        Grade10WebView.IsVisible = false;
        Grade11WebView.IsVisible = false;

        // A null or unmatched grade leaves every grade view hidden.
        switch (grade)
        {
            case "Grade 8":
                Grade8WebView.IsVisible = true;
                break;
            case "Grade 9":
                Grade9WebView.IsVisible = true;
                break;
            case "Grade 10":
                Grade10WebView.IsVisible = true;
                break;
            case "Grades 11 and 12":
                Grade11WebView.IsVisible = true;
                break;
        }
    }

    private void KiesHelp(object sender, EventArgs e)
    {
        var tekst = pickerGrade.SelectedItem as string;

        // Any text other than "Answers" or "Back" makes the tap do nothing.
        if (cmdAnswers.Text == "Answers")
        {
            pickerGrade.IsEnabled = false;
            ShowAnswers(tekst);
            cmdAnswers.Text = "Back";
        }
        else if (cmdAnswers.Text == "Back")
        {
            pickerGrade.IsEnabled = true;
            SetGradeVisibility(tekst);
            HideAnswers();
            cmdAnswers.Text = "Answers";
        }
    }

    private void ShowAnswers(string grade)
    {
        Grade8WebView.IsVisible = false;
        Grade9WebView.IsVisible = false;
        Grade10WebView.IsVisible = false;
        Grade11WebView.IsVisible = false;

        switch (grade)
        {
            case "Grade 8":
                Answer8WebView.IsVisible = true;
                break;
            case "Grade 9":
                Answer9WebView.IsVisible = true;
                break;
            case "Grade 10":
                Answer10WebView.IsVisible = true;
                break;
            // "Grades 11 and 12" share a single answer view.
            case "Grades 11 and 12":
                Answer11WebView.IsVisible = true;
                break;
        }
    }

    private void HideAnswers()
    {
        Answer8WebView.IsVisible = false;
        Answer9WebView.IsVisible = false;
        Answer10WebView.IsVisible = false;
        Answer11WebView.IsVisible = false;
    }

    protected override bool OnBackButtonPressed()
    {
        base.OnBackButtonPressed();

        var tekst = pickerGrade.SelectedItem as string;
        SetGradeVisibility(tekst);
        HideAnswers();
        cmdAnswers.Text = "Answers";
        pickerGrade.IsEnabled = true;

        // Returning true keeps the page open, so the back button resets the page to the grade
        // view.
        return true;
    }
}
