/*
 * Walks the content pages reached from the home tabs and checks what each screen shows: which web
 * view is present, the address it loads and which buttons appear. Side effects such as speech,
 * alerts and launched links are read from the host's event list rather than from the screen.
 * Several tests require one view to replace another, so a page showing both at once fails them.
 */
using Microsoft.Maui.Storage;
using Xunit;

namespace quaderia.Tests;

public class PagesTests
{
    [Fact]
    public void FairytaleNarrationSpeaksTheOpenedTaleAndStops()
    {
        using var phone = Phone.AtHome();
        string screen = phone.Open("Junior", "Read and listen to Fairytales and Nursery Rhymes");
        Assert.Contains("WebView1: file:///android_asset/indexro.htm", screen);
        Assert.DoesNotContain("[Narrate]", screen);

        // The Narrate button stays hidden on the index page and appears only once a tale is open
        // in the web view.
        Assert.Contains("[Narrate]", phone.Do("open WebView1 The Little Red Hen"));
        screen = phone.Do("tap Narrate");
        Assert.Contains("[Stop Narrating]", screen);
        Assert.Contains("The little red hen found some grains of wheat.", screen);
        // The spoken text starts with the opened tale's title, so the narration is of that tale
        // and not of the index.
        Assert.Contains(phone.Events, e => e.StartsWith("[speech] The Little Red Hen."));

        screen = phone.Do("tap Stop Narrating");
        Assert.Contains("[Narrate]", screen);
        Assert.Contains("[speech stopped]", phone.Events);

        // Back while narrating stops it and shows the same tale again.
        phone.Do("tap Narrate");
        screen = phone.Do("back");
        Assert.Contains("[Narrate]", screen);
        Assert.Contains("WebView1: file:///android_asset/littleredhen.htm", screen);
        // One stop came from the Stop Narrating tap and the other from back, so a count of two
        // proves back stopped the speech.
        Assert.Equal(2, phone.Events.Count(e => e == "[speech stopped]"));
    }

    [Fact]
    public void CreateYourOwnSharesThePageByMailOnlyWithAnAddress()
    {
        // With no e-mail, AtHome returns a second start on data that was never saved, so there is
        // no address and sharing must raise an alert.
        using (var phone = Phone.AtHome(email: null))
        {
            phone.Open("Junior", "Create your own Fairytales and Nursery Rhyme books");
            phone.Do("tap Share");
            Assert.Contains(phone.Events, e => e.StartsWith("[alert] Error: Email address not set."));
        }
        using (var phone = Phone.AtHome())
        {
            phone.Open("Junior", "Create your own Fairytales and Nursery Rhyme books");
            phone.Do("open WebView1 Finish the rhyme");
            phone.Do("tap Share");
            // The launcher entry may arrive after the tap returns, so the test waits for it before
            // reading it.
            Assert.True(phone.WaitUntil(() => phone.Events.Any(e => e.StartsWith("[launcher] "))));
            string mail = phone.Events.Single(e => e.StartsWith("[launcher] "));
            Assert.StartsWith("[launcher] mailto:ann@example.org?subject=School%20Enrichment", mail);
            // The mail body must hold the rhyme from the opened page, escaped the way
            // Uri.EscapeDataString escapes it.
            Assert.Contains(Uri.EscapeDataString("Twinkle, twinkle, little ________,"), mail);
        }
    }

    [Fact]
    public void JuniorSecretsShowsTheGradeAndItsAnswers()
    {
        using var phone = Phone.AtHome();
        phone.Open("Junior", "Junior Secrets to successful Studying");
        // Picking a grade loads that grade's guide; Answers swaps it for the answers view and
        // Return swaps back, with only one of the two on screen.
        string screen = phone.Do("pick pickerGrade Grade 7");
        Assert.Contains("Grade7WebView: file:///android_asset/grade7.htm", screen);
        Assert.Contains("Plan your week for tests and projects.", screen);
        screen = phone.Do("tap Answers");
        Assert.Contains("Answer7WebView: file:///android_asset/answers7.htm", screen);
        Assert.DoesNotContain("Grade7WebView", screen);
        screen = phone.Do("tap Return");
        Assert.Contains("Grade7WebView", screen);
        Assert.DoesNotContain("Answer7WebView", screen);
    }

    [Fact]
    public void EnglishShowsTheGradeAndItsAnswers()
    {
        using var phone = Phone.AtHome();
        phone.Open("Senior", "English");
        string screen = phone.Do("pick pickerGrade Grades 11 and 12");
        Assert.Contains("Grade11WebView: file:///android_asset/appdoc1112.htm", screen);
        screen = phone.Do("tap Answers");
        Assert.Contains("Answer11WebView: file:///android_asset/answers1112.htm", screen);
        Assert.DoesNotContain("Grade11WebView", screen);
        // On this page the button that leaves the answers is labelled Back rather than Return.
        screen = phone.Do("tap Back");
        Assert.Contains("Grade11WebView", screen);
        Assert.DoesNotContain("Answer11WebView", screen);
    }

    [Fact]
    public void ShakespeareShowsOnlyThePickedGuide()
    {
        using var phone = Phone.AtHome();
        phone.Open("Senior", "Shakespeare");
        string screen = phone.Do("pick pickerGuide Sonnets");
        Assert.Contains("SonnetWebView: file:///android_asset/sonnets.htm", screen);
        Assert.DoesNotContain("FullPlaysWebView", screen);
        Assert.DoesNotContain("GuidesWebView", screen);
    }

    [Fact]
    public void SeniorSecretsSwapsTheGuideAndTheAnswers()
    {
        using var phone = Phone.AtHome();
        string screen = phone.Open("Senior", "Senior Secrets to successful Studying");
        Assert.Contains("AppWebView: file:///android_asset/appdocssss.htm", screen);
        screen = phone.Do("tap Answers");
        Assert.Contains("AnsWebView: file:///android_asset/answerssss.htm", screen);
        Assert.DoesNotContain("AppWebView", screen);
        screen = phone.Do("tap Return");
        Assert.Contains("AppWebView", screen);
        Assert.DoesNotContain("AnsWebView", screen);
    }

    [Theory]
    [InlineData("Career planning", "Carreer", "careerplan.htm", "Steps to plan your career")]
    [InlineData("Job Hunting", "JobHunt", "jobhunt.htm", "Tips for your CV")]
    public void BackWalksTheGuidesHistoryFirst(string button, string webView, string first, string link)
    {
        using var phone = Phone.AtHome();
        phone.Open("More", button);
        // Following a link moves the web view off the guide's first page; the device back then
        // steps back inside the web view instead of leaving the page.
        Assert.DoesNotContain(first, phone.Do($"open {webView} {link}"));
        Assert.Contains($"{webView}: file:///android_asset/{first}", phone.Do("back"));
    }

    [Fact]
    public void AboutShowsTodayAndTheSite()
    {
        using var phone = Phone.AtHome();
        string screen = phone.Open("More", "About School Enrichment and University Preparation Program");
        // The greeting uses the local date as weekday, month name and two-digit day, and the
        // site's web view appears only after its link is tapped.
        Assert.Contains($"Today is {DateTime.Now:dddd, MMMM dd}", screen);
        Assert.DoesNotContain("acfwebview", screen);
        Assert.Contains("acfwebview: https://www.sample-studio.example/", phone.Do("tap sample-studio.example"));
    }

    [Fact]
    public void ChatbotAnswersAQuestion()
    {
        using var phone = Phone.AtHome();
        // The chatbot stays hidden until shown, refuses an empty question with a prompt, and shows
        // Thinking before the reply, which arrives later and is polled for.
        Assert.DoesNotContain("Ask AI Anything", phone.Open("AI_Powered", "✅ Smart Tutoring And Q&A  Chatbot"));
        Assert.Contains("Ask AI Anything", phone.Do("tap Show Chatbot"));
        Assert.Contains("Please enter a question first.", phone.Do("tap Ask AI"));
        phone.Do("type userQuestionEntry What is a noun?");
        Assert.Contains("Thinking...", phone.Do("tap Ask AI"));
        Assert.True(phone.WaitUntil(() => phone.Screen().Contains("🤖 SmartBot: Great question! Here's a quick thought → \"What is a noun?\"")));
    }
}
