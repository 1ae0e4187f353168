// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// The images of a DevExpress.Utils.ImageCollection, with their keys. The designer's image data
// (ImageStream) can't be read here, so SetKeyName on a place the collection has no image for
// puts a blank placeholder of the collection's ImageSize there.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
    public class ImageCollectionImages : List<Image>
    {
        private readonly ImageCollection owner;
        private readonly Dictionary<int, string> keys = new Dictionary<int, string>();

        internal ImageCollectionImages(ImageCollection owner) { this.owner = owner; }

        public void SetKeyName(int index, string name)
        {
            while (Count <= index) Add(new Bitmap(owner.ImageSize.Width, owner.ImageSize.Height));
            keys[index] = name;
        }

        public string GetKeyName(int index) => keys.TryGetValue(index, out string name) ? name : "";

        public int IndexOfKey(string name)
        {
            foreach (KeyValuePair<int, string> pair in keys)
                if (pair.Value == name) return pair.Key;
            return -1;
        }
    }
}
