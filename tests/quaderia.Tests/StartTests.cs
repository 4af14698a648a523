/*
 * Checks what a start shows, depending on the saved data. A fresh folder opens the user
 * information page; once a start has run on the same folder, the activation page opens over the
 * home page. Activation, the home tabs and the key routines' password check are covered too.
 */
using quaderia.Host;
using Xunit;

namespace quaderia.Tests;

public class StartTests
{
    [Fact]
    public void FirstStartShowsTheUserInformationPage()
    {
        using var phone = Phone.Start();
        Assert.IsType<PlayerInfo>(phone.CurrentPage);
        Assert.StartsWith("== 👤 User information", phone.Screen());
    }

    [Fact]
    public void LaterStartShowsTheActivationPageOverHomeWithTheSameProductNumber()
    {
        string dataDir = Phone.NewDataDir();
        // This first start saves no user details, yet the next start on the same folder must open
        // the activation page.
        Phone.Start(dataDir).Dispose();
        string first, second;
        using (var phone = Phone.Start(dataDir))
        {
            Assert.IsType<Register>(phone.CurrentPage);
            Assert.IsType<MainPage>(phone.Home);
            first = ProductNumber(phone.Screen());
        }
        using (var phone = Phone.Start(dataDir))
        {
            second = ProductNumber(phone.Screen());
        }
        // The product number is twenty characters drawn from an alphabet without I, O, 0 and 1,
        // and it stays the same across starts on one folder.
        Assert.Matches("^[ABCDEFGHJKLMNPQRSTUVWXYZ23456789]{20}$", first);
        Assert.Equal(first, second);
    }

    static string ProductNumber(string screen) =>
        screen.Split('\n').Single(l => l.Contains("txtproductNo:")).Split(':')[1].Trim();

    [Fact]
    public void WrongActivationNumberFails()
    {
        using var phone = Phone.AtHome();
        phone.Do("type txtActNo 0123456789abcdef");
        string screen = phone.Do("tap Activate Now");
        Assert.Contains("Activation FAILURE!", screen);
        Assert.IsType<Register>(phone.CurrentPage);
    }

    [Fact]
    public void HomeTabsShowOneSectionEach()
    {
        using var phone = Phone.AtHome();
        var sections = new Dictionary<string, string>
        {
            ["Junior"] = "Junior Learning Style Profiler",
            ["Senior"] = "Senior Learning Style Profiler",
            ["More"] = "Brain profiler to select a suitable career",
            ["AI_Powered"] = "✅ Personalized Study Plans",
        };
        foreach (var tab in sections.Keys)
        {
            phone.Do("tap " + tab, phone.Home);
            string screen = phone.Screen(phone.Home);
            foreach (var (other, button) in sections)
            {
                // Each tab must show its own section's button and none of the other three.
                Assert.Equal(other == tab, screen.Contains("[" + button + "]"));
            }
        }
    }

    [Fact]
    public void KeyGenerationRefusesAWrongPassword()
    {
        // Both key routines must refuse a wrong password by throwing.
        Assert.Throws<UnauthorizedAccessException>(() => KeyGeneration.GenerateActivationKey("ABCDEFGHJKLMNPQRSTUV", "guess"));
        Assert.Throws<UnauthorizedAccessException>(() => KeyGeneration.ValidateActivationKey("ABCDEFGHJKLMNPQRSTUV", "key", "guess"));
    }
}
