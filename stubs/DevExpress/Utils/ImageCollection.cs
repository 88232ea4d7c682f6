// Stand-in for DevExpress Utils (not the DevExpress product): a list of images; ImageSize is held.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
    public class ImageCollection
    {
        public Size ImageSize { get; set; }
        public List<Image> Images { get; } = new List<Image>();

        public void AddImage(Image image) => Images.Add(image);
    }
}
