// Stand-in for DevExpress's ByteImageConverter (DevExpress.XtraEditors.Controls): an image
// written out as the bytes of a picture file, through System.Drawing.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace DevExpress.XtraEditors.Controls
{
    public static class ByteImageConverter
    {
        /// <summary>
        /// The image encoded in aFormat; null for no image.
        /// </summary>
        public static byte[] ToByteArray(Image aImage, ImageFormat aFormat)
        {
            if (aImage == null)
                return null;
            using (MemoryStream stream = new MemoryStream())
            {
                aImage.Save(stream, aFormat);
                return stream.ToArray();
            }
        }
    }
}
