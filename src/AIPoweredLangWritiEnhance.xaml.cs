/*
 * MAUI page code-behind that only builds its XAML-defined layout.
 */
namespace quaderia;

public partial class AIPoweredLangWritiEnhance : ContentPage
{
    public AIPoweredLangWritiEnhance()
	{
		InitializeComponent();
	}
}
