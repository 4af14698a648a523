/*
 * Shows the pictures packaged with the app one at a time, lets the user step through them, apply
 * grayscale, outline and flip edits, and share the current picture by email. The asset
 * filelist.txt is parsed into imagePaths, currentIndex picks one entry, and ReadDataAsync loads
 * that entry into PicView as a stream-backed image. Each edit reads PicView's current stream,
 * decodes it with SkiaSharp, and puts back a PNG stream, so edits build on one another until
 * navigation reloads the untouched picture. SaveImageToFile copies whatever PicView shows into app
 * data and records the path in App.SavedImagePath before the share sheet opens. Navigation and
 * edits only act once imagePaths is loaded and PicView holds a StreamImageSource.
 */
using System.ComponentModel;

using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Storage;

using SkiaSharp;



namespace quaderia;

public partial class fPictures : ContentPage
{
    /// <summary>
    /// Index into imagePaths of the picture shown; ReadDataAsync reads it, and navigation moves it
    /// between 0 and the last usable entry.
    /// </summary>
    public int currentIndex;
    /// <summary>
    /// Upper bound for Next; Next also stops at the last path that filelist.txt yields.
    /// </summary>
    public int totalFiles = 1208;
    /// <summary>
    /// Path of the picture on screen; the constructor seeds it with the requested path, and
    /// ReadDataAsync overwrites it with imagePaths[currentIndex] on every load.
    /// </summary>
    public string fileName = "";
    /// <summary>
    /// Starts as a one-element array holding an empty string, so the length checks in navigation
    /// pass before loading; loadpix replaces it with the parsed list.
    /// </summary>
    public string[] imagePaths = new string[] { "" };
    public string DataFile = "Assets\\scripts\\filelist.txt";
    public string PictFile = "Assets\\Images";



    /// <summary>
    /// Builds the page and starts loading, but InitializeData is not awaited, so the constructor
    /// can return before the list or picture is ready; index is not read.
    /// </summary>
    public fPictures(String fullPath, int? index = null)
    {
        InitializeComponent();
        fileName = fullPath;
        InitializeData(fullPath);
      
    }

    

    public event PropertyChangedEventHandler? PropertyChanged;

  

    /// <summary>
    /// With a path, it loads the list, locates the path in it, and shows that picture; without one,
    /// it loads the list and shows entry 0.
    /// </summary>
    private async Task InitializeData(String fullPath)
    {
        if(!(string.IsNullOrEmpty(fullPath)))
        {
            await LoadImagePathsAndData();
            // A path missing from the list gives -1, which falls back to 0, so ReadDataAsync below
            // then replaces the picture set on the next line with the first entry.
            currentIndex =  Array.IndexOf(imagePaths, fullPath);
            if (currentIndex == -1)
            {
                currentIndex = 0;
            }
            // Shows the requested file at once as a FileImageSource; edits ignore this source type
            // until ReadDataAsync swaps in a stream.
            PicView.Source = ImageSource.FromFile(fullPath);
            // LoadImagePathsAndData already ran ReadDataAsync because fileName was set in the
            // constructor, so with a path the picture is read twice.
            await ReadDataAsync();
            
        }else
        {
            // Blocks the calling thread until the list is loaded; the ReadDataAsync call that
            // follows is started but not awaited.
            Task.Run(async () => await LoadImagePathsAndData()).Wait();
            currentIndex = 0;
            ReadDataAsync();
        }
    }


    /// <summary>
    /// Replaces imagePaths with the freshly parsed list; any read error from ReadFileListAsync
    /// propagates to the caller.
    /// </summary>
    public async Task loadpix()
    {
        imagePaths = await ReadFileListAsync();
    }




    /// <summary>
    /// Reads filelist.txt from the Android asset store and turns every line containing '=' into a
    /// package path under Assets/Images. Blank lines and lines without '=' are dropped, so the list
    /// can be shorter than the file.
    /// </summary>
    public async Task<String[]> ReadFileListAsync()
    {
        // Opens through the Android asset manager, so this method only runs on Android and uses
        // forward slashes in the asset path.
        using var stream = Android.App.Application.Context.Assets.Open("Assets/scripts/filelist.txt");
        using var reader = new StreamReader(stream);

        string[] paths;

        string content;
        content = await reader.ReadToEndAsync();

        paths = content
         .Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
         .Where(line => line.Contains('='))
          .Select(line =>
          {
              // Takes everything after the first '=', so a value that itself contains '=' is kept
              // intact; for example "p1 = a=b.jpg" yields "a=b.jpg".
              var file = line.Substring(line.IndexOf('=') + 1).Trim();
              // Backslashes become forward slashes after combining; for example "p1 = set\x.jpg"
              // becomes "Assets/Images/set/x.jpg", the form OpenAppPackageFileAsync expects.
              return Path.Combine("Assets/Images", file).Replace('\\', '/');
          })
          .ToArray();

        Console.WriteLine($"Loaded {paths.Length} paths:");
        foreach (var p in paths)
            Console.WriteLine("? " + p);
        return paths;
    }

    /// <summary>
    /// Opens an Android asset by path; the caller owns the returned stream and must dispose it.
    /// </summary>
    public static Stream OpenAssetFile(string assetPath)
    {
        return Android.App.Application.Context.Assets.Open(assetPath);
    }

    /// <summary>
    /// Loads the list and, when fileName is already set, resolves its index and loads that picture,
    /// falling back to entry 0 when it is not found.
    /// </summary>
    private async Task LoadImagePathsAndData()
    {
        await loadpix();
            
        // Check if imagePaths is loaded
        if (imagePaths != null && imagePaths.Length > 0)
        {
            if (!string.IsNullOrEmpty(fileName))
            {
                currentIndex = Array.IndexOf(imagePaths, fileName);
                if (currentIndex == -1)
                {
                    currentIndex = 0;
                }
                await ReadDataAsync();
            }
        }
    
    }

    /// <summary>
    /// Loads imagePaths[currentIndex] from the app package into PicView and updates fileName;
    /// failures are reported in an alert rather than thrown.
    /// </summary>
    public async Task ReadDataAsync()
    {
        try
        {
            // Guards against an index past the end, for example currentIndex 5 with only 3 paths;
            // negative indexes are not checked here.
            if (imagePaths == null || imagePaths.Length <= currentIndex)
            {
                Console.WriteLine("Image paths are not loaded or index is out of bounds.");
                await DisplayAlert("Error", "Image paths are not loaded or index is out of bounds.", "OK");
                return;
            }

            fileName = imagePaths[currentIndex];

            using (var fileStream = await FileSystem.Current.OpenAppPackageFileAsync(fileName))
            {
                // The package stream is disposed when the using block ends, so its bytes are
                // copied into memory first.
                var memoryStream = new MemoryStream();
                await fileStream.CopyToAsync(memoryStream);
                memoryStream.Position = 0; // Reset the stream position to the beginning

                // The factory builds a new MemoryStream from the byte array each time it is
                // called, so the image can be read again by the edit handlers and by
                // SaveImageToFile.
                PicView.Source = ImageSource.FromStream(() => new MemoryStream(memoryStream.ToArray()));
            }
        }
        catch (Exception ex)
        {
            await DisplayAlert("Error", $"Error in ReadDataAsync: {ex.Message}", "OK");
            
        }
    }

    /// <summary>
    /// Moves to the next picture and reloads it, leaving most buttons enabled and email disabled
    /// until an edit is made.
    /// </summary>
    public async void NxtQ(object sender, EventArgs args)
    {
        if (imagePaths == null || imagePaths.Length == 0)
        {
            await DisplayAlert("Error", "Image paths not loaded yet.", "OK");
            return;
        }

        // The bound is the smaller of totalFiles and the loaded list, so Next stops at the last picture.
        if (currentIndex < Math.Min(totalFiles, imagePaths.Length) - 1)
        {
            // Example: with totalFiles 1208 and a list of 50 paths, the bound is 49, so index 48
            // moves to 49 and index 49 stays.
            currentIndex++;
            await ReadDataAsync();

            cmdPrev.IsEnabled = true;

            // Compares with totalFiles alone, so with a list shorter than totalFiles this branch
            // is not reached.
            if (currentIndex == totalFiles - 1)
            {
                cmdNext.IsEnabled = false;
            }
        }
        // Runs after every press, inside the bound or not, so both navigation buttons end enabled
        // whatever the branch above set.
        cmdPrev.IsEnabled = true;
        cmdNext.IsEnabled = true;
        cmdeMail.TextColor = Colors.LightGray;
        cmdeMail.IsEnabled = false;
        cmdSoek.IsEnabled = true;
        ConvertToGrayscaleButton.IsEnabled = true;
        ConvertToOutlineButton.IsEnabled = true;

    }

    /// <summary>
    /// Moves to the previous picture and reloads it; at index 0 nothing moves, but the button
    /// states below are still applied.
    /// </summary>
    public async void PrevQ(object sender, EventArgs args)
    {
        if (imagePaths == null || imagePaths.Length == 0)
        {
            await DisplayAlert("Error", "Image paths not loaded yet.", "OK");
            return;
        }

        if (currentIndex > 0)
        {
            currentIndex--;
            await ReadDataAsync();

            cmdNext.IsEnabled = true;

            if (currentIndex == 0)
            {
                cmdPrev.IsEnabled = false;
            }
        }

        // As in NxtQ, these settings run after every press and leave both navigation buttons
        // enabled.
        cmdPrev.IsEnabled = true;
        cmdNext.IsEnabled = true;
        cmdeMail.TextColor = Colors.LightGray;
        cmdeMail.IsEnabled = false;
        cmdSoek.IsEnabled = true;
        ConvertToGrayscaleButton.IsEnabled = true;
        ConvertToOutlineButton.IsEnabled = true;

    }

    /// <summary>
    /// Sets every action button at once so an edit in progress cannot be started again or
    /// interrupted by navigation.
    /// </summary>
    private void SetButtonsEnabled(bool isEnabled)
    {
        cmdPrev.IsEnabled = isEnabled;
        cmdNext.IsEnabled = isEnabled;
        // Email is enabled only while its button is visible, and the edit handlers re-enable it
        // through this method in their finally blocks.
        cmdeMail.IsEnabled = isEnabled && cmdeMail.IsVisible;
        cmdSoek.IsEnabled = isEnabled;
        ConvertToGrayscaleButton.IsEnabled = isEnabled;
        ConvertToOutlineButton.IsEnabled = isEnabled;
        FlipVerticalButton.IsEnabled = isEnabled;
        FlipHorizontalButton.IsEnabled = isEnabled;
    }
    /// <summary>
    /// Replaces the picture with a gray version by drawing it through a color matrix; it does
    /// nothing unless PicView holds a StreamImageSource.
    /// </summary>
    private async void ConvertToGrayscale(object sender, EventArgs e)
    {
        try
        {
            SetButtonsEnabled(false);

            if (PicView.Source is StreamImageSource streamImageSource)
            {
                var stream = await streamImageSource.Stream(CancellationToken.None);
                if (stream == null)
                {
                    return;
                }

                using (var memoryStream = new MemoryStream())
                {
                    await stream.CopyToAsync(memoryStream);
                    memoryStream.Position = 0;

                    using (var originalBitmap = SKBitmap.Decode(memoryStream))
                    {
                        if (originalBitmap == null)
                        {
                            return;
                        }

                        using (var grayscaleBitmap = new SKBitmap(originalBitmap.Width, originalBitmap.Height))
                        {
                            using (var canvas = new SKCanvas(grayscaleBitmap))
                            {
                                // Each of the three color rows holds the same weights, so red,
                                // green and blue all receive one weighted sum and the pixel turns
                                // gray, while the fourth row keeps alpha. The weights add up to 1,
                                // so white stays white; pure red (255,0,0) gives about 54 in every
                                // channel.
                                using var filter = SKColorFilter.CreateColorMatrix(new float[]
                                    {
                               0.2126f, 0.7152f, 0.0722f, 0, 0,
                               0.2126f, 0.7152f, 0.0722f, 0, 0,
                               0.2126f, 0.7152f, 0.0722f, 0, 0,
                               0, 0, 0, 1, 0
                                    });
                                using var paint = new SKPaint { ColorFilter = filter };

                                canvas.DrawBitmap(originalBitmap, new SKRect(0, 0, originalBitmap.Width, originalBitmap.Height), paint);
                            }

                            using (var image = SKImage.FromBitmap(grayscaleBitmap))
                            using (var data = image.Encode(SKEncodedImageFormat.Png, 100))
                            {
                                var bytes = data.ToArray();
                                // The encoded bytes are captured in the closure, so the new source
                                // serves a fresh PNG stream on each read and later edits start
                                // from this gray version.
                                PicView.Source = ImageSource.FromStream(() => new MemoryStream(bytes));
                            }

                            originalBitmap.Dispose();
                            grayscaleBitmap.Dispose();
                        }
                    }
                }
            }

            // Early returns skip this call, but the finally block still re-enables all buttons,
            // including email when it is visible.
            EnableEmailButton();
        }
        finally
        {
            SetButtonsEnabled(true);
        }
    }

    /// <summary>
    /// Draws black wherever the red channel changes sharply and white elsewhere, using 3x3 weighted
    /// differences in x and y.
    /// </summary>
    private async void ConvertToOutline(object sender, EventArgs e)
    {
        try
        {
            SetButtonsEnabled(false);

            if (PicView.Source is StreamImageSource streamImageSource)
            {
                var stream = await streamImageSource.Stream(CancellationToken.None);
                if (stream == null)
                {
                    return;
                }

                using (var memoryStream = new MemoryStream())
                {
                    await stream.CopyToAsync(memoryStream);
                    memoryStream.Position = 0;

                    using (var originalBitmap = SKBitmap.Decode(memoryStream))
                    {
                        if (originalBitmap == null)
                        {
                            return;
                        }

                        using (var outlineBitmap = new SKBitmap(originalBitmap.Width, originalBitmap.Height))
                        {
                            // Loops start at 1 and stop one short of each edge so every neighbour
                            // read stays inside the bitmap; the one-pixel border is not written.
                            for (int y = 1; y < originalBitmap.Height - 1; y++)
                            {
                                for (int x = 1; x < originalBitmap.Width - 1; x++)
                                {
                                    // Only the Red component is read, so edges that exist only in
                                    // green or blue are not detected.
                                    int gx = originalBitmap.GetPixel(x + 1, y - 1).Red + 2 * originalBitmap.GetPixel(x + 1, y).Red + originalBitmap.GetPixel(x + 1, y + 1).Red
                                            - (originalBitmap.GetPixel(x - 1, y - 1).Red + 2 * originalBitmap.GetPixel(x - 1, y).Red + originalBitmap.GetPixel(x - 1, y + 1).Red);

                                    int gy = originalBitmap.GetPixel(x - 1, y + 1).Red + 2 * originalBitmap.GetPixel(x, y + 1).Red + originalBitmap.GetPixel(x + 1, y + 1).Red
                                            - (originalBitmap.GetPixel(x - 1, y - 1).Red + 2 * originalBitmap.GetPixel(x, y - 1).Red + originalBitmap.GetPixel(x + 1, y - 1).Red);

                                    // Example: a column of red 0 on the left and 255 on the right
                                    // gives gx = 255 + 510 + 255 = 1020 and gy = 0, so the
                                    // magnitude is 1020.
                                    double magnitude = Math.Sqrt(gx * gx + gy * gy);
                                    // Above 128 the pixel becomes black, otherwise white; a flat
                                    // area gives gx = gy = 0 and stays white, so the result is
                                    // dark lines on white.
                                    byte edgeValue = (byte)(magnitude > 128 ? 0 : 255);

                                    outlineBitmap.SetPixel(x, y, new SKColor(edgeValue, edgeValue, edgeValue));
                                }
                            }

                            using (var image = SKImage.FromBitmap(outlineBitmap))
                            using (var data = image.Encode(SKEncodedImageFormat.Png, 100))
                            {
                                var bytes = data.ToArray();
                                PicView.Source = ImageSource.FromStream(() => new MemoryStream(bytes));
                            }

                            originalBitmap.Dispose();
                            outlineBitmap.Dispose();
                        }
                    }
                }
            }

            EnableEmailButton();
        }
        finally
        {
            SetButtonsEnabled(true);
        }
    }

    private async void FlipVertical(object sender, EventArgs e)
    {
        try
        {
            SetButtonsEnabled(false);

            if (PicView.Source is StreamImageSource streamImageSource)
            {
                var stream = await streamImageSource.Stream(CancellationToken.None);
                if (stream == null)
                {
                    return;
                }

                using (var memoryStream = new MemoryStream())
                {
                    await stream.CopyToAsync(memoryStream);
                    memoryStream.Position = 0;

                    using (var originalBitmap = SKBitmap.Decode(memoryStream))
                    {
                        if (originalBitmap == null)
                        {
                            return;
                        }

                        using (var flippedBitmap = new SKBitmap(originalBitmap.Width, originalBitmap.Height))
                        {
                            for (int y = 0; y < originalBitmap.Height; y++)
                            {
                                for (int x = 0; x < originalBitmap.Width; x++)
                                {
                                    // Row y takes row Height - y - 1; with a height of 4, row 0
                                    // takes row 3 and row 3 takes row 0.
                                    flippedBitmap.SetPixel(x, y, originalBitmap.GetPixel(x, originalBitmap.Height - y - 1));
                                }
                            }

                            DisplayImage(flippedBitmap);
                        }
                    }
                }
            }

            EnableEmailButton();
        }
        finally
        {
            SetButtonsEnabled(true);
        }
    }

    private async void FlipHorizontal(object sender, EventArgs e)
    {
        try
        {
            SetButtonsEnabled(false);

            if (PicView.Source is StreamImageSource streamImageSource)
            {
                var stream = await streamImageSource.Stream(CancellationToken.None);
                if (stream == null)
                {
                    return;
                }

                using (var memoryStream = new MemoryStream())
                {
                    await stream.CopyToAsync(memoryStream);
                    memoryStream.Position = 0;

                    using (var originalBitmap = SKBitmap.Decode(memoryStream))
                    {
                        if (originalBitmap == null)
                        {
                            return;
                        }

                        using (var flippedBitmap = new SKBitmap(originalBitmap.Width, originalBitmap.Height))
                        {
                            for (int y = 0; y < originalBitmap.Height; y++)
                            {
                                for (int x = 0; x < originalBitmap.Width; x++)
                                {
                                    // Column x takes column Width - x - 1, turning the picture
                                    // left to right.
                                    flippedBitmap.SetPixel(x, y, originalBitmap.GetPixel(originalBitmap.Width - x - 1, y));
                                }
                            }

                            DisplayImage(flippedBitmap);
                        }
                    }
                }
            }
            EnableEmailButton();
        }
        finally
        {
            SetButtonsEnabled(true);
        }
    }

    private async void MirrorImage(object sender, EventArgs e)
    {
        try
        {
            SetButtonsEnabled(false);

            if (PicView.Source is StreamImageSource streamImageSource)
            {
                var stream = await streamImageSource.Stream(CancellationToken.None);
                if (stream == null)
                {
                    return;
                }

                using (var memoryStream = new MemoryStream())
                {
                    await stream.CopyToAsync(memoryStream);
                    memoryStream.Position = 0;

                    using (var originalBitmap = SKBitmap.Decode(memoryStream))
                    {
                        if (originalBitmap == null)
                        {
                            return;
                        }

                        using (var mirroredBitmap = new SKBitmap(originalBitmap.Width, originalBitmap.Height))
                        {
                            for (int y = 0; y < originalBitmap.Height; y++)
                            {
                                for (int x = 0; x < originalBitmap.Width; x++)
                                {
                                    // Writes each source pixel to the mirrored column instead of
                                    // reading from it, giving the same picture as FlipHorizontal.
                                    mirroredBitmap.SetPixel(originalBitmap.Width - x - 1, y, originalBitmap.GetPixel(x, y));
                                }
                            }

                            DisplayImage(mirroredBitmap);
                        }
                    }
                }
            }

            EnableEmailButton();
        }
        finally
        {
            SetButtonsEnabled(true);
        }
    }

    

    /// <summary>
    /// Encodes the bitmap as PNG and sets it as PicView's stream source; it disposes the bitmap it
    /// receives, so the caller must not use it afterwards.
    /// </summary>
    private void DisplayImage(SKBitmap bitmap)
    {
        using (var image = SKImage.FromBitmap(bitmap))
        using (var data = image.Encode(SKEncodedImageFormat.Png, 100))
        {
            var bytes = data.ToArray();
            PicView.Source = ImageSource.FromStream(() => new MemoryStream(bytes));
        }

        bitmap.Dispose();
    }

    private void EnableEmailButton()
    {
        cmdeMail.IsEnabled = true;
    }

    public static async void SendMailNox(object sender, EventArgs eventArgs)
    {

        var page = Application.Current.MainPage as fPictures;
    }

    /// <summary>
    /// Copies the picture currently in PicView into the app data folder, stores the path in
    /// App.SavedImagePath, and returns it; every failure shows an alert and returns null.
    /// </summary>
    public async Task<string> SaveImageToFile()
    {
        string filePath;

        try
        {
            var imageSource = PicView.Source;

            if (imageSource == null)
            {
                await DisplayAlert("Error", "PicView does not have a valid image source.", "OK");
                return null;
            }

            Console.WriteLine("ImageSource type: " + imageSource.GetType().Name);

            // Each source type is turned into raw bytes in its own way, from a download, a file
            // read or a stream copy, and the bytes are written unchanged.
            if (imageSource is UriImageSource uriImageSource)
            {
                Uri uri = uriImageSource.Uri;
                HttpClient client = new HttpClient();
                byte[] imageBytes = await client.GetByteArrayAsync(uri);

                // Names carry the time to the second, so two saves in the same second give the
                // same name and the second write replaces the first.
                string fileName = $"image_{DateTime.Now:yyyyMMddHHmmss}.png";
                filePath = Path.Combine(FileSystem.AppDataDirectory, fileName);
                File.WriteAllBytes(filePath, imageBytes);
                App.SavedImagePath = filePath;
                await DisplayAlert("Success", $"Image to email saved ...", "OK");

                return filePath;
            }
            else if (imageSource is FileImageSource fileImageSource)
            {
                string sourceFile = fileImageSource.File;
                // Reads the source path straight from the file system, so this branch works only
                // when the path exists on disk.
                byte[] imageBytes = File.ReadAllBytes(sourceFile);

                string fileName = $"image_{DateTime.Now:yyyyMMddHHmmss}.png";
                filePath = Path.Combine(FileSystem.AppDataDirectory, fileName);
                File.WriteAllBytes(filePath, imageBytes);

                App.SavedImagePath = filePath;
                await DisplayAlert("Success", $"Image to email saved ...", "OK");
                return filePath;
            }
            else if (imageSource is StreamImageSource streamImageSource)
            {
                // Pictures loaded by ReadDataAsync and every edited picture arrive here, because
                // all of them are StreamImageSource.
                using var stream = await streamImageSource.Stream(CancellationToken.None);
                if (stream == null)
                {
                    await DisplayAlert("Error", "Unable to get stream from image source.", "OK");
                    return null;
                }

                using (var memoryStream = new MemoryStream())
                {
                    await stream.CopyToAsync(memoryStream);
                    var imageBytes = memoryStream.ToArray();

                    string fileName = $"image_{DateTime.Now:yyyyMMddHHmmss}.png";
                    string streamFilePath = Path.Combine(FileSystem.AppDataDirectory, fileName);
                    // The name ends in .png whatever the bytes are; an unedited picture keeps its
                    // original asset encoding.
                    File.WriteAllBytes(streamFilePath, imageBytes);
                    App.SavedImagePath = streamFilePath;

                    // Unlike the other branches, this one shows no success alert.
                    return streamFilePath;
                }
            }
            else
            {
                Console.WriteLine("Unsupported ImageSource type: " + imageSource.GetType().Name);
                await DisplayAlert("Error", "Unsupported image source type", "OK");
                return null;
            }
        }
        catch (Exception ex)
        {
            await DisplayAlert("Error", $"An error occurred: {ex.Message}", "OK");
            Console.WriteLine("Exception: " + ex.Message);
            return null;
        }
    }    


    /// <summary>
    /// Saves the current picture and hands the saved file to the system share sheet, where the user
    /// can choose email.
    /// </summary>
    async void SendEmailButton_Clicked(object sender, EventArgs e)
    {
  
        // A null result means SaveImageToFile has already shown an error alert, so the handler
        // just stops.
        var filePath = await SaveImageToFile();

        if (filePath == null)
        {
            return;
        }

           var request = new ShareFileRequest
               {
                 Title = "Send File via Email",
                 File = new ShareFile(filePath)
                 };

            // Open the share dialog
             await Share.RequestAsync(request);
       
    }

    private async void cmdSoeker(object sender,EventArgs e)
    {
        // Pushes a new SearchPage onto this page's navigation stack each time it is pressed.
        await Navigation.PushAsync(new SearchPage());
    }

}
