/*
 * A MAUI page that swaps between two web views with one button and sends the hardware back button
 * through the first view's history before leaving the page.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;

namespace quaderia {
    public partial class Ssss : ContentPage {
        public Ssss() {
            InitializeComponent();
        }

        private void Openanwers(object sender, System.EventArgs e) {
            // The button caption holds the toggle state: "Answers" means the app view is showing,
            // and any other caption switches back to it.
            if (cmdAnswer.Text == "Answers") {
                AppWebView.IsVisible = false;
                AnsWebView.IsVisible = true;
                cmdAnswer.Text = "Return";
                return;
            }
            AppWebView.IsVisible = true;
            AnsWebView.IsVisible = false;
            cmdAnswer.Text = "Answers";
        }

        /// <summary>
        /// Always returns true, so the platform never pops this page; without history it pops
        /// itself.
        /// </summary>
        protected override bool OnBackButtonPressed() {
            base.OnBackButtonPressed();
            // Only AppWebView's history is checked, even while AnsWebView is the visible one.
            if (AppWebView.CanGoBack) {
                AppWebView.GoBack();
                return true;
            }
            Navigation.PopAsync();
            return true;
        }
    }
}
