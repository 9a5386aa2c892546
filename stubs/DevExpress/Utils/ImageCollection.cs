// Stand-in for DevExpress.Utils.ImageCollection (commercial, not available): a list of images of one size.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public partial class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { Images = new Images(); ImageSize = new Size(16, 16); }
        public ImageCollection(IContainer container) : this() { if (container != null) container.Add(this); }
        public Images Images { get; private set; }
        public Size ImageSize { get; set; }
        public ImageCollectionStreamer ImageStream
        {
            get { return null; }
            set { if (value != null) Images.AddRange(value.Images); }
        }
        public void AddImage(Image image) { Images.Add(image); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class Images : List<Image> { }

    public partial class ImageCollectionStreamer
    {
        public ImageCollectionStreamer() { Images = new List<Image>(); }
        public List<Image> Images { get; private set; }
    }
}
