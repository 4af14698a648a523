/*
 * Drives the learning style profilers end to end through the phone host. Each test opens a
 * profiler from a home tab, answers the questions by ticking an option and tapping Next, and
 * checks the result page. Answer picks options from a scoring key file beside the test binaries,
 * so tests choose answers by style rather than by position.
 */
using quaderia.Host;
using Xunit;

namespace quaderia.Tests;

public class LearningStyleTests
{
    /// <summary>Answers each question with the option the key file marks with the given style.</summary>
    static string Answer(PhoneHost phone, string keyFile, params string[] styles)
    {
        var key = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, keyFile));
        string screen = "";
        for (int n = 1; n <= styles.Length; n++)
        {
            char letter = key.Single(l => l == $"{n}{l[^3]}={styles[n - 1]}")[^3];
            phone.Do("check OptAns" + (letter - 'a' + 1));
            // The screen after the last Next is the result page, which is why only the final
            // screen is returned.
            screen = phone.Do("tap Next");
        }
        return screen;
    }

    [Fact]
    public void JuniorAllVisualNamesVisualDominant()
    {
        using var phone = Phone.AtHome();
        phone.Open("Junior", "Junior Learning Style Profiler");
        string screen = Answer(phone, "jlspscoring.txt", Enumerable.Repeat("V", 22).ToArray());
        Assert.IsType<resultPage>(phone.CurrentPage);
        Assert.StartsWith("== 🧩 Junior Learning Style Profiler: Result", screen);
        Assert.Contains("Hi Ann, your dominant learning style is: Visual\n", screen);
        Assert.Contains("Visual: 22\n", screen);
        Assert.Contains("Auditory: 0\n", screen);
        Assert.Contains("VISUAL LEARNER", screen);
    }

    [Fact]
    public void SeniorAllKinestheticNamesKinestheticDominant()
    {
        using var phone = Phone.AtHome();
        phone.Open("Senior", "Senior Learning Style Profiler");
        string screen = Answer(phone, "slspscoring.txt", Enumerable.Repeat("K", 32).ToArray());
        Assert.StartsWith("== 🧩 Senior Learning Style Profiler: Result", screen);
        Assert.Contains("your dominant learning style is: Kinesthetic\n", screen);
        Assert.Contains("Kinesthetic: 32\n", screen);
        Assert.DoesNotContain("VISUAL LEARNER", screen);
    }

    [Fact]
    public void ATieNamesBothStyles()
    {
        using var phone = Phone.AtHome();
        phone.Open("Junior", "Junior Learning Style Profiler");
        // Ten A, ten K and two V answers make a ten-all tie, so both tied styles are named
        // together and each gets its learner section.
        string screen = Answer(phone, "jlspscoring.txt", Enumerable.Range(0, 22).Select(i => i < 10 ? "A" : i < 20 ? "K" : "V").ToArray());
        Assert.Contains("your dominant learning style is: Auditory and Kinesthetic\n", screen);
        Assert.Contains("Visual: 2\n", screen);
        Assert.Contains("AUDITORY LEARNER", screen);
        Assert.Contains("KINESTHETIC LEARNER", screen);
    }

    [Fact]
    public void QuestionsShowInTurnAndNextWaitsForAPick()
    {
        using var phone = Phone.AtHome();
        string screen = phone.Open("Junior", "Junior Learning Style Profiler");
        Assert.Contains("When you learn a new game, you like to...", screen);
        Assert.Contains("( ) have someone explain the rules", screen);
        Assert.Contains("( ) just start playing", screen);
        Assert.Contains("( ) watch someone play it first", screen);
        phone.Do("check OptAns3");
        screen = phone.Do("tap Next");
        Assert.Contains("In class you remember best what you...", screen);
        Assert.Contains("( ) did with your hands", screen);
        Assert.Contains("[Next] (disabled)", screen);
        Assert.Contains("[Next]\n", phone.Do("check OptAns1"));
    }
}
