// Stand-in for DevExpress's report class (DevExpress.XtraReports.UI.XtraReport). The report
// designer and renderer are not rebuilt: a report is a plain component with no bands.
using System.ComponentModel;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component
    {
    }
}
