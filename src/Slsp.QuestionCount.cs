/*
 * Adds one static integer, initialised to 33, to the partial Slsp page.
 */
namespace quaderia;

public partial class Slsp : ContentPage
{
	/// <summary>
	/// Being static, this single value is shared by every Slsp instance.
	/// </summary>
	static int Qcount = 33;
}
