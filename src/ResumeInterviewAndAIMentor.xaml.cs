/*
 * MAUI page code-behind whose only logic is building its XAML-declared UI.
 */
using Microsoft.Maui.Controls;

namespace quaderia;

public partial class ResumeInterviewAndAIMentor : ContentPage
{
    public ResumeInterviewAndAIMentor()
    {
        // Loads the XAML markup; named controls are null before this call.
        InitializeComponent();
    }
}
