using quaderia.Host;
using Xunit;

namespace quaderia.Tests;

public class BrainProfilerTests
{
    /// <summary>The letter of question n's left-brain or right-brain choice, from the key file.</summary>
    static string Choice(int n, string side) =>
        File.ReadLines(Path.Combine(AppContext.BaseDirectory, "as.txt")).Single(l => l == $"{n}a={side}" || l == $"{n}b={side}")[^3..^2];

    static string Answer(PhoneHost phone, int left, int right)
    {
        phone.Open("More", "Brain profiler to select a suitable career");
        string screen = "";
        for (int n = 1; n <= left + right; n++)
        {
            // The first left questions get their left-brain letter and the rest their right-brain
            // one. Letter a maps to the first option and any other letter to the second.
            phone.Do("check " + (Choice(n, n <= left ? "L" : "R") == "a" ? "OptAns1" : "OptAns2"));
            // Only the screen after the last Next is kept, which is the result page once all left
            // + right questions are answered.
            screen = phone.Do("tap Next");
        }
        return screen;
    }

    [Fact]
    public void AllLeftChoicesGiveLeftBrainDominant()
    {
        using var phone = Phone.AtHome();
        string screen = Answer(phone, 30, 0);
        Assert.IsType<resultPage>(phone.CurrentPage);
        Assert.StartsWith("== 🧠 Brain Profiler: Result", screen);
        Assert.Contains("Hi Ann, your Left- Right Brain Profile result is: L\n", screen);
        Assert.Contains("Left Brain: 30\n", screen);
        Assert.Contains("Right Brain: 0\n", screen);
        Assert.Contains("Your result is that you are LEFT BRAIN DOMINANT", screen);
    }

    /// <summary>
    /// These cases pin the near-even splits: a tie of 15 each gives LR, as does 16 to 14, while 14
    /// to 16 gives RL.
    /// </summary>
    [Theory]
    [InlineData(15, 15, "LR")]
    [InlineData(14, 16, "RL")]
    [InlineData(16, 14, "LR")]
    public void NearSplitsGiveTheirOwnResults(int left, int right, string result)
    {
        using var phone = Phone.AtHome();
        string screen = Answer(phone, left, right);
        Assert.Contains("Profile result is: " + result + "\n", screen);
        Assert.Contains($"Left Brain: {left}\n", screen);
        Assert.Contains($"Right Brain: {right}\n", screen);
    }

    [Fact]
    public void NextAfterAPickShowsTheSecondQuestion()
    {
        using var phone = Phone.AtHome();
        string screen = phone.Open("More", "Brain profiler to select a suitable career");
        Assert.Contains("When you start a new task, you usually...", screen);
        phone.Do("check OptAns2");
        screen = phone.Do("tap Next");
        Assert.Contains("In class you prefer...", screen);
        Assert.Contains("( ) clear rules and instructions", screen);
        Assert.Contains("[Next] (disabled)", screen);
        // Antw holds the picked letter for each question; index 1 holds the first question's
        // answer, b, because OptAns2 was checked.
        Assert.Equal("b", phone.OnUi(() => ((BrainProf)phone.CurrentPage).Antw[1]));
    }

    [Fact]
    public void ResultPageSavesAndMailsTheReport()
    {
        using var phone = Phone.AtHome();
        Answer(phone, 30, 0);
        string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "🧠 Brain Profiler: Result.txt");
        // Deleting the file first means the file read back must have been written by this Save,
        // not left over from an earlier run.
        File.Delete(path);

        phone.Do("tap Save");
        Assert.Contains(phone.Events, e => e.StartsWith("[alert] Report Saved: Your report has been saved successfully as 🧠 Brain Profiler: Result.txt."));
        Assert.Equal(App.generatedResult, File.ReadAllText(path));
        File.Delete(path);

        phone.Do("tap eMail");
        string mail = phone.Events.Last(e => e.StartsWith("[launcher] "));
        Assert.StartsWith("[launcher] mailto:ann@example.org?subject=Your%20profiler%20result", mail);
        // The body must be the whole generated result, percent-escaped as Uri.EscapeDataString
        // escapes it.
        Assert.Contains("&body=" + Uri.EscapeDataString(App.generatedResult), mail);
    }
}
