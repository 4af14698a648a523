/*
 * Exercises the picture editor behind the book creator: stepping through and searching the
 * built-in pictures, editing a picture the test supplies, and sharing the result. Shown reads
 * which file the page holds, and Picture decodes what the image view displays, both on the UI
 * thread. The checks therefore go by pixels rather than by labels.
 */
using quaderia.Host;
using SkiaSharp;
using Xunit;

namespace quaderia.Tests;

public class PicturesTests
{
    static string Shown(PhoneHost phone) => phone.OnUi(() => ((fPictures)phone.CurrentPage).fileName);

    /// <summary>
    /// Assumes the view holds a stream-based source, and blocks until the stream opens so SkiaSharp
    /// can decode it.
    /// </summary>
    static SKBitmap Picture(PhoneHost phone) => phone.OnUi(() =>
    {
        var source = (StreamImageSource)phone.CurrentPage.FindByName<Image>("PicView").Source;
        return SKBitmap.Decode(source.Stream(CancellationToken.None).GetAwaiter().GetResult());
    });

    [Fact]
    public void SearchSelectStepAndEdit()
    {
        using var phone = Phone.AtHome();
        phone.Open("Junior", "Create your own Fairytales and Nursery Rhyme books");
        phone.Do("tap Pictures");
        Assert.Equal("Assets/Images/cinderella.png", Shown(phone));

        phone.Do("tap Search");
        string screen = phone.Do("type SearchEntry fro");
        Assert.Contains("  - frogprince\n", screen);
        Assert.DoesNotContain("foxandgrapes", screen);
        Assert.Contains("[Select Image] (disabled)", screen);
        screen = phone.Do("select frogprince");
        Assert.Contains("SearchPreviewImage: Assets/Images/frogprince.png", screen);
        Assert.Contains("[Select Image]\n", screen);
        phone.Do("tap Select Image");
        Assert.Equal("Assets/Images/frogprince.png", Shown(phone));

        // Next at threebears stays there without an error alert, so the list stops at its end; two
        // Previous taps then reach foxandgrapes.
        phone.Do("tap Next");
        Assert.Equal("Assets/Images/threebears.png", Shown(phone));
        phone.Do("tap Next");
        Assert.Equal("Assets/Images/threebears.png", Shown(phone));
        Assert.DoesNotContain(phone.Events, e => e.StartsWith("[alert] Error"));
        phone.Do("tap Previous");
        // Share stays disabled while a built-in picture is shown and is enabled only after the
        // edits below.
        Assert.Contains("[Share] (disabled)", phone.Do("tap Previous"));
        Assert.Equal("Assets/Images/foxandgrapes.png", Shown(phone));

        // A picture of the test's own: red on the left half, blue on the right.
        using var own = new SKBitmap(8, 8);
        for (int y = 0; y < 8; y++)
            for (int x = 0; x < 8; x++)
                own.SetPixel(x, y, x < 4 ? SKColors.Red : SKColors.Blue);
        var bytes = SKImage.FromBitmap(own).Encode(SKEncodedImageFormat.Png, 100).ToArray();
        phone.OnUi(() => phone.CurrentPage.FindByName<Image>("PicView").Source = ImageSource.FromStream(() => new MemoryStream(bytes)));

        phone.Do("tap Flip Horizontal");
        using (var flipped = Picture(phone))
        {
            // After a horizontal flip the blue half is on the left, so column 0 is blue and column
            // 7 red.
            Assert.Equal(SKColors.Blue, flipped.GetPixel(0, 3));
            Assert.Equal(SKColors.Red, flipped.GetPixel(7, 3));
        }
        phone.Do("tap Flip Vertical");
        phone.Do("tap Convert to Grayscale");
        using (var gray = Picture(phone))
        {
            var left = gray.GetPixel(0, 3);
            Assert.True(left.Red == left.Green && left.Green == left.Blue);
            // Red and blue give different gray levels, so the two halves must still differ after
            // conversion.
            Assert.NotEqual(gray.GetPixel(7, 3), left);
        }
        screen = phone.Do("tap Convert to Outline");
        using (var outline = Picture(phone))
        {
            // Column 4 is the first column of the other colour, where the edge lies, so it turns
            // black while the flat area at column 1 turns white.
            Assert.Equal(SKColors.White, outline.GetPixel(1, 3));
            Assert.Equal(SKColors.Black, outline.GetPixel(4, 3));
        }

        Assert.Contains("[Share]\n", screen);
        phone.Do("tap Share");
        string share = phone.Events.Single(e => e.StartsWith("[share] "));
        string path = share[(share.IndexOf(": ") + 2)..];
        // The share event names a file under the app data folder, and decoding it shows the saved
        // picture is the outlined one.
        Assert.StartsWith("[share] Send File via Email: " + phone.OnUi(() => FileSystem.AppDataDirectory), share);
        using var saved = SKBitmap.Decode(path);
        Assert.Equal(SKColors.Black, saved.GetPixel(4, 3));
    }
}
