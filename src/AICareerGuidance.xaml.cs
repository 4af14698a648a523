/*
 * Code-behind for a XAML content page whose constructor only loads its markup-defined layout.
 */
namespace quaderia;

public partial class AICareerGuidance : ContentPage
{
    public AICareerGuidance()
    {
        // Builds the controls declared in the paired XAML file.
        InitializeComponent();
    }
}
