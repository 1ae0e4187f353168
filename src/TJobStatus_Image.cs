/*
 * Maps each job status value to the bytes of a status image. Each image is converted once, when
 * the class is first used, from a resource image into a byte array held in a static field.
 * GetStatusImageByteArray switches on the enum and returns the matching cached array. It returns
 * null for imgIdxDefault or any other value without an image. Pausing and Paused are built from
 * the same stopped resource.
 */
using DevExpress.XtraEditors.Controls;

namespace Quest.Tuning.Oracle.Common
{
    public static class TJobStatus_Image
    {
        public enum StatusImageIdx
        {
            /// <summary>
            /// The value -1 has no image field and falls through to the default branch.
            /// </summary>
            imgIdxDefault = -1,
            imgIdxWorking = 0,
            imgIdxCompleted = 1,
            imgIdxReview = 2,
            imgIdxPausing = 3,
            imgIdxPaused = 4,
            imgIdxAborting = 5,
            imgIdxAborted = 6,
            imgIdxWaiting = 7

        }

        /// <summary>
        /// Static initializers run before first use, and the lookup returns these arrays directly.
        /// Every caller shares one instance per status, so writing into a returned array changes
        /// the image for all later callers.
        /// </summary>
        private static byte[] imgByteArrayWorking = ByteImageConverter.ToByteArray(rcStatusImage.qso_working, System.Drawing.Imaging.ImageFormat.Gif);
        private static byte[] imgByteArrayCompleted = ByteImageConverter.ToByteArray(rcStatusImage.qso_completed, System.Drawing.Imaging.ImageFormat.Gif);
        private static byte[] imgByteArrayReview = ByteImageConverter.ToByteArray(rcStatusImage.qso_review, System.Drawing.Imaging.ImageFormat.Gif);
        /// <summary>
        /// Pausing and Paused both encode qso_Stopped, so the two states look identical even though
        /// they are separate arrays.
        /// </summary>
        private static byte[] imgByteArrayPausing = ByteImageConverter.ToByteArray(rcStatusImage.qso_Stopped, System.Drawing.Imaging.ImageFormat.Gif);
        private static byte[] imgByteArrayPaused = ByteImageConverter.ToByteArray(rcStatusImage.qso_Stopped, System.Drawing.Imaging.ImageFormat.Gif);
        private static byte[] imgByteArrayAborting = ByteImageConverter.ToByteArray(rcStatusImage.qso_aborting, System.Drawing.Imaging.ImageFormat.Gif);
        private static byte[] imgByteArrayAborted = ByteImageConverter.ToByteArray(rcStatusImage.qso_aborted, System.Drawing.Imaging.ImageFormat.Gif);
        /// <summary>
        /// Waiting is the only image encoded as PNG; all others are GIF.
        /// </summary>
        private static byte[] imgByteArrayWaiting = ByteImageConverter.ToByteArray(rcStatusImage.qso_workingNotAnimate, System.Drawing.Imaging.ImageFormat.Png);

        public static byte[] GetStatusImageByteArray(StatusImageIdx ImageIndex)
        {
            switch (ImageIndex)
            {
                case StatusImageIdx.imgIdxWorking:
                    return imgByteArrayWorking;
                case StatusImageIdx.imgIdxCompleted:
                    return imgByteArrayCompleted;
                case StatusImageIdx.imgIdxReview:
                    return imgByteArrayReview;
                case StatusImageIdx.imgIdxPausing:
                    return imgByteArrayPausing;
                case StatusImageIdx.imgIdxPaused:
                    return imgByteArrayPaused;
                case StatusImageIdx.imgIdxAborting:
                    return imgByteArrayAborting;
                case StatusImageIdx.imgIdxAborted:
                    return imgByteArrayAborted;
                case StatusImageIdx.imgIdxWaiting:
                    return imgByteArrayWaiting;
                // This also catches integers cast to the enum outside 0..7, so (StatusImageIdx)9
                // returns null, as does imgIdxDefault.
                default:
                    return null;
            }
        }
    }
}
