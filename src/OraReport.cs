/*
 * Report base class that, outside the designer, sets its UI cultures from the shared TParaComm
 * language names when it is constructed.
 */
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using Quest.Tuning.Common.DevExpressCtrls;

namespace Quest.Tuning.Oracle.Common
{
	public class OraReport : DevExpressXtraReport
	{
		public OraReport() : base()
		{
			// All three checks must pass, so design-time instances keep their default culture.
			if (!DesignMode && GetService(typeof(System.ComponentModel.Design.IDesignerHost)) == null && LicenseManager.UsageMode != LicenseUsageMode.Designtime)
			{
				SetCulture();
			}
		}
		private void SetCulture()
		{
			// Empty or null names leave the matching culture unchanged.
			if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName_ForApplication))
			{
				SystemCurrentUICulture = new CultureInfo(TParaComm.Instance.LanguageName_ForApplication);
			}
			if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName))
			{
				// The thread and the report share one CultureInfo instance.
				Thread.CurrentThread.CurrentUICulture = ReportCurrentUICulture = new CultureInfo(TParaComm.Instance.LanguageName);
			}
		}
	}
}
