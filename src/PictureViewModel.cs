namespace quaderia;

/// <summary>
/// The binding context of fPictures; PicView's Source is bound to ImageUrl.
/// </summary>
public class PictureViewModel
{
    public string ImageUrl { get; set; }
}
