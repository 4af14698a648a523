/*
 * A MAUI page whose constructor just loads its XAML layout.
 */
using Microsoft.Maui.Controls;

namespace quaderia
{
    public partial class ScholarshipAppliAssist : ContentPage
    {
        public ScholarshipAppliAssist()
        {
            // Builds the XAML-declared controls; later code may use them.
            InitializeComponent();
        }
    }
}
