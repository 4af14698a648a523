/*
 * Code-behind for a page with a hideable chat panel: one button shows or hides the panel, and
 * asking a question checks the input, shows a placeholder, then echoes the question back after one
 * second.
 */
namespace quaderia;

public partial class SmartTutoringQAChatbot : ContentPage
{
    public SmartTutoringQAChatbot()
    {
        InitializeComponent();
    }

    // Toggle chatbot visibility
    private void OnToggleChatbotClicked(object sender, EventArgs e)
    {
        chatbotFrame.IsVisible = !chatbotFrame.IsVisible;
        // Reads the visibility just set, so the button names the next action.
        btnToggleChatbot.Text = chatbotFrame.IsVisible ? "Hide Chatbot" : "Show Chatbot";
    }

    // Handle "Ask AI" button
    private void OnAskAI(object sender, EventArgs e)
    {
        // A null entry gives null here, which the blank check rejects.
        var userInput = userQuestionEntry.Text?.Trim();

        if (string.IsNullOrWhiteSpace(userInput))
        {
            responseLabel.Text = "Please enter a question first.";
            return;
        }

        // Simple mock AI response
        responseLabel.Text = "Thinking...";
        // Not awaited, so the handler returns at once; tapping again within the second starts
        // another pending reply.
        SimulateAIResponseAsync(userInput);
    }

    private async Task SimulateAIResponseAsync(string userInput)
    {
        try
        {
            await Task.Delay(1000); // fake delay
            responseLabel.Text = $"🤖 SmartBot: Great question! Here's a quick thought → \"{userInput}\"";
        }
        catch (Exception ex)
        {
            responseLabel.Text = $"⚠️ Oops: {ex.Message}";
        }
    }
}
