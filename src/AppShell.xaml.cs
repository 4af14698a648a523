/*
 * Shell code-behind that only builds its XAML-defined navigation structure.
 */
namespace quaderia;

public partial class AppShell : Shell
{
    public AppShell()
    {
        InitializeComponent();
    }
}
