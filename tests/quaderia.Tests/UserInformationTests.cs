/*
 * Checks the user information page. Save stores the name, grade and e-mail where other pages read
 * them, and a blank e-mail is refused without storing anything. After a save the activation page
 * shows again, whether the page was reached on first start or from the More tab.
 */
using Microsoft.Maui.Storage;
using Xunit;

namespace quaderia.Tests;

public class UserInformationTests
{
    [Fact]
    public void SaveStoresWhereThePagesReadAndJuniorSecretsOpensOnThatGrade()
    {
        using var phone = Phone.AtHome(grade: "Grade 6");
        Assert.Equal("Ann", App.UserName);
        Assert.Equal("Grade 6", phone.OnUi(() => Preferences.Get("PlayerGrade", "")));
        Assert.Equal("ann@example.org", phone.OnUi(() => Preferences.Get("EmailAddress", "")));

        string screen = phone.Open("Junior", "Junior Secrets to successful Studying");
        // The saved grade decides which guide Junior Secrets opens, so saving Grade 6 must show
        // the Grade 6 guide and not the Grade 5 one.
        Assert.Contains("Grade6WebView: file:///android_asset/grade6.htm", screen);
        Assert.DoesNotContain("Grade5WebView", screen);
    }

    [Fact]
    public void BlankEmailIsRefusedAndNothingStored()
    {
        using var phone = Phone.Start();
        phone.Do("type txtName Bo");
        phone.Do("pick pickerGrade Grade 9");
        string screen = phone.Do("tap Save");
        Assert.Contains("Please enter your name and e-mail address.", screen);
        Assert.IsType<PlayerInfo>(phone.CurrentPage);
        // A refused save must write no preference and leave the in-memory user name unchanged.
        Assert.False(phone.OnUi(() => Preferences.ContainsKey("PlayerGrade") || Preferences.ContainsKey("EmailAddress")));
        Assert.NotEqual("Bo", App.UserName);
    }

    [Fact]
    public void FirstStartSaveReturnsToHomeWithTheActivationPageOverIt()
    {
        using var phone = Phone.AtHome();
        Assert.IsType<AppShell>(phone.OnUi(() => Application.Current.Windows[0].Page));
        Assert.IsType<MainPage>(phone.Home);
        Assert.IsType<Register>(phone.CurrentPage);
    }

    [Fact]
    public void UserInformationButtonOpensThePageAndSavePopsIt()
    {
        using var phone = Phone.AtHome();
        string screen = phone.Open("More", "User information");
        Assert.IsType<PlayerInfo>(phone.CurrentPage);
        Assert.Contains("txtName: Ann", screen);
        Assert.Contains("txtEmail: ann@example.org", screen);
        Assert.Contains(">: Grade 5", screen);
        phone.Do("type txtEmail bo@example.org");
        phone.Do("tap Save");
        // Saving from this page pops it, uncovering the activation page that still lies over home.
        Assert.IsType<Register>(phone.CurrentPage);
        Assert.Equal("bo@example.org", phone.OnUi(() => Preferences.Get("EmailAddress", "")));
    }

    [Fact]
    public void PersonalizedStudyPlansButtonOpensItsPage()
    {
        using var phone = Phone.AtHome();
        string screen = phone.Open("AI_Powered", "✅ Personalized Study Plans");
        Assert.IsType<PersonalizedStudyPl>(phone.CurrentPage);
        Assert.StartsWith("== 📅 Personalized Study Plans", screen);
    }
}
