/*
 * Lets the user search a packaged list of image files by name, preview a match and open it on
 * another page. Loading fills imagePaths from a text list in the app package. Typing filters those
 * paths by file name, tapping a result shows its image, and the button opens it. selectedItem
 * carries the tapped name to the click handler and is cleared whenever the results change.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;

namespace quaderia;

public partial class SearchPage : ContentPage
{
    /// <summary>
    /// Stays empty if loading fails or has not yet finished, so searches find nothing until then.
    /// </summary>
    string[] imagePaths = [];
    private string selectedItem;

    public SearchPage()
    {
        InitializeComponent();
        // Not awaited, so the page appears at once and the list fills in later; load errors are
        // caught inside.
        LoadImagePathsAsync();
    }

    private async Task LoadImagePathsAsync()
    {
        try
        {
            using var fileStream = await FileSystem.Current.OpenAppPackageFileAsync("Assets/scripts/filelist.txt");
            using var reader = new StreamReader(fileStream);
            var content = await reader.ReadToEndAsync();
            // Keeps the text after the first '='; a line without '=' gives IndexOf -1, so the
            // whole line is kept, e.g. "x=cat.png" becomes Assets/Images/cat.png.
            imagePaths = [.. content
                .Split(['\r', '\n'], StringSplitOptions.RemoveEmptyEntries)
                .Select(line => Path.Combine("Assets/Images", line[(line.IndexOf('=') + 1)..]))];
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Error loading image paths: {ex.Message}");
        }
    }

    private void OnSearchEntryTextChanged(object sender, TextChangedEventArgs e)
    {
        var query = e.NewTextValue?.Trim();

        if (!string.IsNullOrWhiteSpace(query))
        {
            // Matches the name without extension, ignoring case; Distinct lists a name once even
            // when several paths share it.
            var matches = imagePaths
                .Where(p => Path.GetFileNameWithoutExtension(p)
                .Contains(query, StringComparison.OrdinalIgnoreCase))
                .Select(p => Path.GetFileNameWithoutExtension(p)).Distinct().ToList();
            SearchResults.ItemsSource = matches;

            // Clear images and disable button when list changes
            SearchImage.Source = null;
            SearchPreviewImage.Source = null;
            SelectImageButton.IsEnabled = false;
            selectedItem = null;
        }
        else
        {
            SearchResults.ItemsSource = null;
            SearchImage.Source = null;
            SearchPreviewImage.Source = null;
            SelectImageButton.IsEnabled = false;
            selectedItem = null;
        }
    }

    private void OnItemTapped(object sender, EventArgs e)
    {
        if (sender is ViewCell cell && cell.BindingContext is string tappedName)
        {
            selectedItem = tappedName;

            // Among same-named files, only the first path is ever previewed.
            var matchedPath = imagePaths
                .FirstOrDefault(p => Path.GetFileNameWithoutExtension(p).Equals(tappedName, StringComparison.OrdinalIgnoreCase));

            if (matchedPath is not null)
            {
                var source = ImageSource.FromFile(matchedPath);
                SearchPreviewImage.Source = source;
                SearchImage.Source= source;

                SelectImageButton.IsEnabled = true;
            }
        }
    }

    private void OnSelectedClicked(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(selectedItem)) return;

        // Looks the path up again from the name, giving the same first match as the preview.
        var path = imagePaths
            .FirstOrDefault(p => Path.GetFileNameWithoutExtension(p)
            .Equals(selectedItem, StringComparison.OrdinalIgnoreCase));

        if (path is not null)
            Navigation.PushAsync(new fPictures(path));
    }
}
