/*
 * Runs the app's home page: four tab buttons switch between four content sections and restyle
 * themselves, and the other tap handlers push feature pages onto the navigation stack. The
 * constructor starts two async tasks without awaiting them. One is an activation check that pushes
 * the Register page when no activation is stored. The other is an update check that fetches a JSON
 * version descriptor, downloads the APK into the cache when the version string differs, and then
 * shows an alert. On the first navigation after install, a stored preference flag makes the whole
 * main page get replaced by PlayerInfo, and the hardware back button quits the app instead of
 * popping a page.
 */
namespace quaderia
{
    public partial class MainPage : ContentPage
    {
        int count = 0;

        /// <summary>
        /// Neither async call is awaited, so construction goes on and styles the Junior tab while
        /// the activation and update checks continue in the background after their first await.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
            InitializeSettingsAsync();
            UpdateButtonStyles("Junior"); // Default to Junior tab
            CheckForUpdatesAsync();

        }

        /// <summary>
        /// Runs on every navigation to this page, but the HasRunBefore preference limits the
        /// replacement to the first time; after that Preferences.Get returns true and nothing
        /// changes.
        /// </summary>
        protected override void OnNavigatedTo(NavigatedToEventArgs args)
        {
            base.OnNavigatedTo(args);


            var hasRunBefore = Microsoft.Maui.Storage.Preferences.Get("HasRunBefore", false);

            if (!hasRunBefore)
            {
                // Setting Application.Current.MainPage swaps the whole root, this page and its
                // navigation stack included, rather than pushing a page on top.
                Microsoft.Maui.Controls.Application.Current.MainPage = new PlayerInfo();

                // Set the flag to true after execution
                Microsoft.Maui.Storage.Preferences.Set("HasRunBefore", true);
            }
        }




        /// <summary>
        /// Shared Clicked handler for the four tab buttons, where the button's CommandParameter
        /// names the tab. For example, "More" shows only MoreSection, and UpdateButtonStyles then
        /// leaves MoreButton light blue with bold black text and the other three blue with normal
        /// white text. A parameter outside the four names hides every section.
        /// </summary>
        private void OnTabSelected(object sender, EventArgs e)
        {
            var selectedButton = sender as Button;
            var selectedTab = selectedButton.CommandParameter.ToString();

            // Show/Hide sections
            JuniorSection.IsVisible = selectedTab == "Junior";
            SeniorSection.IsVisible = selectedTab == "Senior";
            MoreSection.IsVisible = selectedTab == "More";
            AISection.IsVisible = selectedTab == "AISec";

            // Reset button colors
            var normalColor = Colors.Blue;
            var selectedColor = Colors.LightBlue;

            // Junior is reset to the normal colour like the other three, and its text is set to
            // white.
            JuniorButton.BackgroundColor = normalColor;
            JuniorButton.TextColor = Colors.White;

            SeniorButton.BackgroundColor = normalColor;
            MoreButton.BackgroundColor = normalColor;
            AIButton.BackgroundColor = normalColor;
            // Highlight the selected button
            if (selectedButton != null)
                selectedButton.BackgroundColor = selectedColor;

            // Text colour and bold follow the selected tab too, as on the first showing.
            UpdateButtonStyles(selectedTab);


        }

        /// <summary>
        /// Sets background, text colour and weight of all four tab buttons from one tab name, so it
        /// overwrites whatever colours were set before. The names must match the CommandParameter
        /// strings exactly, including "AISec" for the AI button.
        /// </summary>
        private void UpdateButtonStyles(string selectedTab)
        {
            // Define colors for selected and unselected states
            var unselectedBackground = Colors.Blue;
            var unselectedTextColor = Colors.White;
            var selectedBackground = Colors.LightBlue;
            var selectedTextColor = Colors.Black;

            // JuniorButton Styling
            JuniorButton.BackgroundColor = (selectedTab == "Junior") ? selectedBackground : unselectedBackground;
            JuniorButton.TextColor = (selectedTab == "Junior") ? selectedTextColor : unselectedTextColor;
            JuniorButton.FontAttributes = (selectedTab == "Junior") ? FontAttributes.Bold : FontAttributes.None;

            // SeniorButton Styling
            SeniorButton.BackgroundColor = (selectedTab == "Senior") ? selectedBackground : unselectedBackground;
            SeniorButton.TextColor = (selectedTab == "Senior") ? selectedTextColor : unselectedTextColor;
            SeniorButton.FontAttributes = (selectedTab == "Senior") ? FontAttributes.Bold : FontAttributes.None;

            // MoreButton Styling
            MoreButton.BackgroundColor = (selectedTab == "More") ? selectedBackground : unselectedBackground;
            MoreButton.TextColor = (selectedTab == "More") ? selectedTextColor : unselectedTextColor;
            MoreButton.FontAttributes = (selectedTab == "More") ? FontAttributes.Bold : FontAttributes.None;

            // AIButton Styling
            AIButton.BackgroundColor = (selectedTab == "AISec") ? selectedBackground : unselectedBackground;
            AIButton.TextColor = (selectedTab == "AISec") ? selectedTextColor : unselectedTextColor;
            AIButton.FontAttributes = (selectedTab == "AISec") ? FontAttributes.Bold : FontAttributes.None;

        }

        /// <summary>
        /// On a fresh install no product code is stored, so false is written and then read back,
        /// which sends the user to Register. When a code exists, the status stored earlier decides
        /// instead.
        /// </summary>
        private async Task InitializeSettingsAsync()
        {

            // Retrieve stored product code and activation status
            var productCode = await SecureDataStorage.RetrieveProductCodeAsync();


            // Default activation status to false if no product code is stored
            if (string.IsNullOrEmpty(productCode))
            {
                await SecureDataStorage.StoreActivationStatusAsync(false);
            }

            var activationStatus = await SecureDataStorage.RetrieveActivationStatusAsync();


            System.Console.WriteLine($"Activation status: {activationStatus}");



            // Redirect to the product code input page if not activated
            if (!activationStatus)
            {
                // Pushed on top of this page, so the home page stays beneath Register on the
                // stack.
                await Navigation.PushAsync(new Register());
            }
        }

        private void AIPoweredCareerGuidance(object sender, EventArgs e)
        {

            // Each navigation handler creates a new page instance per tap and does not await
            // PushAsync, so two quick taps push two copies.
            Navigation.PushAsync(new AICareerGuidance());
        }

        private void SmartTutorQAChatbot(object sender, EventArgs e)
        {

            Navigation.PushAsync(new SmartTutoringQAChatbot());
        }
        private void ScholarshipApplicationAssistance(object sender, EventArgs e)
        {
                        Navigation.PushAsync(new ScholarshipAppliAssist());
        }
        private void AIPoweredLanguageWritingEnhancement(object sender, EventArgs e)
        {
            Navigation.PushAsync(new AIPoweredLangWritiEnhance());
        }
        private void AIDrivenMotivationProductivityCoach(object sender, EventArgs e)
        {

            Navigation.PushAsync(new AIDrivenMotivProductCoach());
        }
        private void ResumeInterviewAIMentor(object sender, EventArgs e)
        {

            Navigation.PushAsync(new ResumeInterviewAndAIMentor());
        }

        private void PersonalizedStudyPlans(object sender, EventArgs e)
        {

            Navigation.PushAsync(new PersonalizedStudyPl());
        }
        private void gaanEngels(object sender, EventArgs e)
        {

            Navigation.PushAsync(new English());
        }
      
        private void gaanBrein(object sender, EventArgs e)
        {

            Navigation.PushAsync(new BrainProf());
        }
        private void gaanAbout(object sender, EventArgs e)
        {

            Navigation.PushAsync(new AboutApp());
        }

        private void gaanFairyInter(object sender, EventArgs e)
        {

            Navigation.PushAsync(new FairyInteractive());
        }
        private void gaanFairyRO(object sender, EventArgs e)
        {

            Navigation.PushAsync(new FairyRO());
        }
        private void gaanJlsp(object sender, EventArgs e)
        {

            Navigation.PushAsync(new JLSP());
        }
        private void CarreerPlan(object sender, EventArgs e)
        {
            // The shared App.JobHuntCarreer value is set before the page is created ("A" here, "J"
            // in JobHunt), so it is already in place when the page is constructed.
            App.JobHuntCarreer = "A";
            Navigation.PushAsync(new CarreerPlan());
        }

        private void JobHunt(object sender, EventArgs e)
        {
            App.JobHuntCarreer = "J";
            Navigation.PushAsync(new JobHunting());
        }

        private void gaanSlsp(object sender, EventArgs e)
        {

            Navigation.PushAsync(new Slsp());
        }

        private void gaanSsss(object sender, EventArgs e)
        {

            Navigation.PushAsync(new Ssss());
        }
        private void gaanJSS(object sender, EventArgs e)
        {

            Navigation.PushAsync(new JSSPage());
        }
        private void gaanShakespear(object sender, EventArgs e)
        {

            Navigation.PushAsync(new Shakespear());
        }

        /// <summary>
        /// Returning true marks the back press as handled, so the default pop does not run and the
        /// app quits instead.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            base.OnBackButtonPressed();
            Microsoft.Maui.Controls.Application.Current.Quit();
            return true;
        }

        private void Gaanplay(object sender, EventArgs e)
        {

            Navigation.PushAsync(new PlayerInfo());
        }

        /// <summary>
        /// The steps run in order: fetch the descriptor, compare, download, alert. Any exception
        /// along the way is caught and logged, so a failure does not stop the rest of page
        /// start-up.
        /// </summary>
        public async Task CheckForUpdatesAsync()
        {
            try
            {
                var (latestVersion, apkUrl) = await GetLatestVersionInfoAsync();

                string installedVersion = GetInstalledVersion();

                // Versions are compared as plain strings. Installed "1.0.1" against latest "1.0.2"
                // differs and starts a download, equal strings skip it, and a null or empty latest
                // version also skips.
                if (!string.IsNullOrEmpty(latestVersion) && installedVersion != latestVersion)
                {
                    // DownloadAPKAsync returns null when the download fails; then nothing is installed.
                    string apkPath = await DownloadAPKAsync(apkUrl);

                    if (apkPath != null)
                        InstallAPK(apkPath);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Update check failed: " + ex.Message);
            }

            Console.WriteLine("Continuing app execution...");
        }


        public string GetInstalledVersion()
        {
            // Compared verbatim with the descriptor's version string, so both must use the same
            // format.
            return AppInfo.VersionString; // Example: "1.0.1"

        }

        public async Task<(string version, string apkUrl)> GetLatestVersionInfoAsync()
        {
            // The "UpdateUrl" preference overrides the built-in descriptor address when it has
            // been set.
            string url = Preferences.Get("UpdateUrl", "https://www.updates.example/downloads/quaderia/version.json");

            try
            {
                using HttpClient client = new();
                string json = await client.GetStringAsync(url);
                using var info = System.Text.Json.JsonDocument.Parse(json);
                // The descriptor must be a JSON object with "version" and "apkUrl" string
                // properties. A missing property or a non-object root throws and falls to the
                // catch below, while a JSON null value yields a null string.
                return (info.RootElement.GetProperty("version").GetString(), info.RootElement.GetProperty("apkUrl").GetString());
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed to fetch version info: " + ex.Message);
                // On any failure this returns an empty version, so no update is downloaded.
                return ("", "");
            }
        }

        public async Task<string> DownloadAPKAsync(string apkUrl)
        {
            // The file name in the cache directory is fixed, so each download overwrites the
            // previous one.
            string localPath = Path.Combine(FileSystem.CacheDirectory, "quaderia.apk");

            try
            {
                using HttpClient client = new();
                // The whole APK is read into memory before it is written to disk; a failure in
                // either step logs and returns null.
                var apkBytes = await client.GetByteArrayAsync(apkUrl);
                await File.WriteAllBytesAsync(localPath, apkBytes);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Download failed: " + ex.Message);
                return null;
            }

            return localPath;
        }

        /// <summary>
        /// Shows an alert only. DisplayAlert is not awaited, so this returns as soon as the alert
        /// is requested.
        /// </summary>
        public void InstallAPK(string apkPath)
        {
            DisplayAlert("App Update Available", "The newest update for 'School Enrichment and University Preparation Program' is ready to be downloaded...", "Ok");

        }


    }

}
