using System.Globalization;
using DevExpress.XtraReports.UI;

namespace Quest.Tuning.Common.DevExpressCtrls
{
    /// <summary>
    /// The product's report base. A report keeps two cultures: the one for the program's own
    /// words (SystemCurrentUICulture) and the one the report is written in (ReportCurrentUICulture);
    /// both start as the thread's UI culture.
    /// </summary>
    public class DevExpressXtraReport : XtraReport
    {
        public DevExpressXtraReport()
        {
            SystemCurrentUICulture = CultureInfo.CurrentUICulture;
            ReportCurrentUICulture = CultureInfo.CurrentUICulture;
        }

        public CultureInfo SystemCurrentUICulture { get; set; }

        public CultureInfo ReportCurrentUICulture { get; set; }
    }
}
