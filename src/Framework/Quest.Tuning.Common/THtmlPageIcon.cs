using System.Drawing;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A picture an HTML page shows: the image and the name of the file it is written to beside
    /// the page (the name without extension; the file is a PNG).
    /// </summary>
    public class THtmlPageIcon
    {
        private Image FIconFile;
        private string FIconFileName;

        public Image IconFile
        {
            get { return FIconFile; }
            set { FIconFile = value; }
        }

        public string IconFileName
        {
            get { return FIconFileName; }
            set { FIconFileName = value; }
        }
    }
}
