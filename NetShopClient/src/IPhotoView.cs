/*
 * Exposes a photo view's picture box, its link container and its current link control, plus a
 * delegate for count changes.
 */
using System.Windows.Forms;

namespace NetShop.Client
{
    public delegate void PhotoCountChangedEventHandle(int count);

    public interface IPhotoView
    {
        Control ImgLinkContainer { get; }
        PictureBox GetPictureBox();
        Control CurrentLinkLabel { get; set; }
    }
}
