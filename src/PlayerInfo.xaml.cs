namespace quaderia;

public partial class PlayerInfo : ContentPage
{
    public PlayerInfo()
    {
        InitializeComponent();
        txtName.Text = App.UserName;
        txtEmail.Text = Preferences.Get("EmailAddress", "");
        pickerGrade.SelectedItem = Preferences.Get("PlayerGrade", "");
    }

    /// <summary>
    /// Keeps the name in App.UserName and the grade and e-mail address in Preferences, where the
    /// other pages read them, then goes back: popped when pushed, else a new shell on the first run.
    /// </summary>
    private async void SaveClicked(object sender, EventArgs e)
    {
        if (string.IsNullOrWhiteSpace(txtName.Text) || string.IsNullOrWhiteSpace(txtEmail.Text))
        {
            lblActMess.Text = "Please enter your name and e-mail address.";
            lblActMess.IsVisible = true;
            return;
        }

        App.UserName = txtName.Text.Trim();
        if (pickerGrade.SelectedItem is string grade)
        {
            Preferences.Set("PlayerGrade", grade);
        }
        Preferences.Set("EmailAddress", txtEmail.Text.Trim());

        if (Navigation.NavigationStack.Count > 1)
        {
            await Navigation.PopAsync();
        }
        else
        {
            Application.Current.MainPage = new AppShell();
        }
    }
}
