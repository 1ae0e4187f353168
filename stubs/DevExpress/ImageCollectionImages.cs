// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// The images of an ImageCollection, each of which may be given a key name.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
    public class ImageCollectionImages : List<Image>
    {
        private readonly Dictionary<int, string> keys = new Dictionary<int, string>();

        public void SetKeyName(int index, string name) => keys[index] = name;

        /// <summary>The image with the key name, or null.</summary>
        public Image this[string name]
        {
            get
            {
                foreach (KeyValuePair<int, string> key in keys)
                    if (key.Value == name && key.Key < Count) return this[key.Key];
                return null;
            }
        }
    }
}
