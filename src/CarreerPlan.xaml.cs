/*
 * Shows the Carreer element and sends the back button to its history first, leaving the page only
 * when that history is empty.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace quaderia;

public partial class CarreerPlan : ContentPage
{
	public CarreerPlan()
	{
		InitializeComponent();

        Title = "Career Planning...";

        Carreer.IsVisible = true;
    }

    protected override bool OnBackButtonPressed()
    {
        if (Carreer.CanGoBack)
        {
            Carreer.GoBack();
            // Returning true consumes the press, so the page stays open.
            return true;
        }
        base.OnBackButtonPressed();
        return false;
    }
}
