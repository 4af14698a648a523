/*
 * MAUI page code-behind whose click handler only waits 100 milliseconds.
 */
namespace quaderia;

public partial class AIDrivenMotivProductCoach : ContentPage
{
	public AIDrivenMotivProductCoach()
	{
		InitializeComponent();
	}

	private async void OnGetInspiredClicked(object sender, EventArgs e)
	{
		await Task.Delay(100);
	}
}
