/*
 * Builds the page from its XAML markup alone, with no code behind.
 */
namespace quaderia;

public partial class PersonalizedStudyPl : ContentPage
{
    public PersonalizedStudyPl()
    {
        InitializeComponent();
    }
}
