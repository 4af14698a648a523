/*
 * Shows one of four grade pages in web views, swaps it for the matching answer view and back, and
 * lets the back button walk the visible grade page's history. The grade comes from the picker's
 * selection, or from the "PlayerGrade" preference while nothing is picked. maakAntwOop locks the
 * picker while answers show and maakAntwToe unlocks it, so the two handlers alternate through the
 * swapped buttons, and OnBackButtonPressed reads that lock to tell which view is showing.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;

namespace quaderia;

public partial class JSSPage : ContentPage
{
    /// <summary>
    /// Shows the grade saved under "PlayerGrade" on open, but leaves the picker unselected, so the
    /// answer and return handlers use the saved grade until the pupil picks one.
    /// </summary>
    public JSSPage()
    {
        InitializeComponent();

        // A missing preference yields "Grade X", which matches none of the four grades, so
        // ShowGradeWebView then hides every web view.
        var playerGrade = Preferences.Default.Get("PlayerGrade", "Grade X");
        ShowGradeWebView(playerGrade);
        pickerGrade.Title = "Select your grade";
        cmdAnswers.IsVisible = true;
        cmdAnswers.IsEnabled = true;
    }

    void OnpickerGradeSelectedIndexChanged(object sender, EventArgs e)
    {
        int index = pickerGrade.SelectedIndex;
        // SelectedIndex is -1 when nothing is selected; a non-string item becomes null through the
        // cast and is skipped by the whitespace check.
        if (index != -1)
        {
            string g = pickerGrade.ItemsSource[index] as string;
            if (!string.IsNullOrWhiteSpace(g))
            {
                ShowGradeWebView(g);
                cmdAnswers.IsVisible = true;
                cmdAnswers.IsEnabled = true;
            }
        }
    }

    private void ShowGradeWebView(string grade)
    {
        // Each view's visibility comes from its own equality test, so at most one grade view shows
        // and the previous grade's view is hidden; all answer views are hidden so a new pick
        // starts on its question page.
        Grade4WebView.IsVisible = grade == "Grade 4";
        Grade5WebView.IsVisible = grade == "Grade 5";
        Grade6WebView.IsVisible = grade == "Grade 6";
        Grade7WebView.IsVisible = grade == "Grade 7";
        Answer4WebView.IsVisible = false;
        Answer5WebView.IsVisible = false;
        Answer6WebView.IsVisible = false;
        Answer7WebView.IsVisible = false;
    }

    void maakAntwOop(object sender, EventArgs e)
    {
        // SelectedItem stays null until the pupil picks, so the saved grade decides which answer
        // view opens.
        string grade = pickerGrade.SelectedItem as string ?? Preferences.Default.Get("PlayerGrade", "Grade X");
        pickerGrade.IsEnabled = false;
        if (grade == "Grade 4")
        {
            Answer4WebView.IsVisible = true;
            Grade4WebView.IsVisible = false;
        }
        else if (grade == "Grade 5")
        {
            Answer5WebView.IsVisible = true;
            Grade5WebView.IsVisible = false;
        }
        else if (grade == "Grade 6")
        {
            Answer6WebView.IsVisible = true;
            Grade6WebView.IsVisible = false;
        }
        else if (grade == "Grade 7")
        {
            Answer7WebView.IsVisible = true;
            Grade7WebView.IsVisible = false;
        }
        // The buttons swap even when the grade matches none of the four cases, in which case no
        // web view changes.
        cmdAnswers.IsVisible = false;
        cmdRetr.IsVisible = true;
        cmdRetr.IsEnabled = true;
    }
    void maakAntwToe(object sender, EventArgs e)
    {
        string grade = pickerGrade.SelectedItem as string ?? Preferences.Default.Get("PlayerGrade", "Grade X");
        pickerGrade.IsEnabled = true;
        if (grade == "Grade 4")
        {
            Answer4WebView.IsVisible = false;
            Grade4WebView.IsVisible = true;
        }
        else if (grade == "Grade 5")
        {
            Answer5WebView.IsVisible = false;
            Grade5WebView.IsVisible = true;
        }
        else if (grade == "Grade 6")
        {
            Answer6WebView.IsVisible = false;
            Grade6WebView.IsVisible = true;
        }
        else if (grade == "Grade 7")
        {
            Answer7WebView.IsVisible = false;
            Grade7WebView.IsVisible = true;
        }
        // Swapping the buttons back lets the pupil open the answers again.
        cmdRetr.IsVisible = false;
        cmdAnswers.IsVisible = true;
        cmdAnswers.IsEnabled = true;
    }
    protected override bool OnBackButtonPressed()
    {
        // The picker is locked while answers show, so then no tips page is walked.
        string grade = pickerGrade.IsEnabled ? pickerGrade.SelectedItem as string : null;
        // When nothing was picked, grade is null here and the press passes to the base handler.
        // Returning true consumes the press after one step back in the selected grade's view.
        if (grade == "Grade 4" && Grade4WebView.CanGoBack)
        {
            Grade4WebView.GoBack();
            return true;
        }
        if (grade == "Grade 5" && Grade5WebView.CanGoBack)
        {
            Grade5WebView.GoBack();
            return true;
        }
        if (grade == "Grade 6" && Grade6WebView.CanGoBack)
        {
            Grade6WebView.GoBack();
            return true;
        }
        if (grade == "Grade 7" && Grade7WebView.CanGoBack)
        {
            Grade7WebView.GoBack();
            return true;
        }
        return base.OnBackButtonPressed();
    }
}
